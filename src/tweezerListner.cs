/*
 * Moves loose items onto the tray with the tweezer, one at a time. MessageRecieved is sent while
 * dragging. It turns on child 0 of each visible item not yet on the tray. If the tweezer overlaps
 * a loose item while empty, it reparents that item to the tweezer at a fixed offset and sets the
 * tray to state 1. MessageRecieved2 is sent on release. It reparents any loose item overlapping
 * the tray to the tray, counts it and frees the tweezer.
 */
using UnityEngine;

public class tweezerListner : MonoBehaviour 
{
	/// <summary>
	/// True while the tweezer carries an item, so only one item is picked up at a time.
	/// </summary>
	bool holdChk;
	public GameObject[] tweezerApplications;
	public GameObject tweezer;
	public GameObject tray;
	GameObject temp;
	public GameObject tick;
	public Animator notePad;
	Transform trayTransform;
	int count;
	// Use this for initialization
	void Start () 
	{
		trayTransform=tray.transform;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void MessageRecieved()
	{
		for(int a=0;a<tweezerApplications.Length;a++)
		{
			if(!holdChk && tweezerApplications[a].GetComponent<SpriteRenderer>().enabled && tweezerApplications[a].transform.parent!=trayTransform)
			{
				tweezerApplications[a].transform.GetChild(0).gameObject.SetActive(true);
			}
			if(tweezer.GetComponent<Collider2D>().bounds.Intersects(tweezerApplications[a].GetComponent<Collider2D>().bounds) && !holdChk && tweezerApplications[a].transform.parent!=trayTransform)
			{
				tweezerApplications[a].transform.parent=tweezer.transform;
				tweezerApplications[a].transform.GetChild(0).gameObject.SetActive(false);
				// The position is local to the tweezer, so the item moves with it from here on.
				tweezerApplications[a].transform.localPosition=new Vector3(-0.42f,-0.25f,0);
				temp=tweezerApplications[a];
				holdChk=true;
				tray.GetComponent<Animator>().SetInteger("trayState",1);
			}
		}
	}
	
	public void MessageRecieved2()
	{
		for(int a=0;a<tweezerApplications.Length;a++)
		{
			// Items already on the tray are skipped, so each counts once, when it lands.
			if(tweezerApplications[a].transform.parent!=trayTransform && tweezerApplications[a].GetComponent<Collider2D>().bounds.Intersects(tray.GetComponent<Collider2D>().bounds))
			{
				tweezerApplications[a].transform.GetChild(0).gameObject.SetActive(false);
				tweezerApplications[a].transform.parent=trayTransform;
				tray.GetComponent<Animator>().SetInteger("trayState",2);
				count++;
				holdChk=false;
				
			}
			// The tick and trigger fire once, the first time count reaches 3.
			if(count>=3 && !tick.activeSelf)
			{
				tick.SetActive(true);
				notePad.SetTrigger("itemDone");
			}
			temp=null;
		}

	}



}
