/*
 * Builds a scene's objects when the host loads it. Register lists the eight builders, and each
 * builder first calls Common. It then creates its main object, adds the game's components and
 * fills their fields with objects made through Child, Label, Sprite, Clip and Sound. Host.Load
 * runs a builder with waking held, so every field set here is in place before any component's
 * first-live call. Several builders find objects by name, so they depend on Common or BubbleEditor
 * having run earlier in the same builder. Template objects are taken out of the scene with
 * Host.KeepOut, to be cloned rather than live.
 */
using System.Linq;
using UnityEngine;

/// <summary>
/// Builds each scene's objects in code, wired as the game's scripts expect, in build order. Art
/// and sound are blank placeholders: named clips with lengths, sprite names, atlas sprites with sizes.
/// </summary>
public static class Scenes
{
	/// <summary>One BGM clip for every scene, so the title sees it is already playing.</summary>
	static readonly AudioClip bgm = Sound("kw_bgm_main", 90f);

	/// <summary>
	/// The build index is the position of registration, so First is 0, Title 1 and TextArea 7;
	/// Boot's LoadLevel(0) starts from First.
	/// </summary>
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
		// A looping source with the shared bgm clip; the same clip object is handed to the title's
		// main component.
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
		// Find relies on Common having just made "Change"; the same holds in every builder that
		// sets changeEffObj.
		main.changeEffObj = GameObject.Find("Change");
		title.AddComponent<OpenURL>();
		// The button sprite hangs under UI Root, while the component that refers to it sits on the
		// Title object.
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
		// Both panel clips are added under their own names, so playing either by name finds it.
		var panelAnim = Child("PanelAnim", ui).AddComponent<Animation>();
		panelAnim.AddClip(Clip("kw_input_fukidasimode", 0.4f), "kw_input_fukidasimode");
		panelAnim.AddClip(Clip("kw_input_odaimode", 0.4f), "kw_input_odaimode");
		main.panelAnimObj = panelAnim.gameObject;
		main.odaiInputObj = Child("OdaiInput", ui).AddComponent<UIInput>().transform;
		main.odaiLabelObj = Label("OdaiLabel", ui, "お題を入力してね", Grey).transform;

		GameObject colorSelect = Child("ColorSelectMain", ui);
		Transform list = Child("PanelList", ui).transform;
		// Both arrays hold eight entries, one per panel built below; index i belongs to panel
		// number i + 1.
		main.wakuLabelObj = new Transform[8];
		main.fukidasiLabelObj = new Transform[8];
		for (int i = 0; i < 8; i++) {
			int no = i + 1;
			GameObject panel = Child("Panel" + no, list);
			// Panels stack 80 apart from the top inside PanelList: Panel1 at y 280, Panel8 at y
			// -280.
			panel.transform.localPosition = new Vector3(0f, 280f - 80f * i, 0f);
			var control = panel.AddComponent<PanelControl>();
			// PanelControl takes the 1-based number, while PanelColorChange takes the 0-based
			// index. For example, the third panel has panelNo 3 there and 2 here.
			control.panelNo = no;
			control.noObj = Sprite("No" + no, panel.transform, "kw_input_obj_no_" + no).transform;
			UISprite color = Sprite("Color" + no, panel.transform, "kw_input_obj_color");
			// The colour, frame and text sprites each get a Collider, which Show reports as on or
			// off.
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
			// One choice per wheel size, 2, 4, 6 and 8; the same counts name the RoulettePanel
			// templates in the roulette scene.
			Sprite("Mato" + count, matoSelect.transform, "kw_input_btn_mato_" + count).gameObject.AddComponent<MatoSelect>().matoNo = count;
		}
		// The three pickers are filled first and deactivated after, so each starts hidden with its
		// children already built.
		matoSelect.SetActive(false);
		main.matoSelectMainObj = matoSelect;
		for (int i = 0; i < MainStatus.panelColor.Length; i++) {
			// One swatch per entry of MainStatus.panelColor, with colorNo set to the entry's
			// index.
			Sprite("Swatch" + i, colorSelect.transform, "kw_input_btn_color").gameObject.AddComponent<PanelColorSelect>().colorNo = i;
		}
		colorSelect.SetActive(false);
		GameObject resetSelect = Child("ResetSelectMain", ui);
		resetSelect.SetActive(false);
		main.resetSelectMainObj = resetSelect;

		var bubble = setting.AddComponent<FukidasiSetting>();
		// The out parameters fill FukidasiSetting's fields directly.
		BubbleEditor(ui, out bubble.honbunObj, out bubble.wakuInputObj, out bubble.wakuLabelObj);
		setting.AddComponent<WakuTouchAction>();
		setting.AddComponent<ResetControl>().resetSelectMainObj = resetSelect;
		// Find needs BubbleEditor to have made "FukidasiWaku" just before; otherwise it yields
		// nothing and reading its transform throws.
		Label("FukidasiWakuCopy", ui, string.Empty, Color.black).gameObject.AddComponent<LabelCopy>().wakuLabelObj = GameObject.Find("FukidasiWaku").transform;

		GameObject listCamera = Child("ListCamera", ui);
		listCamera.AddComponent<Camera>();
		var viewport = listCamera.AddComponent<UIViewport>();
		// Needs Common's "Main Camera"; the viewport corners follow as children of PanelList.
		viewport.sourceCamera = GameObject.Find("Main Camera").GetComponent<Camera>();
		viewport.topLeft = Child("ListTopLeft", list).transform;
		// The corners at (-200, 20) and (200, -360) frame a region 400 wide and 380 high.
		viewport.topLeft.localPosition = new Vector3(-200f, 20f, 0f);
		viewport.bottomRight = Child("ListBottomRight", list).transform;
		viewport.bottomRight.localPosition = new Vector3(200f, -360f, 0f);
	}

	static void Roulette()
	{
		Transform ui = Common();
		var roulette = new GameObject("Roulette");
		var main = roulette.AddComponent<MainProdctionRoulette>();
		main.changeEffObj = GameObject.Find("Change");
		main.odaiLabelObj = Label("OdaiLabel", ui, string.Empty, Color.black).transform;
		main.odaiSpriteObj = Sprite("OdaiSprite", ui, "kw_roulet_obj_001").transform;

		GameObject wheel = Child("RouletteMain", ui);
		var create = roulette.AddComponent<CreateRoulette>();
		create.rouletteMainObj = wheel.transform;
		create.rouletteFrontObj = Sprite("RouletteFront", ui, "kw_roulet_obj_mato_2_front").transform;
		GameObject oneText = new GameObject("OneText");
		oneText.AddComponent<UILabel>().color = Color.black;
		oneText.transform.localScale = new Vector3(36f, 36f, 1f);
		// KeepOut removes the letter object from the scene roots, so it is never live and serves
		// only as the template handed to each wheel panel.
		Host.KeepOut(oneText);
		// One template per wheel size, all sharing the same letter template.
		create.rouletteSprite2 = RoulettePanel(2, oneText);
		create.rouletteSprite4 = RoulettePanel(4, oneText);
		create.rouletteSprite6 = RoulettePanel(6, oneText);
		create.rouletteSprite8 = RoulettePanel(8, oneText);

		GameObject backButton = Sprite("BackButton", ui, "kw_roulet_btn_back").gameObject;
		backButton.AddComponent<UIButtonMessage>();
		GameObject startText = Sprite("StartText", ui, "kw_roulet_txt_start").gameObject;
		// Disabled so the frame loop skips it until TweenAlpha.Begin sets its values and enables
		// it.
		startText.AddComponent<TweenAlpha>().enabled = false;
		GameObject stopText = Sprite("StopText", ui, "kw_roulet_txt_stop").gameObject;
		var control = roulette.AddComponent<RouletteControl>();
		control.rouletteObj = wheel.transform;
		control.backButtonObj = backButton;
		control.StartTextObj = startText;
		control.StopTextObj = stopText;
		// Each product sequence is a list of named clips with lengths; every clip is also added to
		// the Tbard animation below.
		control.animProduct1 = new[] { Clip("kw_roulet_anim_product1_1", 1f), Clip("kw_roulet_anim_product1_stop", 0.8f) };
		control.animProduct2 = new[] { Clip("kw_roulet_anim_product2_1", 0.8f), Clip("kw_roulet_anim_product2_2", 0.8f), Clip("kw_roulet_anim_product2_stop", 0.8f) };
		control.animProduct3 = new[] { Clip("kw_roulet_anim_product3_1", 1.2f), Clip("kw_roulet_anim_product3_stop", 0.8f) };

		GameObject tbard = Child("Tbard", ui);
		var tbardAnim = tbard.AddComponent<Animation>();
		tbardAnim.clip = Clip("kw_roulet_anim_tbard_idle", 1f);
		// The idle clip comes first, then the 2 + 3 + 2 product clips: eight clips, each added
		// under its own name.
		foreach (AnimationClip clip in new[] { tbardAnim.clip }.Concat(control.animProduct1).Concat(control.animProduct2).Concat(control.animProduct3)) {
			tbardAnim.AddClip(clip, clip.name);
		}
		// Both lists name objects built earlier in this builder, so they exist before these fields
		// are set.
		tbard.AddComponent<AnimationComponent>().GameObjectList = new[] { startText, backButton };
		tbard.AddComponent<FadeInOut>().SpriteList = new[] { startText, stopText };
		Sprite("TbardSprite", tbard.transform, "kw_roulet_obj_tbard");
		control.tbardMainObj = tbard.transform;

		var voice = roulette.AddComponent<VoiceControlRoulette>();
		voice.stanbyVoice = Sound("kw_voice_roulet_standby", 1.5f);
		voice.startVoice = Sound("kw_voice_roulet_start", 1f);
		voice.stopGuideVoice = Sound("kw_voice_roulet_stop_guide", 1.2f);
		voice.stopVoice = Sound("kw_voice_roulet_stop", 0.8f);
		voice.rotateVoice = Sound("kw_voice_roulet_rotate", 1f);
		voice.finishVoice = new[] { Sound("kw_voice_roulet_finish_1", 1f), Sound("kw_voice_roulet_finish_2", 1f) };
		voice.attiVoice = Sound("kw_voice_roulet_atti", 0.8f);
		voice.yametaVoice = Sound("kw_voice_roulet_yameta", 0.8f);
		voice.kottiVoice = Sound("kw_voice_roulet_kotti", 0.8f);
		voice.daikitiVoice = Sound("kw_voice_roulet_daikiti", 1f);
		voice.tyukitiVoice = Sound("kw_voice_roulet_tyukiti", 1f);
		voice.syokitiVoice = Sound("kw_voice_roulet_syokiti", 1f);
		voice.kyoVoice = Sound("kw_voice_roulet_kyo", 1f);

		GameObject kakashi = Sprite("Kakashi", ui, "kw_roulet_chara_kakashi").gameObject;
		var kakashiAnim = kakashi.AddComponent<Animation>();
		// Lengths of 0.6 + 0.2i give 0.8, 1.0 and 1.2 seconds for the three clips.
		for (int i = 1; i <= 3; i++) kakashiAnim.AddClip(Clip("kw_roulet_anim_kakashi_" + i, 0.6f + 0.2f * i), "kw_roulet_anim_kakashi_" + i);
		kakashi.AddComponent<AnimationClipSelect>().GameObjectName = kakashi.transform;
		roulette.AddComponent<SwingRotation>().SwingObject = kakashi;

		roulette.AddComponent<AudioSource>().clip = Sound("kw_se_decide", 0.2f);
		roulette.AddComponent<SoundActiveControl>();
		var tap = roulette.AddComponent<TapActionControl>();
		GameObject tapEffect = new GameObject("TapEffect");
		tapEffect.AddComponent<UISprite>().spriteName = "kw_common_tap";
		// The effect refers to itself. Cloning remaps references inside the copied hierarchy, so
		// each clone's DestroyObject targets that clone and not the template.
		tapEffect.AddComponent<DestroyObject>().GameObjectName = tapEffect;
		Host.KeepOut(tapEffect);
		tap.tapObjNormal = tapEffect;
		// The whole UI Root is handed over, not a single panel.
		tap.panelObj = ui;
	}

	/// <summary>The prefab of one segment of an N-panel wheel: its sprite, and a holder for its letters.</summary>
	static GameObject RoulettePanel(int count, GameObject oneText)
	{
		var panel = new GameObject("RoulettePanel" + count);
		Sprite("Panel", panel.transform, "kw_roulet_obj_mato_" + count);
		var create = panel.AddComponent<CreateRoulettePanel>();
		create.oneTextLabelPrefab = oneText;
		// An empty holder under the panel.
		create.labelSetObj = Child("Labels", panel.transform).transform;
		// The Panel sprite and Labels holder are children, so with the root out of the scene they
		// are never live either.
		Host.KeepOut(panel);
		return panel;
	}

	static void Result()
	{
		Transform ui = Common();
		// Seven result sprites with sizes; UIAtlas.GetSprite finds them by name, and the sprites
		// below point at this atlas.
		var atlasObject = new GameObject("ResultAtlas");
		var atlas = atlasObject.AddComponent<UIAtlas>();
		AtlasSprite(atlas, "kw_result_obj_bgv_waku", 400f, 400f);
		AtlasSprite(atlas, "kw_result_obj_waku", 420f, 420f);
		AtlasSprite(atlas, "kw_result_obj_bgv_waku_2", 400f, 260f);
		AtlasSprite(atlas, "kw_result_obj_waku_2", 420f, 280f);
		AtlasSprite(atlas, "kw_result_eff_1", 120f, 120f);
		AtlasSprite(atlas, "kw_result_eff_2", 160f, 90f);
		AtlasSprite(atlas, "kw_result_eff_3", 200f, 180f);
		// The atlas and font leave the scene but stay reachable through the fields set below.
		Host.KeepOut(atlasObject);
		var fontObject = new GameObject("Font2");
		fontObject.AddComponent<UIFont>();
		Host.KeepOut(fontObject);

		var result = new GameObject("Result");
		var main = result.AddComponent<MainProductionResult>();
		main.changeEffObj = GameObject.Find("Change");
		main.backButton = Sprite("BackButton", ui, "kw_result_btn_back").gameObject;
		GameObject mainAnim = Child("MainAnim", ui);
		var anim = mainAnim.AddComponent<Animation>();
		anim.clip = Clip("kw_result_anim_main", 4f);
		// The main clip is both the default clip and added under its own name, so playing it with
		// or without a name finds it.
		anim.AddClip(anim.clip, anim.clip.name);
		mainAnim.AddComponent<AnimationLoopFunction>();
		main.mainAnimObj = mainAnim;
		GameObject wakuBG = Child("WakuBG", ui);
		UISprite waku = Sprite("Waku", wakuBG.transform, "kw_result_obj_bgv_waku");
		waku.atlas = atlas;
		// The scales match the atlas sizes of the same sprites: 400 by 400 for the frame, 420 by
		// 420 for its line.
		waku.transform.localScale = new Vector3(400f, 400f, 1f);
		UISprite wakuLine = Sprite("WakuLine", wakuBG.transform, "kw_result_obj_waku");
		wakuLine.atlas = atlas;
		wakuLine.transform.localScale = new Vector3(420f, 420f, 1f);
		main.wakuSpriteObj = waku.transform;
		// Three frame-name labels under WakuBG, each scaled to 48 by ResultLabel.
		main.wakuLabelObj = ResultLabel("WakuLabel", wakuBG.transform, "枠名");
		main.wakuLabelObjSub1 = ResultLabel("WakuLabelSub1", wakuBG.transform, "枠名");
		main.wakuLabelObjSub2 = ResultLabel("WakuLabelSub2", wakuBG.transform, "枠名");
		main.honbunLabelObj = ResultLabel("Honbun", ui, string.Empty);
		// The body text sits below centre at y -200, and the result title above at y 320.
		main.honbunLabelObj.localPosition = new Vector3(0f, -200f, 0f);
		Transform resultTxt = Sprite("ResultTxt", ui, "kw_result_txt").transform;
		resultTxt.localPosition = new Vector3(0f, 320f, 0f);

		// KwResultSetting gets the same transforms as the main component, plus the frame line,
		// background, title and the kept-out font.
		var setting = result.AddComponent<KwResultSetting>();
		setting.WakuObj = waku.transform;
		setting.WakuLineObj = wakuLine.transform;
		setting.WakuLabel = main.wakuLabelObj;
		setting.WakuLabelSub1 = main.wakuLabelObjSub1;
		setting.WakuLabelSub2 = main.wakuLabelObjSub2;
		setting.WakuBGObj = wakuBG.transform;
		setting.HonbunObj = main.honbunLabelObj.gameObject;
		setting.ResultTxt = resultTxt;
		setting.FontForAnim2 = fontObject;

		var characters = result.AddComponent<ChangeSpriteResult>();
		characters.waniObj = Sprite("Wani", ui, "kw_result_chara_wani_1").transform;
		characters.birdObj = Sprite("Bird", ui, "kw_result_chara_bird_1").transform;
		// Seven and three sprite names; the first of each is the sprite the character starts with.
		characters.waniSpriteNameList = new[] { "kw_result_chara_wani_1", "kw_result_chara_wani_2", "kw_result_chara_wani_3", "kw_result_chara_wani_4", "kw_result_chara_wani_5", "kw_result_chara_wani_6", "kw_result_chara_wani_7" };
		characters.birdSpriteNameList = new[] { "kw_result_chara_bird_1", "kw_result_chara_bird_2", "kw_result_chara_bird_3" };

		result.AddComponent<AudioSource>().clip = Sound("kw_se_result_hit", 1f);
		result.AddComponent<SoundActiveControl>();

		UISprite effect = Sprite("Effect", ui, "kw_result_eff_1");
		effect.atlas = atlas;
		var size = effect.gameObject.AddComponent<SpriteSizeChange>();
		size.ObjectName = effect.transform;
		// All three effect names are in the atlas, at 120 by 120, 160 by 90 and 200 by 180.
		size.SpriteNameList = new[] { "kw_result_eff_1", "kw_result_eff_2", "kw_result_eff_3" };
	}

	static void AtlasSprite(UIAtlas atlas, string name, float width, float height)
	{
		// Each outer rect starts at the origin, so only its width and height carry meaning.
		// GetSprite returns the first entry with a name, so a repeated name hides the later one.
		atlas.spriteList.Add(new UIAtlas.Sprite { name = name, outer = new Rect(0f, 0f, width, height) });
	}

	static Transform ResultLabel(string name, Transform parent, string text)
	{
		UILabel label = Label(name, parent, text, Color.black);
		label.transform.localScale = new Vector3(48f, 48f, 1f);
		return label.transform;
	}

	static void FukidasiSetting()
	{
		Transform ui = Common();
		var setting = new GameObject("FukidasiSetting");
		var bubble = setting.AddComponent<MainProductionFukidasiSetting>();
		// The same three objects as in OdaiSetting, here filling MainProductionFukidasiSetting's
		// fields.
		BubbleEditor(ui, out bubble.honbunObj, out bubble.wakuInputObj, out bubble.wakuLabelObj);
		UILabel textFile = Label("TextFile", ui, string.Empty, Color.black);
		// The loader gets its own label's transform.
		textFile.gameObject.AddComponent<LoadTextFile>().labelObj = textFile.transform;
	}

	static void TextArea()
	{
		Common();
		// Common's UI Root goes unused here; the component is the scene's only addition.
		new GameObject("TextArea").AddComponent<CreateTaxtArea>();
	}

	// ------------------------------------------------------------------ parts

	/// <summary>What every scene has: Main Camera (voices), UI Root and the Change transition.</summary>
	static Transform Common()
	{
		// Every builder calls this first, and others find "Main Camera" and "Change" by name, so
		// these names must stay as they are.
		var camera = new GameObject("Main Camera");
		camera.AddComponent<Camera>();
		camera.AddComponent<AudioSource>();
		var ui = new GameObject("UI Root");
		ui.AddComponent<UIRoot>();
		ui.AddComponent<NGUIUtilScalableUIRoot>();
		var change = Child("Change", ui.transform);
		var anim = change.AddComponent<Animation>();
		// Open and close transitions of half a second each, registered under their own names.
		anim.AddClip(Clip("kw_common_change_open", 0.5f), "kw_common_change_open");
		anim.AddClip(Clip("kw_common_change_close", 0.5f), "kw_common_change_close");
		return ui.transform;
	}

	static GameObject Child(string name, Transform parent)
	{
		var go = new GameObject(name);
		// The parent link is the chain that Path and Show's Below walk up.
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
		// The bubble text holds at most three lines.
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

	/// <summary>
	/// Only the name and the length are set on each clip.
	/// </summary>
	static AnimationClip Clip(string name, float length) { return new AnimationClip { name = name, length = length }; }

	static AudioClip Sound(string name, float length) { return new AudioClip { name = name, length = length }; }
}
