/*
 * Lets the player drag the wax chip by touch and relays each drag frame and the release to
 * otherCollider. Awake hides the moustaches' sprite and the wax object. A tap on the chip hides
 * its first child and the scroller, stores the offset to the finger and starts the drag. On
 * release the chip stays where it was dropped if it overlaps the tray and otherwise returns to its
 * start. In both cases z is set to -1 before MessageRecieved2 is sent.
 */
using UnityEngine;

//draging object : MessageSender
public class waxchipDrag : MonoBehaviour 
{
	public bool detected;
	Vector3 initialPosition;
	Vector2 offset;
	public GameObject otherCollider;
	public GameObject wax;
	public GameObject moustaches;
	public GameObject scroller;
	public GameObject tray;
	void Awake()
	{
		moustaches.GetComponent<SpriteRenderer>().enabled=false;
		wax.SetActive(false);
	}

	void Start()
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
				transform.GetChild(0).gameObject.SetActive(false);
				scroller.SetActive(false);
				Utility.SoundPollInitCall();
				// The offset keeps the chip at the same distance from the finger for the whole
				// drag.
				offset = new Vector2 (gameObject.transform.position.x - Utility.getPositionVector2().x, gameObject.transform.position.y - Utility.getPositionVector2().y);
				detected=true;
			}
			if(detected)
			{
				gameObject.transform.position = new Vector3(Utility.getPositionVector2().x+offset.x, Utility.getPositionVector2().y+offset.y, transform.position.z);
				otherCollider.SendMessage("MessageRecieved");
				if(Utility.getTouched_Phase2D(0)==TouchPhase.Ended && detected)
				{
					// Only the tray decides whether a drop is kept; anywhere else the chip goes
					// back.
					if(gameObject.GetComponent<Collider2D>().bounds.Intersects(tray.GetComponent<Collider2D>().bounds))
					{

					}else
					{
						transform.position=initialPosition;
						
					}
					transform.position=new Vector3(transform.position.x,transform.position.y,-1);
					otherCollider.SendMessage("MessageRecieved2");
					detected=false;
				}

			}
		}
	}
}
