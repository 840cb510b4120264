// Stand-in for the Unity engine (see README.md): the part the engine itself plays, that is the
// loaded scene, the frame loop, scene loading, cloning and messages, and the few calls a host makes
// to register scenes, run frames and put input into the next frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Host
	{
		/// <summary>Where the stand-in's own lines (log:, scene:, sound:, open url:, quit) go.</summary>
		public static TextWriter Out = Console.Out;

		static readonly List<GameObject> roots = new List<GameObject>();
		static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		static readonly List<Object> doomed = new List<Object>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static int holdWake;
		internal static string nextScene;

		/// <summary>True once Application.Quit has been called: the run is over.</summary>
		public static bool Quitted { get; internal set; }

		public static string SceneName { get; private set; }

		internal static void Print(string line) { Out.WriteLine(line); }

		// ---------------------------------------------------------------- scenes

		/// <summary>Registers a scene's builder; the build index is the order of registration.</summary>
		public static void Register(string name, Action build)
		{
			scenes.RemoveAll(s => s.Key == name);
			scenes.Add(new KeyValuePair<string, Action>(name, build));
		}

		internal static bool HasScene(string name) { return scenes.Any(s => s.Key == name); }

		internal static string SceneAt(int index) { return index >= 0 && index < scenes.Count ? scenes[index].Key : null; }

		/// <summary>Keeps a prefab out of the scene: it is never live, and is there to be cloned.</summary>
		public static void KeepOut(GameObject prefab) { RemoveRoot(prefab); }

		/// <summary>Loads a scene now: every root not kept by DontDestroyOnLoad leaves, then its builder runs.</summary>
		public static void Load(string name)
		{
			var scene = scenes.FirstOrDefault(s => s.Key == name);
			if (scene.Key == null) {
				Debug.Log("Scene '" + name + "' couldn't be loaded");
				return;
			}
			foreach (GameObject go in roots.ToArray()) {
				if (!go.kept) Remove(go);
			}
			SceneName = name;
			Print("scene: " + name);
			holdWake++;
			try { scene.Value(); } finally { holdWake--; }
			foreach (GameObject go in roots.ToArray()) Wake(go);
		}

		/// <summary>Everything leaves, scenes stay registered; time, input and the quit flag start again.</summary>
		public static void Reset()
		{
			foreach (GameObject go in roots.ToArray()) Remove(go);
			doomed.Clear();
			nextScene = null;
			Quitted = false;
			SceneName = null;
			Time.time = 0f;
			Input.Clear();
			GUI.typed = null;
			TouchScreenKeyboard.shown = null;
		}

		internal static void AddRoot(GameObject go)
		{
			go.inScene = true;
			if (!roots.Contains(go)) roots.Add(go);
		}

		internal static void RemoveRoot(GameObject go)
		{
			go.inScene = false;
			roots.Remove(go);
		}

		static void Remove(GameObject go)
		{
			if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
			else RemoveRoot(go);
			MarkDestroyed(go);
		}

		static void MarkDestroyed(GameObject go)
		{
			go.destroyed = true;
			foreach (Transform child in go.transform.children) MarkDestroyed(child.gameObject);
		}

		internal static void Destroy(Object obj)
		{
			if (obj != null && !doomed.Contains(obj)) doomed.Add(obj);
		}

		/// <summary>The live objects of the scene, depth first.</summary>
		public static IEnumerable<GameObject> LiveObjects()
		{
			var list = new List<GameObject>();
			foreach (GameObject go in roots.ToArray()) AddLive(go, list);
			return list;
		}

		static void AddLive(GameObject go, List<GameObject> list)
		{
			if (!go.Live) return;
			list.Add(go);
			foreach (Transform child in go.transform.children.ToArray()) AddLive(child.gameObject, list);
		}

		internal static T FindLive<T>() where T : Behaviour
		{
			return LiveObjects().SelectMany(go => go.components.OfType<T>()).FirstOrDefault(c => c.enabled);
		}

		/// <summary>Gives each component of a newly live object its one first-live call (Awake).</summary>
		internal static void Wake(GameObject go)
		{
			if (holdWake > 0 || !go.Live) return;
			foreach (Component c in go.components.ToArray()) {
				if (c.woken) continue;
				c.woken = true;
				c.FirstLive();
			}
			foreach (Transform child in go.transform.children.ToArray()) Wake(child.gameObject);
		}

		// ---------------------------------------------------------------- frames

		/// <summary>
		/// One frame: Start where due, Update, animations and sounds advance, LateUpdate, OnGUI; then
		/// destroyed objects leave, one-frame input clears, PlayerPrefs are written and a requested scene loads.
		/// </summary>
		public static void Frame()
		{
			if (Quitted) return;
			for (bool more = true; more && !Quitted;) {
				more = false;
				foreach (MonoBehaviour b in Behaviours()) {
					if (b.started || !Runs(b)) continue;
					b.started = true;
					more = true;
					Call(b, "Start");
				}
			}
			Pass("Update");
			foreach (Component c in LiveObjects().SelectMany(go => go.components).ToArray()) {
				if (c is Animation anim && anim.enabled) anim.Advance(Time.deltaTime);
				else if (c is AudioSource audio) audio.Advance(Time.deltaTime);
			}
			Pass("LateUpdate");
			foreach (GameObject go in LiveObjects()) go.guiLabels.Clear();
			Pass("OnGUI");
			GUI.typed = null;
			EndFrame();
		}

		/// <summary>Runs frames for that many seconds (30 a second).</summary>
		public static void Run(float seconds)
		{
			int frames = (int)Math.Round(seconds / Time.deltaTime);
			for (int i = 0; i < frames && !Quitted; i++) Frame();
		}

		static void EndFrame()
		{
			foreach (Object obj in doomed.ToArray()) {
				if (obj is GameObject go) Remove(go);
				else if (obj is Component c) {
					c.gameObject.components.Remove(c);
					c.destroyed = true;
				}
			}
			doomed.Clear();
			Input.Clear();
			PlayerPrefs.Flush();
			Time.time += Time.deltaTime;
			if (nextScene != null && !Quitted) {
				string name = nextScene;
				nextScene = null;
				Load(name);
			}
		}

		static void Pass(string method)
		{
			foreach (MonoBehaviour b in Behaviours()) {
				if (Quitted) return;
				if (b.started && Runs(b)) {
					GUI.drawing = b.gameObject;
					Call(b, method);
				}
			}
		}

		static MonoBehaviour[] Behaviours()
		{
			return LiveObjects().SelectMany(go => go.components.OfType<MonoBehaviour>()).ToArray();
		}

		static bool Runs(MonoBehaviour b) { return !b.destroyed && b.enabled && b.gameObject.Live; }

		// ---------------------------------------------------------------- input

		/// <summary>The key is down (and held) in the next frame.</summary>
		public static void PressKey(KeyCode key) { Input.keys.Add(key); }

		/// <summary>Mouse button 0 goes down at this screen point in the next frame.</summary>
		public static void Tap(float x, float y)
		{
			Input.mouseDown = true;
			Input.mousePosition = new Vector3(x, y, 0f);
		}

		/// <summary>The open touch keyboard's text becomes this text.</summary>
		public static void TypeText(string text)
		{
			if (TouchScreenKeyboard.shown != null && TouchScreenKeyboard.shown.active) TouchScreenKeyboard.shown.text = text;
		}

		public static void CloseKeyboard()
		{
			if (TouchScreenKeyboard.shown != null) TouchScreenKeyboard.shown.active = false;
		}

		/// <summary>The GUI text area drawn in the next OnGUI pass gets this text.</summary>
		public static void GuiText(string text) { GUI.typed = text ?? string.Empty; }

		/// <summary>The texts GUI.Label drew for this object in the last OnGUI pass.</summary>
		public static IList<string> GuiLabels(GameObject go) { return go.guiLabels.AsReadOnly(); }

		// ---------------------------------------------------------------- messages

		/// <summary>The method of that name, of any access level, on the type or its bases.</summary>
		internal static MethodInfo FindMethod(Type type, string name, object value)
		{
			string key = type.FullName + "." + name + "/" + (value == null ? "" : value.GetType().FullName);
			if (methods.TryGetValue(key, out MethodInfo found)) return found;
			var candidates = new List<MethodInfo>();
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType) {
				candidates.AddRange(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where(m => m.Name == name));
			}
			found = candidates.FirstOrDefault(m => m.GetParameters().Length == 1 && Accepts(m.GetParameters()[0].ParameterType, value))
				?? candidates.FirstOrDefault(m => m.GetParameters().Length == 0);
			methods[key] = found;
			return found;
		}

		static bool Accepts(Type type, object value)
		{
			return value == null ? !type.IsValueType : type.IsInstanceOfType(value);
		}

		internal static void Call(MonoBehaviour b, string name)
		{
			var method = FindMethod(b.GetType(), name, null);
			if (method != null && method.GetParameters().Length == 0) Invoke(b, method, null);
		}

		internal static void Invoke(object target, MethodInfo method, object[] args)
		{
			try {
				method.Invoke(target, args);
			}
			catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}

		// ---------------------------------------------------------------- cloning

		/// <summary>
		/// Clones a game object (or a component's) with its children, each component copied field by
		/// field; references into the original hierarchy point to the matching clones. The clone is a
		/// root of the loaded scene.
		/// </summary>
		internal static Object Clone(Object original)
		{
			GameObject source = original as GameObject ?? (original as Component)?.gameObject;
			if (source == null) return original.CopyOf();
			var map = new Dictionary<object, object>();
			GameObject copy;
			holdWake++;
			try {
				copy = CloneTree(source, map);
				copy.name = source.name + "(Clone)";
				foreach (var pair in map.ToArray()) {
					if (pair.Key is Component c && !(c is Transform)) CopyFields(c, (Component)pair.Value, map);
				}
			}
			finally { holdWake--; }
			Wake(copy);
			return (Object)map[original];
		}

		static GameObject CloneTree(GameObject source, Dictionary<object, object> map)
		{
			var copy = new GameObject(source.name);
			copy.active = source.active;
			map[source] = copy;
			map[source.transform] = copy.transform;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localEulerAngles = source.transform.localEulerAngles;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component c in source.components) {
				if (c is Transform) continue;
				var cc = (Component)Activator.CreateInstance(c.GetType());
				copy.Attach(cc);
				map[c] = cc;
			}
			foreach (Transform child in source.transform.children) {
				GameObject childCopy = CloneTree(child.gameObject, map);
				childCopy.transform.parent = copy.transform;
			}
			return copy;
		}

		static void CopyFields(Component from, Component to, Dictionary<object, object> map)
		{
			for (Type t = from.GetType(); t != typeof(Component); t = t.BaseType) {
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					f.SetValue(to, Remap(f.GetValue(from), map));
				}
			}
		}

		static object Remap(object value, Dictionary<object, object> map)
		{
			if (value == null) return null;
			if (map.TryGetValue(value, out object mapped)) return mapped;
			if (value is Array array) {
				var copy = (Array)array.Clone();
				for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(array.GetValue(i), map), i);
				return copy;
			}
			if (value is IList list && value.GetType().GetConstructor(Type.EmptyTypes) != null) {
				var copy = (IList)Activator.CreateInstance(value.GetType());
				foreach (object item in list) copy.Add(Remap(item, map));
				return copy;
			}
			return value;
		}
	}
}
