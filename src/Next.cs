using UnityEngine;

public class Next : MonoBehaviour {
	public Color color;
	public bool test=false;
	public int SceneNo;
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Utility.isClicked_2D(GetComponent<Collider2D>()))
		{
			// LooopingScene is set after the load call, which only takes effect after this frame.
			AppController.illyasScene=true;
			Application.LoadLevel(SceneNo);
			if(test)
			{
				AppController.LooopingScene=8;
			}
		}
	}
}
