/*
 * Builds up a wax sprite while the wax stick overlaps it, raising alpha by 0.01 per
 * MessageRecieved call. Once alpha reaches 1, which takes about 100 overlapping calls from fully
 * transparent, every further overlapping call activates waxChipScroller.
 */
using UnityEngine;

public class waxStickListner : MonoBehaviour 
{
	public GameObject wxStick;
	SpriteRenderer waxRender;
	Color waxColor;
	public GameObject waxChip;
	public GameObject waxChipScroller;
	void Awake()
	{
		waxRender=GetComponent<SpriteRenderer>();
		waxColor=new Color(waxRender.color.r,waxRender.color.g,waxRender.color.b,waxRender.color.a);
	}
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	public void MessageRecieved()
	{
		if(wxStick.GetComponent<Collider2D>().bounds.Intersects(gameObject.GetComponent<Collider2D>().bounds))
		{
			if(waxColor.a<1)
			{
				waxColor.a+=0.01f;
			}else
			{
				waxChipScroller.SetActive(true);
			}
			waxRender.color=waxColor;
		}		
	}

	public void MessageRecieved2()
	{
	

	}

}
