/*
 * Drives the theme-editing scene through the Game helper. Each test either reaches OdaiSetting
 * with Edit or loads a scene directly after Game.Start. It then sends messages, types text and
 * waits in seconds before checking SaveData, MainStatus, PlayerPrefs and the labels, sprites and
 * colliders it finds by name. Some values are stored as soon as a message runs, while labels,
 * scene changes and settingMode change only after the waits given.
 */
using UnityEngine;
using Xunit;

public class OdaiSettingTests
{
	/// <summary>A long press on the theme in Select, then the opening animation.</summary>
	static void Edit(int theme)
	{
		// Game.ToSelect calls Game.Start, so each Edit begins with cleared PlayerPrefs and the
		// MainStatus values and random seed that Start sets.
		Game.ToSelect();
		Game.Run("send Select OdaiSelect" + theme, "wait 1.2");
		Assert.Equal("OdaiSetting", Host.SceneName);
		Game.Run("wait 0.6");
	}

	[Fact]
	public void TheThemeNameIsTypedCutToTenAndAnEmptyNameShowsThePlaceholder()
	{
		Edit(2);
		UILabel odai = Game.Get<UILabel>("OdaiLabel");
		Assert.Equal(MainStatus.odaiDef2, odai.text);

		Game.Run("send OdaiSetting OpenMobilKeyboardOdai", "type とても長いテーマの名前です", "wait 0.1");
		// Thirteen characters are typed and only the first ten are kept, so 前です is dropped; typed
		// text is black.
		Assert.Equal("とても長いテーマの名", odai.text);
		Assert.Equal(Color.black, odai.color);

		// An empty type command leaves the field empty, and the field then shows the grey
		// placeholder.
		Game.Run("type", "wait 0.1");
		Assert.Equal("お題を入力してね", odai.text);
		Assert.Equal(new Color(0.6f, 0.6f, 0.6f, 1f), odai.color);
	}

	[Fact]
	public void ChoosingFourPanelsGreysOutPanelsFiveToEight()
	{
		Edit(2);
		Game.Run("send OdaiSetting OpenMatoSelect", "wait 0.1", "send Mato4 SetMatoNum", "wait 0.1");

		Assert.Equal(4, SaveData.matoNumFree2Save);
		Assert.False(GameObject.Find("OdaiSetting").GetComponent<MainProductionOdaiSetting>().matoSelectMainObj.activeSelf);
		// Panels up to the count keep their plain sprites and colliders; panels 5 to 8 switch to
		// the _g sprites and lose the colliders on Color and Honbun.
		Assert.Equal("kw_input_obj_no_4", Game.Get<UISprite>("No4").spriteName);
		Assert.True(Game.Get<Collider>("Waku4").enabled);
		for (int no = 5; no <= 8; no++) {
			Assert.Equal("kw_input_obj_no_" + no + "_g", Game.Get<UISprite>("No" + no).spriteName);
			Assert.Equal("kw_input_obj_waku_panel_g", Game.Get<UISprite>("Waku" + no).spriteName);
			Assert.Equal("kw_input_obj_honbun_panel_g", Game.Get<UISprite>("Honbun" + no).spriteName);
			Assert.False(Game.Get<Collider>("Color" + no).enabled);
			Assert.False(Game.Get<Collider>("Honbun" + no).enabled);
		}
	}

	[Fact]
	public void ASwatchSetsThePanelsColour()
	{
		Edit(2);
		// Color3 is entry 2 of the slot's colour array, and Swatch5 stores palette index 5 there.
		Game.Run("send Color3 OpenColorSelect", "wait 0.1", "send Swatch5 SetPanelColor", "wait 0.1");

		Assert.Equal(5, SaveData.panelColorFree2Save[2]);
		Assert.Null(GameObject.Find("ColorSelectMain"));
		Assert.Equal(MainStatus.panelColor[5], Game.Get<UISprite>("Color3").color);
		Assert.Equal(MainStatus.panelColor[3], Game.Get<UISprite>("Color4").color);
	}

	[Fact]
	public void ResetPutsAPresetIntoTheSlotAndRefreshesTheLabels()
	{
		Edit(1);
		// The count of 2 set first is overwritten, because Default2 copies preset 2 into slot 1,
		// which gives 6 panels.
		Game.Run("send OdaiSetting OpenMatoSelect", "wait 0.1", "send Mato2 SetMatoNum", "send OdaiSetting OpenResetSelect", "send OdaiSetting Default2", "wait 0.1");

		Assert.Equal(MainStatus.odaiDef2, SaveData.odaiFree1Save);
		Assert.Equal(6, SaveData.matoNumFree1Save);
		Assert.Equal(MainStatus.odaiDef2, Game.Text("OdaiLabel"));
		// Labels are numbered from 1 and arrays from 0, so WakuLabel6 shows entry 5, while
		// WakuLabel7 shows the placeholder.
		Assert.Equal(MainStatus.wakuDef2[5], Game.Text("WakuLabel6"));
		Assert.Equal("枠名", Game.Text("WakuLabel7"));
		Assert.Null(GameObject.Find("ResetSelectMain"));
	}

	[Fact]
	public void APanelsTextsAreEditedInBubbleModeAndStored()
	{
		Edit(2);
		Game.Run("send OdaiSetting OpenMobilKeyboardOdai", "type 夕ごはん", "wait 0.1", "send OdaiSetting FukidashiSet3");
		Assert.Equal("夕ごはん", SaveData.odaiFree2Save);
		// The panel animation plays first, and settingMode turns to 1 only after the 0.5 second
		// wait.
		Assert.True(Game.Get<Animation>("PanelAnim").isPlaying);
		Assert.Equal(0, MainStatus.settingMode);
		Game.Run("wait 0.5");
		Assert.Equal(1, MainStatus.settingMode);
		Assert.Equal(MainStatus.wakuDef2[2], Game.Text("FukidasiWaku"));
		Assert.Equal(SaveData.fukidasiFree2Save[2], Game.Text("FukidasiHonbun"));

		string bubble = new string('あ', 50);
		Game.Run("send OdaiSetting SetInputWakuMode", "type カラオケ大会", "wait 0.1", "close",
			"send OdaiSetting OpenMobilKeyboard", "type " + bubble, "wait 0.1", "send OdaiSetting CloseMobilKeyboard", "wait 0.1");
		// カラオケ大会 keeps five of its six characters, and the bubble text keeps 42 of the 50 あ.
		Assert.Equal("カラオケ大", Game.Text("FukidasiWaku"));
		Assert.Equal("カラオケ大", Game.Text("FukidasiWakuCopy"));
		Assert.Equal(bubble.Substring(0, 42), Game.Text("FukidasiHonbun"));

		Game.Run("send OdaiSetting BackActionFukidasi", "wait 0.5");
		Assert.Equal(0, MainStatus.settingMode);
		// The key is the slot's prefix joined with the panel index, here 2 for panel 3.
		Assert.Equal("カラオケ大", PlayerPrefs.GetString(SaveData.wakuFree2Key + 2));
		Assert.Equal(bubble.Substring(0, 42), SaveData.fukidasiFree2Save[2]);
		Assert.Equal("カラオケ大", Game.Text("WakuLabel3"));
		Assert.Equal(bubble.Substring(0, 42), Game.Text("FukidasiLabel3"));
	}

	[Fact]
	public void PlaceholdersAndABarAreStoredAsEmpty()
	{
		Edit(1);
		Game.Run("send OdaiSetting OpenMobilKeyboardOdai", "type |", "wait 0.1", "send OdaiSetting FukidashiSet8", "wait 0.5");
		Assert.Equal(string.Empty, SaveData.odaiFree1Save);
		Assert.Equal("枠名を入力", Game.Text("FukidasiWaku"));
		Assert.Equal("吹き出しの文を入力してね", Game.Text("FukidasiHonbun"));

		Game.Run("send OdaiSetting SetInputWakuMode", "type |", "wait 0.1", "close", "send OdaiSetting BackActionFukidasi");
		// The empty values are stored as soon as BackActionFukidasi runs, but the list labels
		// change only after the wait, and they show shorter placeholders than the editor does.
		Assert.Equal(string.Empty, SaveData.wakuFree1Save[7]);
		Assert.Equal(string.Empty, SaveData.fukidasiFree1Save[7]);
		Game.Run("wait 0.5");
		Assert.Equal("枠名", Game.Text("WakuLabel8"));
		Assert.Equal("吹き出しの文", Game.Text("FukidasiLabel8"));
	}

	[Fact]
	public void OnlyTheSlotOfTheChosenThemeChanges()
	{
		Edit(3);
		Game.Run("send OdaiSetting OpenMatoSelect", "wait 0.1", "send Mato8 SetMatoNum",
			"send Color1 OpenColorSelect", "wait 0.1", "send Swatch9 SetPanelColor", "send OdaiSetting FukidashiSet1", "wait 0.5",
			"send OdaiSetting SetInputWakuMode", "type 映画館", "wait 0.1", "send OdaiSetting BackActionFukidasi");

		// Only slot 3 takes the count 8, colour 9 and the new name; slots 1 and 2 keep 6 panels,
		// colour 0 and their preset names.
		Assert.Equal(new[] { 6, 6, 8 }, new[] { SaveData.matoNumFree1Save, SaveData.matoNumFree2Save, SaveData.matoNumFree3Save });
		Assert.Equal(new[] { 0, 0, 9 }, new[] { SaveData.panelColorFree1Save[0], SaveData.panelColorFree2Save[0], SaveData.panelColorFree3Save[0] });
		Assert.Equal(new[] { MainStatus.wakuDef1[0], MainStatus.wakuDef2[0], "映画館" }, new[] { SaveData.wakuFree1Save[0], SaveData.wakuFree2Save[0], SaveData.wakuFree3Save[0] });
	}

	[Fact]
	public void EscapeStoresTheThemeSavesAndLoadsTheRoulette()
	{
		Edit(3);
		// Escape writes the theme to PlayerPrefs at once, and Roulette loads after the wait.
		Game.Run("send OdaiSetting OpenMobilKeyboardOdai", "type 旅行", "wait 0.1", "press Escape");
		Assert.Equal("旅行", PlayerPrefs.GetString(SaveData.odaiFree3Key));
		Game.Run("wait 0.6");
		Assert.Equal("Roulette", Host.SceneName);
	}

	[Fact]
	public void TheOlderBubbleEditorEditsAndSavesTheBubbleOfThePanel()
	{
		Game.Start();
		// These are set before the load, and the asserts below expect slot 2, entry 1.
		MainStatus.modeNum = 2;
		MainStatus.wakuNum = 1;
		Game.Run("load FukidasiSetting", "wait 0.1");
		Assert.Equal(MainStatus.wakuDef2[1], Game.Text("FukidasiWaku"));
		Assert.Equal(SaveData.fukidasiFree2Save[1], Game.Text("FukidasiHonbun"));
		Assert.Equal("とっておきのギャグを披露して！", Game.Text("TextFile"));

		// Text entered through gui is also cut to 42 characters, and empty text shows the
		// placeholder.
		Game.Run("gui " + new string('い', 45), "wait 0.1");
		Assert.Equal(new string('い', 42), Game.Text("FukidasiHonbun"));
		Game.Run("gui", "wait 0.1");
		Assert.Equal("吹き出しの文を入力してね", Game.Text("FukidasiHonbun"));
		Game.Run("gui 洋食の話", "wait 0.1", "press Escape");
		Assert.Equal("洋食の話", PlayerPrefs.GetString(SaveData.fukidasiFree2Key + 1));
		Game.Run("wait 0.1");
		Assert.Equal("OdaiSetting", Host.SceneName);
	}

	[Fact]
	public void TheEchoBoxShowsTheLastTextCutToForty()
	{
		Game.Start();
		// 45 う go in and 40 come out, and the empty gui line afterwards leaves that text as the
		// only label.
		Game.Run("load TextArea", "gui " + new string('う', 45), "wait 0.1", "gui", "wait 0.1");
		Assert.Equal(new[] { new string('う', 40) }, Host.GuiLabels(GameObject.Find("TextArea")));
	}

	[Fact]
	public void TheListCameraFollowsItsTwoCorners()
	{
		Edit(1);
		Camera list = Game.Get<Camera>("ListCamera");
		// On the 480 by 800 screen, the rect runs from pixel (40, 40) to (440, 420), so x is
		// 40/480 ≈ 0.083 and height is 380/800 = 0.475, which the orthographic size matches to 4
		// decimals.
		Assert.Equal(new Rect(40f / 480f, 40f / 800f, 400f / 480f, 380f / 800f), list.rect);
		Assert.Equal(380f / 800f, list.orthographicSize, 4);
	}
}
