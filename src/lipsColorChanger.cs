/*
 * ColorChange stores index as AppController.paintColorSelected and sets isReadyToPaint, with the
 * 0.2 grow-then-shrink feedback. While isReadyToPaint is true, DragSafi refuses new grabs until
 * doneBtn clears it.
 */
using UnityEngine;

public class lipsColorChanger : MonoBehaviour {

    public int index;
    // Use this for initialization
    void Start () {

    }
	
	// Update is called once per frame
	void Update () {
	
	}

    public void ColorChange()
    { 
            transform.localScale = new Vector3(transform.localScale.x + 0.2f, transform.localScale.y + 0.2f, 1);
            Invoke("Fun", 0.2f);

           AppController.paintColorSelected = index;
           AppController.isReadyToPaint = true;
        
    }

    void Fun()
    {
        transform.localScale = new Vector3(transform.localScale.x - 0.2f, transform.localScale.y - 0.2f, 1);
    }
}
