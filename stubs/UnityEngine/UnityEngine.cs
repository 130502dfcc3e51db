// A stand-in for the Unity engine, with only the members the game's scripts, the example and the
// tests call. It runs no scene, clock, physics or renderer: the example sends the engine's messages.
// Application.genuine, Social and PlayerPrefs (kept in PlayerPrefs.txt) stand in for platform services.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		public static implicit operator bool(Object o) => o is not null;
	}

	public class GameObject : Object
	{
		readonly List<Component> components = new List<Component>();
		public Transform transform { get; }
		public bool active = true;
		public int layer;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		/// <summary>Calls the method of that name on each component, with no argument or with value.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component component in components.ToArray())
			{
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public Collider collider => gameObject.GetComponent<Collider>();
		public override string name { get => gameObject.name; set => gameObject.name = value; }
	}

	public class Transform : Component { }

	public class Collider : Component { }

	public class TextMesh : Component
	{
		public string text;
	}

	public class MonoBehaviour : Component
	{
		/// <summary>Runs the coroutine to its end at once: the stand-in keeps no clock.</summary>
		public void StartCoroutine(IEnumerator routine)
		{
			while (routine.MoveNext()) { }
		}
	}

	public class WaitForSeconds
	{
		public WaitForSeconds(float seconds) { }
	}

	public class AnimationState
	{
		public string name;
		public float weight;
	}

	public class Animation : Component, IEnumerable
	{
		readonly List<AnimationState> states = new List<AnimationState>();

		/// <summary>The named state, added on first use.</summary>
		public AnimationState this[string name]
		{
			get
			{
				AnimationState state = states.Find(s => s.name == name);
				if (state == null) states.Add(state = new AnimationState { name = name });
				return state;
			}
		}

		public IEnumerator GetEnumerator() => states.GetEnumerator();
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x; this.y = y; this.width = width; this.height = height;
		}
	}

	public class Font : Object { }

	public class GUISkin : Object
	{
		public Font font;
	}

	public static class GUI
	{
		public static GUISkin skin = new GUISkin();

		/// <summary>Draws the label as one line on the console.</summary>
		public static void Label(Rect position, string text) => Console.WriteLine(text);
	}

	public static class PlayerPrefs
	{
		const string path = "PlayerPrefs.txt";
		static Dictionary<string, int> values;

		static Dictionary<string, int> Values => values ??= File.Exists(path)
			? File.ReadLines(path).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]))
			: new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue) => Values.TryGetValue(key, out int value) ? value : defaultValue;

		public static void SetInt(string key, int value)
		{
			Values[key] = value;
			File.WriteAllLines(path, Values.Select(pair => pair.Key + "=" + pair.Value));
		}

		public static void DeleteAll()
		{
			Values.Clear();
			File.Delete(path);
		}
	}

	public enum ScreenOrientation { Portrait, Landscape }

	public static class Screen
	{
		public static ScreenOrientation orientation;
	}

	public static class Application
	{
		/// <summary>Stands in for the platform's check that the build is genuine: never passes here.</summary>
		public static bool genuine => false;
	}

	public static class Social
	{
		/// <summary>Stands in for the platform's leaderboards: no user is signed in, so it fails.</summary>
		public static void ReportScore(long score, string board, Action<bool> callback) => callback(false);
	}
}
