using UnityEngine;

/// <summary>
/// Tap opens scene index 11 and marks the makeup scene as done.
/// </summary>
public class goToCompitition : MonoBehaviour 
{
	public bool isLooping;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Utility.isClicked_2D(GetComponent<Collider2D>()))
		{
			AppController.RjScene = true;
			if(!isLooping)
			{
				Application.LoadLevel(11);
			}else
			{
				// LooopingScene is set after LoadLevel, which only loads at the end of the frame,
				// so the value is in place before the new scene starts.
				Application.LoadLevel(11);
				AppController.LooopingScene=3;
			}

		}
	}
}
