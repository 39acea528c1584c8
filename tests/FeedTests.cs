using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using UnityEngine;
using Xunit;

public class FeedTests : SceneTest
{
	private readonly string dir = Directory.CreateTempSubdirectory().FullName;

	public FeedTests()
	{
		Config.ias_line1 = "old";
		Config.ias_url1 = "old";
		Config.ias_image1 = null;
	}

	/// <summary>A card whose images are files holding their own names.</summary>
	private string Card(string id, string name)
	{
		foreach (string image in new[] { name, "icon-" + name }) {
			File.WriteAllText(Path.Combine(dir, image), image);
		}
		return id + "|https://play.example/" + name + "|ios|" + new Uri(Path.Combine(dir, name)).AbsoluteUri + "|"
			+ new Uri(Path.Combine(dir, "icon-" + name)).AbsoluteUri + "|" + name + " 1|" + name + " 2|" + name + " 3\n";
	}

	private void RunFeed(string url, Func<bool> done)
	{
		Add<IASPerso>("IAS").cURL = url;
		Stopwatch clock = Stopwatch.StartNew();
		// The 10 s cap stops a stalled download from hanging the test. The five extra frames let
		// work that follows the condition finish.
		while (!done() && clock.Elapsed.TotalSeconds < 10) {
			Run(1);
			Thread.Sleep(5);
		}
		Run(5);
	}

	private string Feed(string cards)
	{
		string path = Path.Combine(dir, "IAS.php");
		File.WriteAllText(path, cards);
		return new Uri(path).AbsoluteUri;
	}

	private static string Text(Texture2D image)
	{
		return Encoding.UTF8.GetString(image.bytes);
	}

	[Fact]
	public void IASPerso_FillsConfigFromTheFirstThreeGoodCards()
	{
		// The card carrying Config.ID and the three-field line must both be passed over, which
		// leaves a, b and c.
		RunFeed(Feed(Card(Config.ID, "self") + "9|short|card\n" + Card("2", "a") + Card("3", "b") + Card("4", "c")),
			() => Config.ias_image3 != null && Config.ias_imageicon1 != null && Config.ias_image1 != null);
		Assert.Equal(new[] { "a 1", "a 2", "a 3" }, new[] { Config.ias_line1, Config.ias_line2, Config.ias_line3 });
		Assert.Equal(new[] { "https://play.example/a", "https://play.example/b", "https://play.example/c" },
			new[] { Config.ias_url1, Config.ias_url2, Config.ias_url3 });
		Assert.Equal(new[] { "icon-a", "a", "b", "c" },
			new[] { Text(Config.ias_imageicon1), Text(Config.ias_image1), Text(Config.ias_image2), Text(Config.ias_image3) });
	}

	[Fact]
	public void IASPerso_KeepsConfigWithFewerThanThreeGoodCards()
	{
		// Only two good cards remain, so all of Config's promotion fields keep their old values.
		RunFeed(Feed(Card(Config.ID, "self") + Card("2", "a") + Card("3", "b")), () => IASPerso.allIAS?.Count == 2);
		Assert.Equal(2, IASPerso.allIAS.Count);
		Assert.Equal("old", Config.ias_line1);
		Assert.Equal("old", Config.ias_url1);
		Assert.Null(Config.ias_image1);
	}

	[Fact]
	public void IASPerso_KeepsConfigAndLogsWhenTheFeedCannotBeReached()
	{
		Config.DEBUG = true;
		// Nothing listens on port 1 of the loopback address, so the fetch fails. The loop stops
		// once the error line is in the output.
		RunFeed("http://127.0.0.1:1/IAS.php", () => output.ToString().Contains("IASPerso Error : "));
		Assert.Contains("IASPerso Error : ", output.ToString());
		Assert.Equal("old", Config.ias_line1);
		Assert.Equal("old", Config.ias_url1);
	}
}
