/*
 * Lets the player drag the shower by touch and relays each drag frame and the release to
 * otherCollider as messages. A tap on the shower's collider swaps its sprite, records the offset
 * to the finger and sets detected. While detected, the shower follows the finger and sends
 * MessageRecieved every frame. On touch end it stops the sound, sends MessageRecieved2 and snaps
 * back to where Start found it.
 */
using UnityEngine;

public class showerDrag : MonoBehaviour 
{
	public bool detected;
	Vector3 initialPosition;
	Vector2 offset;
	public GameObject otherCollider;
	public Sprite showerSprite;
	// Use this for initialization
	void Awake()
	{
	
	}
	void Start () 
	{
		initialPosition=transform.position;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(Utility.isTouched())
		{
		if(Utility.isClicked_2D(GetComponent<Collider2D>()) && !detected && !AppController.isReadyToPaint)
		{
				GetComponent<SpriteRenderer>().sprite=showerSprite;
			Utility.SoundPollInitCall();
				// Keeping this offset stops the shower from jumping so that its pivot sits under
				// the finger.
				offset = new Vector2 (gameObject.transform.position.x - Utility.getPositionVector2().x, gameObject.transform.position.y - Utility.getPositionVector2().y);					
			
			detected=true;

			if(AppController.isSound)
			{
				if(!GetComponent<AudioSource>().isPlaying)
				GetComponent<AudioSource>().Play();
			}
		}
		if(detected)
		{
			gameObject.transform.position = new Vector3(Utility.getPositionVector2().x+offset.x, Utility.getPositionVector2().y+offset.y, transform.position.z);
				// Messages go only to an active receiver.
				if(otherCollider.activeSelf)
				{
			otherCollider.SendMessage("MessageRecieved");
				}
			if(Utility.getTouched_Phase2D(0)==TouchPhase.Ended && detected)
			{
				GetComponent<AudioSource>().Stop();
					if(otherCollider.activeSelf)
					{
				otherCollider.SendMessage("MessageRecieved2");
					}
				detected=false;
				transform.position=initialPosition;

			}
		}
		}
	}
}
