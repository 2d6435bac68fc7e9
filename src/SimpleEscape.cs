using UnityEngine;

public class SimpleEscape : MonoBehaviour
{
    public int sceneNo;
    public Color fadeColor;
        
	// Use this for initialization
	void Start ()
    {
        
	}
	
	// Update is called once per frame
	void Update ()
    {
	    // Escape, which is also the Android back button, loads sceneNo with a 1s out and 2s in
	    // fade.
	    if (Input.GetKeyUp(KeyCode.Escape))
        {

                AutoFade.LoadLevel(sceneNo, 1f, 2f, fadeColor);
            
           
        }
	}
}
