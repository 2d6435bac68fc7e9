using UnityEngine;

/// <summary>
/// Moves to the pointer every frame and tells the listener to update, then to finish on release.
/// </summary>
public class dragCream : MonoBehaviour 
{
	public GameObject listner;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{

		// Keeps the current z so draw order is unchanged.
		gameObject.transform.position = new Vector3(Utility.getPositionVector2().x, Utility.getPositionVector2().y, transform.position.z);
		listner.SendMessage("MessageRecieved");
		if(Utility.getTouched_Phase2D(0)==TouchPhase.Ended)
		{
			listner.SendMessage("MessageRecieved2");
		}
	
	}
}
