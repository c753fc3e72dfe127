/*
 * Drives a fresh Example for each test, since xUnit builds a new ShopTests for every test. The
 * constructor sets the store to unpaid before Example resets the player, so every test starts from
 * the Start screen. The tests act through Click or the buyer and compare Screen text or PlayerInfo
 * values.
 */
using Dordevel.Purchasing;
using UnityEngine.Purchasing;
using Xunit;

public class ShopTests
{
  const string Start = "money: $ 10 000 | premium: 25 | fuel: 5";
  const string Failed = "\npopup: Purchase failed: Nothing was bought. [OK]";
  readonly Example scene;

  public ShopTests()
  {
    StandardPurchasingModule.paid = false;
    scene = new Example();
  }

  [Theory]
  [InlineData(PlayerInfo.Param.Engine, "money: $ 8 000 | premium: 25 | fuel: 5")]
  [InlineData(PlayerInfo.Param.Shield, "money: $ 10 000 | premium: 15 | fuel: 5")]
  public void UpgradeIsPaidInItsCurrencyAndAddsALevel(PlayerInfo.Param upgrade, string screen)
  {
    Assert.True(scene.buyer.BuyPrefs(upgrade));
    Assert.Equal(1, PlayerInfo.Get(upgrade));
    Assert.Equal(screen, scene.Screen());
  }

  [Theory]
  [InlineData("upgrade Armor", PlayerInfo.Param.Money, "money")]
  [InlineData("upgrade Shield", PlayerInfo.Param.PremiumMoney, "premium")]
  [InlineData("weapon 0", PlayerInfo.Param.Money, "money")]
  [InlineData("weapon 1", PlayerInfo.Param.PremiumMoney, "premium")]
  public void ShortfallShowsThePopupWhoseFirstButtonOpensTheMatchingShopPage(string click, PlayerInfo.Param currency, string page)
  {
    // Leaves exactly 1 of the currency, for example 10000 - 9999, which is below every price in
    // the tables (the lowest is 10).
    PlayerInfo.Ded(currency, (int)PlayerInfo.Get(currency) - 1);

    Assert.StartsWith("False", scene.Click(click));
    Assert.EndsWith("\npopup: Not enough money: Buy more in the shop? [Shop] [No] [x]", scene.Screen());
    // The first button is Shop; pressing it should open the page for the currency that ran short.
    scene.Click("first");
    Assert.EndsWith(" | fuel: 5\nshop: " + page + " page", scene.Screen());
    Assert.Equal(1, PlayerInfo.Get(currency));
  }

  [Fact]
  public void MaxedUpgradeReturnsFalseAndShowsNothing()
  {
    // Engine's maximum level is 3: three buys at 2000 take 10000 down to 4000, and the fourth is
    // refused with no charge.
    for (var level = 0; level < 3; level++)
      Assert.True(scene.buyer.BuyPrefs(PlayerInfo.Param.Engine));

    Assert.False(scene.buyer.BuyPrefs(PlayerInfo.Param.Engine));
    Assert.Equal("money: $ 4 000 | premium: 25 | fuel: 5", scene.Screen());
  }

  [Theory]
  [InlineData(0, "Rockets", 20, "money: $ 8 500 | premium: 25 | fuel: 5")]
  [InlineData(1, "Bombs", 5, "money: $ 10 000 | premium: 15 | fuel: 5")]
  public void WeaponIsPaidAndSetsItsAmmo(int slot, string weapon, int ammo, string screen)
  {
    Assert.Equal("True", scene.Click("weapon " + slot));
    Assert.Equal(ammo, PlayerInfo.weaponAmmo[weapon]);
    Assert.Equal(screen, scene.Screen());
  }

  [Fact]
  public void ExactBalancePaysDownToZero()
  {
    // Leaves 2000, exactly Engine's price.
    PlayerInfo.Ded(PlayerInfo.Param.Money, 8000);

    Assert.True(scene.buyer.BuyPrefs(PlayerInfo.Param.Engine));
    Assert.Equal("$ 0", scene.main.AllMoney.text);
  }

  [Fact]
  public void UnpaidPackShowsTheFailurePopupAndCreditsNothing()
  {
    // The stub store is unpaid, so the pack fails and its popup shows; OK closes it and no balance
    // changes.
    scene.Click("pack 0");
    Assert.Equal(Start + Failed, scene.Screen());
    scene.Click("first");
    Assert.Equal(Start, scene.Screen());
  }

  [Theory]
  [InlineData(7, "money: $ 10 000 | premium: 1 525 | fuel: 5")]
  [InlineData(13, "money: $ 10 000 | premium: 25 | fuel: 25")]
  public void PaidPackCreditsTheSizeOfItsSlot(int slot, string screen)
  {
    // Slot 7 is entry 8 with 1500 (25 + 1500 premium) and slot 13 is entry 14 with 20 (5 + 20
    // fuel).
    StandardPurchasingModule.paid = true;
    scene.buyer.BuyMoney(slot);
    Assert.Equal(screen, scene.Screen());
  }

  [Fact]
  public void PaidAdRemovalTurnsAdsOffAndItsFailureOn()
  {
    StandardPurchasingModule.paid = true;
    // Slot 15 is entry 5 with a count of 0.
    scene.Click("pack 15");
    Assert.False(AdData.showAds);

    StandardPurchasingModule.paid = false;
    scene.Click("pack 15");
    Assert.True(AdData.showAds);
  }

  [Fact]
  public void PriceFromTheStoreReachesTheEntry()
  {
    // The stub reads prices when products are added, so the price must be set before new
    // Example(); it is cleared afterwards so later tests see an empty price.
    StandardPurchasingModule.prices[Purchases.list[5].title] = "$0.99";
    new Example();
    StandardPurchasingModule.prices.Clear();

    Assert.Equal("$0.99", Purchases.list[5].priceStr);
  }

  [Fact]
  public void PurchaseFailsWhileTheStoreIsNotReady()
  {
    StandardPurchasingModule.paid = true;
    // A Purchaser made with new never runs Start, so its controller stays null and the pack fails
    // even though the store would pay.
    scene.shop.purchaser = new Purchaser();

    scene.Click("pack 0");
    Assert.Equal(Start + Failed, scene.Screen());
  }
}
