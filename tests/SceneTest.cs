using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The stand-in's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts each test on an empty scene, fresh saved preferences and a captured console.</summary>
public abstract class SceneTest : IDisposable
{
	private static readonly RuntimePlatform platform = Application.platform;
	private readonly TextWriter console = Console.Out;
	protected readonly StringWriter output = new StringWriter();

	protected SceneTest()
	{
		EngineLoop.Clear();
		Screen.width = 1024;
		Screen.height = 768;
		Application.platform = platform;
		Application.loadedLevelName = null;
		File.Delete(PlayerPrefs.path);
		PlayerPrefs.Load();
		Config.DEBUG = false;
		Config.NOADS = false;
		Config.UNLOCKLASTLEVEL = false;
		Console.SetOut(output);
	}

	public void Dispose()
	{
		Console.SetOut(console);
	}

	protected static T Add<T>(string name) where T : Component, new()
	{
		return new GameObject(name).AddComponent<T>();
	}

	protected static void Run(int frames, float dt = 0.02f)
	{
		for (int i = 0; i < frames; i++) {
			EngineLoop.Step(dt);
		}
	}

	protected string[] Lines(string kind)
	{
		return output.ToString().Split('\n').Where(l => l.StartsWith(kind)).ToArray();
	}

	/// <summary>Clicks the middle of the last button drawn with this text and runs the frame.</summary>
	protected void ClickOn(string text)
	{
		string line = Lines("Button").Last(l => l.Contains(text));
		float[] rect = line.Substring(line.IndexOf('(') + 1, line.IndexOf(')') - line.IndexOf('(') - 1)
			.Split(", ").Select(s => float.Parse(s, CultureInfo.InvariantCulture)).ToArray();
		EngineLoop.Click(rect[0] + rect[2] / 2, rect[1] + rect[3] / 2);
		Run(1);
	}
}
