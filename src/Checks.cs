using UnityEngine;

public class Checks : MonoBehaviour {
	public GameObject completeDress,skirt,tights,down;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Enforced every frame so garment layers never overlap.
		if(completeDress.activeInHierarchy)
		{
			skirt.SetActive(false);
		}
		if(skirt.activeInHierarchy || tights.activeInHierarchy)
		{
			down.SetActive(false);
		}
	}
}
