/*
 * Shows a mission panel in the top right corner, chosen by a mode number. Mode 0 hides it, 1 shows
 * a locked-mission notice, and 2 shows the selected mission's two text lines with a Go button.
 * Other scripts set the mode through showDialog and read it through getShowDialog, and
 * currentMission must index Config.AllMissions for mode 2. Nothing is drawn while the BatchModule
 * dialog is showing. Go calls launchMission on the Menu component of the Camera object.
 */
using UnityEngine;

public class SimpleDiag : MonoBehaviour
{
	private Menu myMenu;
	private int showSimpleDiag;
	public Texture2D fond;
	public Texture2D selectTxt;
	public int currentMission;
	
	/// <summary>
	/// Stays null when no BatchUnityPlugin object exists, and OnGUI checks for that before reading
	/// it.
	/// </summary>
	private BatchModule myBatch;
	
	private void Start()
	{
		showSimpleDiag = 0;
		
		if(GameObject.Find("BatchUnityPlugin")!=null) {
			myBatch = (BatchModule)GameObject.Find("BatchUnityPlugin").GetComponent(typeof(BatchModule));
		}
		
		myMenu = (Menu)GameObject.Find("Camera").GetComponent(typeof(Menu));
	}
	
	private void Awake()
	{
		
	}
	
	/// <summary>
	/// Values other than 1 and 2 draw nothing, because OnGUI's switch has no other case; the panel
	/// stays up until the mode is set back to 0.
	/// </summary>
	public void showDialog(int laquelle) {		
		showSimpleDiag = laquelle;
	}
	
	public int getShowDialog() {
		return showSimpleDiag;
	}

	private void OnGUI () {
		if(showSimpleDiag==0 || (myBatch!=null && myBatch.showDialog)) {
			return;
		}
		
		GUI.skin = Config.guiskin;
		// A higher depth than the BatchModule dialog's 0, so that dialog draws on top of this
		// panel.
		GUI.depth = 1;
		
		switch(showSimpleDiag) {
		case 1:
			float sizeX = 460*Config.WidthRatio;
			float sizeY = 295*Config.HeightRatio;
			// The panel is 460 by 295 scaled pixels, flush with the top right corner.
			float posX = Screen.width-sizeX;
			float posY = 0;
			
			GUI.Box(new Rect (posX, posY, sizeX, sizeY), string.Empty);
			
			GUI.skin.GetStyle("MissionLabel").fontSize = Mathf.RoundToInt(28*Config.WidthRatio); 
			// The colour is saved and restored so that only this title is black in the shared skin
			// style.
			Color tmp = GUI.skin.GetStyle("MissionLabel").normal.textColor;
			GUI.skin.GetStyle("MissionLabel").normal.textColor = Color.black;
			Vector2 lockedTitleSize = GUI.skin.GetStyle("MissionLabel").CalcSize(new GUIContent("Mission Locked"));
			// Each label is right-aligned by measuring its text with CalcSize and subtracting that
			// width plus a 10-unit scaled margin from the screen width.
			GUI.Label(new Rect (Screen.width-lockedTitleSize.x-10*Config.WidthRatio, 8*Config.HeightRatio, lockedTitleSize.x, lockedTitleSize.y), "Mission Locked", "MissionLabel");
			GUI.skin.GetStyle("MissionLabel").normal.textColor = tmp;
			GUI.skin.GetStyle("MissionLabel2").fontSize = Mathf.RoundToInt(16*Config.WidthRatio); 
			Vector2 lockedLineSize = GUI.skin.GetStyle("MissionLabel2").CalcSize(new GUIContent("You cannot start this mission"));
			GUI.Label(new Rect (Screen.width-lockedLineSize.x-10*Config.WidthRatio, 12*Config.HeightRatio+lockedTitleSize.y, lockedLineSize.x, lockedLineSize.y), "You cannot start this mission", "MissionLabel2");
			lockedLineSize = GUI.skin.GetStyle("MissionLabel2").CalcSize(new GUIContent("for the moment"));
			// The second line sits one measured line height below the first.
			GUI.Label(new Rect (Screen.width-lockedLineSize.x-10*Config.WidthRatio, 12*Config.HeightRatio+lockedTitleSize.y+lockedLineSize.y, lockedLineSize.x, lockedLineSize.y), "for the moment", "MissionLabel2");
			
			break;
		case 2:
			// Case 2 reuses the locals declared in case 1, because all sections of a C# switch
			// share one scope.
			sizeX = 460*Config.WidthRatio;
			sizeY = 295*Config.HeightRatio;
			posX = Screen.width-sizeX;
			posY = 0;
			
			
			GUI.Box(new Rect (posX, posY, sizeX, sizeY), string.Empty);
			
			
			GUI.skin.GetStyle("MissionLabel").fontSize = Mathf.RoundToInt(28*Config.WidthRatio); 

			Vector2 titleSize = GUI.skin.GetStyle("MissionLabel").CalcSize(new GUIContent(Config.AllMissions[currentMission].line1));
			Utils.drawOutline("MissionLabel", Config.AllMissions[currentMission].line1, new Rect (Screen.width-titleSize.x-10*Config.WidthRatio, 8*Config.HeightRatio, titleSize.x, titleSize.y), Color.red, Color.white, 2, false);
			GUI.skin.GetStyle("MissionLabel2").fontSize = Mathf.RoundToInt(16*Config.WidthRatio);
			Vector2 lineSize = GUI.skin.GetStyle("MissionLabel2").CalcSize(new GUIContent(Config.AllMissions[currentMission].line2));
			GUI.Label(new Rect (Screen.width-lineSize.x-10*Config.WidthRatio, 12*Config.HeightRatio+titleSize.y, lineSize.x, lineSize.y), Config.AllMissions[currentMission].line2, "MissionLabel2");
			GUI.skin.GetStyle("LongBT").fontSize = Mathf.RoundToInt(22*Config.WidthRatio); 
			GUI.skin.GetStyle("LongBT").padding.top = Mathf.RoundToInt(-2*Config.HeightRatio); 
			
			float sizeX2 = 125*Config.WidthRatio;
			float sizeY2 = 62.5f*Config.HeightRatio;
			// The button goes below both text lines, 24 scaled units from the top plus their
			// measured heights, right-aligned with the same margin.
			if (GUI.Button(new Rect (Screen.width-sizeX2-10*Config.WidthRatio, 24*Config.HeightRatio+titleSize.y+lineSize.y, sizeX2, sizeY2), "Go !", "LongBT")) {
				// This method leaves the mode at 2 itself.
				myMenu.launchMission(currentMission);
			}
			break;
		}
		
	}
}
