/*
 * Starts the pin sequence: with ispinanim off, a click disables the collider, shows PinsAnim and
 * may play a sound. ActivatePinsMiniGame swaps the main game for pinsgOb and deactivates this
 * object; finalizedPin swaps back and sets acupunctureDone. When disabled with test set, it shows
 * home and back.
 */
using UnityEngine;

public class pinsAnimFunc : MonoBehaviour {

    public GameObject pinsgOb;

    public GameObject mainGameObj;
    public GameObject PinsAnim;

    public GameObject home;
    public GameObject back;

    public bool ispinanim;
    public bool test;
    public static bool acupunctureDone;
    void Start () {
	
	}
	
	void Update () {

        if (ispinanim == false)
        {
            if (Utility.isClicked_2D(GetComponent<Collider2D>()))
            {
                GetComponent<Collider2D>().enabled = false;
                PinsAnim.SetActive(true);

                if (AppController.isSound)
                    GetComponent<AudioSource>().Play();

               
               


            }
        }
	}

    void ActivatePinsMiniGame()
    {

         pinsgOb.SetActive(true);
        mainGameObj.SetActive(false);
        // This deactivation triggers this component's own OnDisable.
        this.gameObject.SetActive(false);
        
    }

    void finalizedPin()
    {
        pinsgOb.SetActive(false);
        acupunctureDone = true;
        mainGameObj.SetActive(true);
    
    }

    void OnDisable()
    {
        if (test == true)
        {
            home.SetActive(true);
            back.SetActive(true);
        }
    }
}
