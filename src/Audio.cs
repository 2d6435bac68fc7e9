using UnityEngine;

public class Audio : MonoBehaviour
{

	void Awake()
	{
		// Destroys the persistent music object and clears AudioBegin so a SoundInit can start
		// music again.
		GameObject gameMusic = GameObject.Find("GamePlayM");
		if (gameMusic) 
		{
			SoundInit.AudioBegin = false;
			Destroy (gameMusic);
		}

	}
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
