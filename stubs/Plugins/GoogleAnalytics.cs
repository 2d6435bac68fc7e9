// Stand-in of the Google Analytics plugin: there is no analytics service here, so the event it would send is logged.
namespace GoogleAnalytics
{
    public static class GAActivity
    {
        public static void Call(string method, params object[] args) =>
            UnityEngine.Debug.Log("GoogleAnalytics: " + method + " " + string.Join("/", System.Linq.Enumerable.Where(args, a => a != null)));
    }
}
