/*
 * Remembers the object's starting position in Awake, and Fun puts it back there. Fun2 adds one to
 * AppController.mixtureCount, shows insideMaterial with tempSprite and fires its Animator's "go"
 * trigger. insideMaterial's Fun compares that count with 3.
 */
using UnityEngine;

public class returnPos : MonoBehaviour {

    Vector3 initPos;
    public GameObject insideMaterial;
    public Sprite tempSprite;
    Vector3 materialPos;
    public GameObject bowl;
    void Awake()
    {
        initPos = transform.position;
    }
    // Use this for initialization
    void Start () {
        

    }
	
	// Update is called once per frame
	void Update ()
    { 

        if ( gameObject.GetComponent<Collider2D>().bounds.Intersects(bowl.GetComponent<Collider2D>().bounds))
        {
        }
    }
    void Fun2()
    {
        // Each call adds one, so three calls reach the count that insideMaterial needs to show the
        // spoon.
        AppController.mixtureCount++;
        this.insideMaterial.GetComponent<SpriteRenderer>().sprite = tempSprite;
        this.insideMaterial.SetActive(true);
        this.insideMaterial.GetComponent<Animator>().SetTrigger("go");
    }
    void Fun()
    {

        transform.position = initPos;
    }
}
