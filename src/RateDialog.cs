using UnityEngine;

public class RateDialog : MonoBehaviour {
	public GameObject rateDialog;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Clicking this button in the rate dialog quits the app.
		if(Utility.isClicked_2D(gameObject.GetComponent<Collider2D>()))
			{
			if(AppController.isSound)
			{
				Utility.SoundPollInitCall ();
			}
			Application.Quit ();
		}
	}
	
}
