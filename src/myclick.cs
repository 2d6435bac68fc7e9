/*
 * After StoneDrag's three slot flags are all set, a click fires the fall trigger and hides mymark.
 */
using UnityEngine;

public class myclick : MonoBehaviour {

    public GameObject mymark;

	void Start () {
	
	}

	void Update () {

        if (Utility.isClicked_2D(GetComponent<Collider2D>()) && StoneDrag.s1 && StoneDrag.s2 && StoneDrag.s3)
        {
            GetComponent<Animator>().SetTrigger("fall");
           mymark.SetActive(false);
        }

	}
}
