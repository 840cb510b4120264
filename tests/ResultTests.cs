/*
 * Drives the Result scene through the Game test harness. Each test starts a game, writes the mode
 * and winning panel into MainStatus, saves the slots and loads Result, then checks labels,
 * sprites, transforms, BGM volume and the printed log. The cases are a free-theme result, the
 * layout used when the bubble text is empty, a fortune result, the random character sprites,
 * animation event handlers, and a full round from Title through Select and Roulette and back.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ResultTests
{
	/// <summary>
	/// For tests that edit no slot; tests that change SaveData call Game.Start themselves, make
	/// their edits, then call Open.
	/// </summary>
	static void ShowResult(int mode, int winner)
	{
		Game.Start();
		Open(mode, winner);
	}

	/// <summary>Saves the themes and opens the result of one panel, as a finished spin leaves it.</summary>
	static void Open(int mode, int winner)
	{
		// The mode and winner are set before the load command, so the scene has them when it sets
		// itself up.
		MainStatus.modeNum = mode;
		MainStatus.resultNum = winner;
		// Stores the caller's SaveData edits before the scene loads.
		MainProductionTitle.Save();
		// Empties the log, so later checks only see what the Result load printed.
		Game.Printed();
		Game.Run("load Result", "wait 0.1");
	}

	[Fact]
	public void AFreeThemeResultShowsTheSavedPanelAndLeadsBackToTheRoulette()
	{
		Game.Start();
		// Panel 3 of slot 2 gets colour index 7 and its own label, so the checks below can tell
		// the saved values from the presets.
		SaveData.panelColorFree2Save[3] = 7;
		SaveData.wakuFree2Save[3] = "パスタ";
		Open(2, 3);

		Assert.Equal(new[] { "パスタ", "パスタ", "パスタ" }, new[] { "WakuLabel", "WakuLabelSub1", "WakuLabelSub2" }.Select(Game.Text));
		// The bubble text was never edited, so it is expected to match preset 2's text for panel
		// 3.
		Assert.Equal(MainStatus.fukidasiDef2[3], Game.Text("Honbun"));
		Assert.Equal(MainStatus.panelColor[7], Game.Get<UISprite>("Waku").color);
		Assert.Contains("sound: kw_se_result_hit", Game.Printed());
		// The BGM starts silent, is part way up after 1.4 s and at full volume after 2.8 s.
		Assert.Equal(0f, AudioManagerControl.bgmAudio.volume);
		Game.Run("wait 1.4");
		Assert.InRange(AudioManagerControl.bgmAudio.volume, 0.1f, 0.9f);
		Game.Run("wait 1.4");
		Assert.Equal(1f, AudioManagerControl.bgmAudio.volume);
		// The back button has not appeared yet, and Escape sent now leaves the scene on Result.
		Assert.Null(GameObject.Find("BackButton"));
		Game.Run("press Escape", "wait 0.6");
		Assert.Equal("Result", Host.SceneName);

		Game.Run("wait 0.2");
		Assert.NotNull(GameObject.Find("BackButton"));
		Game.Run("send Result BackButtonAction", "wait 0.6");
		Assert.Equal("Roulette", Host.SceneName);
		Assert.Equal(1f, AudioManagerControl.bgmAudio.volume);
	}

	[Fact]
	public void APanelWithNoBubbleTextTakesTheSecondLayout()
	{
		Game.Start();
		// An empty bubble text selects the second layout: frame sprites ending in _2, a stretched
		// frame, outlined labels, no Honbun, and ResultTxt raised to y 240.
		SaveData.fukidasiFree1Save[4] = string.Empty;
		Open(1, 4);

		Assert.Equal("kw_result_obj_bgv_waku_2", Game.Get<UISprite>("Waku").spriteName);
		Assert.Equal("kw_result_obj_waku_2", Game.Get<UISprite>("WakuLine").spriteName);
		// The frames are the base sizes scaled by 1.2 across and 0.8 down: 400 by 260 becomes 480
		// by 208, and 420 by 280 becomes 504 by 224.
		Assert.Equal(new Vector3(400f * 1.2f, 260f * 0.8f, 1f), GameObject.Find("Waku").transform.localScale);
		Assert.Equal(new Vector3(420f * 1.2f, 280f * 0.8f, 1f), GameObject.Find("WakuLine").transform.localScale);
		string[] labels = { "WakuLabel", "WakuLabelSub1", "WakuLabelSub2" };
		Assert.Equal(new[] { new Vector2(3f, 3f), new Vector2(3f, 0f), new Vector2(0f, 3f) }, labels.Select(n => Game.Get<UILabel>(n).effectDistance));
		Assert.All(labels, n => {
			Assert.Equal(UILabel.Effect.Outline, Game.Get<UILabel>(n).effectStyle);
			Assert.NotNull(Game.Get<UILabel>(n).font);
			Assert.Equal(new Vector3(96f, 96f, 1f), GameObject.Find(n).transform.localScale);
		});
		Assert.Equal(new Vector3(0f, 80f, 0f), GameObject.Find("WakuBG").transform.localPosition);
		Assert.Null(GameObject.Find("Honbun"));
		Assert.Equal(240f, GameObject.Find("ResultTxt").transform.localPosition.y);
	}

	[Fact]
	public void TheSecondLayoutPassesOverALabelLeftUnassigned()
	{
		Game.Start();
		SaveData.fukidasiFree1Save[4] = string.Empty;
		// Open is not used, because the label field has to be cleared after the load but before
		// the first update.
		MainStatus.resultNum = 4;
		MainProductionTitle.Save();
		Game.Run("load Result");
		// With WakuLabelSub1 unset, the second layout still scales the other labels to 96 and
		// leaves the unset one at 48.
		GameObject.Find("Result").GetComponent<KwResultSetting>().WakuLabelSub1 = null;
		Game.Run("wait 0.1");

		Assert.Equal("kw_result_obj_bgv_waku_2", Game.Get<UISprite>("Waku").spriteName);
		Assert.Equal(new Vector3(96f, 96f, 1f), GameObject.Find("WakuLabelSub2").transform.localScale);
		Assert.Equal(new Vector3(48f, 48f, 1f), GameObject.Find("WakuLabelSub1").transform.localScale);
		Assert.Null(GameObject.Find("Honbun"));
	}

	[Fact]
	public void AFortuneResultShowsTheGradeAndThreeTextsOfIt()
	{
		ShowResult(4, 2);

		Assert.Equal("小吉", Game.Text("WakuLabel"));
		// Honbun is one top, one centre and one bottom text from the matching OmikuziText lists,
		// joined by newlines, so each part is matched by where it sits.
		string honbun = Game.Text("Honbun");
		Assert.Contains(OmikuziText.textSyokitiTop, t => honbun.StartsWith(t + "\n"));
		Assert.Contains(OmikuziText.textSyokitiCenter, t => honbun.Contains("\n" + t + "\n"));
		Assert.Contains(OmikuziText.textSyokitiBottom, t => honbun.EndsWith("\n" + t));
		Assert.Equal(MainStatus.panelColor[2], Game.Get<UISprite>("Waku").color);
		Assert.Equal("kw_result_obj_bgv_waku", Game.Get<UISprite>("Waku").spriteName);
	}

	[Fact]
	public void TheCharactersTakeARandomSpriteWithItsScale()
	{
		// scales[i] is the expected size for waniSpriteNameList[i].
		var scales = new[] { new Vector2(170f, 184f), new Vector2(233f, 156f), new Vector2(168f, 178f), new Vector2(171f, 174f), new Vector2(164f, 162f), new Vector2(197f, 95f), new Vector2(166f, 184f) };
		var seen = new System.Collections.Generic.HashSet<string>();
		for (int run = 0; run < 6; run++) {
			Game.Start();
			// Seeding with the run number makes each run repeatable but different; six seeds must
			// give more than one sprite.
			Random.InitState(run);
			Open(1, run);
			var characters = GameObject.Find("Result").GetComponent<ChangeSpriteResult>();
			UISprite wani = Game.Get<UISprite>("Wani");
			int index = System.Array.IndexOf(characters.waniSpriteNameList, wani.spriteName);
			Assert.InRange(index, 0, 6);
			// The cast to Vector2 drops z, so only width and height are compared.
			Assert.Equal(scales[index], (Vector2)wani.transform.localScale);
			Assert.Contains(Game.Get<UISprite>("Bird").spriteName, characters.birdSpriteNameList);
			seen.Add(wani.spriteName);
		}
		Assert.True(seen.Count > 1);
	}

	[Fact]
	public void AnimationEventsResizeTheEffectAndLoopTheMainClip()
	{
		ShowResult(1, 0);
		// The event sets one of three effect sprites and sizes the effect to that sprite's outer
		// rectangle.
		Game.Run("send Effect SpriteListGet");
		UISprite effect = Game.Get<UISprite>("Effect");
		UIAtlas.Sprite sprite = effect.atlas.GetSprite(effect.spriteName);
		Assert.Contains(effect.spriteName, new[] { "kw_result_eff_1", "kw_result_eff_2", "kw_result_eff_3" });
		Assert.Equal(new Vector3(sprite.outer.width, sprite.outer.height, 1f), effect.transform.localScale);

		Game.Run("send MainAnim AnimationLoopFrameSet 1.5");
		Assert.Equal(1.5f, Game.Get<Animation>("MainAnim")["kw_result_anim_main"].time);
	}

	[Fact]
	public void AWholeRoundFromTheTitleToTheResultAndBack()
	{
		Game.Start();
		// Waits out the title opening, short-presses theme 2, spins, taps to stop, then allows 20
		// s for the stop and the flash to finish.
		Game.Run("wait 0.6", "send Title PushStart", "wait 1.2",
			"send Select OdaiSelect2", "wait 0.1", "send Select OdaiSelectRelease", "wait 1.2",
			"send Roulette TouchRoulette", "wait 1.4", "tap 240 400", "wait 20");

		Assert.Equal("Result", Host.SceneName);
		Assert.Equal(2, MainStatus.modeNum);
		Assert.Equal(MainStatus.wakuDef2[MainStatus.resultNum], Game.Text("WakuLabel"));
		Assert.Equal(MainStatus.fukidasiDef2[MainStatus.resultNum], Game.Text("Honbun"));
		// The scene loads and the stop voice must appear in this order.
		Assert.Matches("scene: Select\n(.|\n)*scene: Roulette\n(.|\n)*sound: kw_voice_roulet_stop\n(.|\n)*scene: Result\n", Game.Printed());

		Game.Run("send Result BackButtonAction", "wait 0.6");
		Assert.Equal("Roulette", Host.SceneName);
	}
}
