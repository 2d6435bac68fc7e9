/*
 * Acts as the tray for the wax chip. MessageRecieved is sent each drag frame. It sets the tray
 * animator to state 1 and hides the sprite and first child of everything already parented here.
 * MessageRecieved2 is sent on release. It parents an overlapping wax chip at the tray's origin,
 * ticks the notepad and sets state 2.
 */
using UnityEngine;

public class waxChipListner : MonoBehaviour 
{
	bool chk;
	public GameObject waxChip;
	// Use this for initialization
	public GameObject tick;
	public Animator notePad;
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void MessageRecieved()
	{
		GetComponent<Animator>().SetInteger("trayState",1);
		if(transform.childCount>0)
		{
			for(int a=0;a<transform.childCount;a++)
			{
				// Each child needs a SpriteRenderer and a child of its own.
				transform.GetChild(a).gameObject.GetComponent<SpriteRenderer>().enabled=false;
				transform.GetChild(a).gameObject.transform.GetChild(0).gameObject.SetActive(false);
			}
		}

	}

	public void MessageRecieved2()
	{

		if(gameObject.GetComponent<Collider2D>().bounds.Intersects(waxChip.GetComponent<Collider2D>().bounds))
		{
			waxChip.transform.parent=transform;
			waxChip.transform.localPosition=new Vector3(0,0,0);
			tick.SetActive(true);
			notePad.SetTrigger("itemDone");
			GetComponent<Animator>().SetInteger("trayState",2);
		}
	}

	void Fun()
	{
		if(transform.childCount>0)
		{
			for(int a=0;a<transform.childCount;a++)
			{
				transform.GetChild(a).gameObject.GetComponent<SpriteRenderer>().enabled=false;
				transform.GetChild(a).gameObject.transform.GetChild(0).gameObject.SetActive(false);
			}
		}

	}
}
