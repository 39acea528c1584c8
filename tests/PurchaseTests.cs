/*
 * Checks the ad controller's plugin calls on each platform, and what a purchase message changes:
 * settings, saved preferences, the dialog and the loaded level.
 */
using UnityEngine;
using Xunit;

public class PurchaseTests : SceneTest
{
	[Fact]
	public void AdmobController_DrivesTheJavaPluginOnAndroidOnly()
	{
		Application.platform = RuntimePlatform.Android;
		AdmobController ads = Add<AdmobController>("Ads");
		Run(1);
		ads.hideAd();
		Assert.False(ads.isInterstitielLoaded());
		const string plugin = "com.teldelin.admobhover.admobhover";
		// On Android the console must show the plugin created, then exactly these three calls in
		// this order; carriage returns are stripped so line endings don't matter.
		Assert.Equal("new " + plugin + "\n" + plugin + ".hideAd\n" + plugin + ".reloadAd\n" + plugin + ".isInterstitialLoaded\n",
			output.ToString().Replace("\r", ""));

		Application.platform = RuntimePlatform.LinuxPlayer;
		// Cleared so the check below sees only the second controller's output.
		output.GetStringBuilder().Clear();
		ads = Add<AdmobController>("Ads");
		Run(1);
		ads.hideAd();
		Assert.False(ads.isInterstitielLoaded());
		Assert.Empty(output.ToString());
	}

	[Fact]
	public void Purchase_SavesTheUnlocksShowsTheDialogOnceAndGoesBackToTheMenu()
	{
		GameObject plugin = new GameObject("BatchUnityPlugin");
		BatchModule batch = plugin.AddComponent<BatchModule>();
		Run(1);
		plugin.SendMessage("setAchat");
		Assert.True(Config.NOADS);
		Assert.True(Config.UNLOCKLASTLEVEL);
		// Reloads from the file, so the asserts check saved values.
		PlayerPrefs.Load();
		Assert.Equal(1, PlayerPrefs.GetInt("mission1", 0));
		Assert.Equal(1, PlayerPrefs.GetInt("unlocklastlevel", 0));

		Run(1);
		Assert.Contains("\"Congrats !\" CreditTitre", output.ToString());
		Assert.Contains("\"Ads have been removed\" CreditTitre", output.ToString());
		ClickOn("RetourBT");
		Assert.False(batch.showDialog);
		Assert.Equal("menu", Application.loadedLevelName);

		// A repeat purchase must not reopen the dialog.
		plugin.SendMessage("setAchat");
		Assert.False(batch.showDialog);
	}
}
