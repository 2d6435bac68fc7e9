/*
 * Lets the player drag this object by touch while no paint color is chosen, then snaps it back to
 * its start when the touch is released. On the first touch inside its collider it records the
 * finger offset, may show a tutorial and particle object, and starts its AudioSource. While the
 * object is held it follows the touch and sends MessageRecieved to otherCollider every frame. When
 * the touch ends it sends MessageRecieved2, hides the extras and resets. Receivers such as
 * lipStickListner use these two messages to react to the drop.
 */
using UnityEngine;
using UnityEngine.UI;

public class DragSafi : MonoBehaviour
{

    /// <summary>
    /// Stays true from the grab until the touch ends, so the object keeps following the finger even
    /// after the touch leaves the collider.
    /// </summary>
    public bool detected;
    Vector3 initialPosition;
    Vector2 offset;
    public GameObject otherCollider;

    public bool istutorial;
    public bool isParticle;

    public GameObject tutorial;
    public GameObject particle;

    public bool isAudio;


    void Awake()
    {
    }
    void Start()
    {
        // Captured in Start, so the return point is the position at scene start, not where the
        // object was when grabbed.
        initialPosition = transform.position;
    }

    void Update()
    {
        if (Utility.isTouched())
        {
            if (Utility.isClicked_2D(this.GetComponent<Collider2D>()))
            {
                if (!detected)
                {
                    // New grabs are blocked while AppController.isReadyToPaint is set, but a drag
                    // already in progress goes on.
                    if (!AppController.isReadyToPaint)
                    {
                        if (istutorial)
                        {
                            tutorial.SetActive(true);

                        }
                        if (isParticle)
                        {
                            particle.SetActive(true);
                        }

                        Utility.SoundPollInitCall();

                        // Keeping the offset stops the pivot from jumping under the finger. For
                        // example, an object at (2,1) touched at (1.5,1) gets offset (0.5,0) and
                        // stays half a unit right of the finger.
                        offset = new Vector2(gameObject.transform.position.x - Utility.getPositionVector2().x, gameObject.transform.position.y - Utility.getPositionVector2().y);
                        detected = true;
                        if (isAudio)
                        {
                            if (!GetComponent<AudioSource>().isPlaying)
                            {
                                GetComponent<AudioSource>().Play();
                            }
                        }
                    }
                }
            }
            if (detected)
            {
                gameObject.transform.position = new Vector3(Utility.getPositionVector2().x + offset.x, Utility.getPositionVector2().y + offset.y, transform.position.z);
                // The messages go out only while otherCollider's own active flag is set.
                if (otherCollider.activeSelf)
                {
                    otherCollider.SendMessage("MessageRecieved");
                }

                if (Utility.getTouched_Phase2D(0) == TouchPhase.Ended)
                {
                    if (detected)
                    {
                        if (isParticle)
                        {
                            particle.SetActive(false);
                        }
                        if (isAudio)
                        {
                            if (GetComponent<AudioSource>().isPlaying)
                            {
                                GetComponent<AudioSource>().Stop();
                            }
                        }
                        if (istutorial)
                        {
                            tutorial.SetActive(false);
                        }

                        if (otherCollider.activeSelf)
                        {
                            otherCollider.SendMessage("MessageRecieved2");
                        }

                        detected = false;
                        transform.position = initialPosition;

                    }
                }
            }
        }
    }
}
