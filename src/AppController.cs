// The game's shared state across levels, and the scale between sprite texture pixels and screen pixels.
using UnityEngine;

public class AppController
{
	//sound and music, both on at start
	public static bool isSound = true;
	public static bool isMusic = true;
	public static bool isDialogue;
	public static bool isMagnified;//zoomer is over an injury
	public static int alreadyRated;//RateUs as stored in PlayerPrefs

	//paint mode of the lips and eye shadow painter
	public static bool isReadyToPaint;
	public static int paintColorSelected;

	//scene flags
	public static int LooopingScene;
	public static bool RjScene;
	public static bool illyasScene;
	public static bool safiScene;
	public static bool chartBoostMainMenu;

	//spa mixing
	public static int spa_weedHint;
	public static int mixtureCount;

	//dress up choices
	public static bool isShirt, isCompleteDress, isSkirt, isTights, isGlasses, isShoes;
	public static Sprite shirt, completeDress, skirts, tights, glasses, shoes;

	//make up: one slot for each main item, 0 to 9, kept for replay
	public static Sprite[] RJMakeUpSprites = new Sprite[10];
	public static Sprite OpenLipStic, OpenLipGloss;

	//make over slots
	public static Sprite[] allSafiItems = new Sprite[6];

	const float pixelsPerUnit = 100;

	/// <summary>
	/// Screen pixels per texture pixel: a sprite at 100 pixels per unit under Camera.main.
	/// </summary>
	static float ScreenPerTexturePixel()
	{
		return Screen.height / (2 * Camera.main.orthographicSize) / pixelsPerUnit;
	}

	public static float getMWidth(int texturePixels)
	{
		return texturePixels * ScreenPerTexturePixel();
	}

	public static float getMHeight(int texturePixels)
	{
		return texturePixels * ScreenPerTexturePixel();
	}

	public static float getRWidth(float screenPixels)
	{
		return screenPixels / ScreenPerTexturePixel();
	}
}
