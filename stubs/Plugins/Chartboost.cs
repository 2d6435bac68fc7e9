// Stand-in of the Chartboost ads plugin: there is no ad network here, so no interstitial is ever cached.
namespace ChartboostSDK
{
    public class CBLocation
    {
        public static readonly CBLocation Static = new CBLocation("Static");
        readonly string name;
        CBLocation(string name) { this.name = name; }
        public override string ToString() => name;
    }

    public static class Chartboost
    {
        public static bool hasInterstitial(CBLocation location)
        {
            UnityEngine.Debug.Log("Chartboost: no interstitial cached at " + location);
            return false;
        }

        public static void showInterstitial(CBLocation location) => UnityEngine.Debug.Log("Chartboost: showInterstitial at " + location);
    }
}
