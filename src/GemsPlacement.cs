/*
 * Lets the player drag one gem onto its target slot and builds the necklace once five gems are in
 * place. A touch that begins on this gem grabs it, and the first overlap with myGem plays a sound,
 * shows myGem at full opacity and hides this gem's sprite and dumyGem. Lifting the finger sends
 * the gem back to its start. Every instance watches the shared pincount, and at five it swaps the
 * old necklace for the new one, shows the tick and main game, hides myDb and sets IsneklaceDone,
 * which AutoSwitch waits on.
 */
using UnityEngine;

public class GemsPlacement : MonoBehaviour
{
    public GameObject myGem;
    public GameObject myDb;

    public GameObject oldNaklace;

    public GameObject NewNaklace;

    public GameObject dumyGem;

    public GameObject mainGame;

    public GameObject mytick;

    bool detected;

    Vector3 initialPosition;

    Vector2 offset;
    /// <summary>
    /// Shared by every GemsPlacement; set to zero when the gems start, and five placements finish
    /// the necklace, after which it is set back to zero.
    /// </summary>
    public static int pincount;
    public static bool IsneklaceDone;

    /// <summary>
    /// Per-instance latch, so each gem adds to pincount only once even while it keeps overlapping
    /// on later frames.
    /// </summary>
    bool test = true;


    void Start()
    {
        this.initialPosition = this.transform.position;
        IsneklaceDone = false;
        pincount = 0;
    }


    void Update()
    {

        if (Utility.isTouched())
        {

            if (Utility.getTouched_Phase2D(0) == TouchPhase.Began &&
               this.GetComponent<Collider2D>() == Physics2D.OverlapPoint(Utility.getPositionVector2()) && this.detected == false)
            {


                this.detected = true;
                // The offset keeps the grab point fixed: a gem at (2, 1) touched at (1.5, 1) gets
                // offset (0.5, 0), so a touch moved to (3, 2) puts the gem at (3.5, 2).
                this.offset = new Vector2(this.gameObject.transform.position.x - Utility.getPositionVector2().x,
                    this.gameObject.transform.position.y - Utility.getPositionVector2().y);

                this.gameObject.transform.Rotate(0, 0, 0);


            }

            if (this.detected)
            {

                this.transform.position = new Vector3(Utility.getPositionVector2().x + offset.x,
                   Utility.getPositionVector2().y + offset.y, transform.position.z);



                if (this.gameObject.GetComponent<Collider2D>().bounds.Intersects(this.myGem.GetComponent<Collider2D>().bounds) && test == true)
                {
                    if (AppController.isSound && GetComponent<AudioSource>().isPlaying == false)
                    {
                        GetComponent<AudioSource>().Play();

                    }
                    test = false;
                    GemsPlacement.pincount += 1;
                    myGem.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                    this.gameObject.GetComponent<Renderer>().enabled = false;
                    dumyGem.SetActive(false);

                }
             }


            if (Utility.getTouched_Phase2D(0) == TouchPhase.Ended && this.detected == true)
            {
                this.detected = false;
                this.transform.position = this.initialPosition;
            }
        }

        if (pincount == 5)
        {


            // The count is cleared first, so only the first instance to see five in a frame runs
            // this block; the others then read zero.
            GemsPlacement.pincount = 0;
            mytick.SetActive(true);
            oldNaklace.SetActive(false);

            NewNaklace.SetActive(true);

            mainGame.SetActive(true);
            GemsPlacement.IsneklaceDone = true;
            myDb.SetActive(false);

           
            
        }
           
    }



}
