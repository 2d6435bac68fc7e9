/*
 * Fades a mask sprite in while a creamObject-tagged collider stays on it, then ticks the notepad
 * item and fades the mask back out. OnTriggerStay2D raises alpha by 0.01 per physics step. At full
 * alpha it sets maskAppearChk, and Update then drops alpha by 0.05 per frame until it reaches
 * zero.
 */
using UnityEngine;

public class creamLIstnerMask : MonoBehaviour 
{
	public GameObject creamObject;
	SpriteRenderer obRender;
	Color renderColor;
	public GameObject notepadTick;
	public Animator notepad;
	public GameObject tickdoneBtn;

	bool isOn;
	public Animator chkList;
	bool maskAppearChk;
	// Use this for initialization
	void Start () 
	{
		obRender=GetComponent<SpriteRenderer>();
		renderColor=new Color(obRender.color.r,obRender.color.g,obRender.color.b,obRender.color.a);

	}
	
	// Update is called once per frame
	void Update ()
	{

		if(maskAppearChk)
		{
			if(renderColor.a>0)
			{
				renderColor.a -=0.05f;
				obRender.color=renderColor;
				if(renderColor.a <=0)
				{
					maskAppearChk=false;
				}
			}
		}
	}
	public void MessageRecieved()
	{
		isOn=true;
	}
	void OnTriggerStay2D(Collider2D coll)
	{
		if(coll.gameObject.tag=="creamObject")
		{


			if(renderColor.a<1)
			{
				// The color is applied before the increment, so the sprite shows the value from
				// the previous step.
				obRender.color=renderColor;
				renderColor.a+=0.01f;
			}

			if(renderColor.a>=1)
			{
				notepadTick.SetActive(true);
				maskAppearChk=true;
				notepad.SetTrigger("itemDone");
			}
		}
	}
	public void MessageRecieved2()
	{
		isOn=false;
		Debug.Log("hiiii");
	}
}
