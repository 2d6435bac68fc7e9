/*
 * Shows blushScroller when this collider is clicked; nothing here hides it again.
 */
using UnityEngine;

public class activeBlushScroller : MonoBehaviour
{

    public GameObject blushScroller;

    void Start()
    {

    }
    void Update()
    {
        if (Utility.isClicked_2D(GetComponent<Collider2D>()))
        {
            blushScroller.SetActive(true);
        }

    }
}
