// The level's sound handler: plays one of its clips (0: the tap clip, 1: applause) on its AudioSource when sound is on.
using UnityEngine;

public class soundHandLer : MonoBehaviour
{
	public AudioClip[] clips;
	static soundHandLer handler;//the current level's handler

	void Awake()
	{
		handler = this;
	}

	public static void playClip(int index, bool loop)
	{
		if(AppController.isSound && handler)
		{
			AudioSource source = handler.GetComponent<AudioSource>();
			source.clip = handler.clips[index];
			source.loop = loop;
			source.Play();
		}
	}
}
