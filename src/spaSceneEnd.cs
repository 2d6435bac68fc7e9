/*
 * A click makes the sound call and runs OnBtnUp, which clears every spa task flag and counter held
 * in static fields and then loads scene index 8.
 */
using UnityEngine;

public class spaSceneEnd : MonoBehaviour {


    public GameObject chartBoostEnd;
	// Use this for initialization
	void Start () {

	}

	// Update is called once per frame
	void Update () {

        if (Utility.isClicked_2D(GetComponent<Collider2D>()))
        {
            Utility.SoundPollInitCall();
            OnBtnUp();
        }

        if (Utility.isClickedUp_2D(GetComponent<Collider2D>()))
        {


        }
    


	}


    void OnBtnUp()
    {
        // Static fields keep their values across scene loads, so these must be cleared before the
        // spa tasks can run again.
        noseAnimFunc.noseDone = false;
        pinsAnimFunc.acupunctureDone = false;
        StoneDrag.StoneDone = false;
        creamDrag.IsCreamDone = false;
        GemsPlacement.IsneklaceDone = false;
        pinTreatMent.pinCount = 0;
        GemsPlacement.pincount = 0;
        HomeBtnAppearance.countTasks = 0;
        StoneDrag.s1 = false;
        StoneDrag.s2 = false;
        StoneDrag.s3 = false;
            Application.LoadLevel(8);
            Debug.Log("aya");

    }


}
