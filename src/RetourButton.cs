/*
 * Draws a return button in the bottom right corner while showButton is set. A click hides the
 * button and calls retourBT on the Menu component of the Camera object. Start sets showButton to
 * false, so another script must set it to show the button.
 */
using UnityEngine;

public class RetourButton : MonoBehaviour
{	
	public bool showButton;
	
	private float padX_10;
	
	private Menu myMenu;
	
	private void Start()
	{
		showButton = false;
		padX_10 = 10*Config.WidthRatio;
		
		myMenu = (Menu)GameObject.Find("Camera").GetComponent(typeof(Menu));
	}
	
	private void OnGUI() {
		if(!showButton) {
			return;
		}
		
		GUI.skin = Config.guiskin;
		GUI.depth = 1;
		
		float sizeX = 325f/4*Config.WidthRatio;
		float sizeY = 235f/4*Config.HeightRealRatio;
		Rect rectQuit = new Rect(Screen.width-padX_10-sizeX, Screen.height-0*Config.HeightRealRatio-sizeY, sizeX, sizeY);
		
		if (GUI.Button(rectQuit, string.Empty, "RetourBT")) {
			
			showButton = false;
			myMenu.retourBT();
		}
	}
}
