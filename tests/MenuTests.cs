/*
 * Checks the menu scripts through the lines the GUI stub prints. Each test runs frames, clicks a
 * drawn button picked by its text or style, and then reads Config and Application.loadedLevelName.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
	[Fact]
	public void Menutest_ShowsAButtonPerMissionWithItsScoreAndLaunchesTheOneClicked()
	{
		PlayerPrefs.SetInt("mission_2", 5);
		Add<Menutest>("Camera");
		Run(1);
		// A drawn line reads Button (x, y, w, h) "text" style, so splitting it on spaces puts the
		// text at index 5. The saved mission_2 score of 5 shows on the second button.
		Assert.Equal(new[] { "\"1(0)\"", "\"2(5)\"", "\"3(0)\"" }, Lines("Button").Select(l => l.Split(' ')[5]));

		ClickOn("\"2(5)\"");
		Assert.Same(Config.AllMissions[1], Config.currentMISSION);
		Assert.Equal(2, Config.nbMISSION);
		Assert.Equal("mission2", Application.loadedLevelName);
	}

	[Fact]
	public void CreditText_DrawsItsLinesDownTheScreen()
	{
		Add<CreditText>("Credits");
		Run(1);
		string[] labels = Lines("Label");
		// Eleven lines are drawn, and the first and last use the CreditTitre style.
		Assert.Equal(11, labels.Length);
		Assert.EndsWith("\"Airplane RC\" CreditTitre", labels[0].TrimEnd());
		Assert.EndsWith("\"Thank you for playing\" CreditTitre", labels[10].TrimEnd());
		Assert.Equal(20, Config.guiskin.GetStyle("CreditText").fontSize);
	}

	[Fact]
	public void RetourButton_ShowsOnlyWhenAskedAndGoesBackToTheMenu()
	{
		GameObject camera = new GameObject("Camera");
		camera.AddComponent<Menu>();
		RetourButton button = camera.AddComponent<RetourButton>();
		Run(1);
		// While showButton is false, no button is drawn.
		Assert.Empty(Lines("Button"));

		button.showButton = true;
		Run(1);
		ClickOn("RetourBT");
		Assert.False(button.showButton);
		Assert.Equal("menu", Application.loadedLevelName);
	}

	[Fact]
	public void SimpleDiag_ShowsTheLockedOrTheMissionPanelAndGoLaunchesIt()
	{
		GameObject camera = new GameObject("Camera");
		camera.AddComponent<Menu>();
		SimpleDiag diag = camera.AddComponent<SimpleDiag>();
		BatchModule batch = Add<BatchModule>("BatchUnityPlugin");
		Run(1);
		diag.showDialog(1);
		Run(1);
		Assert.Contains("\"Mission Locked\" MissionLabel", output.ToString());

		diag.currentMission = 1;
		diag.showDialog(2);
		Run(1);
		Assert.Contains("\"Landing\" MissionLabel", output.ToString());
		Assert.Contains("\"Bring the aircraft down safely\" MissionLabel2", output.ToString());
		ClickOn("\"Go !\" LongBT");
		Assert.Same(Config.AllMissions[1], Config.currentMISSION);
		Assert.Equal("mission2", Application.loadedLevelName);

		batch.showDialog = true;
		// The output is cleared first so that earlier frames don't count. With BatchModule's
		// dialog shown, no mission panel text may be drawn.
		output.GetStringBuilder().Clear();
		Run(1);
		Assert.DoesNotContain("Mission", output.ToString());
	}
}
