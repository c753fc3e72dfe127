/*
 * Looks up display text by key in a fixed English table. A key with no entry comes back unchanged,
 * so a text that is missing shows its key.
 */
using System.Collections.Generic;

public static class Localizator
{
  static readonly Dictionary<string, string> texts = new()
  {
    { "end_money_head", "Not enough money" },
    { "end_money_text", "Buy more in the shop?" },
    { "go_shop", "Shop" },
    { "no", "No" },
    { "buy_fail_head", "Purchase failed" },
    { "buy_fail_text", "Nothing was bought." },
    { "ok", "OK" },
  };

  public static string s(string key)
  {
    return texts.GetValueOrDefault(key, key);
  }
}
