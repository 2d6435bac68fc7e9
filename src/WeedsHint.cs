/*
 * Shows one of two sets of weed hints each time it is enabled. Awake caches the SpriteRenderers of
 * the first three weedsHintObjects; OnEnable picks 0 or 1, stores it in AppController.spa_weedHint
 * for weedDrag to read, and assigns weeds 0 to 2 or 3 to 5.
 */
using UnityEngine;

public class WeedsHint : MonoBehaviour {

    public GameObject[] weedsHintObjects;
    public Sprite[] weeds;

    SpriteRenderer[] sPrendrer = new SpriteRenderer[3];

    void Awake()
    {
        for (int i = 0; i < sPrendrer.Length; i++)
        {
            sPrendrer[i] = weedsHintObjects[i].GetComponent<SpriteRenderer>();
        }
    }
	void Start () 
    {
	
	}

	void Update () 
    {
	

	}

    void OnEnable()
    {
        // The int overload of Random.Range excludes its maximum, so this yields only 0 or 1.
        AppController.spa_weedHint = UnityEngine.Random.Range(0, 2);

        if (AppController.spa_weedHint == 0)
        {
            sPrendrer[0].sprite = weeds[0];
            sPrendrer[1].sprite = weeds[1];
            sPrendrer[2].sprite = weeds[2];

        }
        else
        {
            sPrendrer[0].sprite = weeds[3];
            sPrendrer[1].sprite = weeds[4];
            sPrendrer[2].sprite = weeds[5];

        }
        
    }




  
}
