/*
 * Defines the table of store products and what runs when each one succeeds or fails. Each Purchase
 * pairs a product title with a consumable flag and up to three callbacks, which Success, Fail and
 * FailInit invoke only when they are set. The static list builds sixteen entries in order: five
 * money packs, one ad-removal item, five premium packs and five fuel packs. BuyerManager.BuyMoney
 * reaches an entry by index through MoneyList.GetId, so reordering entries changes which product a
 * shop id buys.
 */
using System;
using UnityEngine;
using Dordevel;

namespace Dordevel.Purchasing
{
  public class Purchases
  {

    public class Purchase
	{
    
      public int id;
      public string title;
      public Action callback;
      public Action failCallback;
      public Action failInitCallback;
      /// <summary>
      /// True for every pack in list and false only for the ad-removal item.
      /// </summary>
      public bool consumable;
      /// <summary>
      /// Stays empty until SetPrice is called.
      /// </summary>
      public string priceStr = string.Empty;
      /// <summary>
      /// Shared across all Purchase objects, and each constructor takes the next value. As a
      /// result, the entries of list get ids 0 to 15 in array order, matching their index as long
      /// as no other Purchase is created first.
      /// </summary>
      static int currentId = 0;
      public Purchase(string title, bool consumable, Action callback, Action failCallback = null, Action failInitCallback = null)
      {
        this.title = title;
        this.consumable = consumable;
        this.callback = callback;
        this.failCallback = failCallback;
        this.failInitCallback = failInitCallback;
        id = currentId++;
      }

      public void SetPrice(string price)
      {
        priceStr = price;
      }

      /// <summary>
      /// Success, Fail and FailInit skip null callbacks, so an entry built without one can be
      /// triggered without a check.
      /// </summary>
      public void Success()
      {
        if (callback != null)
        {
          callback();
        }
      }

      public void Fail()
      {
        if (failCallback != null)
        {
          failCallback();
        }
      }

      /// <summary>
      /// No entry in list passes a failInitCallback, so this does nothing for every entry there.
      /// </summary>
      public void FailInit()
      {
        if (failInitCallback!=null)
        {
          failInitCallback();
        }
      }
    }


    /// <summary>
    /// Pack callbacks pass only the currency type to PackBuyed and never the pack size. All packs
    /// of one currency therefore run identical code, and the amount is not decided here.
    /// </summary>
    public static Purchases.Purchase[] list = new Purchase[]{
      new Purchase ("com.welvenex.warplane.sim.money_pack_5000k", true, 
            () => {
               ShopWindow.PackBuyed(PlayerInfo.Param.Money); 
            }, () => {
               ShopWindow.PackFail(); 
           }, null),

      new Purchase ("com.welvenex.warplane.sim.money_pack_1000k", true,
            () => {
                    ShopWindow.PackBuyed(PlayerInfo.Param.Money);
            }, () => {
                ShopWindow.PackFail();
                    }, null),

        new Purchase ("com.welvenex.warplane.sim.money_pack_500k", true,
            () => {
                    ShopWindow.PackBuyed(PlayerInfo.Param.Money);
            }, () => {
                ShopWindow.PackFail();
            }, null),

        new Purchase ("com.welvenex.warplane.sim.money_pack_250k", true,
            () => {
                    ShopWindow.PackBuyed(PlayerInfo.Param.Money);
            }, () => {
                ShopWindow.PackFail();
                    }, null),

        new Purchase ("com.welvenex.warplane.sim.money_pack_50k", true,
            () => {
                    ShopWindow.PackBuyed(PlayerInfo.Param.Money);
            }, () => {
                ShopWindow.PackFail();
            }, null),

        new Purchase ("com.welvenex.warplane.sim.no_ads1", false,
            () => {
                // On success this calls AdReInit with false and on failure with true; it is the
                // only entry that credits no currency.
                AdData.AdReInit(false);
                    }, () => {
                AdData.AdReInit(true);
                    }, null),

                new Purchase ("com.welvenex.warplane.sim.premium_pack_10k", true,
            () => {
                    ShopWindow.PackBuyed(PlayerInfo.Param.PremiumMoney);
            }, () => {
                ShopWindow.PackFail();
                }, null),

        new Purchase ("com.welvenex.warplane.sim.premium_pack_4k", true,
            () => {
                ShopWindow.PackBuyed(PlayerInfo.Param.PremiumMoney);
            }, () => {
                ShopWindow.PackFail();
            }, null),

        new Purchase ("com.welvenex.warplane.sim.premium_pack_1500", true,
            () => {
                    ShopWindow.PackBuyed(PlayerInfo.Param.PremiumMoney);
            }, () => {
                ShopWindow.PackFail();
            }, null),

        new Purchase ("com.welvenex.warplane.sim.premium_pack_750", true,
            () => {
                    ShopWindow.PackBuyed(PlayerInfo.Param.PremiumMoney);
            }, () => {
                ShopWindow.PackFail();
                    }, null),

        new Purchase ("com.welvenex.warplane.sim.premium_pack_250", true,
            () => {
                    ShopWindow.PackBuyed(PlayerInfo.Param.PremiumMoney);
            }, () => {
                ShopWindow.PackFail();
            }, null),

        new Purchase ("com.welvenex.warplane.sim.fuel_pack_500", true,
            () => {
                    // Fuel packs credit PlayerInfo.Param.CurrentFuel through the same PackBuyed
                    // path that the currency packs use.
                    ShopWindow.PackBuyed(PlayerInfo.Param.CurrentFuel);
            }, () => {
                ShopWindow.PackFail();
            }, null),

        new Purchase ("com.welvenex.warplane.sim.fuel_pack_150", true,
            () => {
                    ShopWindow.PackBuyed(PlayerInfo.Param.CurrentFuel);
            }, () => {
                ShopWindow.PackFail();
                    }, null),

        new Purchase ("com.welvenex.warplane.sim.fuel_pack_50", true,
            () => {
                    ShopWindow.PackBuyed(PlayerInfo.Param.CurrentFuel);
            }, () => {
                ShopWindow.PackFail();
            }, null),

        new Purchase ("com.welvenex.warplane.sim.fuel_pack_20", true,
            () => {
                    ShopWindow.PackBuyed(PlayerInfo.Param.CurrentFuel);
            }, () => {
                ShopWindow.PackFail();
            }, null),

        new Purchase ("com.welvenex.warplane.sim.fuel_pack_1", true,
            () => {
                    ShopWindow.PackBuyed(PlayerInfo.Param.CurrentFuel);
            }, () => {
                ShopWindow.PackFail();
            }, null)
    };

  }
}
