/*
 * A click gives the paint object's AppearDisappearSpirite_Line_Box the brushSize texture, hides
 * the other scrollers and shows the color scroller. It uses the same 0.2-second grow-then-shrink
 * feedback as the other buttons.
 */
using UnityEngine;

public class changeBrushSize : MonoBehaviour {

	public Texture2D brushSize;
	public GameObject[] otherScrollers;
	public GameObject colorScroller;
	public GameObject paintObj;
	public GameObject[] allItems;

	void Start () {
	}



	// Update is called once per frame
	void Update ()
	{
		if(Utility.isClicked_2D(GetComponent<Collider2D>()))
		{
			// Fun subtracts the same 0.2 after the delay, and z is forced to 1 both times.
			transform.localScale = new Vector3(transform.localScale.x + 0.2f, transform.localScale.y + 0.2f, 1);
			Invoke ("Fun", 0.2f);
			for (int i = 0; i < otherScrollers.Length; i++) 
			{
				otherScrollers[i].SetActive(false);
			}
			paintObj.GetComponent<AppearDisappearSpirite_Line_Box>().brushTexture = brushSize;
			colorScroller.SetActive (true);

		}
	}
	void Fun()
	{
		transform.localScale = new Vector3(transform.localScale.x - 0.2f, transform.localScale.y - 0.2f, 1);
	}



}
