// Replaces NGUI, the UI library the game was made with, which no registry serves (see README.md):
// the widgets and their members that the game's scripts call. Nothing is drawn: a widget is what
// it shows (a sprite name, a text, a colour).
using System.Collections.Generic;
using UnityEngine;

/// <summary>What sprites and labels share: a colour whose alpha fades.</summary>
public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;

	public float alpha { get { return color.a; } set { color.a = value; } }
}

public class UISprite : UIWidget
{
	public enum Type { Simple, Sliced, Tiled, Filled }

	public string spriteName;
	public UIAtlas atlas;

	public virtual Type type { get; set; }
}

public class UISlicedSprite : UISprite
{
	public override Type type { get { return Type.Sliced; } }
}

public class UILabel : UIWidget
{
	public enum Effect { None, Shadow, Outline }

	public string text = string.Empty;
	public int maxLineCount;
	public UIFont font;
	public Effect effectStyle;
	public Vector2 effectDistance = new Vector2(1f, 1f);
}

public class UIInput : MonoBehaviour
{
	public string defaultText;
	public Color mDefaultColor = Color.white;
}

/// <summary>Sprites by name with their size in the atlas (blank placeholders here).</summary>
public class UIAtlas : MonoBehaviour
{
	public class Sprite
	{
		public string name;
		public Rect outer;
	}

	public List<Sprite> spriteList = new List<Sprite>();

	/// <summary>The sprite of that name, or null.</summary>
	public Sprite GetSprite(string name) { return spriteList.Find(s => s.name == name); }
}

public class UIFont : MonoBehaviour { }

public class UIButtonMessage : MonoBehaviour { }

public class UIRoot : MonoBehaviour
{
	public bool automatic = true;
	public int manualHeight = 720;
}

/// <summary>Moves its object's widget alpha from one value to another, then disables itself.</summary>
public class TweenAlpha : MonoBehaviour
{
	public float from = 1f;
	public float to = 1f;
	public float duration = 1f;
	float elapsed;

	/// <summary>Takes or adds the tween on go and starts it from the widget's alpha now.</summary>
	public static TweenAlpha Begin(GameObject go, float duration, float alpha)
	{
		TweenAlpha tween = go.GetComponent<TweenAlpha>() ?? go.AddComponent<TweenAlpha>();
		UIWidget widget = go.GetComponent<UIWidget>();
		tween.from = widget != null ? widget.alpha : 1f;
		tween.to = alpha;
		tween.duration = duration;
		tween.elapsed = 0f;
		tween.enabled = true;
		if (duration <= 0f) tween.Sample(1f);
		return tween;
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		Sample(duration > 0f ? System.Math.Min(1f, elapsed / duration) : 1f);
	}

	void Sample(float factor)
	{
		UIWidget widget = GetComponent<UIWidget>();
		if (widget != null) widget.alpha = from + (to - from) * factor;
		if (factor >= 1f) enabled = false;
	}
}
