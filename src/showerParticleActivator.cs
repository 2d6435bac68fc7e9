using UnityEngine;

/// <summary>
/// Shows the particle while this collider is pressed and hides it when touch 0 ends anywhere.
/// </summary>
public class showerParticleActivator : MonoBehaviour 
{
	public GameObject particle;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if(Utility.isClicked_2D(GetComponent<Collider2D>()))
		{
			particle.SetActive(true);
		}
		if(Utility.getTouched_Phase2D(0)==TouchPhase.Ended)
		{
			particle.SetActive(false);
		}
	}
}
