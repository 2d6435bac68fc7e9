using UnityEngine;

/// <summary>
/// Tracks which makeup items are done and shows the next button once all are.
/// </summary>
public class MakeUpCheckAllDone : MonoBehaviour
{
	public bool[] ItemDone;//array of bool, one per item

	static bool[] _ItemDone;//static flag

	public GameObject nextBtnn;
	public static bool sceneDone;
	void Start ()
	{
		// The static refers to this instance's array, so Start must run before any AllItemsDone
		// call.
		_ItemDone=ItemDone;//set the local value
		sceneDone = false;
	}

	void Update()
	{
		if(sceneDone)
		{
			// Reset right after showing the button so it is shown once per completion.
			nextBtnn.SetActive(true);

			sceneDone=false;
		}
	}

	public static bool AllItemsDone (int Index)//item initialy not drag  on starting so alltime it has false value untill all items are done.
	{
		// Index must be within ItemDone; marks first, then returns false on any item still open.
		_ItemDone[Index]=true;

		foreach(bool b in _ItemDone)
		{
			if(!b)
			{
				return false;
			}
		}
		
		Debug.Log("all Item Done");
		Debug.Log("CElebration Particles : All ItemsDone 1 time");
		AppController.RjScene = true ;//For multiple Load
		soundHandLer.playClip (1, false);//universal applause call
		ShowParticles.Celebration ();//Particle call  2 time all instance

		// Set on every call once all are done, so applause and celebration repeat on later items.
		sceneDone = true;
		return true ;
	}
}
