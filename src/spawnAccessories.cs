/*
 * ActivateAccessories puts this button's Image sprite on a fixed set of accessory slots and
 * records it in AppController.allSafiItems, with the usual 0.2 grow-then-shrink feedback. With
 * lips set, it fills slots 1 and 4 and shared slot 4. Otherwise it fills slots 0, 2 and 3 and
 * shared slot 5.
 */
using UnityEngine;
using UnityEngine.UI;

public class spawnAccessories : MonoBehaviour {

    public GameObject[] accessories;
    public Sprite temp;
    public bool lips;

    // Use this for initialization
    void Start () {
 
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void ActivateAccessories()
    {
        transform.localScale = new Vector3(transform.localScale.x + 0.2f, transform.localScale.y + 0.2f, 1);
        Invoke("Fun", 0.2f);
        // The two conditions exclude each other, so exactly one branch runs per call. With lips
        // set, accessories needs at least five entries or index 4 throws.
        if (lips)
        {
            accessories[1].SetActive(true);
            accessories[4].SetActive(true);
            accessories[1].GetComponent<SpriteRenderer>().sprite = GetComponent<Image>().sprite;
            accessories[4].GetComponent<SpriteRenderer>().sprite = GetComponent<Image>().sprite;
			AppController.allSafiItems [4] = GetComponent<Image> ().sprite;
        }
        if (!lips)
        {
            accessories[0].SetActive(true);

            accessories[2].SetActive(true);

            accessories[3].SetActive(true);
            accessories[0].GetComponent<SpriteRenderer>().sprite = GetComponent<Image>().sprite;
            accessories[2].GetComponent<SpriteRenderer>().sprite = GetComponent<Image>().sprite;
            accessories[3].GetComponent<SpriteRenderer>().sprite = GetComponent<Image>().sprite;
			// Shared slot 5 holds the non-lips accessory, and slot 4 holds the lips one.
			AppController.allSafiItems [5] = GetComponent<Image> ().sprite;
        }
    }

    void Fun()
    {
        transform.localScale = new Vector3(transform.localScale.x - 0.2f, transform.localScale.y - 0.2f, 1);
    }

}
