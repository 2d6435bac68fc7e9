/*
 * On click, enlarges this button by 0.2 on x and y, hides every other scroller and shows
 * textureScrollers. Fun undoes the growth 0.2 seconds later.
 */
using UnityEngine;

public class activeLipsTexture : MonoBehaviour
{

    public GameObject[] otherScrollers;
    public GameObject textureScrollers;

    void Start()
    {
    }

    void Update()
    {
        if (Utility.isClicked_2D(GetComponent<Collider2D>()))
        {
            // z is forced to 1. Each click queues its own Fun, so repeated quick clicks still
            // return the scale to its starting size.
            transform.localScale = new Vector3(transform.localScale.x + 0.2f, transform.localScale.y + 0.2f, 1);
            Invoke("Fun", 0.2f);
            for (int i = 0; i < otherScrollers.Length; i++)
            {
                otherScrollers[i].SetActive(false);
            }
            textureScrollers.SetActive(true);
        }
    }
    void Fun()
    {
        transform.localScale = new Vector3(transform.localScale.x - 0.2f, transform.localScale.y - 0.2f, 1);
    }
}
