/*
 * Toggles between a small and a big list on click, and runs the small list's Animator only after
 * animtime passes 1000. animtime counts Update calls, not seconds, and only opening the big list
 * resets it; at 60 frames per second that is about 17 seconds.
 */
using UnityEngine;

public class ListPad : MonoBehaviour {

    public GameObject bigList;
    public GameObject smallList;
    public bool isSmallList;
    float animtime;

    void Start () {
        animtime = 0;
	
	}
	void Update () {
        animtime++;
        if (Utility.isClicked_2D(GetComponent<Collider2D>()) && isSmallList)
        {
            bigList.SetActive(true);
            animtime = 0;
            smallList.SetActive(false);
        }
        else if (Utility.isClicked_2D(GetComponent<Collider2D>()) ){
            smallList.SetActive(true);
            bigList.SetActive(false);
        }

        if (animtime > 1000)
            smallList.GetComponent<Animator>().enabled = true ;
        else
            smallList.GetComponent<Animator>().enabled = false;


	
	}
}
