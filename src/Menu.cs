using UnityEngine;

/// <summary>
/// Menu actions, on the "Camera" object.
/// </summary>
public class Menu : MonoBehaviour
{
	/// <summary>
	/// Starts the mission at that index, as Menutest's buttons do.
	/// </summary>
	public void launchMission(int index)
	{
		Config.currentMISSION = Config.AllMissions[index];
		Config.nbMISSION = index+1;
		Application.LoadLevel(Config.AllMissions[index].Scene);
	}

	public void retourBT()
	{
		Application.LoadLevel("menu");
	}
}
