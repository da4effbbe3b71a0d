// Stand-in for the Unity engine, which can't run here: only the members these scripts call, and those
// the start (example/Program.cs) needs to do Unity's part. PlayerPrefs keeps its values for the run only.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Unity keeps an added component attached, for GetComponent to find; this stub only creates
	/// it, links it back and returns it.
	/// </summary>
	public class Component
	{
		public GameObject gameObject { get; set; }
	}

	public class MonoBehaviour : Component
	{
	}

	public class GUITexture : Component
	{
		public bool enabled = true;
	}

	public class GUIText : Component
	{
		public string text;
	}

	public class GameObject
	{
		public string name;
		public Transform transform = new Transform ();
		public bool activeSelf { get; private set; } = true;

		public GameObject (string name)
		{
			this.name = name;
		}

		public void SetActive (bool value)
		{
			activeSelf = value;
		}

		public Component AddComponent (Type type)
		{
			Component component = (Component) Activator.CreateInstance (type);
			component.gameObject = this;
			return component;
		}
	}

	public class Transform
	{
		public Vector3 eulerAngles;

		/// <summary>
		/// Adds the angles with no wrapping, so y can pass 360, where Unity keeps eulerAngles
		/// within 0 to 360.
		/// </summary>
		public void Rotate (Vector3 eulers)
		{
			eulerAngles = eulerAngles + eulers;
		}
	}

	public struct Vector3
	{
		public float x, y, z;
		public static Vector3 up = new Vector3 (0f, 1f, 0f);

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator * (Vector3 a, float d)
		{
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}

		public static Vector3 operator + (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}
	}

	public static class Time
	{
		// The start sets it before each frame.
		public static float deltaTime;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Screen
	{
		public static int sleepTimeout;
	}

	public enum KeyCode
	{
		None,
		B,
		E
	}

	public static class Input
	{
		// The key the start pressed in this frame.
		public static KeyCode keyDown;

		public static bool GetKeyDown (KeyCode key)
		{
			return key == keyDown;
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, object> values = new Dictionary<string, object> ();

		static T get<T> (string key, T missing)
		{
			return values.TryGetValue (key, out object value) && value is T found ? found : missing;
		}

		public static float GetFloat (string key)
		{
			return get (key, 0f);
		}

		public static int GetInt (string key)
		{
			return get (key, 0);
		}

		public static string GetString (string key)
		{
			return get (key, string.Empty);
		}

		public static void SetFloat (string key, float value)
		{
			values[key] = value;
		}

		public static void SetInt (string key, int value)
		{
			values[key] = value;
		}

		public static void SetString (string key, string value)
		{
			values[key] = value;
		}

		public static void DeleteAll ()
		{
			values.Clear ();
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}
}
