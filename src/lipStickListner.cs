/*
 * Handles DragSafi's drop message. When the lipstick is released with its collider bounds
 * overlapping this one, it swaps the main background for the lips background and shows the lips
 * scroller and zoom view. MessageRecieved is empty, so the per-frame drag message has no effect.
 */
using UnityEngine;

public class lipStickListner : MonoBehaviour {

    
    public GameObject lipStick;
    public GameObject mainItemBg;
    public GameObject LipsItemBg;
    public GameObject lipsItemScroller;
    public GameObject lipsZoomingScene;
    void Start()
    {

    }

    void Update()
    {

    }

    public void MessageRecieved()
    {

    }
    public void MessageRecieved2()
    {
        // Bounds.Intersects tests axis-aligned boxes, so edges that just touch count as
        // overlapping.
        if (gameObject.GetComponent<Collider2D>().bounds.Intersects(lipStick.GetComponent<Collider2D>().bounds))
        {
            mainItemBg.SetActive(false);
            LipsItemBg.SetActive(true);
            lipsItemScroller.SetActive(true);
            lipsZoomingScene.SetActive(true);
        }
    }
}
