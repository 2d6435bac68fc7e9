using UnityEngine;

/// <summary>
/// Plays the animator's "return" trigger when this collider is tapped.
/// </summary>
public class endAnim : MonoBehaviour 
{


	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Utility.isClicked_2D(GetComponent<Collider2D>()))
		{
			GetComponent<Animator>().SetTrigger("return");
		}
	}
}
