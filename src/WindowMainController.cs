/*
 * Holds the main screen's money, premium and fuel texts. RefreshFuelText truncates fuel to an int
 * and groups its digits.
 */
using UnityEngine;
using UnityEngine.UI;

public class WindowMainController : MonoBehaviour
{
  public static WindowMainController instance;
  public Text AllMoney;
  public Text PremiumMoney;
  public Text Fuel;

  void Awake()
  {
    instance = this;
  }

  public void RefreshFuelText()
  {
    Fuel.text = SFun.SetPrice((int)PlayerInfo.Get(PlayerInfo.Param.CurrentFuel));
  }
}
