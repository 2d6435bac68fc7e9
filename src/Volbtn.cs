/*
 * Music button tied to AppController.isMusic: Awake sets the sprite and plays or stops music to
 * match. A click, blocked while a dialogue is open or EscapeScript.isRatus is set, flips the flag,
 * sprite and playback together.
 */
using UnityEngine;
using GoogleAnalytics;
public class Volbtn : MonoBehaviour {
	public AudioSource music;
	public Sprite On;
	public Sprite Off;
	SpriteRenderer sprendrer;
	void Awake () 
	{
		sprendrer=GetComponent<SpriteRenderer>();
		if(AppController.isMusic)
		{
			sprendrer.sprite=On;
			music.Play();
		}
		else
		{
			sprendrer.sprite=Off;
			music.Stop();
		}
	}
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(!AppController.isDialogue && EscapeScript.isRatus==false && Utility.isClicked_2D(GetComponent<Collider2D>()))
		{
			Utility.SoundPollInitCall ();
			if(AppController.isMusic)
			{
				sprendrer.sprite=Off;
				AppController.isMusic=false;
				music.Stop ();
			}
			else
			{
				sprendrer.sprite=On;
				AppController.isMusic=true;
				music.Play();
			}
			Utility.SoundPollInitCall ();
		}
	}
}
