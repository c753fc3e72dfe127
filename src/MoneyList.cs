/// <summary>
/// Per shop slot the index of its entry in Purchases.list and how much its pack credits.
/// </summary>
public static class MoneyList
{
  static readonly (int id, int count)[] slots =
  {
    (0, 5000000), (1, 1000000), (2, 500000), (3, 250000), (4, 50000),
    (6, 10000), (7, 4000), (8, 1500), (9, 750), (10, 250),
    (11, 500), (12, 150), (13, 50), (14, 20), (15, 1),
    (5, 0),
  };

  public static int GetId(int slot)
  {
    return slots[slot].id;
  }

  public static int GetCount(int slot)
  {
    return slots[slot].count;
  }
}
