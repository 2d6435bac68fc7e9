/*
 * Runs the quit dialog: clicking this object quits the app, and clicking cross clears
 * EscapeScript.isRatus and hides quitDialog. Every frame, the menu buttons' colliders are disabled
 * while the dialog is active and enabled again otherwise.
 */
using UnityEngine;

public class Quit : MonoBehaviour {
	public GameObject cross,quitDialog,play,vol,music,more,like;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(Utility.isClicked_2D(gameObject.GetComponent<Collider2D>()))
		{
			if(AppController.isSound)
			{
				Utility.SoundPollInitCall ();
			}
			
			Application.Quit ();
		}

		if(Utility.isClicked_2D(cross.GetComponent<Collider2D>()))
		{
			EscapeScript.isRatus=false;
			if(AppController.isSound)
			{
				Utility.SoundPollInitCall ();
			}
			quitDialog.SetActive (false);	
		}

		// This runs after the cross check, so the colliders come back in the same frame the dialog
		// is hidden.
		if(quitDialog.activeInHierarchy)
		{
			play.GetComponent<Collider2D>().enabled = false;
			more.GetComponent<Collider2D>().enabled = false;
			like.GetComponent<Collider2D>().enabled = false;
			vol.GetComponent<Collider2D>().enabled = false;
			music.GetComponent<Collider2D>().enabled = false;
		}
		if(!quitDialog.activeInHierarchy)
		{
			play.GetComponent<Collider2D>().enabled = true;
			more.GetComponent<Collider2D>().enabled = true;
			like.GetComponent<Collider2D>().enabled = true;
			vol.GetComponent<Collider2D>().enabled = true;
			music.GetComponent<Collider2D>().enabled = true;
		}
	}
}
