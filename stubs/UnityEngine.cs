// Stand-in for the Unity engine, the host that runs these scripts: only the members they call, plus
// what the host needs to drive them. Each effect a player would see or hear prints one line.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public override string ToString () => $"({x}, {y}, {width}, {height})";
	}

	public class Object {
		public string name;
	}

	public class Texture : Object {}
	public class Texture2D : Texture {}
	public class AudioClip : Object {}

	public class Transform {
		public Vector3 position;
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute {
		public Type type;
		public RequireComponent (Type type) { this.type = type; }
	}

	public class MonoBehaviour : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T> () => gameObject.GetComponent<T>();
	}

	public class GameObject : Object {
		// Nothing unloads a scene, so every object made stays here and Find gives the newest.
		static readonly List<GameObject> objects = new List<GameObject>();
		readonly List<MonoBehaviour> components = new List<MonoBehaviour>();
		public Transform transform = new Transform();
		public bool activeSelf = true;

		public GameObject (string name) { this.name = name; objects.Add(this); }

		public static GameObject Find (string name) => objects.FindLast(o => o.name == name);

		public void SetActive (bool value) { activeSelf = value; }

		public T GetComponent<T> () => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T> () where T : MonoBehaviour => (T)AddComponent(typeof(T));

		MonoBehaviour AddComponent (Type type) {
			foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (!components.Exists(required.type.IsInstanceOfType))
					AddComponent(required.type);
			var component = (MonoBehaviour)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		// How the host calls Start, Update and OnGUI: the named method, public or not, on each component.
		public void SendMessage (string methodName) {
			foreach (var component in components.ToArray())
				component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
		}
	}

	public static class Time {
		public static float deltaTime;
		public static float timeScale = 1;
	}

	public static class Input {
		// The left button's state, set by the host.
		public static bool leftButton;
		public static bool GetMouseButton (int button) => button == 0 && leftButton;
		public static bool GetMouseButtonDown (int button) => GetMouseButton(button);
	}

	public static class Application {
		public static void LoadLevel (int index) { Console.WriteLine($"Level {index} loaded"); }
	}

	public class AudioSource {
		public static void PlayClipAtPoint (AudioClip clip, Vector3 position) { Console.WriteLine($"Clip {clip.name} played"); }
	}

	public static class Screen {
		public static int width = 1920;
		public static int height = 1080;
	}

	public static class GUI {
		public static void BeginGroup (Rect position) { Console.WriteLine($"GUI group {position}"); }
		public static void Box (Rect position, Texture image) { Console.WriteLine($"GUI box {position} {image?.name}"); }
		public static void EndGroup () {}
	}

	public class LocalUser {
		public bool authenticated;
	}

	public static class Social {
		// Nobody is signed in until the host says so.
		public static LocalUser localUser = new LocalUser();
		public static object Active;
		public static void ShowAchievementsUI () { Console.WriteLine("Achievements screen opened"); }
	}
}

namespace UnityEngine.UI {
	public class Text : MonoBehaviour {
		public string text;
	}
}
