// Stand-in of the AdMob plugin's script on the "AdMob" object: there is no ad network here, so a request is logged and counted.
using UnityEngine;

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
    public int interstitialRequests;

    public void ShowInterstitial()
    {
        interstitialRequests++;
        Debug.Log("AdMob: interstitial requested");
    }
}
