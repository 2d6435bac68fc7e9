using UnityEngine;

/// <summary>
/// With talrorelScene off, it loads scene next as soon as it wakes; with it on, it waits until every
/// spa step is done.
/// </summary>
public class AutoSwitch : MonoBehaviour {


    public int next;
    public bool talrorelScene;
   
	// Use this for initialization
	void Awake () {
        if (!talrorelScene)
        {
            Application.LoadLevel(next);
        }
	}

	void Start () {

	}

	// Update is called once per frame
	void Update () {

        // Cream, nose, stones and necklace flags plus exactly five pins; acupunctureDone is not
        // needed here but is still cleared.
        if (talrorelScene && noseAnimFunc.noseDone && StoneDrag.StoneDone && creamDrag.IsCreamDone && GemsPlacement.IsneklaceDone && pinTreatMent.pinCount == 5)
        {

            noseAnimFunc.noseDone = false;
            pinsAnimFunc.acupunctureDone = false;
            StoneDrag.StoneDone = false;
            creamDrag.IsCreamDone = false;
            GemsPlacement.IsneklaceDone = false;
            pinTreatMent.pinCount = 0;
            StoneDrag.s1 = false;
            StoneDrag.s2 = false;
            StoneDrag.s3 = false;
            // The task counter is also cleared so the home button logic starts again from zero in
            // the next scene.
            HomeBtnAppearance.countTasks = 0;
            Application.LoadLevel(next);
            AppController.LooopingScene = 6;
        }
	
	}
}
