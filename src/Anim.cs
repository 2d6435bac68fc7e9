/*
 * Grows a picked item from the last tap position to finalPos while scaling it up from zero. It
 * then copies its sprite onto wareAble, hides the garments flagged to clash, shows the particle
 * object and deactivates itself.
 */
using UnityEngine;

public class Anim : MonoBehaviour {
	public GameObject wareAble;
	public Vector2 finalPos;
	float time=0;
	public bool dress=false;
	public bool frak=false;
	public GameObject top,otherDress,down;
	public GameObject particalSystem;
	void OnEnable () 
	{
		time=0;;
		transform.localPosition=new Vector3(5.38f,0.82f,0);
		transform.localScale=new Vector3(0,0,0);
	}
	
	void Start () 
	{
		
	}
	void Update () 
	{
		// The step is fixed per frame, not per second: after 14 frames time is 0.98, and after 15
		// it is 1.05, which ends the animation.
		time+=0.07f;
		if(time<1)
		{
			transform.localPosition=Vector3.Lerp(OnClick.iniPos,finalPos,time);
			transform.localScale=Vector3.Lerp(new Vector3(0,0,0),new Vector3(1,1,1),time);
		}
		if(time>1)
		{
			wareAble.SetActive(true);
			wareAble.GetComponent<SpriteRenderer>().sprite=GetComponent<SpriteRenderer>().sprite;
			if(dress)
			{
				otherDress.SetActive(false);
				top.SetActive(false);
			}
			if(frak)
			{
				down.SetActive(false);
			}
			particalSystem.SetActive(true);
			gameObject.SetActive(false);
		}
		
	}
}
