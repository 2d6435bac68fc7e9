/*
 * Turns a click on a level button into an animated camera move, then loads a scene. A click plays
 * the sound, shows the particles, stops the camera animator, disables every level collider and
 * starts the move. LerpFunc then advances the camera one step per frame, and Update loads the
 * scene once the camera sits on CamPosition. When level7 is set, the index num picked in Start is
 * loaded instead of level.
 */
using UnityEngine;

public class GoToLevel : MonoBehaviour
{
	public Vector3 CamPosition;
	private  float lerptime;
	private bool lerpStart;
	public float camsize;
	public GameObject particles;
	public GameObject[] levels;
	public int level;
	public GameObject stars;
	public GameObject animparticles;
	public bool level7;
	int num ;

	void Start ()
	{
		// The integer overload of Random.Range excludes its upper bound, so num is 3 to 9.
		num	=Random.Range(3,10);
	}
	
	// Update is called once per frame
	void Update () {
		if(lerpStart)
		{
			LerpFunc();
		}


		if(!level7)
		{
		if(Utility.isClicked_2D(GetComponent<Collider2D>()))
		{	

				GetComponent<AudioSource>().Play();
				particles.SetActive(true);
				lerpStart=true;
				Camera.main.GetComponent<Animator>().enabled=false;
				for(int a=0;a<levels.Length;a++)
				{
					levels[a].GetComponent<Collider2D>().enabled=false;
				}
				stars.SetActive(false);
				animparticles.SetActive(false);

		}

		// LerpFunc always writes z as -10, so this match needs CamPosition.z to be -10 too.
		if(Camera.main.transform.position==CamPosition)
		{	
			lerpStart=false;
				particles.SetActive(false);
				Application.LoadLevel(level);
			
		}
		}
		else
		{
			if(Utility.isClicked_2D(GetComponent<Collider2D>()))
			{	
				
				GetComponent<AudioSource>().Play();
				particles.SetActive(true);
				lerpStart=true;
				Camera.main.GetComponent<Animator>().enabled=false;
				for(int a=0;a<levels.Length;a++)
				{
					levels[a].GetComponent<Collider2D>().enabled=false;
				}
				stars.SetActive(false);
				animparticles.SetActive(false);
				
			}
			
			if(Camera.main.transform.position==CamPosition)
			{	
				lerpStart=false;
				particles.SetActive(false);
				
				Application.LoadLevel(num);
				
				
			}

		}
	
	}

	void LerpFunc()
	{

		// Steps of 0.01 take about 100 frames to reach 1. The 1.01 cap lets lerptime pass 1
		// despite float rounding and then stops it growing.
		if(lerptime<1.01)
		{
			lerptime+=0.01f;
		}
		if(lerptime>=1)
		{
			lerpStart=false;
		}

		// Mathf.Lerp clamps t to 0..1, so from lerptime 1 on the camera sits exactly on
		// CamPosition's x and y. The move always starts from (0, -0.09) with size 6.4.
		Camera.main.transform.position=new Vector3(Mathf.Lerp(0,CamPosition.x,lerptime),Mathf.Lerp(-0.09f,CamPosition.y,lerptime),-10);
		Camera.main.orthographicSize=Mathf.Lerp(6.4f,camsize,lerptime);
	}
}
