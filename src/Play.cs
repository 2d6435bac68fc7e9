/*
 * A click, unless EscapeScript.isRatus is set, shows a Chartboost interstitial if one is cached at
 * the Static location, otherwise the AdMob object's interstitial, and then loads scene 2.
 */
using UnityEngine;

public class Play : MonoBehaviour {
	public Color color;
	public Sprite sp;
	public Animator playBtn;
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if(Utility.isClicked_2D(GetComponent<Collider2D>()) && EscapeScript.isRatus==false)
		{
			if(ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.Static))
			{
				ChartboostSDK.Chartboost.showInterstitial (ChartboostSDK.CBLocation.Static);
			}
			else
				GameObject.Find("AdMob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
			
			Application.LoadLevel(2);
			GetComponent<SpriteRenderer>().sprite=sp;
		}
	}
}
