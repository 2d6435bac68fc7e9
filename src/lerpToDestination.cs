// Flies a chosen make-up item from startPosition to its place on the face, growing from 0.5 to full scale, then applies its sprite.
using UnityEngine;

public class lerpToDestination : MonoBehaviour
{
	public Vector3 startPosition;//animation starting position
	public GameObject DestinationObject;//animation end position, shows the chosen sprite
	public Sprite[] SpriteRef;//one sprite per option of this item

	float animTime;
	int selectedIndex;
	public bool reachDestination;//single animation execution flag

	void Awake()
	{
		reachDestination = true;//by default no animation
	}

	public void StartAnim(int spriteIndex)//listner class call Animation Function
	{
		selectedIndex = spriteIndex;
		GetComponent<SpriteRenderer>().sprite = SpriteRef[spriteIndex];
		reachDestination = false;
		// Scale 0 hides the item until its first Update sets it to 0.5.
		transform.localScale = new Vector3(0, 0, 0);
		animTime = 0;
	}

	void Update()
	{
		if(reachDestination == false)
		{
			// The step is a fixed amount per frame, so the flight lasts about 20 frames whatever
			// the frame rate.
			animTime += 0.05f;
			if(animTime > 1)//end condition
			{
				reachDestination = true;
				DestinationObject.GetComponent<SpriteRenderer>().sprite = SpriteRef[selectedIndex];
				gameObject.SetActive(false);
				ListnerObject.reachDestination = true;//next option tap is accepted
				AppController.RJMakeUpSprites[ListnerObject.MainItem] = SpriteRef[selectedIndex];//for replay
				MakeUpCheckAllDone.AllItemsDone(ListnerObject.MainItem);
				ShowParticles.ClickCall(DestinationObject.transform.position);
			}
			// This also runs on the final frame; Lerp clamps, so the item ends exactly on the
			// destination.
			transform.position = new Vector3(Mathf.Lerp(startPosition.x, DestinationObject.transform.position.x, animTime), Mathf.Lerp(startPosition.y, DestinationObject.transform.position.y, animTime), transform.position.z);
			transform.localScale = new Vector3(Mathf.Lerp(0.5f, 1, animTime), Mathf.Lerp(0.5f, 1, animTime), 1);
		}
	}
}
