// Stand-in for the Unity engine (UnityEngine), part 2: objects, scenes and the frame loop. This is
// not Unity; it holds only the members that the game's scripts, the iTween replacement and the host
// program call, and it runs scripts as Unity does: Awake when added, Start before the first Update,
// then Update, coroutines and OnGUI once a frame, and a scene change at the start of the next frame.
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
		internal virtual bool destroyed { get; set; }

		/// <summary>False for null and for objects of a scene that has been left.</summary>
		public static implicit operator bool(Object o) => (object)o != null && !o.destroyed;

		public static Object Instantiate(Object original) => ((GameObject)original).Clone(null);
	}

	public class GameObject : Object
	{
		internal static bool buildingPrefab;
		internal readonly List<Component> components = new List<Component>();
		readonly bool prefab;
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			prefab = buildingPrefab;
			Attach(new Transform());
			if (!prefab) Engine.objects.Add(this);
		}

		public Transform transform => (Transform)components[0];
		public GameObject gameObject => this;
		public bool activeSelf => active;
		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public void SetActive(bool value) => active = value;

		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public AudioSource audio => GetComponent<AudioSource>();
		public GUITexture guiTexture => GetComponent<GUITexture>();
		public Camera camera => GetComponent<Camera>();

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
		public T[] GetComponents<T>() where T : Component => components.OfType<T>().ToArray();

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T();
			Attach(c);
			if (!prefab) (c as MonoBehaviour)?.Call("Awake");
			return c;
		}

		void Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
		}

		/// <summary>The first active object of the scene with this name, children included.</summary>
		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

		/// <summary>Calls the method, private or public, on every script of this object.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (var b in GetComponents<MonoBehaviour>()) b.Call(methodName, value);
		}

		internal GameObject Clone(Transform parent)
		{
			var copy = new GameObject(parent == null ? name + "(Clone)" : name) { active = active };
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localRotation = transform.localRotation;
			copy.transform.localScale = transform.localScale;
			foreach (var c in components.Skip(1)) copy.Attach(c.Copy());
			foreach (var child in transform.children.ToList()) child.gameObject.Clone(copy.transform);
			if (parent == null)
				foreach (var b in Engine.Tree(copy).SelectMany(o => o.GetComponents<MonoBehaviour>())) b.Call("Awake");
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		internal override bool destroyed => gameObject.destroyed;
		public Rigidbody rigidbody => gameObject.rigidbody;
		public AudioSource audio => gameObject.audio;
		public GUITexture guiTexture => gameObject.guiTexture;
		public Camera camera => gameObject.camera;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
		internal virtual Component Copy() => (Component)MemberwiseClone();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		List<Routine> routines = new List<Routine>();

		class Routine
		{
			public IEnumerator body;
			public int frame;
			public float until;
		}

		public static void print(object message) => Console.WriteLine(message);

		/// <summary>Runs the routine up to its first yield now; the rest runs in later frames.</summary>
		public void StartCoroutine(IEnumerator routine)
		{
			var r = new Routine { body = routine };
			if (Step(r)) routines.Add(r);
		}

		bool Step(Routine r)
		{
			if (!r.body.MoveNext()) return false;
			r.frame = Engine.frame;
			r.until = r.body.Current is WaitForSeconds w ? Time.time + w.seconds : 0;
			return true;
		}

		internal void RunCoroutines()
		{
			foreach (var r in routines.ToList())
				if (r.frame < Engine.frame && Time.time >= r.until && !Step(r)) routines.Remove(r);
		}

		internal void Call(string method, object value = null)
		{
			var m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null) return;
			try { m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value }); }
			catch (TargetInvocationException e) { Console.WriteLine(e.InnerException); }
		}

		internal override Component Copy()
		{
			var b = (MonoBehaviour)base.Copy();
			b.started = false;
			b.routines = new List<Routine>();
			return b;
		}
	}

	public class WaitForSeconds
	{
		public readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	/// <summary>Position and rotation are world values through the parent chain.</summary>
	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Transform parent
		{
			get => parentTransform;
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public Vector3 position
		{
			get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
			set => localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position);
		}

		public Quaternion rotation
		{
			get => parent == null ? localRotation : parent.rotation * localRotation;
			set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
		}

		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
		public Vector3 forward => rotation * Vector3.forward;
		public void LookAt(Transform target) => rotation = Quaternion.LookRotation(target.position - position, Vector3.up);
	}

	/// <summary>The loaded scene and the frame loop: what the host calls to play the engine's part.</summary>
	public static class Engine
	{
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static readonly List<string> labels = new List<string>();
		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>(StringComparer.OrdinalIgnoreCase);
		static string pending;
		internal static int frame;

		public static void Register(string scene, Action build) => builders[scene] = build;

		internal static void Load(string name)
		{
			if (builders.ContainsKey(name)) pending = name;
			else Console.WriteLine("no scene named " + name);
		}

		internal static IEnumerable<GameObject> Tree(GameObject root) =>
			new[] { root }.Concat(root.transform.children.SelectMany(c => Tree(c.gameObject)));

		static List<MonoBehaviour> Scripts() =>
			objects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList();

		static void Each(string method)
		{
			foreach (var b in Scripts())
				if (b.started && b.enabled && b.gameObject.activeInHierarchy) b.Call(method);
		}

		/// <summary>Starts every enabled script on an active object that has not started, until none is left.</summary>
		public static void StartPending()
		{
			List<MonoBehaviour> waiting;
			while ((waiting = Scripts().Where(b => b.enabled && !b.started).ToList()).Count > 0)
				foreach (var b in waiting)
				{
					b.started = true;
					b.Call("Start");
				}
		}

		public static void Frame()
		{
			frame++;
			if (pending != null)
			{
				foreach (var o in objects) o.destroyed = true;
				objects.Clear();
				Application.loadedLevelName = builders.Keys.First(k => k.Equals(pending, StringComparison.OrdinalIgnoreCase));
				pending = null;
				Console.WriteLine("scene " + Application.loadedLevelName);
				builders[Application.loadedLevelName]();
			}
			Time.deltaTime = Time.step * Time.timeScale;
			Time.time += Time.deltaTime;
			StartPending();
			Each("Update");
			// As in Unity, a disabled script's coroutines go on; an inactive object's do not.
			foreach (var b in Scripts()) b.RunCoroutines();
			foreach (var body in objects.Where(o => o.activeInHierarchy).Select(o => o.rigidbody))
				if (body && !body.isKinematic) body.transform.position += body.velocity * Time.deltaTime;
			labels.Clear();
			Each("OnGUI");
			Input.EndFrame();
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		/// <summary>The scene changes at the start of the next frame; names match in any case.</summary>
		public static void LoadLevel(string name) => Engine.Load(name);
	}

	public static class Time
	{
		public const float step = 1f / 60;
		public static float timeScale = 1;
		public static float deltaTime = step;
		public static float time;
	}

	public static class Resources
	{
		static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

		/// <summary>A prefab belongs to no scene: Find never sees it and no scene change destroys it.</summary>
		public static void AddPrefab(string name, Func<GameObject> build)
		{
			GameObject.buildingPrefab = true;
			try { prefabs[name] = build(); }
			finally { GameObject.buildingPrefab = false; }
		}

		/// <summary>A registered prefab, else a texture or font file of that name in the output's Resources folder.</summary>
		public static Object Load(string path)
		{
			if (prefabs.TryGetValue(path, out var prefab)) return prefab;
			var folder = Path.Combine(AppContext.BaseDirectory, "Resources");
			var file = Directory.Exists(folder) ? Directory.GetFiles(folder).FirstOrDefault(f => Path.GetFileNameWithoutExtension(f) == path) : null;
			if (file == null) return null;
			return Path.GetExtension(file) == ".ttf" ? new Font { name = path } : new Texture2D { name = path };
		}
	}
}
