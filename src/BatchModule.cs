/*
 * Grants the no-ads and last-level unlock, then shows a full-screen confirmation dialog. setAchat
 * writes both flags to PlayerPrefs and to Config, then raises showDialog. OnGUI draws the dialog
 * only while that flag is set, and its return button clears the flag and loads the menu scene.
 * SimpleDiag reads showDialog to hold back its own panel while this dialog is up.
 */
using UnityEngine;

public class BatchModule : MonoBehaviour
{
	public bool showDialog;
	public Texture2D fond;

	private float padY_14;
	private float padX_10;

	private void Start()
	{
		// Padding scaled by the screen ratios, used to inset the return button from the box
		// corner.
		padY_14 = 14f*Config.HeightRealRatio;
		padX_10 = 10f*Config.WidthRatio;
	}

	public bool isBatchIntReady() {
		return true;
	}

	public void showBatchInt() {
		
	}

	private void setAchat() {
		// Once Config.NOADS is true, later calls write nothing and show no dialog.
		if(!Config.NOADS) {
			if(Config.DEBUG) {
				Utils.Log ("Purchase Batch OK");
			}
			
			PlayerPrefs.SetInt("mission1",1);
			PlayerPrefs.SetInt("unlocklastlevel",1);
			PlayerPrefs.Save();
			Config.NOADS = true;
			Config.UNLOCKLASTLEVEL = true;
			showDialog = true;
		}
		
	}

	private void OnGUI () {
		if(!showDialog) {
			return;
		}
		
		GUI.skin = Config.guiskin;
		GUI.depth = 0;

		GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), fond);
		
		
		float sizeX = 380*Config.WidthRatio;
		float sizeY = 210*Config.HeightRealRatio;
		float posX = Screen.width/2f-sizeX/2;
		float posY = Screen.height/2f-sizeY/2;
		
		GUI.Box(new Rect (posX, posY, sizeX, sizeY), string.Empty);
		
		int fontsize = Mathf.RoundToInt(22*Config.WidthRatio);
		GUI.skin.GetStyle("CreditTitre").fontSize = fontsize;
		// Saves the style colour so the second label can be drawn white and the shared skin style
		// restored afterwards.
		Color temp = GUI.skin.GetStyle("CreditTitre").normal.textColor;
		GUI.skin.GetStyle("CreditTitre").normal.textColor = temp;
		GUI.Label(new Rect(0, posY + 40*Config.HeightRealRatio, Screen.width, fontsize), "Congrats !", "CreditTitre");
		GUI.skin.GetStyle("CreditTitre").normal.textColor = Color.white;
		GUI.Label(new Rect(0, posY + 85*Config.HeightRealRatio, Screen.width, fontsize), "Ads have been removed", "CreditTitre");
		GUI.skin.GetStyle("CreditTitre").normal.textColor = temp;
		
		float sizeX2 = 75*Config.WidthRatio;
		float sizeY2 = 50*Config.HeightRealRatio;
		// The button sits in the box's lower right corner, half a padding in from each edge.
		if (GUI.Button(new Rect(posX+sizeX-padX_10/2-sizeX2, posY+sizeY-padY_14/2-sizeY2, sizeX2, sizeY2), string.Empty, "RetourBT")) {
			showDialog=false;
			// Avoids starting a second scene load while one is already in progress.
			if(!Application.isLoadingLevel) {
				Application.LoadLevel("menu");
			}
		}
		// Consumes the event so GUI underneath the full-screen dialog gets no clicks; layout and repaint events are left alone.
		if(Event.current.type != EventType.Layout && Event.current.type != EventType.Repaint) {
			Event.current.Use();
		}
	}
}
