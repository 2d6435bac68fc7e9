/*
 * BlushChange copies this Image's sprite onto the blushes SpriteRenderer and saves it in
 * AppController.allSafiItems at index, where changeImage can read it back.
 */
using UnityEngine;
using UnityEngine.UI;

public class changeBlushes : MonoBehaviour {

    public GameObject blushes;
	public int index;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


    public void BlushChange()
    {
        blushes.GetComponent<SpriteRenderer>().sprite = GetComponent< Image>().sprite;

		AppController.allSafiItems [index] = GetComponent< Image>().sprite;

    }
}
