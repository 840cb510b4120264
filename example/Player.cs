/*
 * Turns each typed command into calls on the engine's host. Execute takes the first word as the
 * command and hands the rest to a Host call, to Send or to Show. Send converts a text argument
 * into the receiver's parameter type before SendMessage. Show prints one Describe line per live
 * object, built from Path, Num and Off. Boot must run before any command, because it registers the
 * scenes and runs the first frames.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>The commands a person types, each turned into what the engine's host does.</summary>
public static class Player
{
	/// <summary>
	/// Registers the scenes and starts as the engine does: scene 0, which loads scene 1, whose
	/// first frame runs.
	/// </summary>
	public static void Boot()
	{
		Scenes.Register();
		Application.LoadLevel(0);
		// Run rounds seconds over Time.deltaTime, so at 30 frames a second 0.1 runs 3 frames.
		Host.Run(0.1f);
	}

	/// <summary>
	/// A bad number, an unknown key name or a tap with one coordinate throws out of here, and
	/// Program's loop catches and prints it.
	/// </summary>
	public static void Execute(string line)
	{
		// Splitting at most once keeps the rest whole: "type a b" gives the command "type" and the
		// text "a b". A blank line gives a single empty word.
		string[] words = line.Trim().Split(' ', 2);
		string rest = words.Length > 1 ? words[1] : string.Empty;
		switch (words[0]) {
			case "":
				break;
			case "wait":
				Host.Run(float.Parse(rest, CultureInfo.InvariantCulture));
				break;
			case "send":
				// Splits into at most three parts: object name, method name, and an argument that
				// may itself hold spaces.
				Send(rest.Trim().Split(' ', 3));
				break;
			case "press":
				Host.PressKey(Enum.Parse<KeyCode>(rest.Trim()));
				// EndFrame clears one-frame input, so a frame runs at once to let scripts see the
				// key or tap. The type, close and gui commands run no frame; their effect shows in
				// the next frame a later wait runs.
				Host.Frame();
				break;
			case "tap":
				string[] point = rest.Trim().Split(' ');
				Host.Tap(float.Parse(point[0], CultureInfo.InvariantCulture), float.Parse(point[1], CultureInfo.InvariantCulture));
				Host.Frame();
				break;
			case "type":
				// Ignored unless a touch keyboard is open and active.
				Host.TypeText(rest);
				break;
			case "close":
				Host.CloseKeyboard();
				break;
			case "gui":
				Host.GuiText(rest);
				break;
			case "load":
				Host.Load(rest.Trim());
				break;
			case "show":
				Show(rest.Trim());
				break;
			default:
				Host.Out.WriteLine("unknown command: " + line);
				break;
		}
	}

	/// <summary>What an NGUI button or an animation event does: the argument takes the receiver's parameter type.</summary>
	static void Send(string[] words)
	{
		GameObject target = GameObject.Find(words[0]);
		if (target == null || words.Length < 2) {
			Host.Out.WriteLine("no live object " + words[0]);
			return;
		}
		object value = null;
		if (words.Length > 2) {
			ParameterInfo parameter = target.GetComponents<MonoBehaviour>()
				.SelectMany(b => b.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
				.Where(m => m.Name == words[1] && m.GetParameters().Length == 1)
				.Select(m => m.GetParameters()[0]).FirstOrDefault();
			// The first one-parameter method of that name on any behaviour sets the type. With an
			// int parameter, "5" is sent as the int 5. With no such method the text is sent as is,
			// and a type Convert cannot reach throws.
			value = parameter == null ? words[2] : Convert.ChangeType(words[2], parameter.ParameterType, CultureInfo.InvariantCulture);
		}
		target.SendMessage(words[1], value);
	}

	/// <summary>One line per live object of the scene, or below the named one: where it is and what it shows.</summary>
	static void Show(string name)
	{
		var objects = Host.LiveObjects();
		if (name != string.Empty) {
			GameObject top = GameObject.Find(name);
			objects = top == null ? Enumerable.Empty<GameObject>() : objects.Where(go => Below(go.transform, top.transform));
		}
		foreach (GameObject go in objects) Host.Out.WriteLine(Describe(go));
	}

	static bool Below(Transform t, Transform top)
	{
		// The walk includes t itself, so the named object is listed along with everything below
		// it.
		for (; t != null; t = t.parent) {
			if (t == top) return true;
		}
		return false;
	}

	/// <summary>
	/// Recurses up to the root, giving names like "UI Root/PanelList/Panel1".
	/// </summary>
	static string Path(Transform t) { return t.parent == null ? t.name : Path(t.parent) + "/" + t.name; }

	static string Describe(GameObject go)
	{
		Transform t = go.transform;
		string line = Path(t) + " pos " + Num(t.localPosition) + " z " + Num(t.localEulerAngles.z) + " scale " + Num(t.localScale);
		foreach (Component c in go.GetComponents<Component>()) {
			// Only the first matching branch applies to each component. Newlines in label text are
			// escaped so each object stays on one line.
			if (c is UILabel label) line += " label \"" + label.text.Replace("\n", "\\n") + "\" " + label.color + Off(label);
			else if (c is UISprite sprite) line += " sprite " + sprite.spriteName + " " + sprite.color + " alpha " + Num(sprite.alpha) + Off(sprite);
			else if (c is Camera camera) line += " camera " + camera.rect + " size " + Num(camera.orthographicSize);
			else if (c is UIRoot root) line += " manualHeight " + root.manualHeight;
			else if (c is AudioSource audio) line += " audio " + (audio.clip == null ? "none" : audio.clip.name) + (audio.isPlaying ? " playing" : " stopped") + " volume " + Num(audio.volume) + Off(audio);
			else if (c is Collider collider) line += " collider" + (collider.enabled ? " on" : " off");
			else if (c is Animation anim) line += " animation" + (anim.isPlaying ? " playing" : " stopped") + string.Concat(anim.Cast<AnimationState>().Where(s => s.time > 0f).Select(s => " " + s.name + "@" + Num(s.time)));
		}
		// These are the texts from the last OnGUI pass; they are cleared each frame before that
		// pass.
		foreach (string text in Host.GuiLabels(go)) line += " gui \"" + text + "\"";
		return line;
	}

	static string Off(Behaviour b) { return b.enabled ? string.Empty : " (off)"; }

	/// <summary>
	/// Gives up to two decimals with no trailing zeros and a point in any culture: 0.333 gives
	/// "0.33" and 2 gives "2".
	/// </summary>
	static string Num(float f) { return f.ToString("0.##", CultureInfo.InvariantCulture); }

	static string Num(Vector3 v) { return "(" + Num(v.x) + ", " + Num(v.y) + ", " + Num(v.z) + ")"; }
}
