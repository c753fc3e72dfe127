/// <summary>
/// Fixed table of weapons by slot: name, count, price, and whether the price is in premium
/// currency. Any slot other than 0 or 1 throws IndexOutOfRangeException.
/// </summary>
public static class WeaponList
{
  static readonly (string weapon, int count, int price, bool premium)[] slots =
  {
    ("Rockets", 20, 1500, false),
    ("Bombs", 5, 10, true),
  };

  public static string GeCurrentWeapon(int slot)
  {
    return slots[slot].weapon;
  }

  public static int GetMenuCount(int slot)
  {
    return slots[slot].count;
  }

  public static int GetPrice(int slot)
  {
    return slots[slot].price;
  }

  public static bool isPremuim(int slot)
  {
    return slots[slot].premium;
  }
}
