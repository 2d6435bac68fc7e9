/*
 * Drags one fruit onto OtherObject and counts it only if it belongs to the set chosen by
 * WeedsHint. Enabling resets this fruit, shows fruitsSprite[fruitNumber], hides every fruitAnim
 * entry and sets the shared fruitAnimIndex back to zero. A matching drop plays the next fruitAnim
 * slot with this fruit's sprite, blanks the dragged sprite and advances the shared index;
 * non-matching fruits just drag and return. When three matches have been made, the hand hint
 * appears and the spoon's collider and Animator are enabled.
 */
using UnityEngine;

public class weedDrag : MonoBehaviour {

    public bool detected;

    Vector3 initialPosition;

    Vector2 offset;

    public GameObject OtherObject;

    public GameObject handHint;
    public GameObject spoonObj;

    /// <summary>
    /// Selects this fruit's sprite and decides whether it counts: 0 to 2 match spa_weedHint 0, and
    /// 3 to 5 match 1.
    /// </summary>
    public int fruitNumber;

    /// <summary>
    /// Static, so every fruit shares this slot counter; fruitAnim needs at least three entries
    /// because the index reaches 2 before it is reset at three.
    /// </summary>
    public static int fruitAnimIndex;

    public GameObject[] fruitAnim;



    public Sprite[] fruitsSprite;

    SpriteRenderer othersp;

    /// <summary>
    /// Set after a counted drop so the same fruit cannot add to the count twice.
    /// </summary>
    public bool isDone;
	void Start () {

        initialPosition = this.gameObject.transform.position;
    }
    void OnDisable()
    {

    }
    void OnEnable()
    {
        isDone = false;
        this.gameObject.GetComponent<SpriteRenderer>().sprite = fruitsSprite[fruitNumber];
        // Each fruit that is enabled resets the shared index, so the round starts over with the
        // first slot.
        fruitAnimIndex = 0;
        foreach (GameObject a in fruitAnim)
        {
            a.SetActive(false);
        }
    }
	
	void Update () {
       


            if (Utility.isTouched())
            {

                // This grab does not check detected, so a new touch beginning on the fruit
                // recomputes the offset.
                if (Utility.getTouched_Phase2D(0) == TouchPhase.Began &&
                   GetComponent<Collider2D>() == Physics2D.OverlapPoint(Utility.getPositionVector2()))
                {

                    offset = new Vector2(this.gameObject.transform.position.x - Utility.getPositionVector2().x,
                    this.gameObject.transform.position.y - Utility.getPositionVector2().y);
                    detected = true;
                                      
                }

                if (this.detected == true)
                {
                    this.gameObject.transform.position = new Vector3(Utility.getPositionVector2().x + offset.x,
                   Utility.getPositionVector2().y + offset.y, transform.position.z);
                    if (isDone == false)
                    {
                        if (OtherObject.GetComponent<Collider2D>().bounds.Intersects(this.gameObject.GetComponent<Collider2D>().bounds))
                        {
                        // Example: with spa_weedHint 1, a fruit with fruitNumber 4 counts, while
                        // one with fruitNumber 1 matches no branch and simply returns to its start
                        // on release.
                        if (AppController.spa_weedHint == 0)
                        {
                            if (fruitNumber == 0)
                            {
                                // The slot used is the shared index at the moment of the drop, so
                                // the first match fills fruitAnim[0], the second fruitAnim[1] and
                                // so on, in drop order rather than fruit order.
                                fruitAnim[fruitAnimIndex].GetComponent<SpriteRenderer>().sprite = fruitsSprite[0];
                                fruitAnim[fruitAnimIndex].SetActive(true);
                                fruitAnim[fruitAnimIndex].GetComponent<Animator>().SetTrigger("start");
                                // Clearing the sprite leaves the fruit invisible but still
                                // draggable; isDone stops further counting.
                                this.gameObject.GetComponent<SpriteRenderer>().sprite = null;
                                fruitAnimIndex++;
                                isDone = true;
                            }
                            else if (fruitNumber == 1)
                            {
                                fruitAnim[fruitAnimIndex].GetComponent<SpriteRenderer>().sprite = fruitsSprite[1];
                                fruitAnim[fruitAnimIndex].SetActive(true);
                                fruitAnim[fruitAnimIndex].GetComponent<Animator>().SetTrigger("start");
                                this.gameObject.GetComponent<SpriteRenderer>().sprite = null;
                                fruitAnimIndex++;
                                isDone = true;
                            }
                            else if (fruitNumber == 2)
                            {
                                fruitAnim[fruitAnimIndex].GetComponent<SpriteRenderer>().sprite = fruitsSprite[2];
                                fruitAnim[fruitAnimIndex].SetActive(true);
                                fruitAnim[fruitAnimIndex].GetComponent<Animator>().SetTrigger("start");
                                this.gameObject.GetComponent<SpriteRenderer>().sprite = null;
                                fruitAnimIndex++;
                                isDone = true;
                            }
                           
                        }
                        else
                        {
                            if (fruitNumber == 3)
                            {
                                fruitAnim[fruitAnimIndex].GetComponent<SpriteRenderer>().sprite = fruitsSprite[3];
                                fruitAnim[fruitAnimIndex].SetActive(true);
                                fruitAnim[fruitAnimIndex].GetComponent<Animator>().SetTrigger("start");

                                this.gameObject.GetComponent<SpriteRenderer>().sprite = null;
                                fruitAnimIndex++;
                                isDone = true;
                            }
                            else if (fruitNumber == 4)
                            {
                                fruitAnim[fruitAnimIndex].GetComponent<SpriteRenderer>().sprite = fruitsSprite[4];
                                fruitAnim[fruitAnimIndex].SetActive(true);
                                fruitAnim[fruitAnimIndex].GetComponent<Animator>().SetTrigger("start");
                                this.gameObject.GetComponent<SpriteRenderer>().sprite = null;
                                fruitAnimIndex++;
                                isDone = true;
                            }
                            else if (fruitNumber == 5)
                            {
                                fruitAnim[fruitAnimIndex].GetComponent<SpriteRenderer>().sprite = fruitsSprite[5];
                                fruitAnim[fruitAnimIndex].SetActive(true);
                                fruitAnim[fruitAnimIndex].GetComponent<Animator>().SetTrigger("start");
                                this.gameObject.GetComponent<SpriteRenderer>().sprite = null;
                                fruitAnimIndex++;
                                isDone = true;
                            }
                            
                        }
                    }
                    
                                           
                    }

                }

                    if (Utility.getTouched_Phase2D(0) == TouchPhase.Ended && this.detected == true)
                    {
                        this.detected = false;
                        this.gameObject.transform.position = this.initialPosition;
                    }

            // This check sits inside the touch block, so it runs only on frames with a touch; the
            // first instance to see three resets the index, so the block runs once per round.
            if (fruitAnimIndex >= 3)
            {
                handHint.SetActive(true);
                fruitAnimIndex = 0;
                // Example: with hint 0, dropping fruits 2, 0 and 1 takes the index through 0, 1, 2
                // to 3 and then triggers this reset.
                spoonObj.GetComponent<Collider2D>().enabled = true;
                spoonObj.GetComponent<Animator>().enabled = true;

            }
        }

      
	}
  
}
