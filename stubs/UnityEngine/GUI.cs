// Stands in for the Unity engine's immediate GUI and, as the renderer's stand-in, prints one line
// for each thing drawn: kind, rect, text, style name.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class GUI
	{
		private static readonly GUISkin defaultSkin = new GUISkin();
		private static GUISkin current = defaultSkin;

		/// <summary>Where the drawn lines go; null is the console.</summary>
		public static TextWriter output;

		public static int depth;

		/// <summary>Null gives the default skin.</summary>
		public static GUISkin skin {
			get { return current; }
			set { current = value ?? defaultSkin; }
		}

		public static void DrawTexture(Rect position, Texture2D image)
		{
			Draw("DrawTexture", position, null, null);
		}

		public static void Box(Rect position, string text)
		{
			Draw("Box", position, text, null);
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			Draw("Label", position, text, style);
		}

		/// <summary>True when the frame's event is a click inside position; the click is then used.</summary>
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Draw("Button", position, text, style);
			Vector2? click = Event.current.click;
			bool hit = click.HasValue && click.Value.x >= position.x && click.Value.x < position.x + position.width
				&& click.Value.y >= position.y && click.Value.y < position.y + position.height;
			if (hit) {
				Event.current.Use();
			}
			return hit;
		}

		private static void Draw(string kind, Rect position, string text, GUIStyle style)
		{
			(output ?? Console.Out).WriteLine(kind + " " + position + (text == null ? "" : " \"" + text + "\"") + (style == null ? "" : " " + style.name));
		}
	}

	/// <summary>Every skin has the built-in "Button" beside the styles it is made with.</summary>
	public class GUISkin
	{
		private readonly Dictionary<string, GUIStyle> styles = new Dictionary<string, GUIStyle>();

		public GUISkin(params string[] names)
		{
			foreach (string name in names.Append("Button")) {
				styles[name] = new GUIStyle { name = name };
			}
		}

		public GUIStyle GetStyle(string name)
		{
			return styles[name];
		}
	}

	public class GUIStyle
	{
		public string name;
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
		public RectOffset padding = new RectOffset();

		/// <summary>A string stands for the current skin's style of that name.</summary>
		public static implicit operator GUIStyle(string name)
		{
			return GUI.skin.GetStyle(name);
		}

		/// <summary>A plain size: half the font size a character, one font size high.</summary>
		public Vector2 CalcSize(GUIContent content)
		{
			return new Vector2(content.text.Length * fontSize / 2f, fontSize);
		}
	}

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class RectOffset
	{
		public int top;
	}

	public class GUIContent
	{
		public string text;

		public GUIContent(string text)
		{
			this.text = text;
		}
	}

	public enum EventType { MouseDown, Repaint, Layout, Used }

	/// <summary>The frame's event: a click at a screen point, or else a repaint.</summary>
	public class Event
	{
		public static Event current = new Event();

		internal Vector2? click;
		public EventType type = EventType.Repaint;

		public void Use()
		{
			click = null;
			type = EventType.Used;
		}
	}
}
