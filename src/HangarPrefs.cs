/*
 * Fixed table of hangar upgrades by Param, giving the maximum level, the price, and whether the
 * price is paid in premium currency. A Param with no entry, such as Money, makes every lookup
 * throw KeyNotFoundException.
 */
using System.Collections.Generic;

public static class HangarPrefs
{
  static readonly Dictionary<PlayerInfo.Param, (int maxLevel, int price, bool premium)> upgrades = new()
  {
    { PlayerInfo.Param.Engine, (3, 2000, false) },
    { PlayerInfo.Param.Armor, (5, 3000, false) },
    { PlayerInfo.Param.Shield, (5, 10, true) },
  };

  public static int GetMaxProgress(PlayerInfo.Param param)
  {
    return upgrades[param].maxLevel;
  }

  public static int GetPrice(PlayerInfo.Param param)
  {
    return upgrades[param].price;
  }

  public static bool isPremium(PlayerInfo.Param param)
  {
    return upgrades[param].premium;
  }
}
