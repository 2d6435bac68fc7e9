/*
 * TextureChange shows LipsTexture with this Image's sprite and stores that sprite in allSafiItems
 * at index. It then activates each toBeChanged object and has its changeImage refresh from the
 * shared slots.
 */
using UnityEngine;
using UnityEngine.UI;

public class changeTextureSafi : MonoBehaviour
{

    public GameObject LipsTexture;
    public int index;
    public GameObject[] toBeChanged;
    void Start()
    {

    }

    void Update()
    {
    }

    public void TextureChange()
    {
        LipsTexture.SetActive(true);
        LipsTexture.GetComponent<SpriteRenderer>().sprite = GetComponent<Image>().sprite;
		AppController.allSafiItems [index] = GetComponent<Image>().sprite;
		// The store above must happen first, because changeImage reads allSafiItems. Every element
		// needs a changeImage component.
		for (int a = 0; a < toBeChanged.Length; a++) {
			toBeChanged[a].SetActive(true);
			toBeChanged[a].GetComponent<changeImage>().FunImageChange();
		}
    }
}
