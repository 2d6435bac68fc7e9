// Touch helpers over Input and Camera.main, and the click sound, shared by every script.
using UnityEngine;

public class Utility
{
	/// <summary>
	/// A touch this frame, its Ended frame included.
	/// </summary>
	public static bool isTouched()
	{
		return Input.touchCount > 0;
	}

	/// <summary>
	/// The world point under touch 0; after release, the last one.
	/// </summary>
	public static Vector2 getPositionVector2()
	{
		return Camera.main.ScreenToWorldPoint(Input.mousePosition);
	}

	/// <summary>
	/// The phase of touch i; with no such touch Stationary, which no caller acts on.
	/// </summary>
	public static TouchPhase getTouched_Phase2D(int i)
	{
		if(i < Input.touchCount)
			return Input.GetTouch(i).phase;
		return TouchPhase.Stationary;
	}

	/// <summary>
	/// True on the one frame touch 0 begins on this collider, the topmost under the finger.
	/// </summary>
	public static bool isClicked_2D(Collider2D collider)
	{
		return isTouched_2D(collider, TouchPhase.Began);
	}

	/// <summary>
	/// True on the frame touch 0 ends on this collider.
	/// </summary>
	public static bool isClickedUp_2D(Collider2D collider)
	{
		return isTouched_2D(collider, TouchPhase.Ended);
	}

	/// <summary>
	/// Touch 0 is in that phase on this collider, the topmost under the finger.
	/// </summary>
	static bool isTouched_2D(Collider2D collider, TouchPhase phase)
	{
		return getTouched_Phase2D(0) == phase && collider != null && Physics2D.OverlapPoint(getPositionVector2()) == collider;
	}

	/// <summary>
	/// The click sound once, from the level's sound handler, when sound is on.
	/// </summary>
	public static void SoundPollInitCall()
	{
		soundHandLer.playClip(0, false);
	}
}
