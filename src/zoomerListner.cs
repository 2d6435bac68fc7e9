using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Each release over an injury zooms the camera to it; three injuries found finish the step after 3
/// seconds.
/// </summary>
public class zoomerListner : MonoBehaviour 
{
	public Animator cam;
	public GameObject[] allInjuries;
	int count;
	HashSet<GameObject> found = new HashSet<GameObject>();
	public GameObject zoomer;
	public GameObject tick;
	public Animator notepad;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void MessageRecieved()
	{

	}

	public void MessageRecieved2()
	{
		for(int a=0;a<allInjuries.Length;a++)
		{
			if(zoomer.GetComponent<Collider2D>().bounds.Intersects(allInjuries[a].GetComponent<Collider2D>().bounds))
			{
				// Each injury counts once, on the first release over it.
				if(found.Add(allInjuries[a]))
					count++;
				AppController.isMagnified=true;
				// The animator value is the index plus one, since zero means not zoomed.
				cam.SetInteger("zoomedinjury",a+1);
			}
			// Fun is scheduled once.
			if(count>=3 && !IsInvoking("Fun"))
			{
				Invoke("Fun",3);
			}
		}
	}

	void Fun()
	{
		tick.SetActive(true);
		this.gameObject.SetActive(false);
		notepad.SetTrigger("itemDone");
	}
}
