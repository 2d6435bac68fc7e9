/*
 * Dries the droplet sprites with the towel. Enabling the object triggers the towel's go animation.
 * MessageRecieved fades each droplet under the towel by 0.035 alpha, and MessageRecieved2 ticks
 * the notepad once the first three are clear.
 */
using UnityEngine;

public class towelListner : MonoBehaviour 
{
	public GameObject towel;
	/// <summary>
	/// Sized for three droplets, which MessageRecieved2 reads by index.
	/// </summary>
	SpriteRenderer []dropRender=new SpriteRenderer[3];
	Color[] dropColor= new Color[3];
	public GameObject[] droplets;
	public GameObject tick;
	public Animator notePad;
	// Use this for initialization
	void Start () 
	{
		for(int a=0;a<droplets.Length;a++)
		{
			dropRender[a]=droplets[a].GetComponent<SpriteRenderer>();
			dropColor[a]=new Color(dropRender[a].color.r,dropRender[a].color.g,dropRender[a].color.b,dropRender[a].color.a);
		}
	}

	void OnEnable()
	{
		towel.GetComponent<Animator>().SetTrigger("go");
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	public void MessageRecieved()
	{
		for(int a=0;a<droplets.Length;a++)
		{
			if(droplets[a].GetComponent<Collider2D>().bounds.Intersects(towel.GetComponent<Collider2D>().bounds) && dropColor[a].a>0)
			{
				dropColor[a].a-=0.035f;
				dropRender[a].color=dropColor[a];
			}
		}
	}

	public void MessageRecieved2()
	{
		// Starting from alpha 1, a droplet clears after 29 overlapping calls, because 28 × 0.035
		// is 0.98.
		if(dropColor[0].a<=0 && dropColor[1].a<=0 && dropColor[2].a<=0 )
		{
			tick.SetActive(true);
			notePad.SetTrigger("itemDone");
		}
	}
}
