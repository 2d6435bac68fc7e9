/*
 * Fades a mask sprite out while it overlaps the dragged cream, driven by messages. MessageRecieved
 * takes 0.04 alpha per overlapping call, so a fully opaque mask clears in 25 calls.
 * MessageRecieved2, sent on release, ticks the notepad once alpha is gone.
 */
using UnityEngine;

public class creamListner : MonoBehaviour 
{
	public GameObject cream;
	SpriteRenderer maskRender;
	Color maskColor;
	public GameObject notepadTick;
	public Animator notepad;
	void Awake()
	{
		maskRender=GetComponent<SpriteRenderer>();
		maskColor=new Color(maskRender.color.r,maskRender.color.g,maskRender.color.b,maskRender.color.a);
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
		if(GetComponent<Collider2D>().bounds.Intersects(cream.GetComponent<Collider2D>().bounds) && maskColor.a>0 )
		{

			maskColor.a -=0.04f;
			maskRender.color=maskColor;

		}else
		{

		}
	}

	public void MessageRecieved2()
	{
		if(maskColor.a<=0)
		{
			notepadTick.SetActive(true);
			notepad.SetTrigger("itemDone");
		}
	}
}
