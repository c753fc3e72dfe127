/*
 * Keeps the player's state in statics: a number per Param and ammo per weapon name. New must run
 * first because it creates both dictionaries. A Param never set reads as 0, and Add and Ded store
 * the sum, so Add(Shield) on a new player gives 1.
 */
using System.Collections.Generic;

public static class PlayerInfo
{
  public enum Param { Money, PremiumMoney, CurrentFuel, Engine, Armor, Shield }

  static Dictionary<Param, float> values;
  public static Dictionary<string, int> weaponAmmo;

  public static void New()
  {
    values = new Dictionary<Param, float> { { Param.Money, 10000 }, { Param.PremiumMoney, 25 }, { Param.CurrentFuel, 5 } };
    weaponAmmo = new Dictionary<string, int>();
  }

  public static float Get(Param param)
  {
    return values.GetValueOrDefault(param);
  }

  public static void Add(Param param, int count = 1)
  {
    values[param] = Get(param) + count;
  }

  public static void Ded(Param param, int count)
  {
    values[param] = Get(param) - count;
  }

  public static void SetWeaponAmmo(string weapon, int count)
  {
    weaponAmmo[weapon] = count;
  }
}
