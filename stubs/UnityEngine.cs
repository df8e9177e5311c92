// A plain stand-in for the Unity engine.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		/// <summary>
		/// Removes a GameObject from the live list at once, while Unity defers destruction to the
		/// end of the frame and also destroys components, which this stub ignores.
		/// </summary>
		public static void Destroy(Object obj) => GameObject.live.Remove(obj as GameObject);
	}

	public class GameObject : Object {
		public static List<GameObject> live = new();
		public bool activeSelf = true;
		public Transform transform = new();
		Component[] components;

		public GameObject(string name, params Component[] components) {
			this.name = name;
			this.components = components;
			foreach (Component c in components)
				c.gameObject = this;
			live.Add(this);
		}

		public static GameObject Find(string name) => live.Find(o => o.activeSelf && o.name == name);
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public void SetActive(bool value) => activeSelf = value;

		public void SendMessage(string method, object value = null) {
			foreach (Component c in components)
				c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					?.Invoke(c, value == null ? null : new[] { value });
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public GUIText guiText => gameObject.GetComponent<GUIText>();
		public GUITexture guiTexture => gameObject.GetComponent<GUITexture>();
	}

	public class MonoBehaviour : Component {
		public static List<(float time, MonoBehaviour target, string method)> invokes = new();
		public void Invoke(string method, float time) => invokes.Add((Time.time + time, this, method));
	}

	public class Transform { public Vector3 position, localScale = new() { x = 1, y = 1, z = 1 }; }
	public struct Vector3 { public float x, y, z; }
	public class Mesh : Object {}
	public class Texture : Object {}
	public class Collider : Component {}
	public class MeshFilter : Component { public Mesh mesh; }
	public class GUIText : Component { public string text; }

	public class GUITexture : Component {
		public Texture texture;
		/// <summary>
		/// Hits a fixed span 100 wide from transform x, unlike Unity, which tests the texture's
		/// screen rectangle.
		/// </summary>
		public bool HitTest(Vector3 point) => point.x - gameObject.transform.position.x is >= 0 and < 100;
	}

	public static class Input {
		public static List<Touch> touches = new();
		public static int touchCount => touches.Count;
		public static Touch GetTouch(int index) => touches[index];
	}

	public struct Touch { public TouchPhase phase; public Vector3 position; }
	public enum TouchPhase { Began, Ended }
	public enum RuntimePlatform { LinuxPlayer, Android }
	public static class Application { public static RuntimePlatform platform; }
	public static class Time { public static float deltaTime, time; }

	public static class PlayerPrefs {
		public static int GetInt(string key, int defaultValue) => File.Exists(key) ? int.Parse(File.ReadAllText(key)) : defaultValue;
		public static void SetInt(string key, int value) => File.WriteAllText(key, value.ToString());
	}
}
