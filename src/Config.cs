using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Game-wide settings and state shared by the scripts.
/// </summary>
public class Config
{
	public static bool DEBUG = false;

	/// <summary>
	/// Ratios of the screen to the 1024 x 768 reference size the layout is drawn for.
	/// </summary>
	public static float WidthRatio { get { return Screen.width/1024f; } }
	public static float HeightRatio { get { return HeightRealRatio; } }
	public static float HeightRealRatio { get { return Screen.height/768f; } }

	// Read at start from the keys BatchModule.setAchat saves, so a purchase holds after a restart.
	public static bool NOADS = PlayerPrefs.GetInt("mission1", 0) == 1;
	public static bool UNLOCKLASTLEVEL = PlayerPrefs.GetInt("unlocklastlevel", 0) == 1;

	public static GUISkin guiskin = new GUISkin("CreditTitre", "CreditText", "RetourBT", "MissionLabel", "MissionLabel2", "LongBT");

	/// <summary>
	/// This game's own id in the promotion feed, whose cards for it are skipped.
	/// </summary>
	public static string ID = "1";

	public static string ias_line1;
	public static string ias_line2;
	public static string ias_line3;
	public static string ias_url1;
	public static string ias_url2;
	public static string ias_url3;
	public static Texture2D ias_imageicon1;
	public static Texture2D ias_image1;
	public static Texture2D ias_image2;
	public static Texture2D ias_image3;

	public static List<Mission> AllMissions = new List<Mission> {
		new Mission(1, "mission1", "Take off", "Leave the runway and climb"),
		new Mission(2, "mission2", "Landing", "Bring the aircraft down safely"),
		new Mission(3, "mission3", "Parking", "Stop on the parking sign"),
	};
	public static Mission currentMISSION;
	public static int nbMISSION;
}
