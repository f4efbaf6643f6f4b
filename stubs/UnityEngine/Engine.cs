// Stand-in for Unity's engine (not Unity): its objects and components as src/ calls them, and the
// engine's player loop (Host) that calls the scripts: Awake, Start, Update, coroutines, LateUpdate,
// Invoke and Destroy, frame by frame as the host steps them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }
		internal virtual bool alive => true;

		// Unity's implicit bool: false for null and for a destroyed object.
		public static implicit operator bool(Object o) => o != null && o.alive;

		public static GameObject Instantiate(GameObject original) => Instantiate(original, original.transform.position, original.transform.rotation);

		// Copies the object, its components and its children with their field values; references
		// inside the copied tree point at the copies. Awake runs on the copies.
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			var map = new Dictionary<Object, Object>();
			var copy = Copy(original, null, map);
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			var copies = map.Values.OfType<Component>().ToList();
			foreach (var c in copies)
				for (var t = c.GetType(); t != typeof(Component); t = t.BaseType)
					foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (f.GetValue(c) is Object o && map.TryGetValue(o, out var mapped))
							f.SetValue(c, mapped);
			foreach (var b in copies.OfType<MonoBehaviour>())
				Host.Call(b, "Awake");
			return copy;
		}

		static GameObject Copy(GameObject original, Transform parent, Dictionary<Object, Object> map)
		{
			var copy = new GameObject(original.name) { tag = original.tag };
			var from = original.transform;
			var to = copy.transform;
			to.localPosition = from.localPosition;
			to.localRotation = from.localRotation;
			to.parentTransform = parent;
			parent?.children.Add(to);
			map[original] = copy;
			map[from] = to;
			foreach (var c in original.components.Skip(1))
				map[c] = Host.Attach(copy, c.Clone());
			foreach (var child in from.children)
				Copy(child.gameObject, to, map);
			return copy;
		}

		public static void Destroy(GameObject obj, float t = 0)
		{
			if (obj != null)
				Host.doomed.Add((obj, Host.now + t));
		}

		public static void DestroyObject(GameObject obj) => Destroy(obj);
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component>();
		internal bool destroyed, prefab;
		internal override bool alive => !destroyed;
		// As in Unity, a destroyed object's transform can no longer be read.
		public Transform transform => destroyed ? throw new MissingReferenceException() : (Transform)components[0];

		// Joins the scene; the host's prefabs stand outside it.
		public GameObject(string name) : this(name, false) { }

		internal GameObject(string name, bool prefab)
		{
			this.name = name;
			this.prefab = prefab;
			Host.Attach(this, new Transform());
			if (!prefab)
				Host.scene.Add(this);
		}

		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
		public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);
		public static GameObject FindGameObjectWithTag(string tag) => Host.scene.Find(o => o.tag == tag && !o.destroyed);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		internal override bool alive => gameObject != null && !gameObject.destroyed;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
		public Component GetComponent(Type type) => gameObject.GetComponent(type);
		internal virtual Component Clone() => (Component)MemberwiseClone();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public void StartCoroutine_Auto(IEnumerator routine) => Host.StartRoutine(this, routine);
		public void Invoke(string methodName, float time) => Host.invokes.Add((this, methodName, Host.now + time));
		public static void print(object message) => Console.WriteLine(message);
	}

	// World position and rotation follow the parent; the local ones are kept.
	public class Transform : Component
	{
		internal Vector3 localPosition;
		internal Quaternion localRotation = Quaternion.identity;
		internal Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Transform parent
		{
			get => parentTransform;
			set
			{
				var p = position;
				var r = rotation;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		public Vector3 position
		{
			get => parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition;
			set => localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position);
		}

		public Quaternion rotation
		{
			get => parentTransform == null ? localRotation : parentTransform.rotation * localRotation;
			set => localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value;
		}

		public Vector3 eulerAngles => rotation.eulerAngles;
		public void Rotate(Vector3 eulerAngles) => localRotation = localRotation * Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z);
		public void LookAt(Transform target) => rotation = Quaternion.LookRotation(target.position - position);

		public void DetachChildren()
		{
			foreach (var c in children.ToArray())
				c.parent = null;
		}
	}

	public class MissingReferenceException : Exception { }

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}

	// The engine's player loop and the host's own calls (not Unity's): build, step, touch, press.
	public static class Host
	{
		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public double due;
			public int frame;
		}

		const double Early = 1e-4; // float frame times may fall just short of a due time
		internal static List<GameObject> scene = new List<GameObject>(), unload = new List<GameObject>();
		internal static List<(MonoBehaviour owner, string method, double due)> invokes = new List<(MonoBehaviour, string, double)>();
		internal static List<(GameObject obj, double due)> doomed = new List<(GameObject, double)>();
		static List<Routine> routines = new List<Routine>();
		static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
		internal static double now;
		static int frame;

		public static void Reset()
		{
			scene.Clear(); unload.Clear(); invokes.Clear(); doomed.Clear(); routines.Clear(); started.Clear();
			now = 0;
			frame = 0;
			Input.pressed.Clear();
			Input.touches = new Touch[0];
			Application.loadedLevelName = null;
		}

		public static GameObject Prefab(string name) => new GameObject(name, true);
		public static GameObject[] Named(string name) => scene.Where(o => o.name == name && !o.destroyed).ToArray();

		// Adds a component whose fields the host has set, as a scene file would; Awake runs at once on
		// a scene object.
		public static T Add<T>(GameObject obj, T component) where T : Component
		{
			Attach(obj, component);
			if (!obj.prefab && component is MonoBehaviour b)
				Call(b, "Awake");
			return component;
		}

		internal static T Attach<T>(GameObject obj, T component) where T : Component
		{
			component.gameObject = obj;
			obj.components.Add(component);
			return component;
		}

		public static void Press(string keyOrButton) => Input.pressed.Add(keyOrButton);
		public static void Touches(params Touch[] touches) => Input.touches = touches;

		// Two objects touched: where both have an enabled collider, each side's scripts hear of the other.
		public static void Collide(GameObject a, GameObject b)
		{
			Collider ca = a.GetComponent<Collider>(), cb = b.GetComponent<Collider>();
			if (!ca || !cb || !ca.enabled || !cb.enabled)
				return;
			Send(a, "OnCollisionEnter", new Collision { gameObject = b });
			Send(b, "OnCollisionEnter", new Collision { gameObject = a });
		}

		// A message such as OnMouseDown to every script on the object.
		public static void Send(GameObject obj, string message, params object[] args)
		{
			foreach (var b in obj.components.OfType<MonoBehaviour>().ToArray())
				Call(b, message, args);
		}

		public static void Run(float seconds)
		{
			for (int i = (int)Math.Round(seconds * 60); i > 0; i--)
				Frame();
		}

		public static void Frame(float deltaTime = 1 / 60f)
		{
			foreach (var o in unload)
				Kill(o);
			unload.Clear();
			Time.deltaTime = deltaTime;
			now += deltaTime;
			frame++;
			var live = scene.ToArray();
			foreach (var b in Behaviours(live))
				if (started.Add(b))
					Call(b, "Start");
			foreach (var b in Behaviours(live))
				Call(b, "Update");
			foreach (var r in routines.ToArray())
				if (r.frame < frame && r.due <= now + Early)
					Step(r);
			foreach (var b in Behaviours(live))
				Call(b, "LateUpdate");
			foreach (var i in invokes.ToArray())
				if (i.due <= now + Early && invokes.Remove(i) && i.owner)
					Call(i.owner, i.method);
			foreach (var d in doomed.ToArray())
				if (d.due <= now + Early && doomed.Remove(d))
					Kill(d.obj);
			Input.pressed.Clear();
			Input.touches = new Touch[0];
		}

		static IEnumerable<MonoBehaviour> Behaviours(GameObject[] objs) =>
			objs.Where(o => !o.destroyed).SelectMany(o => o.components.OfType<MonoBehaviour>().ToArray()).Where(b => b.enabled);

		// Script methods are found by name whatever their access; one that returns IEnumerator runs as
		// a coroutine.
		internal static void Call(MonoBehaviour b, string method, params object[] args)
		{
			var m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null && m.GetParameters().Length == args.Length && m.Invoke(b, BindingFlags.DoNotWrapExceptions, null, args, null) is IEnumerator body)
				StartRoutine(b, body);
		}

		// Runs at once up to the first yield.
		internal static void StartRoutine(MonoBehaviour owner, IEnumerator body) => Step(new Routine { owner = owner, body = body });

		static void Step(Routine r)
		{
			routines.Remove(r);
			if (!r.owner || !r.body.MoveNext())
				return;
			r.due = now + ((r.body.Current as WaitForSeconds)?.seconds ?? 0);
			r.frame = frame;
			routines.Add(r);
		}

		static void Kill(GameObject o)
		{
			o.destroyed = true;
			scene.Remove(o);
			foreach (var c in ((Transform)o.components[0]).children.ToArray())
				Kill(c.gameObject);
		}
	}
}
