/*
 * Draws the credits screen as full-width labels stacked around the vertical centre of the screen.
 * Font sizes are fixed once in Start from the width ratio. Each row is offset from the centre by a
 * whole multiple of 0.9 times the title size. For example, with a title size of 30 the rows sit 27
 * pixels apart and the first title is 189 pixels above centre.
 */
using UnityEngine;

public class CreditText : MonoBehaviour
{
	private int sizeTitre;
	private int sizeText;
	
	private void Start() {
		sizeTitre = Mathf.RoundToInt(30*Config.WidthRatio);
		sizeText = Mathf.RoundToInt(20*Config.WidthRatio);
	}
	
	public void OnGUI () {
		GUI.skin = Config.guiskin;
		GUI.skin.GetStyle("CreditTitre").fontSize = sizeTitre;
		GUI.skin.GetStyle("CreditText").fontSize = sizeText;
		
		float padY = 20*Config.HeightRealRatio;
		
		float sizeY = sizeTitre*0.9f;
		
		Rect position = new Rect(0, padY, Screen.width, sizeTitre);
		// Above the centre the rows use multiples 7, 6, 5, 3, 2 and 1, and below it 1 to 4 and 6;
		// the skipped multiples leave blank gaps between sections.
		position.y = Screen.height/2f-sizeY*7;
		GUI.Label(position, "Airplane RC", "CreditTitre");
		position.y = Screen.height/2f-sizeY*6;
        GUI.Label(position, "Northwind Studio © 2015", "CreditText");
		position.y = Screen.height/2f-sizeY*5;
		GUI.Label(position, "contact@northwind-studio.example", "CreditText");
		position.y = Screen.height/2f-sizeY*3;
		GUI.Label(position, "Music", "CreditTitre");
		position.y = Screen.height/2f-sizeY*2;
		GUI.Label(position, "Sam Rivers", "CreditText");
		position.y = Screen.height/2f-sizeY*1;
		GUI.Label(position, "Alex Moreau", "CreditText");
		position.y = Screen.height/2f+sizeY*1;
		GUI.Label(position, "Copyright", "CreditTitre");
		position.y = Screen.height/2f+sizeY*2;
		GUI.Label(position, "Error sound : Jordan Pike", "CreditText");
		position.y = Screen.height/2f+sizeY*3;
		GUI.Label(position, "SoundBible.com : Swooshing sound", "CreditText");
		position.y = Screen.height/2f+sizeY*4;
		GUI.Label(position, "Parking sign : Morgan Hale", "CreditText");
		position.y = Screen.height/2f+sizeY*6;
		GUI.Label(position, "Thank you for playing", "CreditTitre");

	}
}
