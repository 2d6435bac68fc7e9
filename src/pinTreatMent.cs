/*
 * Drags a pin to its dot; when pinPoint overlaps myDot, the dot and its first child become
 * visible, a sound may play, this pin deactivates and the shared pinCount rises. At five, the tick
 * shows, mydb's test bool is set and w1 to w3 are hidden.
 */
using UnityEngine;

public class pinTreatMent : MonoBehaviour {

    public GameObject myDot;
    bool detected;
    public static int pinCount;
    public GameObject pinPoint;
    public GameObject mydb;

    public GameObject w1, w2, w3;
    public GameObject mytick;

    Vector3 initialPosition;

    Vector2 offset;

    SpriteRenderer myDotRenderer;

    void Start()
    {
        // Every instance resets the shared count in Start; AutoSwitch resets it again once all the
        // scene's tasks are done.
        pinCount = 0;
        this.initialPosition = this.transform.position;
        myDotRenderer = myDot.GetComponent<SpriteRenderer>();
    }

    void Update()
    {

        if (Utility.isTouched())
        {

            if (Utility.getTouched_Phase2D(0) == TouchPhase.Began &&
               this.GetComponent<Collider2D>() == Physics2D.OverlapPoint(Utility.getPositionVector2()) && this.detected == false)
            {
                this.detected = true;
                this.offset = new Vector2(this.gameObject.transform.position.x - Utility.getPositionVector2().x,
                    this.gameObject.transform.position.y - Utility.getPositionVector2().y);


            }

            if (this.detected)
            {

                this.transform.position = new Vector3(Utility.getPositionVector2().x + offset.x,
                   Utility.getPositionVector2().y + offset.y, transform.position.z);




                if (this.pinPoint.GetComponent<Collider2D>().bounds.Intersects(this.myDot.GetComponent<Collider2D>().bounds))
                {
                    if (AppController.isSound == true)
                        myDot.GetComponent<AudioSource>().Play();
                    myDotRenderer.enabled = true;
                    myDot.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().GetComponent<Renderer>().enabled = true;
                    // Deactivating the pin stops its Update, so each pin adds to the count at most
                    // once.
                    this.gameObject.SetActive(false);
                    pinCount += 1;
                }


            }


            if (Utility.getTouched_Phase2D(0) == TouchPhase.Ended && this.detected == true)
            {
                this.detected = false;
                this.transform.position = this.initialPosition;
            }

    }

        // The count is not reset here, so active instances repeat this block each frame, and
        // AutoSwitch's check for exactly five still sees it.
        if (pinCount == 5)
        {
            mytick.SetActive(true);
            mydb.GetComponent<Animator>().SetBool("test", true);

            w2.SetActive(false);
            w1.SetActive(false);
            w3.SetActive(false);

        }
    }
    void OnDisable()
    {
    
    }
}
