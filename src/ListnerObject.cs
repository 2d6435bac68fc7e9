using UnityEngine;

/// <summary>
/// Tap handler for a makeup option; starts the animation on the current main item with this
/// option's index.
/// </summary>
public class ListnerObject : MonoBehaviour 
{
	// Use this for initialization
	public GameObject[] Item;//all make up sprites
	public int subItemNumber;//subsprite
	/// <summary>
	/// Static, so all options share the selected main item and the busy flag.
	/// </summary>
	public static int MainItem;//main item
	public static bool reachDestination = true;

	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	public void subIttem()//makeup sprite click area logic
	{
		// Lets only one animation run at a time; the anim scripts set this back to true when done.
		if(reachDestination)
		{
			soundHandLer.playClip (0, false);//particle clip play
			int t=subItemNumber;//sub item number
			reachDestination=false;
			Item[MainItem].SetActive(true);//selected item enable

			// Main items 8 and 9 use LipStickAnim, 7 uses StickersAnim, the rest use
			// lerpToDestination.
			if(MainItem!=8 && MainItem != 9 && MainItem != 7) //other makeup items
			Item[MainItem].GetComponent<lerpToDestination>().StartAnim(t);//don animation
			else 
				if(MainItem != 7)//if lipstick or lipgloss
				Item[MainItem].GetComponent<LipStickAnim>().StartAnim(t);//don animation
				else
					Item[MainItem].GetComponent<StickersAnim>().StartAnim(t);//don animation

			//makeup animation function called
		}
	}
}
