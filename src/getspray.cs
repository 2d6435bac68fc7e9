/*
 * Shows hairSprayBg on the first click of this collider, and isdone makes later clicks do nothing.
 * The two empty handlers let DragSafi's SendMessage calls find a receiver.
 */
using UnityEngine;

public class getspray : MonoBehaviour {

   
    public GameObject hairSprayBg;
    bool isdone;
    void Start()
    {

    }

    void Update()
    {
        if (Utility.isClicked_2D(GetComponent<Collider2D>()))
        {
            if (!isdone)
            {
                hairSprayBg.SetActive(true);
                isdone = true;
            }
        }
    }


    public void MessageRecieved()
    {

    }
    public void MessageRecieved2()
    {
        
    }
}
