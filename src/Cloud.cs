/*
 * Scrolls a GUITexture cloud strip one screen wide from right to left near the top of the screen
 * at Speed pixels per second. It starts Pos screen widths to the right. Once X falls below minus
 * the screen width it jumps back to the right edge. Its height is initSizeY scaled by the height
 * ratio, placed 20 scaled pixels below the top.
 */
using UnityEngine;

public class Cloud : MonoBehaviour
{	
	private GUITexture guiBackground;
	
	public int Pos;
	public float Speed = 10.0f;
	
	public float initSizeY;

	private float cSizeX;
	private float cSizeY;
	private float cPosX;

	private void Start() {
		cSizeX = Screen.width;
		cSizeY = initSizeY*Config.HeightRealRatio;
		cPosX = Screen.width*Pos;
		
		guiBackground = gameObject.guiTexture;
	}
	
	private void Update()
	{
		cPosX-=Time.deltaTime * Speed;
		if(cPosX < -cSizeX) {
			InitCloud();
		}
		
		guiBackground.pixelInset = new Rect(cPosX, Screen.height-(cSizeY)-20*Config.HeightRealRatio, cSizeX, cSizeY);
	}
	
	private void InitCloud() {
		cPosX = Screen.width;
	}
}
