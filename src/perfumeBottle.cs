/*
 * Lets the player drag the bottle with one touch and puts it back at its starting position when
 * the touch ends.
 */
using UnityEngine;

public class perfumeBottle : MonoBehaviour {

    bool detected;

    Vector3 initialPosition;

    Vector2 offset;

    public GameObject myGem;

    public GameObject nosetoReplace;
	void Start () {
        this.initialPosition = this.transform.position;
	}
	
	void Update () {

        if (Utility.isTouched())
        {

            // The grab needs the touch to begin on this collider while nothing is held, so a new
            // touch during a drag does not reset the offset.
            if (Utility.getTouched_Phase2D(0) == TouchPhase.Began &&
               this.GetComponent<Collider2D>() == Physics2D.OverlapPoint(Utility.getPositionVector2()) && this.detected == false)
            {
                this.detected = true;
                this.offset = new Vector2(this.gameObject.transform.position.x - Utility.getPositionVector2().x,
                    this.gameObject.transform.position.y - Utility.getPositionVector2().y);

                this.gameObject.transform.Rotate(0, 0, 0);


            }

            if (this.detected)
            {

                this.transform.position = new Vector3(Utility.getPositionVector2().x + offset.x,
                   Utility.getPositionVector2().y + offset.y, transform.position.z);



                if (this.gameObject.GetComponent<Collider2D>().bounds.Intersects(this.myGem.GetComponent<Collider2D>().bounds))
                {

                }


            }


            if (Utility.getTouched_Phase2D(0) == TouchPhase.Ended && this.detected == true)
            {
                this.detected = false;
                // initialPosition is set only in Start, so the bottle returns to where the scene
                // placed it.
                this.transform.position = this.initialPosition;
            }

        }
    }
}
