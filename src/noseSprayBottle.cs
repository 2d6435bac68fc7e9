/*
 * Drags a nose spray bottle and runs the spray while nose and noseDump overlap. Grabbing plays the
 * bottle's sound if it is not already playing; while the bottle is held, overlap plays the nose's
 * sound, sets noseDump's working bool and shows noseSpray. Releasing clears working, hides the
 * spray and returns the bottle to its start.
 */
using UnityEngine;

public class noseSprayBottle : MonoBehaviour {

    bool detected;

    Vector3 initialPosition;

    Vector2 offset;

    public GameObject nose;

    public GameObject noseSpray;

    public GameObject noseDump;
	void Start () {
        this.initialPosition = this.transform.position;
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

                if (AppController.isSound == true && GetComponent<AudioSource>().isPlaying == false)
                {
                    GetComponent<AudioSource>().Play();
                }


            }

            if (this.detected)
            {

                this.transform.position = new Vector3(Utility.getPositionVector2().x + offset.x,
                   Utility.getPositionVector2().y + offset.y, transform.position.z);

                // The test is between nose and noseDump, not this bottle's own collider, and once
                // true the spray stays on for the rest of the drag because only release clears it.
                if (nose.GetComponent<Collider2D>().bounds.Intersects(noseDump.GetComponent<Collider2D>().bounds))
                {

                    // The isPlaying check keeps the sound from restarting on every overlapping
                    // frame.
                    if (AppController.isSound == true && nose.GetComponent<AudioSource>().isPlaying == false)
                        nose.GetComponent<AudioSource>().Play();
                    noseDump.GetComponent<Animator>().SetBool("working", true);
                    noseSpray.SetActive(true);
                }

            }


            if (Utility.getTouched_Phase2D(0) == TouchPhase.Ended && this.detected == true)
            {
                noseDump.GetComponent<Animator>().SetBool("working", false);
                this.detected = false;
                this.transform.position = this.initialPosition;
                noseSpray.SetActive(false);
            }

        }
    }
}
