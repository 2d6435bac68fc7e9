/*
 * Handles the sponge and shower on a set of bubble sprites, driven by messages. MessageRecieved
 * shows bubbles the sponge touches and fades those under the shower by 0.02 alpha, hiding each one
 * at zero and showing towerDroplet. MessageRecieved2 ticks the notepad. If the shower touched a
 * bubble since the last release, it also ticks the second item and triggers return on the shower
 * animator; otherwise it triggers go.
 */
using UnityEngine;

public class spoungeListner : MonoBehaviour 
{
	public GameObject spunge;
	/// <summary>
	/// Both arrays are fixed at 32 entries, so allBubbles may hold at most 32 items.
	/// </summary>
	SpriteRenderer []bubblesRender= new SpriteRenderer[32];
	Color []bubbleColor= new Color[32];
	// Use this for initialization
	public GameObject[] allBubbles;
	public GameObject shower;
	bool isShower;
	public GameObject towerDroplet;

	public GameObject tick;
	public Animator notePad;
	public GameObject tick2;
	public Animator showerAnim;
	
	void Start () 
	{
		for(int a=0;a<allBubbles.Length;a++)
		{
			bubblesRender[a]=allBubbles[a].GetComponent<SpriteRenderer>();
			bubbleColor[a]=new Color(bubblesRender[a].color.r,bubblesRender[a].color.g,bubblesRender[a].color.b,bubblesRender[a].color.a);
		}


	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	public void MessageRecieved()
	{
		for(int a=0;a<allBubbles.Length;a++)
		{
			if(spunge.GetComponent<Collider2D>().bounds.Intersects(allBubbles[a].GetComponent<Collider2D>().bounds))
			{
				bubblesRender[a].enabled=true;
			}
			if(shower.GetComponent<Collider2D>().bounds.Intersects(allBubbles[a].GetComponent<Collider2D>().bounds))
			{
				isShower=true;
				if(bubbleColor[a].a>0)
				{
					bubbleColor[a].a-=0.02f;
					bubblesRender[a].color=bubbleColor[a];
				}else
				{
					towerDroplet.SetActive(true);
					allBubbles[a].SetActive(false);
				}
			}

		}

	}

	public void MessageRecieved2()
	{
		tick.SetActive(true);
		notePad.SetTrigger("itemDone");
		if(isShower)
		{
			tick2.SetActive(true);
			showerAnim.SetTrigger("return");
			isShower=false;
		}else
			showerAnim.SetTrigger("go");
		
	}

}
