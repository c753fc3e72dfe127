/*
 * Spends in-game currency on hangar upgrades and weapons, and starts real-money store purchases.
 * BuyPrefs and BuyWeapon pick the currency from a premium flag and then call CheckMoney, which
 * charges through PlayerInfo.Ded and refreshes the money labels before the item is granted. When
 * funds fall short, a popup offers the matching shop page instead. BuyMoney records the pack in
 * buyId and hands an entry's title from Purchases.list to the shop's purchaser.
 */
using UnityEngine;
using Dordevel;

public class BuyerManager : MonoBehaviour
{
  /// <summary>
  /// Last id passed to BuyMoney; static, so all instances share it and it stays set after the call.
  /// </summary>
  public static int buyId = 0;

  public bool BuyPrefs(PlayerInfo.Param param)
  {
    Debug.Log("BuyPref");

    // A maxed level returns false without charging or showing a popup.
    if (PlayerInfo.Get(param) < HangarPrefs.GetMaxProgress(param)) //IF LEVEL IS NOT MAXED
    {
      if (HangarPrefs.isPremium(param))
      {
        if (CheckMoney(PlayerInfo.Param.PremiumMoney, HangarPrefs.GetPrice(param)))
        {
          // CheckMoney has already charged by the time this runs, so the level is granted only
          // after payment.
          PlayerInfo.Add(param);
          return true;
        }
        else
        {
          Popup.Show(PopupBuilder.Create()
           .SetText(Localizator.s("end_money_text"))
           .SetTitle(Localizator.s("end_money_head"))
          .SetFirstButton(Localizator.s("go_shop"), () =>
          {
            ShopWindow.ShowPremium();
          })
          .SetSecondButton(Localizator.s("no"), () =>
          {
          })
          .SetCloseButton(true));
        }

      }
      else
      {
        if (CheckMoney(PlayerInfo.Param.Money, HangarPrefs.GetPrice(param)))
        {
          PlayerInfo.Add(param);
          return true;
        }
        else
        {
          Popup.Show(PopupBuilder.Create()
           .SetText(Localizator.s("end_money_text"))
           .SetTitle(Localizator.s("end_money_head"))
          .SetFirstButton(Localizator.s("go_shop"), () =>
          {
            ShopWindow.ShowMoney();
          })
          .SetSecondButton(Localizator.s("no"), () =>
          {
          })
          .SetCloseButton(true));
        }
      }

    }
    return false;
  }

  /// <summary>
  /// Charges and returns true only when the balance covers the price: with 500 held, a price of 500
  /// gives 500 - 500 = 0 and passes, but 501 gives -1 and fails with nothing charged. Because of
  /// this side effect, callers grant the item right after a true result.
  /// </summary>
  public bool CheckMoney(PlayerInfo.Param money, int price)
  {
    if (PlayerInfo.Get(money) - price >= 0)
    {
      PlayerInfo.Ded(money, price);
      SetValues();
      return true;
    }
    return false;
  }

  public bool BuyWeapon(int weapon)
  {
    var price = WeaponList.GetPrice(weapon);
    if (WeaponList.isPremuim(weapon))
    {
      if (CheckMoney(PlayerInfo.Param.PremiumMoney, price))
      {
        // Sets the ammo of the weapon from GeCurrentWeapon to GetMenuCount's value.
        PlayerInfo.SetWeaponAmmo(WeaponList.GeCurrentWeapon(weapon), WeaponList.GetMenuCount(weapon));
        return true;
      }
      else
      {
        Popup.Show(PopupBuilder.Create()
           .SetText(Localizator.s("end_money_text"))
           .SetTitle(Localizator.s("end_money_head"))
          .SetFirstButton(Localizator.s("go_shop"), () =>
          {
            ShopWindow.ShowPremium();
          })
          .SetSecondButton(Localizator.s("no"), () =>
          {
          })
          .SetCloseButton(true));
      }
    }
    else
    {
      if (CheckMoney(PlayerInfo.Param.Money, price))
      {
        PlayerInfo.SetWeaponAmmo(WeaponList.GeCurrentWeapon(weapon), WeaponList.GetMenuCount(weapon));
        return true;
      }
      else
      {
        Popup.Show(PopupBuilder.Create()
           .SetText(Localizator.s("end_money_text"))
           .SetTitle(Localizator.s("end_money_head"))
          .SetFirstButton(Localizator.s("go_shop"), () =>
          {
            ShopWindow.ShowMoney();
          })
          .SetSecondButton(Localizator.s("no"), () =>
          {
          })
          .SetCloseButton(true));
      }
    }

    return false;
  }


  public void BuyMoney(int id)
  {
    buyId = id;
    // MoneyList.GetId maps the shop id to an index in Purchases.list, and that entry's title is
    // what the purchaser receives.
    ShopWindow.instance.purchaser.BuyProductID(Dordevel.Purchasing.Purchases.list[MoneyList.GetId(id)].title);
  }



  public void SetValues(bool fuel = false)
  {
    // With no main window there are no labels to update, so nothing happens.
    if (WindowMainController.instance == null)
      return;

    // Passing fuel = true refreshes only the fuel text and leaves the money labels untouched.
    if (!fuel)
    {
      WindowMainController.instance.AllMoney.text = "$ " + SFun.SetPrice((int)PlayerInfo.Get(PlayerInfo.Param.Money));
      WindowMainController.instance.PremiumMoney.text = SFun.SetPrice((int)PlayerInfo.Get(PlayerInfo.Param.PremiumMoney));
    }
    else
      WindowMainController.instance.RefreshFuelText();
  }

}
