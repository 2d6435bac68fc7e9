/*
 * Back button that loads scene level when clicked while no dialogue is open. With myLvl set, it
 * first clears the static done flags and counters of the treatment tasks; it also sets
 * chartBoostMainMenu and sets LooopingScene to 2.
 */
using UnityEngine;

public class backBtnForIos : MonoBehaviour {
	public int level=0;
	public bool myLvl=false;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(!AppController.isDialogue && Utility.isClicked_2D(GetComponent<Collider2D>()))
		{
			if(myLvl)
			{
				noseAnimFunc.noseDone=false;
				pinsAnimFunc.acupunctureDone=false;
				StoneDrag.StoneDone=false;
				creamDrag.IsCreamDone=false;
				GemsPlacement.IsneklaceDone=false;
				pinTreatMent.pinCount=0;
				GemsPlacement.pincount=0;
				HomeBtnAppearance.countTasks=0;
				StoneDrag.s1=false;
				StoneDrag.s2=false;
				StoneDrag.s3=false;
			}
			AppController.chartBoostMainMenu=true;
			Application.LoadLevel(level);
			AppController.LooopingScene=2;
		}
	}
}
