using UnityEngine;

/// <summary>
/// Moves a sticker to the destination, then copies the chosen sprite to the four positions _1 to
/// _4.
/// </summary>
public class StickersAnim : MonoBehaviour 
{
	public Vector3 startPosition;//animation statring position
	public GameObject DestinationObject;//animation end positon

	public GameObject _1,_2,_3,_4;//ALSO homo as one

	public Sprite[] SpriteRef;//kumkum and bindi sprites which apply on four position in matching needs

	float animTime;
	int selectedIndex;
	public bool reachDestination;//sinle element animation

	void Awake()
	{
		reachDestination = true;// no animation at start
	}

	public void StartAnim(int spriteIndex )//animation starting flag for current sprite
	{
		selectedIndex = spriteIndex;//selected bindi or kumkum from list

		GetComponent<SpriteRenderer>().sprite = SpriteRef[spriteIndex];//assign Kumkum and bindi sprite 

		reachDestination = false;//restrict animation call while one animation is in process
		// Scale starts at zero, but the first frame already lerps from 0.5.
		transform.localScale = new Vector3(0,0,0);//lerp from zero scale
		animTime = 0;

		if(AppController.isMusic)
		{
			
		}
		
	}
	void Update ()
	{
		if(reachDestination == false)//if true the dont run this block
		{
			// At 0.05 per frame the move finishes in about 21 frames.
			animTime += 0.05f; 	//lerp speed, larger is faster

			if (animTime > 1)//to restrict animation call again and again while task is completed
			{
				reachDestination = true;
				//select from main object positption of kumkum or bindi according to number
				_1.GetComponent<SpriteRenderer>().sprite = SpriteRef[selectedIndex];//_1, _2, _3, _4 are homogenous
				_2.GetComponent<SpriteRenderer>().sprite = SpriteRef[selectedIndex];
				_3.GetComponent<SpriteRenderer>().sprite = SpriteRef[selectedIndex];
				_4.GetComponent<SpriteRenderer>().sprite = SpriteRef[selectedIndex];


				gameObject.SetActive(false);//after animation is disable for more selection of item
				ListnerObject.reachDestination = true;//again flage is set true for multiple selction of item because single item does not need more animaton once in place

				// Stores the sprite at the current main item's slot for replay.
				AppController.RJMakeUpSprites[ListnerObject.MainItem] = SpriteRef[selectedIndex];//for replay


				// Marks the item done before the click particle plays.
				MakeUpCheckAllDone.AllItemsDone(ListnerObject.MainItem);//set position of current item as true and check all items are done or not if done then play particle
				Debug.Log ("show click particle in position " + DestinationObject.transform.position);
				ShowParticles.ClickCall(DestinationObject.transform.position);//play particle
			}

			transform.position = new Vector3(Mathf.Lerp(startPosition.x,DestinationObject.transform.position.x,animTime),Mathf.Lerp(startPosition.y,DestinationObject.transform.position.y,animTime),transform.position.z);
			transform.localScale = new Vector3(Mathf.Lerp(0.5f,1,animTime),Mathf.Lerp(0.5f,1,animTime),1);
		}
	}

	/// <summary>
	/// Named OnDiable, so Unity never calls it on disable.
	/// </summary>
	void OnDiable()
	{
		transform.position = startPosition;//switch back to the statring poaition
	}
}
