// Stands in for the Unity engine: the scene's objects and components, and the frame loop that
// Unity would run, which the example and the tests call with a time step.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		/// <summary>The object goes at the end of the frame, as in Unity.</summary>
		public static void Destroy(Object obj)
		{
			EngineLoop.doomed.Add(obj as GameObject);
		}
	}

	public class GameObject : Object
	{
		public string name;
		public bool activeSelf = true;
		public Transform transform;
		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			EngineLoop.objects.Add(this);
		}

		public GUITexture guiTexture { get { return (GUITexture)GetComponent(typeof(GUITexture)); } }

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public Component GetComponent(Type type)
		{
			return components.Find(type.IsInstanceOfType);
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		/// <summary>Calls the method of that name, private too, on each script of the object.</summary>
		public void SendMessage(string methodName)
		{
			foreach (Component component in components.ToList()) {
				component.Send(methodName);
			}
		}

		/// <summary>Active objects only.</summary>
		public static GameObject Find(string name)
		{
			return EngineLoop.objects.Find(o => o.activeSelf && o.name == name);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }

		public Light light { get { return (Light)gameObject.GetComponent(typeof(Light)); } }

		/// <summary>By the type's name, as LightWarning asks for "Halo".</summary>
		public Component GetComponent(string type)
		{
			return gameObject.components.Find(c => c.GetType().Name == type);
		}

		/// <summary>The object's components and those of its children, through Transform.parent.</summary>
		public T[] GetComponentsInChildren<T>()
		{
			return EngineLoop.objects.Where(o => o.transform.IsUnder(transform))
				.SelectMany(o => o.components).OfType<T>().ToArray();
		}

		internal void Send(string methodName)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			if (method != null) {
				method.Invoke(this, null);
			}
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		/// <summary>Calls the method of that name after delay seconds of game time.</summary>
		public void Invoke(string methodName, float delay)
		{
			EngineLoop.invokes.Add((this, methodName, Time.time + delay));
		}

		public void CancelInvoke()
		{
			EngineLoop.invokes.RemoveAll(i => i.script == this);
		}

		/// <summary>Steps the routine once a frame; a yielded WWW holds it until the WWW is done.</summary>
		public void StartCoroutine(IEnumerator routine)
		{
			EngineLoop.coroutines.Add(routine);
		}
	}

	/// <summary>Keeps rotation as Euler angles; position is the parent's position plus localPosition.</summary>
	public class Transform : Component
	{
		public Transform parent;
		public Vector3 localPosition;
		public Vector3 eulerAngles;

		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public Quaternion rotation {
			get { return new Quaternion { euler = eulerAngles }; }
			set { eulerAngles = value.euler; }
		}

		public void Translate(Vector3 translation)
		{
			localPosition = localPosition + translation;
		}

		public void Rotate(Vector3 angles)
		{
			eulerAngles = eulerAngles + angles;
		}

		public void Rotate(float x, float y, float z)
		{
			Rotate(new Vector3(x, y, z));
		}

		internal bool IsUnder(Transform root)
		{
			for (Transform t = this; t != null; t = t.parent) {
				if (t == root) {
					return true;
				}
			}
			return false;
		}
	}

	public class Light : Behaviour
	{
	}

	public class Halo : Behaviour
	{
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
	}

	public class Terrain : Behaviour
	{
	}

	public class Material
	{
		public Color color;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class Texture2D
	{
		public byte[] bytes;
	}

	/// <summary>
	/// Does Unity's part for one frame of dt seconds: Awake once when an object is first active,
	/// Start before a script's first Update, Update, the Invoke calls that fall due, one step of each
	/// coroutine, then OnGUI; the objects destroyed go at the end.
	/// </summary>
	public static class EngineLoop
	{
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<GameObject> doomed = new List<GameObject>();
		internal static List<(MonoBehaviour script, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
		internal static List<IEnumerator> coroutines = new List<IEnumerator>();
		private static Vector2? click;

		/// <summary>A click at this screen point, taken by the next frame.</summary>
		public static void Click(float x, float y)
		{
			click = new Vector2(x, y);
		}

		public static void Step(float dt)
		{
			Time.deltaTime = dt;
			Time.time += dt;
			Event.current = new Event { click = click, type = click.HasValue ? EventType.MouseDown : EventType.Repaint };
			click = null;

			foreach (MonoBehaviour script in Scripts().Where(s => !s.awoken)) {
				script.awoken = true;
				script.Send("Awake");
			}
			foreach (MonoBehaviour script in Scripts().Where(s => s.enabled && !s.started)) {
				script.started = true;
				script.Send("Start");
			}
			foreach (MonoBehaviour script in Scripts().Where(s => s.enabled)) {
				script.Send("Update");
			}
			foreach (var call in invokes.Where(i => i.due <= Time.time).ToList()) {
				invokes.Remove(call);
				call.script.Send(call.method);
			}
			foreach (IEnumerator routine in coroutines.ToList()) {
				if (!(routine.Current is WWW www && !www.isDone) && !routine.MoveNext()) {
					coroutines.Remove(routine);
				}
			}
			foreach (MonoBehaviour script in Scripts().Where(s => s.enabled)) {
				GUI.skin = null;
				script.Send("OnGUI");
			}
			objects.RemoveAll(doomed.Contains);
			doomed.Clear();
		}

		/// <summary>Empties the scene, for a test's fresh start.</summary>
		public static void Clear()
		{
			objects.Clear();
			invokes.Clear();
			coroutines.Clear();
			Time.time = 0;
			click = null;
		}

		private static List<MonoBehaviour> Scripts()
		{
			return objects.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
		}
	}
}
