/*
 * Shop window with a money page and a premium page, only one active at a time. Its static calls
 * act on the instance whose Awake ran last. PackBuyed credits a pack and refreshes through the
 * buyer; PackFail shows a popup whose OK button only closes it.
 */
using UnityEngine;
using Dordevel;
using Dordevel.Purchasing;

public class ShopWindow : MonoBehaviour
{
  public static ShopWindow instance;
  public Purchaser purchaser;
  public BuyerManager buyer;
  public GameObject moneyPage;
  public GameObject premiumPage;

  void Awake()
  {
    instance = this;
  }

  public static void ShowMoney()
  {
    instance.Show(true);
  }

  public static void ShowPremium()
  {
    instance.Show(false);
  }

  void Show(bool money)
  {
    moneyPage.SetActive(money);
    premiumPage.SetActive(!money);
    gameObject.SetActive(true);
  }

  public static void PackBuyed(PlayerInfo.Param param)
  {
    // The pack size comes from the slot in BuyerManager.buyId: slot 7 gives 1500, so 25 premium
    // becomes 1525.
    PlayerInfo.Add(param, MoneyList.GetCount(BuyerManager.buyId));
    instance.buyer.SetValues(param == PlayerInfo.Param.CurrentFuel);
  }

  public static void PackFail()
  {
    Popup.Show(PopupBuilder.Create()
      .SetTitle(Localizator.s("buy_fail_head"))
      .SetText(Localizator.s("buy_fail_text"))
      .SetFirstButton(Localizator.s("ok"), () =>
      {
      }));
  }
}
