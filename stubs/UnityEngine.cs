// Stand-in for the Unity engine: only the members that the game's scripts call, and the host side
// (Host) with which the example and the tests play Unity's part: builders of levels and prefabs, a
// clock of frames, and a reset for a fresh launch. Nothing is rendered and no sound is heard.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objectName;
		public virtual string name { get { return objectName; } set { objectName = value; } }

		// As in Unity, a destroyed object compares equal to null.
		static bool Alive(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
		public static bool operator ==(Object a, Object b) { return Alive(a) || Alive(b) ? ReferenceEquals(a, b) : true; }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return base.Equals(o); }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name + " (" + GetType().FullName + ")"; }

		public static void Destroy(Object obj)
		{
			GameObject go = obj as GameObject;
			if (go != null) {
				go.transform.Detach();
				foreach (GameObject g in Host.Tree(go).ToList()) {
					g.destroyed = true;
					g.components.ForEach(Host.Kill);
				}
			} else {
				((Component)obj).gameObject.components.Remove((Component)obj);
				Host.Kill((Component)obj);
			}
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target is Component ? ((Component)target).gameObject : (GameObject)target;
			go.kept = true;
		}

		// Resources.Load hands out a new copy, so the copy itself joins the scene.
		public static Object Instantiate(Object original)
		{
			GameObject go = (GameObject)original;
			go.name += "(Clone)";
			Host.roots.Add(go);
			Host.Wake(Host.Tree(go));
			return go;
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			return Host.Scene().Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().FirstOrDefault();
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		bool active = true;
		readonly Transform ownTransform;

		public GameObject(string name)
		{
			this.name = name;
			ownTransform = new Transform();
			ownTransform.gameObject = this;
			components.Add(ownTransform);
			if (!Host.buildingPrefab) {
				Host.roots.Add(this);
			}
		}

		public Transform transform { get { return ownTransform; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy {
			get { return active && !destroyed && (transform.parent == null ? Host.roots.Contains(this) : transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value) { active = value; }

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

		// Awake at once and Start before the next frame; while the host builds a level or a prefab,
		// both wait until it is woken.
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			if (!Host.building) {
				Host.Wake(new[] { this });
			}
			return component;
		}

		public static GameObject Find(string name)
		{
			return Host.Scene().FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		}

		public void SendMessage(string methodName, object value = null)
		{
			bool received = false;
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList()) {
				received |= Host.Call(b, methodName, value);
			}
			if (!received) {
				Debug.Log("SendMessage " + methodName + " has no receiver on " + name);
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awake;

		public void StartCoroutine(IEnumerator routine)
		{
			Host.Resume(new Host.Routine { owner = this, body = routine });
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;
		readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 eulerAngles;

		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 worldPosition = position;
				Detach();
				parentTransform = value;
				if (value != null) {
					value.children.Add(this);
				} else {
					Host.roots.Add(gameObject);
				}
				position = worldPosition;
			}
		}

		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }
		internal IEnumerable<Transform> Children() { return children.ToList(); }

		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public void Rotate(Vector3 eulers) { eulerAngles = eulerAngles + eulers; }

		internal void Detach()
		{
			if (parentTransform != null) {
				parentTransform.children.Remove(this);
			} else {
				Host.roots.Remove(gameObject);
			}
			parentTransform = null;
		}
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z); }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public static class Random
	{
		static readonly System.Random generator = new System.Random();
		public static float Range(float min, float max) { return min + (float)generator.NextDouble() * (max - min); }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message ?? "Null"); }
	}

	// Kept in memory for the run; a fresh launch (Host.Reset) starts empty.
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public static int GetInt(string key) { object v; return values.TryGetValue(key, out v) && v is int ? (int)v : 0; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static string GetString(string key) { object v; return values.TryGetValue(key, out v) && v is string ? (string)v : ""; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static void Save() { }
	}

	public class AudioSource : Behaviour
	{
		public bool mute;
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class BoxCollider : Component
	{
		public Vector3 center, size;
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
	}

	public class Camera : Behaviour { }

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public RequireComponent(Type requiredComponent) { }
	}

	public enum SystemLanguage
	{
		Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English,
		Estonian, Faroese, Finnish, French, German, Greek, Hebrew, Icelandic, Indonesian, Italian, Japanese,
		Korean, Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian, Slovak, Slovenian,
		Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese, Unknown
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		// The device language is the process's UI culture, named as Unity names it.
		public static SystemLanguage systemLanguage {
			get {
				SystemLanguage language;
				CultureInfo culture = CultureInfo.CurrentUICulture;
				string english = (culture.IsNeutralCulture || culture.Parent.Name == "" ? culture : culture.Parent).EnglishName;
				return Enum.TryParse(english, out language) ? language : SystemLanguage.Unknown;
			}
		}

		public static void LoadLevel(int index) { Host.pendingLevel = index; }

		// Stands for the browser.
		public static void OpenURL(string url) { Console.WriteLine("Browser opens " + url); }
	}

	public static class Resources
	{
		public static Object Load(string path)
		{
			Func<GameObject> builder;
			if (!Host.prefabs.TryGetValue(path, out builder)) {
				return null;
			}
			Host.buildingPrefab = Host.building = true;
			try {
				return builder();
			} finally {
				Host.buildingPrefab = Host.building = false;
			}
		}
	}

	/// <summary>
	/// Unity's part, played by the example and the tests: they register the builders, load a level and
	/// run the clock.
	/// </summary>
	public static class Host
	{
		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public double due;
			public int frame;
		}

		public static readonly Dictionary<int, Action> levels = new Dictionary<int, Action>();
		public static readonly Dictionary<string, Func<GameObject>> prefabs = new Dictionary<string, Func<GameObject>>();
		internal static readonly List<GameObject> roots = new List<GameObject>();
		static readonly List<MonoBehaviour> starting = new List<MonoBehaviour>();
		static readonly List<Routine> routines = new List<Routine>();
		internal static bool building, buildingPrefab;
		internal static int pendingLevel = -1;
		static double time;
		static int frame;

		public const float FrameSeconds = 0.05f;

		/// <summary>
		/// The objects in the scene with that name, active or not.
		/// </summary>
		public static IEnumerable<GameObject> FindAll(string name)
		{
			return Scene().Where(g => g.name == name);
		}

		/// <summary>
		/// Runs the clock on in frames of 0.05 s, at least one.
		/// </summary>
		public static void Run(float seconds)
		{
			int frames = Math.Max(1, (int)Math.Round(seconds / FrameSeconds));
			for (int i = 0; i < frames; i++) {
				Step();
			}
		}

		/// <summary>
		/// One frame: the level load asked for in the frame before, pending Starts, then the
		/// coroutines that are due.
		/// </summary>
		static void Step()
		{
			frame++;
			time += FrameSeconds;
			if (pendingLevel >= 0) {
				Load(pendingLevel);
			}
			for (List<MonoBehaviour> ready; (ready = starting.Where(b => b.destroyed || b.enabled && b.gameObject.activeInHierarchy).ToList()).Count > 0;) {
				starting.RemoveAll(ready.Contains);
				foreach (MonoBehaviour b in ready.Where(b => !b.destroyed)) {
					Call(b, "Start");
				}
			}
			routines.RemoveAll(r => r.owner.destroyed || !r.owner.gameObject.activeInHierarchy);
			foreach (Routine r in routines.Where(r => r.frame < frame && r.due <= time + 1e-6).ToList()) {
				routines.Remove(r);
				if (!r.owner.destroyed && r.owner.gameObject.activeInHierarchy) {
					Resume(r);
				}
			}
		}

		static void Load(int level)
		{
			pendingLevel = -1;
			foreach (GameObject g in roots.Where(g => !g.kept).ToList()) {
				Object.Destroy(g);
			}
			Application.loadedLevel = level;
			Console.WriteLine("Level " + level + " loaded");
			Action builder;
			if (levels.TryGetValue(level, out builder)) {
				building = true;
				try {
					builder();
				} finally {
					building = false;
				}
				Wake(Scene());
			}
		}

		/// <summary>
		/// A fresh launch: an empty scene, the clock at 0, no PlayerPrefs (unless kept, as a device
		/// keeps them from one launch to the next), and the other stand-ins as new. The builders stay.
		/// </summary>
		public static void Reset(bool keepPrefs = false)
		{
			roots.Clear();
			starting.Clear();
			routines.Clear();
			pendingLevel = -1;
			Application.loadedLevel = 0;
			time = frame = 0;
			if (!keepPrefs) {
				PlayerPrefs.values.Clear();
			}
			tk2dCamera.Instance = null;
			ChartboostSDK.Chartboost.Reset();
			Soomla.Store.SoomlaStore.Reset();
			SmartLocalization.LanguageManager.Reset();
			I2.Loc.LocalizationManager.CurrentLanguage = null;
			CaptureAndSaveEventListener.onError = CaptureAndSaveEventListener.onSuccess = null;
		}

		internal static IEnumerable<GameObject> Tree(GameObject root)
		{
			return new[] { root }.Concat(root.transform.Children().SelectMany(t => Tree(t.gameObject)));
		}

		internal static IEnumerable<GameObject> Scene()
		{
			return roots.ToList().SelectMany(Tree);
		}

		internal static void Wake(IEnumerable<GameObject> objects)
		{
			foreach (MonoBehaviour b in objects.SelectMany(g => g.components).OfType<MonoBehaviour>().Where(b => !b.awake).ToList()) {
				if (b.destroyed) {
					continue;
				}
				b.awake = true;
				Call(b, "Awake");
				if (!b.destroyed) {
					Call(b, "OnEnable");
					starting.Add(b);
				}
			}
		}

		internal static void Kill(Component c)
		{
			MonoBehaviour b = c as MonoBehaviour;
			if (b != null && b.awake && !b.destroyed) {
				Call(b, "OnDisable");
				Call(b, "OnDestroy");
			}
			c.destroyed = true;
		}

		// Runs a coroutine to its next yield; an exception ends it and is logged, as in Unity.
		internal static void Resume(Routine r)
		{
			try {
				if (!r.body.MoveNext()) {
					return;
				}
			} catch (Exception e) {
				Console.WriteLine(e);
				return;
			}
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			r.due = time + (wait == null ? 0 : wait.seconds);
			r.frame = frame;
			routines.Add(r);
		}

		/// <summary>
		/// Calls a message on a behaviour, private ones too; false where it has none. An exception is
		/// logged and the game goes on, as in Unity.
		/// </summary>
		internal static bool Call(MonoBehaviour b, string methodName, object value = null)
		{
			MethodInfo method = b.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null) {
				return false;
			}
			try {
				method.Invoke(b, method.GetParameters().Length == 0 ? null : new[] { value });
			} catch (TargetInvocationException e) {
				Console.WriteLine(e.InnerException);
			}
			return true;
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text;
	}
}
