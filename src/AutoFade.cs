// Fades a white overlay over the main camera's view from clear to a colour, loads the level, fades back to clear and removes itself; it survives the load.
using UnityEngine;

public class AutoFade : MonoBehaviour
{
	static AutoFade fader;//the fade in progress
	int level;
	float fadeOutTime, fadeInTime, fadeTime;
	Color color;
	bool loaded;
	SpriteRenderer overlay;

	public static void LoadLevel(int level, float fadeOutTime, float fadeInTime, Color color)
	{
		if(fader)
			return;
		GameObject fadeObject = new GameObject("AutoFade");
		DontDestroyOnLoad(fadeObject);
		fader = fadeObject.AddComponent<AutoFade>();
		fader.overlay = fadeObject.AddComponent<SpriteRenderer>();
		fader.level = level;
		fader.fadeOutTime = fadeOutTime;
		fader.fadeInTime = fadeInTime;
		fader.color = color;
		Texture2D white = new Texture2D(1, 1, TextureFormat.RGBA32, false);
		white.SetPixel(0, 0, Color.white);
		white.Apply();
		fader.overlay.sprite = Sprite.Create(white, new Rect(0, 0, 1, 1), new Vector2(0.5f, 0.5f), 1);
		fader.overlay.sortingOrder = short.MaxValue;//in front of everything else
		fader.overlay.color = new Color(color.r, color.g, color.b, 0);
	}

	void Update()
	{
		//one unit of white stretched over the main camera's view, in front of it, in whichever level is shown
		Camera view = Camera.main;
		if(view)
		{
			transform.position = view.transform.position + new Vector3(0, 0, 1);
			transform.localScale = new Vector3(2 * view.orthographicSize * Screen.width / Screen.height, 2 * view.orthographicSize, 1);
		}
		fadeTime += Time.deltaTime;
		if(!loaded)
		{
			overlay.color = new Color(color.r, color.g, color.b, Mathf.Lerp(0, color.a, fadeTime / fadeOutTime));
			if(fadeTime >= fadeOutTime)
			{
				Application.LoadLevel(level);
				loaded = true;
				fadeTime = 0;
			}
		}
		else
		{
			overlay.color = new Color(color.r, color.g, color.b, Mathf.Lerp(color.a, 0, fadeTime / fadeInTime));
			if(fadeTime >= fadeInTime)
				Destroy(gameObject);
		}
	}
}
