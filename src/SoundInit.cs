/*
 * Starts looping background music on a persistent object when music is on. The static AudioBegin
 * keeps a second copy from starting, and Audio clears that flag when it destroys the object named
 * GamePlayM.
 */
using UnityEngine;

public class SoundInit : MonoBehaviour {

  void Awake()
  {
      if (AppController.isMusic && AudioBegin ==false)
      {
      
          DontDestroyOnLoad(gameObject);
          SoundSource = gameObject.AddComponent< AudioSource> ();
          SoundSource.loop = true;
          SoundSource.clip = SoundClip;
          SoundSource.volume = 0.8f;
          SoundSource.Play();
          AudioBegin = true;
      }
  }
  void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    public AudioClip SoundClip;
    private AudioSource SoundSource;
    public static bool AudioBegin = false;
}
