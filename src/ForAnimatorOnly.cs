using UnityEngine;

public class ForAnimatorOnly : MonoBehaviour
{

    void OnEnable()
    {
        // Switches off the Animator on this object each time it is enabled. It needs an Animator
        // here.
        gameObject.GetComponent<Animator>().enabled = false;
    }
	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}
}
