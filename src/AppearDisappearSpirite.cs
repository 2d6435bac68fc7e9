/*
 * Lets a sponge object paint this sprite in or erase it. Awake replaces the sprite with a writable
 * copy of its texture, fully transparent for APPEAR, and records the sprite's lower-left corner on
 * screen. Update calls EatIt with the screen position whenever the sponge collider is under the
 * touch. EatIt stamps the opaque pixels of dummyTexture around that point, copying original texels
 * back for APPEAR or zeroing alpha for DISAPPEAR.
 */
using UnityEngine;
public class AppearDisappearSpirite : MonoBehaviour {
	public enum ACTION
	{
		APPEAR=0,
		DISAPPEAR=1
	};
	public enum WORK_ON
	{
		CLICK=0,
		DRAG=1
	};
	public ACTION action = ACTION.DISAPPEAR;
	public WORK_ON workOn;

	Color color = new Color (0,0,0,0);
	public Texture2D dummyTexture;
	Sprite originalSprite;
	Texture2D originalSpriteTexture;
	Texture2D maskedSpriteTexture;
	Color colorPixel ;
	Color maskCOlor;
	Vector2 rectPositionMin;
	Vector2 touchPos;
	public GameObject spounge;
	int pixelCount = 0;
	Color spritecolor;
	float newAlphaVelue;
	Color maskColor;
	bool isMaskColor=false;
	bool detected=false;
	void Awake()
	{
		pixelCount = 0;
		CreateDummySprite ();
		Vector3 newSpritePos = Camera.main.WorldToScreenPoint (transform.position);
		Vector2  newSpritePos2D= new Vector2 (newSpritePos.x,newSpritePos.y);
		// The centre minus half the texture size, as converted by
		// AppController.getMWidth/getMHeight, gives the lower-left corner. It is taken once here,
		// so it does not follow the object if the object moves later.
		rectPositionMin = new Vector2 (newSpritePos2D.x-AppController.getMWidth(maskedSpriteTexture.width)/2, newSpritePos2D.y-AppController.getMHeight(maskedSpriteTexture.height)/2);
		
		switch(action)
		{
		case ACTION.APPEAR:
			newAlphaVelue=1;
			break;
		case ACTION.DISAPPEAR:
			newAlphaVelue=0;
			break;
		}
	}

	void CreateDummySprite()
	{
		originalSprite = this.GetComponent<SpriteRenderer>().sprite;
		originalSpriteTexture = originalSprite.texture;
		int width = originalSpriteTexture.width;
		int height = originalSpriteTexture.height;
		// EatIt writes only to this copy, so originalSpriteTexture stays intact as the source that
		// APPEAR restores from.
		maskedSpriteTexture = new Texture2D (width,height,TextureFormat.RGBA32 , false);
		Color[] rawColor=originalSprite.texture.GetPixels (0, 0, width, height);
		if(action==ACTION.APPEAR)
		{
			for(int i=0;i<rawColor.Length;i++)
			{
				rawColor[i].a=0;
			}
		}
		maskedSpriteTexture.SetPixels(rawColor);
		maskedSpriteTexture.Apply ();
		this.GetComponent<SpriteRenderer>().sprite = Sprite.Create(maskedSpriteTexture, originalSprite.rect, new Vector2(0.5f,0.5f),100);
	
	}

	void Update () 
	{
		if(Utility.isTouched())
		{
			touchPos= Utility.getPositionVector2 ();
			// CLICK fires once per press: the sponge collider must be under the touch and its
			// bounds must overlap this sprite's. detected is set even when the bounds miss, so the
			// press is spent either way.
			if(Utility.getTouched_Phase2D(0)==TouchPhase.Began && workOn==WORK_ON.CLICK && !detected)
			{
				Collider2D[] hits = Physics2D.OverlapPointAll(touchPos);
				for(int i=0;i<hits.Length;i++)
				{
					if(hits[i]==spounge.GetComponent<Collider2D>())
					{
						if(GetComponent<Collider2D>().bounds.Intersects(spounge.GetComponent<Collider2D>().bounds))
						{
							// EatIt gets screen coordinates from Input.mousePosition to match the
							// screen-space rectPositionMin; touchPos only drives the physics
							// query.
							EatIt(new Vector2(Input.mousePosition.x ,Input.mousePosition.y));
						}
						detected=true;
						break;
					}
				}

			}
			else if(Utility.getTouched_Phase2D(0)==TouchPhase.Moved && workOn==WORK_ON.DRAG)
			{
				Collider2D[] hits = Physics2D.OverlapPointAll(touchPos);
				for(int i=0;i<hits.Length;i++)
				{
					if(hits[i]==spounge.GetComponent<Collider2D>())
					{
						EatIt(new Vector2(Input.mousePosition.x ,Input.mousePosition.y));
						detected=true;
						break;
					}
				}
				
			}
			else if(Utility.getTouched_Phase2D(0)==TouchPhase.Canceled || Utility.getTouched_Phase2D(0)==TouchPhase.Ended )
			{
				if(detected)
				{
					detected=false;
				}
			}
		}
		else
		{
			detected=false;
		}
	}
		
	/// <summary>
	/// Applies one brush stamp at a screen point and uploads the texture once afterwards;
	/// pixelCount grows by one for each texel changed.
	/// </summary>
	void EatIt(Vector2 touchPos)
	{
		switch(action)
		{
		case ACTION.APPEAR:
			Vector2 RelativepointPosition = new Vector2 (touchPos.x - rectPositionMin.x, touchPos.y - rectPositionMin.y);
			for (int i = 0; i < dummyTexture.width; i ++)
			{
				for (int j = 0; j < dummyTexture.height; j ++)
				{
					// The brush is centred on the touch: with a 32-wide brush and an offset
					// converting to 100, x runs from 84 to 115.
					Vector2 pixelWisePoint = new Vector2(AppController.getRWidth(RelativepointPosition.x)-dummyTexture.width/2 + (i),AppController.getRWidth(RelativepointPosition.y)-dummyTexture.height/2 + j);
					// Only fully opaque brush pixels count; the pixel written must lie strictly
					// inside the texture.
					if(dummyTexture.GetPixel(i,j).a==1 &&Mathf.CeilToInt(pixelWisePoint.x)<maskedSpriteTexture.width && pixelWisePoint.x>0 && Mathf.CeilToInt(pixelWisePoint.y)<maskedSpriteTexture.height && pixelWisePoint.y>0 )
					{
						if(!isMaskColor)
						{
							// Reads from the untouched original, so a revealed texel gets back its
							// exact colour.
							colorPixel=originalSpriteTexture.GetPixel(Mathf.CeilToInt(pixelWisePoint.x),Mathf.CeilToInt (pixelWisePoint.y));
							maskCOlor=maskedSpriteTexture.GetPixel(Mathf.CeilToInt(pixelWisePoint.x),Mathf.CeilToInt (pixelWisePoint.y));
						}
						else
							colorPixel=maskColor;
						// Transparent source texels are skipped, and texels that already match are
						// neither rewritten nor counted.
						if(colorPixel.a!=0 && maskCOlor!=colorPixel)
						{
							 pixelCount++;
							 maskedSpriteTexture.SetPixel(Mathf.CeilToInt(pixelWisePoint.x),Mathf.CeilToInt (pixelWisePoint.y),colorPixel);
						}
					}
				}
			}
			maskedSpriteTexture.Apply ();
			break;
		case ACTION.DISAPPEAR:
			// Screen point made relative to the sprite's bottom-left corner, as in APPEAR.
			RelativepointPosition = new Vector2 (touchPos.x - rectPositionMin.x, touchPos.y - rectPositionMin.y);
			for(int i = 0; i < dummyTexture.width; i ++)
			{
				for (int j = 0; j < dummyTexture.height; j ++)
				{
					Vector2 pixelWisePoint = new Vector2(AppController.getRWidth(RelativepointPosition.x)-dummyTexture.width/2 + (i),AppController.getRWidth(RelativepointPosition.y)-dummyTexture.height/2 + j);
					if(dummyTexture.GetPixel(i,j).a==1 && Mathf.CeilToInt(pixelWisePoint.x)<maskedSpriteTexture.width && pixelWisePoint.x>0 && Mathf.CeilToInt(pixelWisePoint.y)<maskedSpriteTexture.height && pixelWisePoint.y >0)
					{
						if(!isMaskColor)
							colorPixel=maskedSpriteTexture.GetPixel(Mathf.CeilToInt(pixelWisePoint.x),Mathf.CeilToInt (pixelWisePoint.y));
						else
							colorPixel=maskColor;
						// Only texels whose alpha still differs are rewritten and counted, so
						// going over an erased area again adds nothing.
						if(colorPixel.a!=newAlphaVelue)
						{
							pixelCount ++;
							colorPixel.a=newAlphaVelue;
							maskedSpriteTexture.SetPixel(Mathf.CeilToInt(pixelWisePoint.x),Mathf.CeilToInt (pixelWisePoint.y),colorPixel);
						}
					}
				}
			}
			maskedSpriteTexture.Apply ();
			break;
		}
	}
}
