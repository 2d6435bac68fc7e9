/*
 * Drags a cream applicator over skinTone to fade that sprite out. Grabbing shows the spray and
 * hides the hint; each frame of overlap lowers skinTone's alpha by Time.smoothDeltaTime. At zero
 * the tick and particles appear, skinTone is switched off, the spray hides and IsCreamDone is set
 * for AutoSwitch. Releasing early returns the applicator to its start with the spray hidden.
 */
using UnityEngine;

public class creamDrag : MonoBehaviour {

    bool detected;

    public GameObject spray;

    public GameObject skinTone;

    public GameObject particles;
	public GameObject mytick;
    public static Color alpha;
    Vector3 initialPosition;

    Vector2 offset;
    SpriteRenderer skinToneRenderer;

    public GameObject myHint;


    public static bool IsCreamDone;
    bool color1;

    void Start () {
        IsCreamDone = false;
        this.initialPosition = this.transform.position;
        skinToneRenderer = skinTone.GetComponent<SpriteRenderer>();
	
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

                spray.SetActive(true);
                myHint.SetActive(false);
               

            }

            if (this.detected)
            {

                this.transform.position = new Vector3(Utility.getPositionVector2().x + offset.x,
                   Utility.getPositionVector2().y + offset.y, transform.position.z);

                if (this.gameObject.GetComponent<Collider2D>().bounds.Intersects(this.skinTone.GetComponent<Collider2D>().bounds))
                {

                    // The current color is copied so only alpha changes; from 1 at a steady 60
                    // frames per second it reaches zero after about 60 frames, one second of
                    // overlap.
                    alpha = new Color(skinToneRenderer.color.r, skinToneRenderer.color.g, skinToneRenderer.color.b, skinToneRenderer.color.a);

                    if (alpha.a > 0.0f)
                        alpha.a -= Time.smoothDeltaTime;

                    skinToneRenderer.color = alpha;

                    // Alpha can overshoot slightly below zero, which still meets this test.
                    if (alpha.a <= 0)
                    {

                        color1 = true;

                            mytick.SetActive(true);

                        particles.SetActive(true);

                        skinTone.GetComponent<Collider2D>().enabled = false;
                       skinTone.SetActive(false);

                        spray.SetActive(false);

                        IsCreamDone = true;

                        // Ending the drag here means the release branch below no longer runs, so
                        // the applicator stays where it was and is not sent back.
                        this.detected = false;
                    }


                }
            }


            if (Utility.getTouched_Phase2D(0) == TouchPhase.Ended && this.detected == true)
            {
                this.detected = false;
                this.transform.position = this.initialPosition;
                spray.SetActive(false);
            }

        }
    }


   
}
