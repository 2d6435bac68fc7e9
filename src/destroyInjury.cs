/*
 * Replaces a magnified injury with destroySprite when tapped and shrinks it. Two seconds later Fun
 * hides it, the zoomer and its collider, and resets the camera animator's zoomedinjury to 0.
 */
using UnityEngine;

public class destroyInjury : MonoBehaviour 
{
	public Sprite destroySprite;
	public GameObject zoomer;
	public Animator cam;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(Utility.isClicked_2D(GetComponent<Collider2D>()) && AppController.isMagnified)
		{
			
			GetComponent<SpriteRenderer>().sprite=destroySprite;
			// Clearing isMagnified stops a second tap from running this again before Fun fires.
			AppController.isMagnified=false;
			transform.localScale=new Vector3(0.3f,0.3f,1);
			Invoke("Fun",2);
			
		}
	
	}

	void Fun()
	{
		GetComponent<SpriteRenderer>().enabled=false;
		zoomer.SetActive(false);
		cam.SetInteger("zoomedinjury",0);
		GetComponent<Collider2D>().enabled=false;
	}
}
