/*
 * Hides the nextBtn sprite and disables its collider while this object is enabled, and restores
 * both when it is disabled, so the button can't be seen or clicked in between.
 */
using UnityEngine;

public class NextBtnApearDisapear : MonoBehaviour
{

    public GameObject nextBtn;

    void Start()
    {

    }

    void Update()
    {

    }

    void OnEnable()
    {
        nextBtn.GetComponent < SpriteRenderer > ().GetComponent<Renderer>().enabled = false;
        nextBtn.GetComponent < Collider2D > ().enabled = false;
    }

    void OnDisable()
    {
        nextBtn.GetComponent < SpriteRenderer > ().GetComponent<Renderer>().enabled = true;
        nextBtn.GetComponent < Collider2D > ().enabled = true;
    }
}
