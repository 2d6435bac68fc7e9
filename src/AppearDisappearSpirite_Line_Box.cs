// The lips painter: while paint mode is on, stamps the chosen brush in the chosen colour along the finger's drag on the visible lips of a runtime copy of its sprite.
using UnityEngine;

public class AppearDisappearSpirite_Line_Box : MonoBehaviour
{
	public Texture2D brushTexture;//set by changeBrushSize; its opaque pixels are the brush
	public Color[] paintColors;//picked by AppController.paintColorSelected
	Texture2D paintTexture;
	Vector2 lastPoint;//texture point of the last stamp of this drag
	bool isDrawing;

	/// <summary>
	/// Paints on a copy, never the original texture; doneBtn cuts the lips from this sprite's texture.
	/// </summary>
	void Awake()
	{
		Sprite originalSprite = GetComponent<SpriteRenderer>().sprite;
		int width = originalSprite.texture.width;
		int height = originalSprite.texture.height;
		paintTexture = new Texture2D(width, height, TextureFormat.RGBA32, false);
		paintTexture.SetPixels(originalSprite.texture.GetPixels(0, 0, width, height));
		paintTexture.Apply();
		GetComponent<SpriteRenderer>().sprite = Sprite.Create(paintTexture, originalSprite.rect, new Vector2(0.5f, 0.5f), 100);
	}

	void Update()
	{
		TouchPhase phase = Utility.getTouched_Phase2D(0);
		if(AppController.isReadyToPaint && (phase == TouchPhase.Began || phase == TouchPhase.Moved) && GetComponent<Collider2D>().OverlapPoint(Utility.getPositionVector2()))
		{
			Vector2 point = TexturePoint(Input.mousePosition);
			if(!isDrawing)
				lastPoint = point;
			//one stamp per texture pixel from the last point joins the stamps into a line
			int steps = Mathf.CeilToInt(System.Math.Max(Mathf.Abs(point.x - lastPoint.x), Mathf.Abs(point.y - lastPoint.y)));
			for(int s = 0; s <= steps; s++)
			{
				Stamp(lastPoint + (point - lastPoint) * (steps == 0 ? 0 : (float)s / steps));
			}
			paintTexture.Apply();
			lastPoint = point;
			isDrawing = true;
		}
		else
		{
			isDrawing = false;
		}
	}

	/// <summary>
	/// Screen point to texture pixel, from the sprite's bottom-left corner on screen.
	/// </summary>
	Vector2 TexturePoint(Vector2 screenPoint)
	{
		Vector3 spritePos = Camera.main.WorldToScreenPoint(transform.position);
		Vector2 rectPositionMin = new Vector2(spritePos.x - AppController.getMWidth(paintTexture.width) / 2, spritePos.y - AppController.getMHeight(paintTexture.height) / 2);
		return new Vector2(AppController.getRWidth(screenPoint.x - rectPositionMin.x), AppController.getRWidth(screenPoint.y - rectPositionMin.y));
	}

	void Stamp(Vector2 centre)
	{
		Color paint = paintColors[AppController.paintColorSelected];
		for(int i = 0; i < brushTexture.width; i++)
		{
			for(int j = 0; j < brushTexture.height; j++)
			{
				int x = Mathf.CeilToInt(centre.x) - brushTexture.width / 2 + i;
				int y = Mathf.CeilToInt(centre.y) - brushTexture.height / 2 + j;
				//only opaque brush pixels, and only visible pixels of the lips inside the sprite's box
				if(brushTexture.GetPixel(i, j).a == 1 && x >= 0 && x < paintTexture.width && y >= 0 && y < paintTexture.height && paintTexture.GetPixel(x, y).a != 0)
				{
					paintTexture.SetPixel(x, y, paint);
				}
			}
		}
	}
}
