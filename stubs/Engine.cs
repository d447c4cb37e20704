// Stand-in for the game engine (namespace UnityEngine): objects, components and the frame loop, plainly,
// so that the game's scripts run in the console host of example/. No rendering, no physics, no path finding.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
		internal bool destroyed;

		public static implicit operator bool(Object o) => o != null && !(o is Component c ? c.gameObject : o).destroyed;

		/// <summary>
		/// Only a GameObject can be copied here; Unity also instantiates a component along with a
		/// copy of its object, where this cast throws.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var copy = Engine.Copy((GameObject)original, null);
			copy.name += "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		/// <summary>
		/// Only a GameObject may be passed; Unity also destroys a lone component, where this cast
		/// throws.
		/// </summary>
		public static void Destroy(Object obj, float t = 0f) => Engine.destroys.Add(((GameObject)obj, Engine.time + t));
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf = true;
		public Transform transform;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public Rigidbody rigidbody => GetComponent<Rigidbody>();

		/// <summary>
		/// Only the flag changes; Unity also calls OnEnable or OnDisable on the object's scripts.
		/// </summary>
		public void SetActive(bool value) => activeSelf = value;

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		/// <summary>
		/// No Awake runs on the new component, unlike Unity, which calls it at once; the first call
		/// comes from Engine.Starts.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		/// <summary>Calls the method of that name, public or private, on each script of this object.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (var behaviour in components.OfType<MonoBehaviour>().ToList())
				behaviour.Call(methodName, value);
		}

		/// <summary>
		/// Matches the whole name only; Unity also takes a path of parent and child names joined by
		/// a slash.
		/// </summary>
		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

		public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.objects.Where(o => o.tag == tag && o.activeInHierarchy).ToArray();
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public AudioSource audio => GetComponent<AudioSource>();
		public Animation animation => GetComponent<Animation>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();

		public T GetComponent<T>() => gameObject.GetComponent<T>();

		internal virtual Component Copy(GameObject to)
		{
			var copy = (Component)MemberwiseClone();
			copy.gameObject = to;
			return copy;
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public static void print(object message) => Console.WriteLine(message);

		/// <summary>A script's error is printed and the frame goes on, as in the engine.</summary>
		internal void Call(string methodName, object value = null)
		{
			var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return;
			var parameters = method.GetParameters();
			var type = parameters.Length == 0 ? null : parameters[0].ParameterType;
			var args = type == null ? null : new[] { value is string text && type != typeof(string) ? Convert.ChangeType(text, type, CultureInfo.InvariantCulture) : value };
			try
			{
				method.Invoke(this, args);
			}
			catch (TargetInvocationException e)
			{
				Console.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
			}
		}
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		Transform parentTransform;
		public readonly List<Transform> children = new List<Transform>();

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

		public Vector3 forward => rotation * Vector3.forward;
		public Vector3 right => rotation * Vector3.right;

		/// <summary>The tilt, the turn about the vertical axis and the roll, in degrees from 0 to 360.</summary>
		public Vector3 eulerAngles
		{
			get
			{
				Vector3 f = forward, r = right, u = rotation * Vector3.up;
				return new Vector3(Degrees(Math.Asin(-f.y)), Degrees(Math.Atan2(f.x, f.z)), Degrees(Math.Atan2(r.y, u.y)));
			}
		}

		static float Degrees(double radians) => (float)((radians * 180 / Math.PI + 360) % 360);

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			var turn = Quaternion.AngleAxis(angle, axis);
			position = point + turn * (position - point);
			rotation = turn * rotation;
		}

		public void LookAt(Vector3 target) => rotation = Quaternion.LookRotation(target - position);

		public Transform FindChild(string name) => children.FirstOrDefault(c => c.name == name);

		internal override Component Copy(GameObject to) => new Transform { gameObject = to, localPosition = localPosition, localRotation = localRotation };
	}

	/// <summary>The loaded scene and its frames: what the host drives.</summary>
	public static class Engine
	{
		public static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<(GameObject obj, float due)> destroys = new List<(GameObject, float)>();
		internal static float time;
		internal static int? pendingLevel;
		public static string[] sceneNames;
		public static Action<int> build;
		public static int loadedLevel;
		public static bool quit;

		public static void Load(int index)
		{
			foreach (var o in objects)
				o.destroyed = true;
			objects.Clear();
			destroys.Clear();
			pendingLevel = null;
			loadedLevel = index;
			build(index);
			Console.WriteLine("Loaded scene " + index + " " + sceneNames[index]);
		}

		/// <summary>Start, once, on each script whose object is active in hierarchy.</summary>
		public static void Starts()
		{
			foreach (var s in Scripts())
				if (!s.started && s.gameObject.activeInHierarchy)
				{
					s.started = true;
					s.Call("Start");
				}
		}

		public static void Frame()
		{
			Starts();
			var scripts = Scripts();
			Run(scripts, "Update");
			// One FixedUpdate per frame while the time scale is above zero; Unity runs it once per
			// elapsed fixed step, so zero, one or several times a frame.
			if (Time.timeScale > 0)
				Run(scripts, "FixedUpdate");
			time += Time.deltaTime;
			Input.buttonDown = false;
			foreach (var d in destroys.Where(d => d.due <= time).ToList())
			{
				destroys.Remove(d);
				d.obj.transform.parent = null;
				Detach(d.obj, true);
			}
			if (pendingLevel is int level)
				Load(level);
		}

		static List<MonoBehaviour> Scripts() => objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

		static void Run(List<MonoBehaviour> scripts, string method)
		{
			foreach (var s in scripts)
				if (s.started && s.gameObject.activeInHierarchy)
					s.Call(method);
		}

		/// <summary>Takes an object and its children out of the scene: a prefab, one kept across loads, or a destroyed one.</summary>
		public static void Detach(GameObject o, bool destroy = false)
		{
			objects.Remove(o);
			o.destroyed = destroy;
			foreach (var child in o.transform.children)
				Detach(child.gameObject, destroy);
		}

		internal static GameObject Copy(GameObject original, Transform parent)
		{
			var copy = new GameObject(original.name) { tag = original.tag, activeSelf = original.activeSelf };
			copy.components.Clear();
			copy.components.AddRange(original.components.Select(c => c.Copy(copy)));
			copy.transform = (Transform)copy.components[0];
			copy.transform.parent = parent;
			foreach (var child in original.transform.children)
				Copy(child.gameObject, copy.transform);
			return copy;
		}
	}
}
