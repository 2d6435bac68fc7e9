/*
 * Detects vertical swipes from touch input while no dialogue is shown. Each detected swipe sets
 * the static flag ups or downs and appends Up or Down to movements. On each Moved sample, a change
 * counts only if it is more vertical than horizontal and larger than 5% of screen height. Ending a
 * touch clears the list, but the flags stay set until OnEnable runs again. CheckForPatternMove
 * compares a slice of the list with a given pattern.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Linq;

public class Gestures : MonoBehaviour
{

    public List<Gestures.Movement> movements = new List<Gestures.Movement>();

    public enum Movement
    {
        Up,
        Down

    }

    private Vector2 fingerStart;
    private Vector2 fingerEnd;
    private float dragDistance;

    public static bool downs;
    public static bool ups = false;

    void OnEnable()
    {
        ups = false;
        downs = false;
    }

    void Start()
    {
        // Uses integer arithmetic before the value becomes a float, so a height of 1080 gives 54
        // and 1070 gives 53.
        dragDistance = Screen.height * 5 / 100;
    }

	// Update is called once per frame
	void Update ()
	{
		if (!AppController.isDialogue) 
		{
			foreach (Touch touch in Input.touches) 
			{
				//To get when touch started.
				if (touch.phase == TouchPhase.Began	&& !AppController.isDialogue) 
				{
					fingerStart = touch.position;
					fingerEnd = touch.position;

				}
				//To get when player draged his finger.
				if (touch.phase == TouchPhase.Moved	&& !AppController.isDialogue) 
				{

					//Set position.
					fingerEnd = touch.position;                                         

					//Check if drag distance is greater than 5% of the screen height.
					if (Mathf.Abs (fingerStart.x - fingerEnd.x) > Mathf.Abs (fingerStart.y - fingerEnd.y)) {//it's a horizontal movement
					} else if (Mathf.Abs (fingerEnd.y - fingerStart.y) > dragDistance) {//It's a vertical movement
						//Check drag direction.
						if ((fingerEnd.y - fingerStart.y) > 1f) {
							movements.Add (Movement.Up);
							ups = true;
						} else if ((fingerEnd.y - fingerStart.y) < -1f) {
							movements.Add (Movement.Down);
							downs = true;
						}

					}

					// The start point moves to the current position after every Moved sample. Each
					// swipe is therefore measured step by step, and a slow drag that never passes
					// the threshold in one sample adds nothing.
					fingerStart = touch.position;

				} else if (touch.phase == TouchPhase.Ended) {
					fingerStart = Vector2.zero;
					fingerEnd = Vector2.zero;
					movements.Clear ();
				}
			}


		}
	}


	/// <summary>
	/// Returns false when startIndex plus lengthOfPattern runs past the end of the list. Otherwise
	/// it copies that slice and compares it element by element, so a pattern of a different length
	/// never matches. For example, [Up,Down,Up] with start 1 and length 2 gives [Down,Up].
	/// </summary>
	private bool CheckForPatternMove (int startIndex, int lengthOfPattern, List<Gestures.Movement> movementToCheck)
	{
		if (lengthOfPattern > movements.Count) {
			return false;
		}
		
		if (startIndex + lengthOfPattern > movements.Count) {
			return false;
		}
		
		List<Gestures.Movement> sublist = new List<Gestures.Movement>();

		for (var a = startIndex; a < startIndex + lengthOfPattern; a ++) {

			sublist.Add (movements[a]);

		}

		bool areSame = sublist.SequenceEqual(movementToCheck);

		return areSame;
	}
}
