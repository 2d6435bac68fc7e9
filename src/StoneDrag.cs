/*
 * Drags a stone that can fill any of three slots, stoneL, stoneR and stoneT; overlapping a slot
 * shows that slot's sprite, hides its hint and sets s1, s2 or s3. The flags are static, so all
 * instances share them, and myclick, AutoSwitch and spaSceneEnd read or clear them. While a drag
 * is held, hints for unfilled slots are shown; on release they are hidden, a sound may play and
 * the stone returns to its start with its sprite visible again. Once all three flags are set, a
 * per-instance timer starts the slot Animators, shows the tick and sets StoneDone.
 */
using UnityEngine;


public class StoneDrag : MonoBehaviour {

    public GameObject stoneT;
    public GameObject stoneL;
    public GameObject stoneR;
    public GameObject mytick;
    public GameObject hint1;
    public GameObject hint2;
    public GameObject hint3;
  

    bool detected;

    Vector3 initialPosition;

    Vector2 offset;
    public static bool s1 , s2, s3, StoneDone;

    float stoneTime;
  
    void Start () {
        this.initialPosition = this.transform.position;
        StoneDone = false;
        s1 = false;
        s2 = false;
        s3 = false;
	}
	
	
	void Update () {

        if (Utility.isTouched())
        {

            if (Utility.getTouched_Phase2D(0) == TouchPhase.Began &&
               this.GetComponent<Collider2D>() == Physics2D.OverlapPoint(Utility.getPositionVector2()) && this.detected == false)
            {
                this.detected = true;
                this.offset = new Vector2(this.gameObject.transform.position.x - Utility.getPositionVector2().x,
                    this.gameObject.transform.position.y - Utility.getPositionVector2().y);
               

                // With all slots filled every hint is hidden; otherwise the checks below show only
                // the hints still open.
                if (s1 && s2 && s3)
                {
                    hint1.SetActive(false);
                    hint2.SetActive(false);
                    hint3.SetActive(false);
                  
                }
                if (!s1)
                  hint1.SetActive(true);
                if (!s2)
                 hint2.SetActive(true);
                if (!s3)
                  hint3.SetActive(true);
             }

            if (this.detected)
            {

                this.transform.position = new Vector3(Utility.getPositionVector2().x + offset.x,
                   Utility.getPositionVector2().y + offset.y, transform.position.z);

                // The three slot checks are independent, so one drag can fill several slots if it
                // passes over each.
                if (this.gameObject.GetComponent<Collider2D>().bounds.Intersects(this.stoneL.GetComponent<Collider2D>().bounds))
                {
                    hint1.SetActive(false);
                    this.gameObject.GetComponent<Renderer>().enabled = false;
                    this.stoneL.GetComponent<Renderer>().enabled = true;
                    s1 = true;
                }
                if (this.gameObject.GetComponent<Collider2D>().bounds.Intersects(this.stoneR.GetComponent<Collider2D>().bounds))
                {
                    hint2.SetActive(false);
                    this.gameObject.GetComponent<Renderer>().enabled = false;
                    this.stoneR.GetComponent<Renderer>().enabled = true;
                    s2 = true;
                }
                if (this.gameObject.GetComponent<Collider2D>().bounds.Intersects(this.stoneT.GetComponent<Collider2D>().bounds))
                {
                    hint3.SetActive(false);
                    this.gameObject.GetComponent<Renderer>().enabled = false;
                    this.stoneT.GetComponent<Renderer>().enabled = true;
                    s3 = true;
                }

            }

            if (Utility.getTouched_Phase2D(0) == TouchPhase.Ended && this.detected == true)
            {
                if (AppController.isSound)
                    GetComponent<AudioSource>().Play();
                if (!s1)
                    hint1.SetActive(false);
                if (!s2)
                    hint2.SetActive(false);
                if (!s3)
                    hint3.SetActive(false);
                this.detected = false;
                this.transform.position = this.initialPosition;
                // The sprite is made visible again even after a fill, so a placed stone reappears
                // at its start.
                this.gameObject.GetComponent<Renderer>().enabled = true;
            }

    }
        
        if (s1 && s2 && s3)
        {
            // Adds 0.1 per frame, so it passes 2 after about 21 frames; it then resets, and
            // because the flags stay set the block repeats every ~21 frames until they are
            // cleared.
            stoneTime += .1f;
            if(stoneTime >2)
            {
                stoneL.GetComponent<Animator>().enabled = true;
                stoneR.GetComponent<Animator>().enabled = true;
                stoneT.GetComponent<Animator>().enabled = true;
                mytick.SetActive(true);
                StoneDrag.StoneDone = true;

                stoneTime = 0;
            }
        }
      
    }

  
}
