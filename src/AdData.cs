/// <summary>
/// Global switch for ads, on at start; AdReInit overwrites it.
/// </summary>
public static class AdData
{
  public static bool showAds = true;

  public static void AdReInit(bool show)
  {
    showAds = show;
  }
}
