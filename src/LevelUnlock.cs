/*
 * Stores level unlocks in PlayerPrefs under "levelStatus" plus the level number, with value 1.
 * Start always unlocks level 1, then shows the lock object if this button's level is still locked.
 * Clicking an unlocked button loads sceneNo with a fade.
 */
using UnityEngine;

public class LevelUnlock : MonoBehaviour
{
    public int levelNo;
    public int sceneNo;

    public GameObject locky;


    public Color mycolor;
    // Use this for initialization
    void Start ()
    {
        setLevelStatus(1);
        if (getLevelStatus(levelNo) == 1) 
		{
			locky.SetActive(false);
        }
        else
        {
			locky.SetActive(true);
        }
	}

    // Update is called once per frame
    void Update ()
    {
		if (getLevelStatus(levelNo) == 1)
		{
			if(Utility.isClicked_2D(GetComponent<Collider2D>()))
			{  
				
				AutoFade.LoadLevel (sceneNo, 0.3f, 0.3f,mycolor);
				Utility.SoundPollInitCall();
			}

		}
	}
    public static void setLevelStatus(int LNo)
    {
        PlayerPrefs.SetInt("levelStatus" + LNo, 1);
        PlayerPrefs.Save();
    }
    public static int getLevelStatus(int LNo)
    {
        // GetInt returns 0 for a missing key, so a level that was never set reads as locked.
        return PlayerPrefs.GetInt("levelStatus" + LNo);
    }
}
