/*
 * Switches off this object's Animator when DisableMyAnimator is invoked; Start and Update are
 * empty.
 */
using UnityEngine;
using UnityEngine.UI;

public class HomeBtn : MonoBehaviour {
	void Start () {
	
	}
	void Update () {
	
	}

    private void DisableMyAnimator() {
        this.GetComponent<Animator>().enabled = false;
    }
}
