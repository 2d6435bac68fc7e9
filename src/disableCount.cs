/*
 * Start, Update and OnDisable are all empty, so this component has no effect.
 */
using UnityEngine;

public class disableCount : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
	
	}

    void OnDisable() { 
    
    }
}
