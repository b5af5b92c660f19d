// Stand-in for Unity Ads: no ad service, it only reports that an ad was shown.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static void Show() => Engine.Report("Ad shown");
    }
}
