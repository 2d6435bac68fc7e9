using UnityEngine;

public class nextBtn : MonoBehaviour {
	public int next=0;
	// Use this for initialization
	void Start () 
	{
		// Loads immediately on Start, so this object only forwards to scene next.
		Application.LoadLevel(next);
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
}
