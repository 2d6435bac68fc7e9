/*
 * NoseAnimDone swaps in the nose sprite, shows the tick and sets the static noseDone that
 * AutoSwitch checks; Start clears it.
 */
using UnityEngine;

public class noseAnimFunc : MonoBehaviour {

    public GameObject mytick;

    public Sprite nose;
    public static bool noseDone = false;
	void Start () {
        noseDone = false;
	
	}
	
	void Update () {
	}


    void NoseAnimDone()
    {
        gameObject.GetComponent<SpriteRenderer>().sprite = nose;
        noseDone = true;
        mytick.SetActive(true);
    }
}
