using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the wax chip using the same sprite as this UI image.
/// </summary>
public class changeWaxRemoverImage : MonoBehaviour 
{

	public GameObject waxChip;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void ChangeImage()
	{
		waxChip.SetActive(true);
		// Copies the sprite, so the chip always matches whichever remover image was chosen.
		waxChip.GetComponent<SpriteRenderer>().sprite=this.GetComponent<Image>().sprite;
	}
}
