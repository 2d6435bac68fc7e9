/*
 * When disabled with check set, it shows the home and back objects; otherwise it does nothing.
 */
using UnityEngine;

public class test : MonoBehaviour {

    public bool check;

    public GameObject home, back;

	void Start () {
	
	}

	void Update () {
	
	}

    void OnDisable()
    {
        if (check == true)
        {

            home.SetActive(true);
            back.SetActive(true);
        }
    }
}
