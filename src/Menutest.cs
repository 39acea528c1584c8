/*
 * Draws a grid of up to 5 rows by 8 columns of mission buttons, one for each entry of
 * Config.AllMissions, each labelled with its number and its saved score. A click stores the
 * mission and its 1-based number in Config, then loads that mission's scene.
 */
using UnityEngine;

public class Menutest : MonoBehaviour
{
	private void Start()
	{
		
	}
	
	private void Update()
	{
		
	}
	
	private void OnGUI() {
		int nbLines = 5;
		int nbColumns = 8;
		float gridWidth = 700f;
		float gridHeight = 480f;
		
		Rect zone = new Rect(Screen.width/2f-gridWidth*Config.WidthRatio/2+20*Config.WidthRatio, Screen.height/2f-gridHeight*Config.HeightRealRatio/2, gridWidth*Config.WidthRatio, gridHeight*Config.HeightRealRatio);
		
		float buttonWidth = 80*Config.WidthRatio;
		// Height also uses the width ratio, which keeps the buttons square.
		float buttonHeight = 80*Config.WidthRatio;
		// Leftover space is split evenly over the gaps; e.g. with ratios of 1, (700-8*80)/9 gives
		// about 6.67 pixels between columns and (480-5*80)/6 about 13.33 between rows.
		float spaceX = (zone.width-nbColumns*buttonWidth)/(nbColumns+1);
		float spaceY = (zone.height-nbLines*buttonHeight)/(nbLines+1);
		
		int index = 0;
		for(int line=0; line<nbLines; line++) {
			for(int column=0; column<nbColumns; column++) {
				index = column+nbColumns*line;
				// The break leaves only the column loop, but every later row has higher indexes
				// and breaks at once, so buttons stop at the last mission; missions past 40 get no
				// button.
				if(index>=Config.AllMissions.Count) {
					break;
				}
				
				Rect rectButton = new Rect(zone.x+spaceX+column*(spaceX+buttonWidth), zone.y+spaceY+line*(spaceY+buttonHeight), buttonWidth, buttonHeight);
				
				int fontsize = Mathf.RoundToInt(20*Config.WidthRatio);
				GUI.skin.GetStyle("Button").fontSize = fontsize;
				
				int score = PlayerPrefs.GetInt("mission_" + Config.AllMissions[index].Id, 0);
				if(GUI.Button(rectButton, (index+1) + "(" + score + ")", "Button")) {
					Config.currentMISSION = Config.AllMissions[index];
					Config.nbMISSION = index+1;
					Application.LoadLevel(Config.AllMissions[index].Scene);
				}
			}
		}
	}
}
