/*
 * On Awake, clears painting state and the shared allSafiItems slots. On click, it sets
 * AppController.safiScene and loads build index level. When isLooping is set, it also stores
 * looping in AppController.LooopingScene.
 */
using UnityEngine;

public class switchScene : MonoBehaviour
{

    public int level;
    public int looping;
    public bool isLooping;
    void Awake()
    {
        AppController.isReadyToPaint = false;
        for (int i = 0; i < AppController.allSafiItems.Length; i++)
        {
            AppController.allSafiItems[i] = null;
            // safiScene is reset inside the loop, so with an empty array it keeps its old value.
            AppController.safiScene = false;
        }

       
    }
    void Start()
    {
    }
    void Update()
    {
        if (Utility.isClicked_2D(GetComponent<Collider2D>()))
        {
            AppController.safiScene = true;
            if (!isLooping)
            {
                Debug.Log(level);

                Application.LoadLevel(level);
            }
            else
            {
                Debug.Log(level);
                Application.LoadLevel(level);
                AppController.LooopingScene = looping;
            }
        }
    }
}
