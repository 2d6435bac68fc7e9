using UnityEngine;

/// <summary>
/// While this collider is pressed, shows the spray and the tick; the spray hides again on touch
/// end.
/// </summary>
public class creamApplication : MonoBehaviour 
{
	public GameObject spray;
	public GameObject tick;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Utility.isClicked_2D(GetComponent<Collider2D>()))
		{
			spray.SetActive(true);
			tick.SetActive(true);
			
			
			if(AppController.isSound)
			{
				GetComponent<AudioSource>().Play();
			}
		}
		// Checks touch 0 anywhere, not just this collider, so any release hides the spray.
		if(Utility.getTouched_Phase2D(0)==TouchPhase.Ended)
		{
			spray.SetActive(false);
		}
	}
}
