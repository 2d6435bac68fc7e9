/*
 * On click, finishes a zoomed makeup step. It clears isReadyToPaint and builds a new sprite for
 * lips from the texture on lipsApplied, and copies it to otherObject unless isLipZoom is set. It
 * hides all scrollers and keeps the result in the static lipsTexture or eyeShadowtexture. Finally
 * it shows mainItems and disables its own parent.
 */
using UnityEngine;

public class doneBtn : MonoBehaviour
{
    public bool isLipZoom;
    public GameObject lips;
    public GameObject otherObject;
    public GameObject lipsApplied;
    public GameObject[] allscrollers;
    public GameObject mainItems;
    public bool isLips;
    public static Sprite lipsTexture;
    public static Sprite eyeShadowtexture;

    void Start()
    {

    }

    void Update()
    {
        if (Utility.isClicked_2D(GetComponent<Collider2D>()))
        {
            AppController.isReadyToPaint = false;

            lips.SetActive(true);
            // The new sprite uses lipsApplied's texture but cuts it with the target's current
            // sprite rect, a centred pivot and 100 pixels per unit. Each target therefore keeps
            // its own crop of that texture.
            lips.GetComponent<SpriteRenderer>().sprite = Sprite.Create(lipsApplied.GetComponent<SpriteRenderer>().sprite.texture, lips.GetComponent<SpriteRenderer>().sprite.rect, new Vector2(0.5f, 0.5f), 100.0f);
            if (!isLipZoom)
            {
                otherObject.SetActive(true);
                otherObject.GetComponent<SpriteRenderer>().sprite = Sprite.Create(lipsApplied.GetComponent<SpriteRenderer>().sprite.texture, otherObject.GetComponent<SpriteRenderer>().sprite.rect, new Vector2(0.5f, 0.5f), 100.0f);
            }
            for (int i = 0; i < allscrollers.Length; i++)
            {
                allscrollers[i].SetActive(false);
            }
            if (isLips)
            {
                lipsTexture = lips.GetComponent<SpriteRenderer>().sprite;
            }
            else
            {
                eyeShadowtexture = lips.GetComponent<SpriteRenderer>().sprite;
            }
            mainItems.SetActive(true);
            // Deactivating the parent also stops this Update, so one click is handled only once.
            gameObject.transform.parent.gameObject.SetActive(false);
        }
    }
}
