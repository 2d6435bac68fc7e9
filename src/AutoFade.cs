// Fades an overlay from clear to a colour, loads the level, fades back to clear and removes itself; it survives the load.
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
		fader.overlay.color = new Color(color.r, color.g, color.b, 0);
	}

	void Update()
	{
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
