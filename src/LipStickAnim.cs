using UnityEngine;

/// <summary>
/// Moves a lipstick from startPosition to the destination, growing from 0.5 to full scale, then
/// applies its sprites.
/// </summary>
public class LipStickAnim : MonoBehaviour 
{
	//state machine
	//about Animation
	public Vector3 startPosition;//animation starting position
	public GameObject DestinationObject;//animation end position
	public GameObject lipOpen;//lipstick top
	public GameObject LipNormal;//lipstick base
	//above both homo as one

	public Sprite[] OpenLip;//open lipstick sprite
	public Sprite[] normalLip;//lipstick shaft sprite

	float animTime;
	int selectedIndex;
	public bool reachDestination;//single animation Execuation flag

	void Awake()
	{
		reachDestination = true;//by deffault no animation 
	}

	public void StartAnim(int spriteIndex)//listner class call Animation Function
	{
		selectedIndex = spriteIndex;//selected lipstcik anim sprite index

		// spriteIndex must be valid in both OpenLip and normalLip.
		GetComponent<SpriteRenderer>().sprite = OpenLip[spriteIndex];//seting sprites

		//start animation
		reachDestination = false;//single animation executed
		transform.localScale = new Vector3(0, 0, 0);//animstart scale 0
		animTime = 0;//lerp time animation

		if(AppController.isMusic)
		{
		
		}

	}
	void Update () 
	{
		if(reachDestination == false)
		{
			// At 0.05 per frame the move takes about 21 frames.
			animTime += 0.05f; //relative speed of animation

			if (animTime > 1)//end condition
			{

				reachDestination = true;//restrict animation until this sprite anim execution is done
				lipOpen.GetComponent<SpriteRenderer>().sprite = OpenLip[selectedIndex];//top
				LipNormal.GetComponent<SpriteRenderer>().sprite = normalLip[selectedIndex];//shaft
				gameObject.SetActive(false);//disable once animation done
				// Lets ListnerObject accept the next tap.
				ListnerObject.reachDestination = true;//other lipstick Animation execution flag is negated
				// Stores the chosen sprite at the current main item's slot for replay.
				AppController.RJMakeUpSprites[ListnerObject.MainItem] = normalLip[selectedIndex];
				// Main item 8 is lip gloss; any other is the lipstick.
				if(ListnerObject.MainItem==8)//if lipgloss
				{
					AppController.OpenLipGloss = OpenLip[selectedIndex];//open lip reference to reset this  lip to originsl position at replay time
				}
				else//if lipstcik
				{
					AppController.OpenLipStic = OpenLip[selectedIndex];//open lip reference to reset this  lip to originsl position at replay time

				}
				Debug.Log ("show click particle in position " + DestinationObject.transform.position);
				ShowParticles.ClickCall(DestinationObject.transform.position);//show particle at intrested place 
				MakeUpCheckAllDone.AllItemsDone(ListnerObject.MainItem);//to out the tick mark is filled and all item done

			}

			// Still runs on the last frame with animTime a little over 1; Mathf.Lerp clamps it to
			// the end.
			transform.position = new Vector3(Mathf.Lerp(startPosition.x,DestinationObject.transform.position.x,animTime),Mathf.Lerp(startPosition.y,DestinationObject.transform.position.y,animTime),transform.position.z);
			//lerp distance
			transform.localScale = new Vector3(Mathf.Lerp(0.5f,1,animTime),Mathf.Lerp(0.5f,1,animTime),1);
			//lerp scale
		}
	}

	/// <summary>
	/// Named OnDiable, so Unity never calls it on disable.
	/// </summary>
	void OnDiable()
	{
		transform.position = startPosition;//once dissble object get reset poaition like startpostion location
	}
}
