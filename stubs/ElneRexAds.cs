// Stand-in for the ElneRexAds ad service wrapper: it shows no ad, and keeps the banner position asked
// for, so a run can see that the banner was requested.
public static class ElneRexAds
{
    public enum BannerPosition { TopRight }

    public static BannerPosition? banner_position;

    public static void ShowBanner(BannerPosition position) => banner_position = position;
}
