/*
 * Fun, when called, shows the spoon once AppController.mixtureCount reaches 3. It then schedules
 * Fun2, which hides hairSpray six seconds later.
 */
using UnityEngine;

public class insideMaterial : MonoBehaviour {

    public GameObject spoon;
    public GameObject hairSpray;
	void Start () {
	
	}

	// Update is called once per frame
    void Update()
    {
   

    }
    void Fun()
    {
      
        if (AppController.mixtureCount >= 3)
        {
			spoon.SetActive (true);
			Invoke ("Fun2",6f);
        }
    }
    void Fun2()
    {
		hairSpray.SetActive (false);
    }
}
