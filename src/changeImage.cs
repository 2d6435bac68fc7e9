/*
 * FunImageChange sets this SpriteRenderer's sprite from the shared allSafiItems slot at index,
 * showing whatever another script last stored there.
 */
using UnityEngine;

public class changeImage : MonoBehaviour
{
    public int index;
    void Start()
    {

    }
    void OnEnable()
    {
    }
    void Update()
    {
    }
    public void FunImageChange()
    {
		GetComponent<SpriteRenderer>().sprite= AppController.allSafiItems [index];
    }

}
