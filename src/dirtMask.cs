/*
 * Fades a dirt sprite by 0.01 alpha on each frame its collider overlaps the shower's, so a fully
 * opaque sprite clears after about 100 overlapping frames.
 */
using UnityEngine;

public class dirtMask : MonoBehaviour 
{
	public GameObject shower;
	SpriteRenderer render;
	Color renderColor;
	// Use this for initialization
	void Start () 
	{
		render=GetComponent<SpriteRenderer>();
		renderColor=new Color(render.color.r,render.color.g,render.color.b,render.color.a);
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(gameObject.GetComponent<Collider2D>().bounds.Intersects(shower.GetComponent<Collider2D>().bounds) && renderColor.a >0)
		{
			renderColor.a -=0.01f;
			render.color=renderColor;
		}
	}
}
