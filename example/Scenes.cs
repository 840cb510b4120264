using UnityEngine;

/// <summary>
/// Builds each scene's objects in code, wired as the game's scripts expect, in build order. Art
/// and sound are blank placeholders: named clips with lengths, sprite names, atlas sprites with sizes.
/// </summary>
public static class Scenes
{
	/// <summary>One BGM clip for every scene, so the title sees it is already playing.</summary>
	static readonly AudioClip bgm = Sound("kw_bgm_main", 90f);

	public static void Register()
	{
		Host.Register("First", First);
		Host.Register("Title", Title);
		Host.Register("Select", Select);
		Host.Register("OdaiSetting", OdaiSetting);
		Host.Register("Roulette", Roulette);
		Host.Register("Result", Result);
		Host.Register("FukidasiSetting", FukidasiSetting);
		Host.Register("TextArea", TextArea);
	}

	// ------------------------------------------------------------------ scenes

	static void First()
	{
		Common();
		var manager = new GameObject("AudioManager");
		manager.AddComponent<AudioListener>();
		var source = manager.AddComponent<AudioSource>();
		source.clip = bgm;
		source.loop = true;
		manager.AddComponent<AudioManagerControl>();
		manager.AddComponent<DontDestory>();
		new GameObject("First").AddComponent<MainProductionFirstScene>();
	}

	static void Title()
	{
		Transform ui = Common();
		var title = new GameObject("Title");
		var main = title.AddComponent<MainProductionTitle>();
		main.bgm = bgm;
		main.changeEffObj = GameObject.Find("Change");
		title.AddComponent<OpenURL>();
		title.AddComponent<SoundButtonAction>().soundBtObj = Sprite("SoundButton", ui, "kw_title_btn_on").transform;
		GameObject background = Child("Background", ui);
		background.AddComponent<UITiledSprite>().spriteName = "kw_title_bg";
		background.AddComponent<ScrolBack>().scrollSpeed = 60f;
	}

	static void Select()
	{
		Transform ui = Common();
		var select = new GameObject("Select");
		var main = select.AddComponent<MainProdctionSelect>();
		main.changeEffObj = GameObject.Find("Change");
		main.freeMode1LabelObj = Label("Theme1", ui, "フリーテーマ1").transform;
		main.freeMode2LabelObj = Label("Theme2", ui, "フリーテーマ2").transform;
		main.freeMode3LabelObj = Label("Theme3", ui, "フリーテーマ3").transform;
		var voice = select.AddComponent<VoiceControlSelect>();
		voice.firstVoice = Sound("kw_voice_select_1", 1.2f);
		voice.secondVoice = Sound("kw_voice_select_2", 1.5f);
	}

	static void OdaiSetting()
	{
		Common();
	}

	static void Roulette()
	{
		Common();
	}

	static void Result()
	{
		Common();
	}

	static void FukidasiSetting()
	{
		Common();
	}

	static void TextArea()
	{
		Common();
	}

	// ------------------------------------------------------------------ parts

	/// <summary>What every scene has: Main Camera (voices), UI Root and the Change transition.</summary>
	static Transform Common()
	{
		var camera = new GameObject("Main Camera");
		camera.AddComponent<Camera>();
		camera.AddComponent<AudioSource>();
		var ui = new GameObject("UI Root");
		ui.AddComponent<UIRoot>();
		ui.AddComponent<NGUIUtilScalableUIRoot>();
		var change = Child("Change", ui.transform);
		var anim = change.AddComponent<Animation>();
		anim.AddClip(Clip("kw_common_change_open", 0.5f), "kw_common_change_open");
		anim.AddClip(Clip("kw_common_change_close", 0.5f), "kw_common_change_close");
		return ui.transform;
	}

	static GameObject Child(string name, Transform parent)
	{
		var go = new GameObject(name);
		go.transform.parent = parent;
		return go;
	}

	static UILabel Label(string name, Transform parent, string text)
	{
		var label = Child(name, parent).AddComponent<UILabel>();
		label.text = text;
		return label;
	}

	static UISprite Sprite(string name, Transform parent, string spriteName)
	{
		var sprite = Child(name, parent).AddComponent<UISprite>();
		sprite.spriteName = spriteName;
		return sprite;
	}

	static AnimationClip Clip(string name, float length) { return new AnimationClip { name = name, length = length }; }

	static AudioClip Sound(string name, float length) { return new AudioClip { name = name, length = length }; }
}
