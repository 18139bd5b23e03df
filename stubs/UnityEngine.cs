// Stand-in for the Unity engine (UnityEngine, Unity 4 API): only the members that the game's scripts
// call, run by Host (Host.cs) in place of Unity's player. Not Unity, and nothing is rendered or played.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine {
	public class Object {
		public string name;
		internal bool destroyed;

		internal virtual bool Alive { get { return !destroyed; } }

		// As in Unity, a destroyed object compares equal to null.
		static bool IsNull(Object o) { return (object)o == null || !o.Alive; }
		public static bool operator ==(Object a, Object b) { return IsNull(a) ? IsNull(b) : !IsNull(b) && (object)a == (object)b; }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object other) { return base.Equals(other); }
		public override int GetHashCode() { return base.GetHashCode(); }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.active = source.active;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Component c in source.components) {
				copy.components.Add(c.CloneTo(copy));
			}
			copy.Awaken();
			return copy;
		}

		public static void Destroy(Object obj) { Destroy(obj, 0f); }
		public static void Destroy(Object obj, float t) { Host.ScheduleDestroy(obj, t); }

		public static void DontDestroyOnLoad(Object target) {
			GameObject g = target as GameObject ?? ((Component)target).gameObject;
			g.kept = true;
		}
	}

	public sealed class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true, kept;

		public GameObject(string name) {
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			Host.world.Add(this);
		}

		public Transform transform { get; private set; }
		public bool activeSelf { get { return active; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public static GameObject Find(string name) {
			return Host.world.FirstOrDefault(g => g.active && g.Alive && g.name == name);
		}

		public void SetActive(bool value) {
			active = value;
			if (value) {
				Awaken();
			}
		}

		public T GetComponent<T>() where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}

		// Public GUIStyle fields are filled as Unity's serializer fills them, each named after its field.
		public T AddComponent<T>() where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			foreach (var field in typeof(T).GetFields().Where(f => f.FieldType == typeof(GUIStyle))) {
				if (field.GetValue(c) == null) {
					field.SetValue(c, new GUIStyle { name = field.Name });
				}
			}
			if (active) {
				Awaken();
			}
			return c;
		}

		public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }

		public void SendMessage(string methodName, object value, SendMessageOptions options) {
			foreach (Component c in components.ToArray()) {
				Host.Call(c, methodName, value);
			}
		}

		internal void Awaken() {
			for (int i = 0; i < components.Count; i++) {
				if (!components[i].awoken) {
					components[i].awoken = true;
					Host.Call(components[i], "Awake", null);
				}
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		internal bool awoken, started;

		internal override bool Alive { get { return !destroyed && gameObject.Alive; } }

		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Animation animation { get { return gameObject.GetComponent<Animation>(); } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

		internal Component CloneTo(GameObject owner) {
			Component c = (Component)MemberwiseClone();
			c.gameObject = owner;
			c.awoken = c.started = false;
			return c;
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		public static void print(object message) { Debug.Log(message); }
	}

	public class AudioClip : Object {
		// Host face: clips are blank placeholders made by name.
		public AudioClip(string name) { this.name = name; }
	}

	/// <summary>
	/// A sound is "heard", one printed line, when the source is enabled and not muted.
	/// </summary>
	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool mute;
		public bool playOnAwake;

		public void Play() { Hear("sound: " + clip.name); }
		public void Stop() { Hear("sound stopped: " + clip.name); }
		public void PlayOneShot(AudioClip clip) { Hear("sound: " + clip.name); }

		void Hear(string line) {
			if (enabled && !mute) {
				Host.Print(line);
			}
		}
	}

	public class Animation : Behaviour {
		// Host face: the name of the clip last played.
		public string playing;

		public void Play(string animation) { playing = animation; }
		public void CrossFade(string animation) { playing = animation; }
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }

		float Length { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

		public Vector3 normalized {
			get {
				float length = Length;
				return length > 1E-05f ? new Vector3(x / length, y / length, z / length) : new Vector3(0, 0, 0);
			}
		}

		public static float Distance(Vector3 a, Vector3 b) { return (a - b).Length; }

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta) {
			Vector3 step = target - current;
			float length = step.Length;
			if (length <= maxDistanceDelta || length == 0f) {
				return target;
			}
			float f = maxDistanceDelta / length;
			return new Vector3(current.x + step.x * f, current.y + step.y * f, current.z + step.z * f);
		}

		public override string ToString() {
			return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}

	/// <summary>
	/// Plain: turns about the up axis only, which is all the scripts ask of it.
	/// </summary>
	public struct Quaternion {
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		public static Quaternion LookRotation(Vector3 forward) {
			double half = Math.Atan2(forward.x, forward.z) / 2;
			return new Quaternion(0, (float)Math.Sin(half), 0, (float)Math.Cos(half));
		}

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t) {
			t = Math.Max(0f, Math.Min(1f, t));
			float y = a.y + (b.y - a.y) * t, w = a.w + (b.w - a.w) * t;
			float length = (float)Math.Sqrt(y * y + w * w);
			return length > 0f ? new Quaternion(0, y / length, 0, w / length) : b;
		}
	}

	/// <summary>
	/// Plain: keeps what it was made of; nothing is drawn.
	/// </summary>
	public struct Matrix4x4 {
		public Vector3 translation, scale;
		public Quaternion rotation;

		public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s) {
			return new Matrix4x4 { translation = pos, rotation = q, scale = s };
		}
	}

	public struct Rect {
		public float x, y, width, height;
	}

	public struct RaycastHit {
	}

	public class GUIStyle {
		public string name;
	}

	/// <summary>
	/// Records what the OnGUI pass draws; a Button is true for the first one drawn with the style that
	/// the pending click names. Outside the OnGUI pass nothing is drawn or clicked.
	/// </summary>
	public static class GUI {
		public static Matrix4x4 matrix;
		public static int depth;

		public static bool Button(Rect position, string text, GUIStyle style) { return Host.Draw("button", text, style); }
		public static void Label(Rect position, string text, GUIStyle style) { Host.Draw("label", text, style); }
		public static void Box(Rect position, string text, GUIStyle style) { Host.Draw("box", text, style); }
	}

	public static class Screen {
		public static int width { get { return 1280; } }
		public static int height { get { return 800; } }
	}

	public static class Time {
		public static float timeScale = 1f;
		public static float deltaTime { get; internal set; }
	}

	public enum KeyCode {
		None = 0,
		Escape = 27
	}

	/// <summary>
	/// A pressed key reads as both down and up in the next frame.
	/// </summary>
	public static class Input {
		public static bool GetKeyDown(KeyCode key) { return Host.keys.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return Host.keys.Contains(key); }
	}

	public enum SendMessageOptions {
		RequireReceiver = 0,
		DontRequireReceiver = 1
	}

	/// <summary>
	/// Ints kept in a small text file, one "key=value" a line, so they last between starts.
	/// </summary>
	public static class PlayerPrefs {
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();
		static string file;

		internal static void Open(string path) {
			file = path;
			values.Clear();
			if (File.Exists(path)) {
				foreach (string line in File.ReadAllLines(path).Where(l => l.Contains('='))) {
					values[line.Substring(0, line.LastIndexOf('='))] = int.Parse(line.Substring(line.LastIndexOf('=') + 1), CultureInfo.InvariantCulture);
				}
			}
		}

		public static int GetInt(string key) {
			int value;
			return values.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value) {
			values[key] = value;
			File.WriteAllLines(file, values.Select(p => p.Key + "=" + p.Value));
		}
	}

	public static class Application {
		public static int loadedLevel { get; internal set; }

		public static void LoadLevel(string name) { Host.RequestLoad(Host.SceneIndex(name), name); }
		public static void LoadLevel(int index) { Host.RequestLoad(index, index.ToString()); }
		public static void LoadLevelAsync(string levelName) { LoadLevel(levelName); }

		public static void Quit() {
			Host.Print("quit");
			Host.HasQuit = true;
		}

		public static void OpenURL(string url) { Host.Print("url opened: " + url); }
	}

	public static class Resources {
		public static Object Load(string path, Type systemTypeInstance) { return Host.Prefab(path, systemTypeInstance); }
	}

	public static class Random {
		static readonly System.Random source = new System.Random();

		/// <summary>
		/// The maximum is excluded.
		/// </summary>
		public static int Range(int min, int max) { return max > min ? source.Next(min, max) : min; }
	}

	public static class Mathf {
		// Halves round to the even neighbour.
		public static int RoundToInt(float f) { return (int)Math.Round(f); }
	}

	public static class Debug {
		public static void Log(object message) { Host.Print("log: " + message); }
	}

	/// <summary>
	/// Makes the stand-in of the named Java class (a class of this name in stubs/) and calls its
	/// methods by name.
	/// </summary>
	public class AndroidJavaObject {
		readonly object instance;

		public AndroidJavaObject(string className, params object[] args) {
			Type type = typeof(AndroidJavaObject).Assembly.GetType(className);
			if (type == null) {
				throw new InvalidOperationException("java.lang.ClassNotFoundException: " + className);
			}
			instance = Activator.CreateInstance(type, args);
		}

		public void Call(string methodName, params object[] args) { Call<object>(methodName, args); }

		public ReturnType Call<ReturnType>(string methodName, params object[] args) {
			return (ReturnType)instance.GetType().GetMethod(methodName).Invoke(instance, args);
		}
	}
}
