/*
 * Toggles background music. A click, ignored while EscapeScript.isRatus is set, swaps the sprite
 * between on and off, and Update derives AppController.isMusic and the AudioSource state from the
 * sprite shown.
 */
using UnityEngine;
public class Musicbtn : MonoBehaviour {
	public Sprite on,off;
	SpriteRenderer sr ;
	void Awake()
	{
		sr = GetComponent<SpriteRenderer>();
		
		if(!AppController.isMusic)
		{
			sr.sprite=off;
			GetComponent<AudioSource>().Stop();
		}
	}
	// Update is called once per frame
	void Update () {
		pic ();
		
		// Play is called only when the source is not already playing, so the music is not
		// restarted every frame.
		if(sr.sprite==on)
		{
			AppController.isMusic=true;
			if(!GetComponent<AudioSource>().isPlaying)
			{
				GetComponent<AudioSource>().Play();
			}
		}
		if(sr.sprite==off)
		{
			AppController.isMusic=false;
			GetComponent<AudioSource>().Stop ();
		}
	
	}
	void pic()
	{
		if(Utility.isClicked_2D(GetComponent<Collider2D>()) && EscapeScript.isRatus==false)
		{
			if(AppController.isSound)
			{
				Utility.SoundPollInitCall ();
			}
			if(sr.sprite==on)
			{
				sr.sprite=off;
			}
			else
			{
				sr.sprite=on;
			}
			
		}
	}
}
