using UnityEngine;

/// <summary>
/// Toggles the notepad animator between open (1) and closed (2) on each tap of this collider.
/// </summary>
public class activeNotePad : MonoBehaviour 
{
	// Use this for initialization
	bool tempchk;
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Utility.isClicked_2D(GetComponent<Collider2D>()))
		{
			if(!tempchk)
			{
				GetComponent<Animator>().SetInteger("notPadState",1);
				tempchk=true;
			}else
			if(tempchk)
			{
				GetComponent<Animator>().SetInteger("notPadState",2);
				tempchk=false;
			}
		}
	}
}
