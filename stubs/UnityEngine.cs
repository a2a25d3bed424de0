// Stand-in for the Unity engine (UnityEngine and UnityEngine.UI), which can't be had here: only the
// members that src/ calls, plus the host's part that Unity plays. A scene is the list of the
// GameObjects made so far; Host.Frame runs one frame and Application.LoadLevel loads an empty scene.
// What a device would show or open is written to standard output.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name { get; set; }

		public static Object FindObjectOfType(System.Type type) => Host.ActiveComponents().FirstOrDefault(type.IsInstanceOfType);

		public static T FindObjectOfType<T>() where T : Object => (T)FindObjectOfType(typeof(T));

		public static void DontDestroyOnLoad(Object target) => ((GameObject)target).dontDestroyOnLoad = true;
	}

	public class GameObject : Object {
		internal static List<GameObject> scene = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		internal bool dontDestroyOnLoad;

		public Transform transform { get; }
		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public GameObject(string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			scene.Add(this);
		}

		public void SetActive(bool value) {
			activeSelf = value;
			Host.Awaken(this);
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add(component);
			Host.Awaken(this);
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
	}

	public class Component : Object {
		internal bool awoken, started;

		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		public T GetComponent<T>() => gameObject.GetComponent<T>();

		// Calls a script's message method, private ones too, as Unity does.
		internal void Send(string method, params object[] args) =>
			GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
	}

	public class Transform : Component {
		private Transform _parent;
		private List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Transform parent {
			get => _parent;
			set {
				_parent?.children.Remove(this);
				_parent = value;
				value?.children.Add(this);
			}
		}

		public int childCount => children.Count;

		public Transform GetChild(int index) => children[index];
	}

	public class MonoBehaviour : Component {
		public void Invoke(string methodName, float time) => Host.invokes.Add((Host.time + time, this, methodName));
	}

	// The host's part: the engine's clock, Awake, and the frame.
	public static class Host {
		internal static float time;
		internal static List<(float due, MonoBehaviour target, string method)> invokes = new List<(float, MonoBehaviour, string)>();

		internal static List<Component> ActiveComponents() =>
			GameObject.scene.Where(o => o.activeInHierarchy).SelectMany(o => o.components).ToList();

		// Awake runs once for each component of an object that is, or has just become, active.
		internal static void Awaken(GameObject gameObject) {
			if (!gameObject.activeInHierarchy) {
				return;
			}
			foreach (Component component in gameObject.components.Where(c => !c.awoken).ToList()) {
				component.awoken = true;
				component.Send("Awake");
			}
			for (int i = 0; i < gameObject.transform.childCount; i++) {
				Awaken(gameObject.transform.GetChild(i).gameObject);
			}
		}

		// Moves the clock on, starts the active components not yet started, runs the Invoke calls
		// that have come due, then lets each active component draw its GUI.
		public static void Frame(float seconds) {
			time += seconds;
			foreach (Component component in ActiveComponents().Where(c => !c.started)) {
				component.started = true;
				component.Send("Start");
			}
			foreach (var call in invokes.Where(c => c.due <= time).ToList()) {
				invokes.Remove(call);
				call.target.Send(call.method);
			}
			foreach (Component component in ActiveComponents()) {
				component.Send("OnGUI");
			}
		}
	}

	public class Camera : Component {
		public float aspect;
		public float orthographicSize;

		public static Camera main => FindObjectOfType<Camera>();

		public Vector3 ScreenToWorldPoint(Vector3 position) {
			Vector3 centre = transform.localPosition;
			return new Vector3(centre.x + (position.x / Screen.width * 2 - 1) * orthographicSize * aspect,
				centre.y + (position.y / Screen.height * 2 - 1) * orthographicSize, centre.z + position.z);
		}
	}

	// The device's screen, set by the host.
	public static class Screen {
		public static int width;
		public static int height;
		public static float dpi;
	}

	public static class PlayerPrefs {
		private static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue) => ints.TryGetValue(key, out int value) ? value : defaultValue;

		public static void SetInt(string key, int value) => ints[key] = value;

		public static void DeleteAll() => ints.Clear();
	}

	public static class Application {
		public static void OpenURL(string url) => System.Console.WriteLine("OpenURL " + url);

		// The host's scene load: what was not kept leaves the scene, and what stays is told the level.
		public static void LoadLevel(int index) {
			GameObject.scene.RemoveAll(o => !Root(o).dontDestroyOnLoad);
			Host.invokes.RemoveAll(c => !GameObject.scene.Contains(c.target.gameObject));
			foreach (Component component in Host.ActiveComponents()) {
				component.Send("OnLevelWasLoaded", index);
			}
		}

		private static GameObject Root(GameObject gameObject) =>
			gameObject.transform.parent == null ? gameObject : Root(gameObject.transform.parent.gameObject);
	}

	public static class Debug {
		public static void Log(object message) => System.Console.WriteLine(message);

		public static void LogWarning(object message) => System.Console.WriteLine("Warning: " + message);
	}

	public static class GUI {
		public static void Label(Rect position, string text) => System.Console.WriteLine("Label " + position + " " + text);
	}

	public record struct Rect(float x, float y, float width, float height);

	public record struct Vector2(float x, float y) {
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y);
	}

	public record struct Vector3(float x, float y, float z = 0) {
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
	}

	public struct Color { }

	public class Shader : Object { }

	public class Material : Object {
		public Shader shader;
	}

	public class MeshRenderer : Component {
		public Material material;
	}

	public class Texture : Object { }

	public class Texture2D : Texture { }

	public class Sprite : Object { }

	public enum TouchScreenKeyboardType { }

	public sealed class RequireComponent : System.Attribute {
		public RequireComponent(System.Type requiredComponent) { }
	}
}

namespace UnityEngine.UI {

	public class Image : MonoBehaviour {
		public Sprite sprite;
	}

	// The button's image is the Image on its own object, as Unity sets it up by default.
	public class Button : MonoBehaviour {
		public Image image => GetComponent<Image>();
	}
}
