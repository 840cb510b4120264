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
		main.freeMode1LabelObj = Label("Theme1", ui, "フリーテーマ1", Color.white).transform;
		main.freeMode2LabelObj = Label("Theme2", ui, "フリーテーマ2", Color.white).transform;
		main.freeMode3LabelObj = Label("Theme3", ui, "フリーテーマ3", Color.white).transform;
		var voice = select.AddComponent<VoiceControlSelect>();
		voice.firstVoice = Sound("kw_voice_select_1", 1.2f);
		voice.secondVoice = Sound("kw_voice_select_2", 1.5f);
	}

	static void OdaiSetting()
	{
		Transform ui = Common();
		var setting = new GameObject("OdaiSetting");
		var main = setting.AddComponent<MainProductionOdaiSetting>();
		main.changeEffObj = GameObject.Find("Change");
		var panelAnim = Child("PanelAnim", ui).AddComponent<Animation>();
		panelAnim.AddClip(Clip("kw_input_fukidasimode", 0.4f), "kw_input_fukidasimode");
		panelAnim.AddClip(Clip("kw_input_odaimode", 0.4f), "kw_input_odaimode");
		main.panelAnimObj = panelAnim.gameObject;
		main.odaiInputObj = Child("OdaiInput", ui).AddComponent<UIInput>().transform;
		main.odaiLabelObj = Label("OdaiLabel", ui, "お題を入力してね", Grey).transform;

		GameObject colorSelect = Child("ColorSelectMain", ui);
		Transform list = Child("PanelList", ui).transform;
		main.wakuLabelObj = new Transform[8];
		main.fukidasiLabelObj = new Transform[8];
		for (int i = 0; i < 8; i++) {
			int no = i + 1;
			GameObject panel = Child("Panel" + no, list);
			panel.transform.localPosition = new Vector3(0f, 280f - 80f * i, 0f);
			var control = panel.AddComponent<PanelControl>();
			control.panelNo = no;
			control.noObj = Sprite("No" + no, panel.transform, "kw_input_obj_no_" + no).transform;
			UISprite color = Sprite("Color" + no, panel.transform, "kw_input_obj_color");
			color.gameObject.AddComponent<Collider>();
			var change = color.gameObject.AddComponent<PanelColorChange>();
			change.panelNo = i;
			change.colorSelectMainObj = colorSelect;
			control.noColorObj = color.transform;
			UISprite waku = Sprite("Waku" + no, panel.transform, "kw_input_obj_waku_panel");
			waku.gameObject.AddComponent<Collider>();
			control.wakuObj = waku.transform;
			main.wakuLabelObj[i] = Label("WakuLabel" + no, waku.transform, "枠名", Grey).transform;
			UISprite honbun = Sprite("Honbun" + no, panel.transform, "kw_input_obj_honbun_panel");
			honbun.gameObject.AddComponent<Collider>();
			control.honbunObj = honbun.transform;
			main.fukidasiLabelObj[i] = Label("FukidasiLabel" + no, honbun.transform, "吹き出しの文", Grey).transform;
		}

		GameObject matoSelect = Child("MatoSelectMain", ui);
		foreach (int count in new[] { 2, 4, 6, 8 }) {
			Sprite("Mato" + count, matoSelect.transform, "kw_input_btn_mato_" + count).gameObject.AddComponent<MatoSelect>().matoNo = count;
		}
		matoSelect.SetActive(false);
		main.matoSelectMainObj = matoSelect;
		for (int i = 0; i < 16; i++) {
			Sprite("Swatch" + i, colorSelect.transform, "kw_input_btn_color").gameObject.AddComponent<PanelColorSelect>().colorNo = i;
		}
		colorSelect.SetActive(false);
		GameObject resetSelect = Child("ResetSelectMain", ui);
		resetSelect.SetActive(false);
		main.resetSelectMainObj = resetSelect;

		var bubble = setting.AddComponent<FukidasiSetting>();
		BubbleEditor(ui, out bubble.honbunObj, out bubble.wakuInputObj, out bubble.wakuLabelObj);
		setting.AddComponent<WakuTouchAction>();
		setting.AddComponent<ResetControl>().resetSelectMainObj = resetSelect;
		Label("FukidasiWakuCopy", ui, string.Empty, Color.black).gameObject.AddComponent<LabelCopy>().wakuLabelObj = GameObject.Find("FukidasiWaku").transform;

		GameObject listCamera = Child("ListCamera", ui);
		listCamera.AddComponent<Camera>();
		var viewport = listCamera.AddComponent<UIViewport>();
		viewport.sourceCamera = GameObject.Find("Main Camera").GetComponent<Camera>();
		viewport.topLeft = Child("ListTopLeft", list).transform;
		viewport.topLeft.localPosition = new Vector3(-200f, 20f, 0f);
		viewport.bottomRight = Child("ListBottomRight", list).transform;
		viewport.bottomRight.localPosition = new Vector3(200f, -360f, 0f);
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
		Transform ui = Common();
		var setting = new GameObject("FukidasiSetting");
		var bubble = setting.AddComponent<MainProductionFukidasiSetting>();
		BubbleEditor(ui, out bubble.honbunObj, out bubble.wakuInputObj, out bubble.wakuLabelObj);
		UILabel textFile = Label("TextFile", ui, string.Empty, Color.black);
		textFile.gameObject.AddComponent<LoadTextFile>().labelObj = textFile.transform;
	}

	static void TextArea()
	{
		Common();
		new GameObject("TextArea").AddComponent<CreateTaxtArea>();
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

	static readonly Color Grey = new Color(0.6f, 0.6f, 0.6f, 1f);

	static UILabel Label(string name, Transform parent, string text, Color color)
	{
		var label = Child(name, parent).AddComponent<UILabel>();
		label.text = text;
		label.color = color;
		return label;
	}

	/// <summary>The bubble editor's three objects: the bubble text, the label input and the label.</summary>
	static void BubbleEditor(Transform ui, out Transform honbunObj, out Transform wakuInputObj, out Transform wakuLabelObj)
	{
		UILabel honbun = Label("FukidasiHonbun", ui, "吹き出しの文を入力してね", Grey);
		honbun.maxLineCount = 3;
		honbunObj = honbun.transform;
		wakuInputObj = Child("FukidasiWakuInput", ui).AddComponent<UIInput>().transform;
		wakuLabelObj = Label("FukidasiWaku", ui, "枠名を入力", Grey).transform;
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
