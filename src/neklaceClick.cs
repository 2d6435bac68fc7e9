/*
 * Opens a minigame on click: it makes the sound call, disables its own collider, shows minigameObj
 * and hides Maingameobj; with isNeklace set it also hides the necklace hint.
 */
using UnityEngine;

public class neklaceClick : MonoBehaviour {

    public GameObject minigameObj;

    public GameObject Maingameobj;
    public GameObject neklaceHint;
    public bool isNeklace;
	void Start () {
	
	}
	
	

	void Update () {

        


        if (isNeklace)
        {
            if (Utility.isClicked_2D(GetComponent<Collider2D>()))
            {
                Utility.SoundPollInitCall();
                neklaceHint.SetActive(false);
                gameObject.GetComponent<Collider2D>().enabled = false;
                minigameObj.SetActive(true);
                Maingameobj.SetActive(false);
            }
        }
        else if (Utility.isClicked_2D(GetComponent<Collider2D>()))
        {
            Utility.SoundPollInitCall();
            GetComponent<Collider2D>().enabled = false;
            minigameObj.SetActive(true);
            Maingameobj.SetActive(false);
        }
	}
}
