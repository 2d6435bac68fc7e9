using UnityEngine;

/// <summary>
/// Tapping either hides the parent object or closes the notepad animator (state 2).
/// </summary>
public class crossClicked : MonoBehaviour 
{
	public bool isParent;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(Utility.isClicked_2D(GetComponent<Collider2D>()))
		{
			if(isParent)
			{
				transform.parent.gameObject.SetActive(false);
			}else
			{
				GetComponent<Animator>().SetInteger("notPadState",2);
			}
		}
	}
}
