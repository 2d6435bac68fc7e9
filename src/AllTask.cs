/*
 * Tracks completion flags for several task groups in static bool arrays that other scripts set.
 * Each frame, once a whole group is true, it shows the next-level object and records an unlocked
 * level through LevelUnlock. OnEnable clears every flag and hides nextLevel, so enabling this
 * component starts all groups over.
 */
using UnityEngine;

public class AllTask : MonoBehaviour
{
    public GameObject nextLevel;
    /// <summary>
    /// Each array's size must match the indices tested in Update: 4, 6, 4, 4 and 5.
    /// </summary>
    public static bool[] mamaCareTask = new bool[4];
    public static bool[] checkUpTask = new bool[6];

	public static bool[] babyBathing = new bool[4];
	public static bool[] babySleepingTask = new bool[4];
	public static bool[] babybornTasks = new bool[5];
    // Use this for initialization
    void OnEnable()
    {
        nextLevel.SetActive(false);
        for (int i = 0; i < mamaCareTask.Length; i++)
        {
            mamaCareTask[i] = false;
        }
        for (int i = 0; i < checkUpTask.Length; i++)
        {
            checkUpTask[i] = false;
        }
		for (int i = 0; i < babyBathing.Length; i++)
		{
			babyBathing[i] = false;
		}
		for (int i = 0; i < babySleepingTask.Length; i++)
		{
			babySleepingTask[i] = false;
		}
		for (int i = 0; i < babybornTasks.Length; i++)
		{
			babybornTasks[i] = false;
		}

	}
	
	// Update is called once per frame
	void Update ()
	{
	    // The groups are checked in a fixed else-if order, so only the first complete group acts
	    // in a frame. If mamaCareTask is all true, setLevelStatus(2) runs every frame and the
	    // later groups are not checked.
	    if(mamaCareTask[0] && mamaCareTask[1] && mamaCareTask[2]&& mamaCareTask[3])
        {
            nextLevel.SetActive(true);
            LevelUnlock.setLevelStatus(2);

        }
        else if (checkUpTask[0] && checkUpTask[1] && checkUpTask[2] && checkUpTask[3] && checkUpTask[4] && checkUpTask[5] )
        {
            nextLevel.SetActive(true);
            LevelUnlock.setLevelStatus(3);
        }

		else if (babyBathing[0] && babyBathing[1] && babyBathing[2] && babyBathing[3])
		{
			nextLevel.SetActive(true);
			LevelUnlock.setLevelStatus(7);

		}
		else if(babySleepingTask[0] && babySleepingTask[1] && babySleepingTask[2] && babySleepingTask[3] )
		{
			nextLevel.SetActive(true);
			LevelUnlock.setLevelStatus(8);
		}
		else if(babybornTasks[0] && babybornTasks[1] && babybornTasks[2] && babybornTasks[3] && babybornTasks[4] )
		{
			// This last group records level 6 but leaves nextLevel hidden.
			LevelUnlock.setLevelStatus(6);
		}
	}
}
