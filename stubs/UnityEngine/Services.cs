// Stands in for the Unity engine: time, screen, settings, logging, levels, saved preferences and
// the WWW download.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	public static class Time
	{
		/// <summary>The frame's time step, as EngineLoop.Step was given it.</summary>
		public static float deltaTime { get; internal set; }

		public static float time { get; internal set; }
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Screen
	{
		public static int width = 1024;
		public static int height = 768;
	}

	public static class QualitySettings
	{
		public static int pixelLightCount = 4;
	}

	public enum RuntimePlatform
	{
		OSXPlayer,
		WindowsPlayer,
		LinuxPlayer,
		Android
	}

	public static class Application
	{
		/// <summary>The platform this runs on; a test may set it to Android.</summary>
		public static RuntimePlatform platform = OperatingSystem.IsWindows() ? RuntimePlatform.WindowsPlayer
			: OperatingSystem.IsMacOS() ? RuntimePlatform.OSXPlayer : RuntimePlatform.LinuxPlayer;

		public static bool isLoadingLevel;

		public static string loadedLevelName;

		/// <summary>Scenes are not written: the level asked for is recorded and printed.</summary>
		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
			Debug.Log("LoadLevel " + name);
		}
	}

	/// <summary>Save writes the values to a file that Load, as at a later start, reads back.</summary>
	public static class PlayerPrefs
	{
		public static string path = "PlayerPrefs.txt";
		private static Dictionary<string, int> values;

		static PlayerPrefs()
		{
			Load();
		}

		public static void Load()
		{
			values = File.Exists(path) ? File.ReadAllLines(path).Select(l => l.Split('='))
				.ToDictionary(kv => kv[0], kv => int.Parse(kv[1])) : new Dictionary<string, int>();
		}

		public static int GetInt(string key, int defaultValue)
		{
			return values.TryGetValue(key, out int value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static void Save()
		{
			File.WriteAllLines(path, values.Select(kv => kv.Key + "=" + kv.Value));
		}
	}

	/// <summary>Fetches for real: http and https through HttpClient, file:// from disk.</summary>
	public class WWW
	{
		private static readonly HttpClient client = new HttpClient();
		private readonly Task<byte[]> download;

		public WWW(string url)
		{
			download = Fetch(url);
		}

		private static async Task<byte[]> Fetch(string url)
		{
			Uri uri = new Uri(url);
			if (uri.IsFile) {
				return await File.ReadAllBytesAsync(uri.LocalPath);
			}
			HttpResponseMessage response = await client.GetAsync(uri);
			if (!response.IsSuccessStatusCode) {
				throw new HttpRequestException((int)response.StatusCode + " " + response.ReasonPhrase);
			}
			return await response.Content.ReadAsByteArrayAsync();
		}

		public bool isDone { get { return download.IsCompleted; } }

		/// <summary>Null on success, else the failure's message.</summary>
		public string error { get { return download.IsFaulted ? download.Exception.InnerException.Message : null; } }

		public string text { get { return Encoding.UTF8.GetString(download.Result); } }

		public Texture2D texture { get { return new Texture2D { bytes = download.Result }; } }
	}
}
