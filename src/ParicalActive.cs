using UnityEngine;

public class ParicalActive : MonoBehaviour {
	float timer;
	void OnEnable () 
	{
		timer=0;
	}
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Hides the effect one second after each enable.
		timer+=Time.deltaTime;
		if(timer>1)
			gameObject.SetActive(false);
	}
}
