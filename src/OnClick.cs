/*
 * Handles taps on wardrobe items and category buttons. click stores the tap in the static iniPos,
 * which Anim lerps from, and spawns particles there. Then, for each flag set, it saves sp in the
 * matching AppController slot and shows AnimObject with that sprite. Button opens this category by
 * setting "scrool" true on objectAnim and false on every other listed animator.
 */
using UnityEngine;

public class OnClick : MonoBehaviour {
	public static Vector2 iniPos;
	public SpriteRenderer item;
	public Animator[] otherItem;
	public GameObject top,shirt,CompleteDress,skirt,tight,glass,shoe;
	public GameObject AnimObject;
	public Animator objectAnim;
	public Sprite sp;
	public bool shirts=false,dress=false,tights=false,glasses=false,skirts=false,shoes=false;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	public void click()
	{
		if(AppController.isSound && !GetComponent<AudioSource>().isPlaying)
		{
			GetComponent<AudioSource>().Play();
		}
		// This must run before AnimObject is activated below, because Anim's Update reads iniPos
		// on its first frame.
		iniPos=Utility.getPositionVector2();
		
		ShowParticles.ClickCall(iniPos);
		// The flags are independent checks, so several set at once all run; shirts and dress clear
		// each other's AppController flag, as do tights and skirts.
		if(shirts) // shirts
		{
			AppController.isShirt=true;
			AppController.isCompleteDress=false;
			top.SetActive(true);
			AppController.shirt=sp;
			AnimObject.GetComponent<SpriteRenderer>().sprite=sp;
			AnimObject.SetActive(true);
		}
		if(dress) // dress
		{
			AppController.isShirt=false;
			AppController.isCompleteDress=true;
			AppController.completeDress=sp;
			AnimObject.GetComponent<SpriteRenderer>().sprite=sp;
			AnimObject.SetActive(true);
		}
		if(tights) // tights
		{
			AppController.isSkirt=false;
			AppController.isTights=true;
			AppController.tights=sp;
			AnimObject.GetComponent<SpriteRenderer>().sprite=sp;
			AnimObject.SetActive(true);
		}
		if(glasses) // glasses
		{
			AppController.isGlasses=true;
			AppController.glasses=sp;
			AnimObject.GetComponent<SpriteRenderer>().sprite=sp;
			AnimObject.SetActive(true);
		}
		if(skirts) // skirts
		{
			AppController.isSkirt=true;
			AppController.isTights=false;
			AppController.skirts=sp;
			AnimObject.GetComponent<SpriteRenderer>().sprite=sp;
			AnimObject.SetActive(true);
		}
		if(shoes) // shoes
		{
			AppController.isShoes=true;
			AppController.shoes=sp;
			AnimObject.GetComponent<SpriteRenderer>().sprite=sp;
			AnimObject.SetActive(true);
		}
	}
	public void Button()
	{
		iniPos=Utility.getPositionVector2();
		ShowParticles.ClickCall(iniPos);
		objectAnim.SetBool("scrool",true);
		for(int i =0; i<otherItem.Length;i++)
		{
			otherItem[i].SetBool("scrool",false);
		}
		
	}
}
