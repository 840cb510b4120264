// Stand-in for the Unity engine (see README.md): immediate-mode GUI and the touch keyboard, fed by
// the host's typed text instead of a screen.
namespace UnityEngine
{
	public sealed class GUISkin : Object { }

	public static class GUI
	{
		internal static string typed;
		internal static GameObject drawing;

		public static GUISkin skin { get; set; }

		/// <summary>Returns text, or in the OnGUI pass after the host's typed text, that text cut to maxLength.</summary>
		public static string TextArea(Rect position, string text, int maxLength)
		{
			if (typed == null) return text;
			return typed.Length > maxLength ? typed.Substring(0, maxLength) : typed;
		}

		/// <summary>Records the text for the drawing object.</summary>
		public static void Label(Rect position, string text)
		{
			if (drawing != null) drawing.guiLabels.Add(text);
		}
	}

	public enum TouchScreenKeyboardType
	{
		Default,
	}

	public sealed class TouchScreenKeyboard
	{
		internal static TouchScreenKeyboard shown;

		public string text { get; set; }

		public bool active { get; set; }

		/// <summary>The keyboard now shown: the host's typed text goes into it.</summary>
		public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType keyboardType, bool autocorrection, bool multiline, bool secure, bool alert = false)
		{
			shown = new TouchScreenKeyboard { text = text, active = true };
			return shown;
		}
	}
}
