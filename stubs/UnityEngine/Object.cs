// Stand-in for the Unity engine (see README.md): the object model, that is objects, game objects,
// components and transforms, with only the members the game, the example and the tests call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		internal virtual bool Gone { get { return destroyed; } }

		/// <summary>False for null and for destroyed objects, as in Unity.</summary>
		public static implicit operator bool(Object o) { return o != null && !o.Gone; }

		public static Object Instantiate(Object original) { return Host.Clone(original); }

		public static T Instantiate<T>(T original) where T : Object { return (T)Host.Clone(original); }

		public static void Destroy(Object obj) { Host.Destroy(obj); }

		public static void DontDestroyOnLoad(Object obj)
		{
			GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
			if (go != null) go.kept = true;
		}

		internal Object CopyOf() { return (Object)MemberwiseClone(); }

		public override string ToString() { return name; }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal readonly List<string> guiLabels = new List<string>();
		internal bool active = true, inScene, kept;

		public Transform transform { get; }

		/// <summary>A new object joins the loaded scene as an active root.</summary>
		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			Attach(transform);
			Host.AddRoot(this);
		}

		internal void Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			Attach(c);
			Host.Wake(this);
			return c;
		}

		public bool activeSelf { get { return active; } }

		/// <summary>Active with all its parents (scene membership aside).</summary>
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		/// <summary>Live: active with all its parents, under a root of the loaded scene, not destroyed.</summary>
		internal bool Live { get { return !destroyed && active && (transform.parent == null ? inScene : transform.parent.gameObject.Live); } }

		public void SetActive(bool value)
		{
			active = value;
			if (value) Host.Wake(this);
		}

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

		public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }

		public T GetComponentInChildren<T>() { return GetComponentsInChildren<T>().FirstOrDefault(); }

		/// <summary>Itself, then its children depth first, active objects only.</summary>
		public T[] GetComponentsInChildren<T>()
		{
			var found = new List<T>();
			if (activeInHierarchy) Collect(this, found);
			return found.ToArray();
		}

		static void Collect<T>(GameObject go, List<T> found)
		{
			if (!go.active) return;
			found.AddRange(go.components.OfType<T>());
			foreach (Transform child in go.transform.children.ToArray()) Collect(child.gameObject, found);
		}

		/// <summary>The first live object of that name, depth first from the roots.</summary>
		public static GameObject Find(string name)
		{
			return Host.LiveObjects().FirstOrDefault(go => go.name == name);
		}

		/// <summary>
		/// Calls the method of that name on every MonoBehaviour of this live object: one taking the
		/// value if there is one, else one taking nothing.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			if (!Live) return;
			bool received = false;
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToArray()) {
				var method = Host.FindMethod(b.GetType(), methodName, value);
				if (method == null) continue;
				received = true;
				Host.Invoke(b, method, method.GetParameters().Length == 0 ? null : new object[] { value });
			}
			if (!received) Debug.Log("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Component : Object
	{
		internal bool woken, started;

		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		internal override bool Gone { get { return destroyed || gameObject.destroyed; } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

		public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }

		public T[] GetComponentsInChildren<T>() { return gameObject.GetComponentsInChildren<T>(); }

		public void SendMessage(string methodName, object value = null) { gameObject.SendMessage(methodName, value); }

		/// <summary>Runs once, when the object is first live.</summary>
		internal virtual void FirstLive() { }
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;

		public virtual bool enabled { get { return isEnabled; } set { isEnabled = value; } }
	}

	public class MonoBehaviour : Behaviour
	{
		internal override void FirstLive() { Host.Call(this, "Awake"); }
	}

	public sealed class Collider : Behaviour { }

	/// <summary>The game turns things about Z only; angles are kept in [0, 360).</summary>
	public sealed class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		Vector3 localEuler;

		public Vector3 localPosition { get; set; }

		public Vector3 localScale { get; set; } = Vector3.one;

		/// <summary>Setting the parent keeps the local values.</summary>
		public Transform parent {
			get { return parentTransform; }
			set {
				if (parentTransform != null) parentTransform.children.Remove(this);
				else Host.RemoveRoot(gameObject);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				else Host.AddRoot(gameObject);
				Host.Wake(gameObject);
			}
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index) { return children[index]; }

		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public Vector3 localEulerAngles {
			get { return localEuler; }
			set { localEuler = new Vector3(Angle(value.x), Angle(value.y), Angle(value.z)); }
		}

		public Vector3 eulerAngles {
			get { return parent == null ? localEuler : new Vector3(Angle(parent.eulerAngles.x + localEuler.x), Angle(parent.eulerAngles.y + localEuler.y), Angle(parent.eulerAngles.z + localEuler.z)); }
			set { localEulerAngles = parent == null ? value : value - parent.eulerAngles; }
		}

		public Quaternion rotation {
			get { return Quaternion.AngleAxis(eulerAngles.z, Vector3.forward); }
			set { eulerAngles = new Vector3(0f, 0f, (float)(2.0 * Math.Atan2(value.z, value.w) * 180.0 / Math.PI)); }
		}

		public void Rotate(Vector3 axis, float angle) { localEulerAngles = localEuler + axis * angle; }

		static float Angle(float a)
		{
			a %= 360f;
			if (a < 0f) a += 360f;
			return a >= 360f ? 0f : a + 0f;
		}
	}
}
