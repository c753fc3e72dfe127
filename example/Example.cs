// The start, doing the engine's part: builds and wires the scene, then runs one click a line from standard input.
using System;
using UnityEngine;
using UnityEngine.UI;
using Dordevel;
using Dordevel.Purchasing;

public class Example
{
  public BuyerManager buyer;
  public WindowMainController main;
  public ShopWindow shop;
  public Popup popup;

  /// <summary>
  /// Prints the opening screen, then for each input line prints Click's result if it is non-null,
  /// and then the new screen. The loop stops when ReadLine gives null at end of input.
  /// </summary>
  public static void Main()
  {
    var scene = new Example();
    Console.WriteLine(scene.Screen());
    string line;
    while ((line = Console.ReadLine()) != null)
    {
      var result = scene.Click(line.Trim());
      if (result != null)
        Console.WriteLine(result);
      Console.WriteLine(scene.Screen());
    }
  }

  /// <summary>
  /// AddComponent is where Awake runs, so the static instance fields point at the newest scene as
  /// soon as Make returns.
  /// </summary>
  static T Make<T>() where T : Component, new()
  {
    return new GameObject().AddComponent<T>();
  }

  public Example()
  {
    // Resets the player's statics first, so every new Example starts at 10000 money, 25 premium
    // and 5 fuel.
    PlayerInfo.New();
    main = Make<WindowMainController>();
    main.AllMoney = Make<Text>();
    main.PremiumMoney = Make<Text>();
    main.Fuel = Make<Text>();
    popup = Make<Popup>();
    popup.title = Make<Text>();
    popup.text = Make<Text>();
    popup.firstLabel = Make<Text>();
    popup.secondLabel = Make<Text>();
    popup.first = Make<Button>();
    popup.second = Make<Button>();
    popup.close = Make<Button>();
    popup.gameObject.SetActive(false);
    shop = Make<ShopWindow>();
    shop.purchaser = Make<Purchaser>();
    shop.buyer = buyer = Make<BuyerManager>();
    shop.moneyPage = new GameObject();
    shop.premiumPage = new GameObject();
    shop.gameObject.SetActive(false);
    // ShopWindow.PackBuyed passes true only after a CurrentFuel pack; here both forms run before
    // the first Screen.
    buyer.SetValues();
    buyer.SetValues(true);
  }

  public string Click(string line)
  {
    var words = line.Split(' ');
    switch (words[0])
    {
      case "upgrade":
        // Enum.Parse throws on a name that is not a Param; a line with no second word throws when
        // words[1] is read.
        var param = Enum.Parse<PlayerInfo.Param>(words[1]);
        // For example "True, Engine level 1": the bool prints as True or False, and the level is
        // read after the buy.
        return buyer.BuyPrefs(param) + ", " + param + " level " + PlayerInfo.Get(param);
      case "weapon":
        return buyer.BuyWeapon(int.Parse(words[1])).ToString();
      case "pack":
        buyer.BuyMoney(int.Parse(words[1]));
        return null;
    }
    var button = words[0] == "first" ? popup.first : words[0] == "second" ? popup.second
      : words[0] == "close" ? popup.close : throw new ArgumentException(line);
    // A click on a hidden popup or a hidden button does nothing.
    if (popup.gameObject.activeSelf && button.gameObject.activeSelf)
      button.onClick.Invoke();
    return null;
  }

  public string Screen()
  {
    var screen = "money: " + main.AllMoney.text + " | premium: " + main.PremiumMoney.text + " | fuel: " + main.Fuel.text;
    if (popup.gameObject.activeSelf)
    {
      screen += "\npopup: " + popup.title.text + ": " + popup.text.text;
      if (popup.first.gameObject.activeSelf)
        screen += " [" + popup.firstLabel.text + "]";
      if (popup.second.gameObject.activeSelf)
        screen += " [" + popup.secondLabel.text + "]";
      if (popup.close.gameObject.activeSelf)
        screen += " [x]";
    }
    if (shop.gameObject.activeSelf)
      screen += "\nshop: " + (shop.moneyPage.activeSelf ? "money" : "premium") + " page";
    return screen;
  }
}
