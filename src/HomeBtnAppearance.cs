/*
 * Counts enablings across all instances in the shared countTasks and reacts to the total each
 * frame. With Auto on, it activates autoSwitch when the count equals commomCount. The home button
 * appears at seven (non-spa) or five (spa), and the count then resets to zero.
 */
using UnityEngine;

public class HomeBtnAppearance : MonoBehaviour {

    public static int countTasks;

    public GameObject homeBtn;
    public GameObject autoSwitch;
   
    public bool isSpa;
    public bool Auto;

    public int commomCount;
	void Start () {
	
	}

	void Update () {

        if (Auto == true && commomCount == countTasks)
        {
            autoSwitch.SetActive(true);
        }

        if (!isSpa)
        {
            if (countTasks == 7)
            {
                homeBtn.SetActive(true);
                countTasks = 0;
            }
        }
        else
        {
            if (countTasks == 5)
            {
                homeBtn.GetComponent<Collider2D>().enabled = true;
				homeBtn.GetComponent<Renderer>().enabled = true;
                homeBtn.GetComponent<Animator>().enabled = true;
                countTasks = 0;
            }
        }
	
	}
    /// <summary>
    /// Each enable of any instance adds one, including re-enabling the same object.
    /// </summary>
    void OnEnable()
    {
        countTasks++;
    }
}
