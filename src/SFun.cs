using System.Globalization;

public static class SFun
{
  static readonly NumberFormatInfo grouped = new NumberFormatInfo { NumberGroupSeparator = " " };

  /// <summary>
  /// The amount with thousands grouped: 1500000 as "1 500 000".
  /// </summary>
  public static string SetPrice(int price)
  {
    return price.ToString("#,0", grouped);
  }
}
