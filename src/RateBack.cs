/*
 * Records the rate choice. Start loads the RateUs preference into AppController.alreadyRated,
 * creating it as 0 if absent. A click sets it to 1 and saves it, logs an analytics event, opens
 * the store page and hides the parent dialog.
 */
using UnityEngine;
public class RateBack : MonoBehaviour {
	
	void Start () 
	{
		if(!PlayerPrefs.HasKey("RateUs"))
		{
			PlayerPrefs.SetInt("RateUs",0);
			AppController.alreadyRated=0;
		}
		else
		{
			AppController.alreadyRated=PlayerPrefs.GetInt("RateUs");
		}
	}
	
	void Update () 
	{
		if(Utility.isClicked_2D(GetComponent<Collider2D>()))
		{
			if(AppController.isSound)
			{
				Utility.SoundPollInitCall ();
			}
			Debug.Log (AppController.alreadyRated);
			AppController.alreadyRated=1;
			Debug.Log (AppController.alreadyRated);
			PlayerPrefs.SetInt("RateUs",AppController.alreadyRated);
			PlayerPrefs.Save();
			Debug.Log("PlayerPref"+PlayerPrefs.GetInt ("RateUs"));
			GoogleAnalytics.GAActivity.Call ("generateGAEvent","UX","touch","RateUsDialog",null);
			Application.OpenURL ("market://details?id=com.example.app");
			gameObject.transform.parent.gameObject.SetActive(false);
		}
	}
}
