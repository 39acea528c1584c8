using UnityEngine;

public class Utils
{
	private static System.Random random = new System.Random();

	/// <summary>
	/// 1 or -1 at random.
	/// </summary>
	public static int nbRandomSens()
	{
		return random.Next(2) == 0 ? -1 : 1;
	}

	public static void Log(string text)
	{
		Debug.Log(text);
	}

	/// <summary>
	/// Draws text in outColor offset by size on each side, then in inColor over it; the style's
	/// colour is restored afterwards.
	/// </summary>
	public static void drawOutline(GUIStyle style, string text, Rect rect, Color outColor, Color inColor, float size, bool flag)
	{
		Color tmp = style.normal.textColor;
		style.normal.textColor = outColor;
		GUI.Label(new Rect(rect.x-size, rect.y, rect.width, rect.height), text, style);
		GUI.Label(new Rect(rect.x+size, rect.y, rect.width, rect.height), text, style);
		GUI.Label(new Rect(rect.x, rect.y-size, rect.width, rect.height), text, style);
		GUI.Label(new Rect(rect.x, rect.y+size, rect.width, rect.height), text, style);
		style.normal.textColor = inColor;
		GUI.Label(rect, text, style);
		style.normal.textColor = tmp;
	}
}
