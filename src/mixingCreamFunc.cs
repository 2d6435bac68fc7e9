/*
 * Clicking this object fires the Animator's click trigger. The other methods each do one step:
 * ParticlesActive shows the particles, CreamAlpha starts the cream's Animator and hides obj1, and
 * CreamFinalized restores the main game, shows sprayCream with its collider enabled and hides the
 * mixing object.
 */
using UnityEngine;

public class mixingCreamFunc : MonoBehaviour {

    public GameObject cream;

    public GameObject obj1;

    public GameObject sprayCream;

    public GameObject particles;

    public GameObject fullCreamMixingObj;

    public GameObject MainGameObject;

	void Start () {
	
	}

	void Update () {
        if (Utility.isClicked_2D(GetComponent<Collider2D>()))
        {
            GetComponent<Animator>().SetTrigger("click");
        }
	
	}


    void ParticlesActive()
    {
        particles.SetActive(true);
    }


    void CreamAlpha()
    {
        cream.GetComponent<Animator>().enabled = true;
        obj1.SetActive(false);
    }
  

    void CreamFinalized() { 
        MainGameObject.SetActive(true);
        sprayCream.SetActive(true);
        sprayCream.GetComponent<Collider2D>().enabled = true;
        fullCreamMixingObj.SetActive(false);
    }
   
}
