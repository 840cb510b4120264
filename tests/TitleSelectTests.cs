/*
 * Covers the Title and Select scenes through the Game harness. The tests check the scene order and
 * BGM at start, when PushStart is accepted, quitting with Escape, and the sound switch and its
 * saved setting. They also check the link buttons, how Select shows saved names, short and long
 * presses on Select, the Select voice guide, and the scrolling title background.
 */
using UnityEngine;
using Xunit;

public class TitleSelectTests
{
	[Fact]
	public void StartLoadsTheTitleSeedsTheThemesAndKeepsTheBgmPlaying()
	{
		Game.Start();
		Game.Run("wait 0.1");

		string printed = Game.Printed();
		// The log must start with the First and Title loads and then the main BGM. Moving to
		// Select keeps that BGM playing without starting it again.
		Assert.Matches("^scene: First\nscene: Title\n(.|\n)*sound: kw_bgm_main\n", printed);
		Assert.Equal(MainStatus.odaiDef2, SaveData.odaiFree2Save);
		// The first bubble of slot 1 is expected to hold the preset text loaded at start.
		Assert.Equal("隣の人と席を交換しよう！", SaveData.fukidasiFree1Save[0]);
		Assert.Equal(1, PlayerPrefs.GetInt(SaveData.firstStartKey));

		Game.Run("wait 0.5", "send Title PushStart", "wait 1");
		Assert.Equal("Select", Host.SceneName);
		Assert.True(AudioManagerControl.bgmAudio.isPlaying);
		Assert.DoesNotContain("sound: kw_bgm_main", Game.Printed());
	}

	[Fact]
	public void PushStartWaitsForTheOpeningThenClosesAndLoadsSelect()
	{
		Game.Start();
		// PushStart sent at once is ignored while the opening plays. A later one plays the Change
		// animation, and Select loads between 0.3 and 0.6 s after it.
		Game.Run("send Title PushStart", "wait 1.5");
		Assert.Equal("Title", Host.SceneName);

		Game.Run("send Title PushStart", "wait 0.3");
		Assert.True(Game.Get<Animation>("Change").isPlaying);
		Assert.Equal("Title", Host.SceneName);
		Game.Run("wait 0.3");
		Assert.Equal("Select", Host.SceneName);
	}

	[Fact]
	public void EscapeOnTheTitleQuits()
	{
		Game.Start();
		// After the 0.6 s opening, Escape quits, and quit is the last line printed.
		Game.Run("wait 0.6", "press Escape");
		Assert.True(Host.Quitted);
		Assert.EndsWith("quit\n", Game.Printed());
	}

	[Fact]
	public void TheSoundSwitchMutesAndRestoresSoundAndStaysOffForTheNextRun()
	{
		Game.Start();
		AudioSource voice = Game.Get<AudioSource>("Main Camera");
		// A voice playing on the camera shows that muting also stops audio other than the BGM.
		voice.clip = new AudioClip { name = "voice", length = 5f };
		voice.Play();
		Game.Printed();

		Game.Run("send Title SetSoundActive");
		Assert.False(AudioManagerControl.soundListener.enabled);
		Assert.False(AudioManagerControl.bgmAudio.enabled);
		Assert.False(voice.isPlaying);
		Assert.Equal("kw_title_btn_off", Game.Get<UISprite>("SoundButton").spriteName);
		Assert.Equal(1, PlayerPrefs.GetInt(SaveData.soundOffKey));

		Game.Run("send Title SetSoundActive");
		Assert.True(AudioManagerControl.bgmAudio.isPlaying);
		Assert.Equal("kw_title_btn_on", Game.Get<UISprite>("SoundButton").spriteName);
		// Turning sound back on starts the main BGM again.
		Assert.Contains("sound: kw_bgm_main", Game.Printed());

		Game.Run("send Title SetSoundActive");
		// Turned off again and restarted with the prefs kept, the game starts muted and prints no
		// sound at all.
		Game.Start(clearPrefs: false);
		Game.Run("wait 0.2");
		Assert.False(AudioManagerControl.soundListener.enabled);
		Assert.Equal("kw_title_btn_off", Game.Get<UISprite>("SoundButton").spriteName);
		Assert.DoesNotContain("sound:", Game.Printed());
	}

	[Fact]
	public void EachLinkOpensItsPage()
	{
		Game.Start();
		Game.Printed();
		Game.Run("send Title OpenNORVORA", "send Title OpenIXNOTRA", "send Title OpenLambda", "send Title OpenIXNOTRAYouTube", "send Title OpenChannelOpen");
		// Each of the five link messages must print one line that opens an https page.
		Assert.Equal(5, System.Text.RegularExpressions.Regex.Matches(Game.Printed(), "^open url: https://", System.Text.RegularExpressions.RegexOptions.Multiline).Count);
	}

	[Fact]
	public void SelectShowsTheSavedNamesAndAShortPressSpinsTheTheme()
	{
		Game.Start();
		// An empty saved theme name shows on Select as the fallback name for theme 3.
		SaveData.odaiFree3Save = string.Empty;
		MainProductionTitle.Save();
		Game.Run("wait 0.6", "send Title PushStart", "wait 1.2");
		Assert.Equal(MainStatus.odaiDef1, Game.Text("Theme1"));
		Assert.Equal("フリーテーマ3", Game.Text("Theme3"));

		// A press held 0.2 s counts as short: modeNum is set at once and Roulette loads 0.3 to 0.6
		// s later.
		Game.Run("send Select OdaiSelect2", "wait 0.2", "send Select OdaiSelectRelease", "wait 0.3");
		Assert.Equal(2, MainStatus.modeNum);
		Assert.Equal("Select", Host.SceneName);
		Game.Run("wait 0.3");
		Assert.Equal("Roulette", Host.SceneName);
	}

	[Fact]
	public void SelectPressRules()
	{
		Game.ToSelect();
		// A 0.5 s hold is a long press and opens OdaiSetting. A press ended by OdaiSelectOut does
		// nothing. Theme 4 goes to Roulette on the press alone.
		Game.Run("send Select OdaiSelect3", "wait 0.5");
		Game.Run("wait 0.6");
		Assert.Equal("OdaiSetting", Host.SceneName);

		Game.ToSelect();
		Game.Run("send Select OdaiSelect1", "wait 0.2", "send Select OdaiSelectOut", "wait 1.5");
		Assert.Equal("Select", Host.SceneName);

		Game.Run("send Select OdaiSelect4", "wait 0.6");
		Assert.Equal(4, MainStatus.modeNum);
		Assert.Equal("Roulette", Host.SceneName);
	}

	[Fact]
	public void BackAndEscapeOnSelectGoBackToTheTitle()
	{
		Game.ToSelect();
		Game.Run("send Select BackAction", "wait 0.6");
		Assert.Equal("Title", Host.SceneName);

		Game.ToSelect();
		Game.Run("press Escape", "wait 0.6");
		Assert.Equal("Title", Host.SceneName);
		Assert.False(Host.Quitted);
	}

	[Fact]
	public void TheSelectVoiceGuidePlaysTwoVoicesOnce()
	{
		Game.Start();
		// The first voice plays 0.1 to 0.3 s into Select. The second plays 2.6 to 2.8 s after
		// that, and nothing follows in the next 5 s.
		Game.Run("wait 0.6", "send Title PushStart", "wait 0.54");
		Assert.Equal("Select", Host.SceneName);
		Game.Printed();
		Game.Run("wait 0.1");
		Assert.DoesNotContain("sound:", Game.Printed());
		Game.Run("wait 0.2");
		Assert.Equal("sound: kw_voice_select_1\n", Game.Printed());
		Game.Run("wait 2.6");
		Assert.Equal(string.Empty, Game.Printed());
		Game.Run("wait 0.2");
		Assert.Equal("sound: kw_voice_select_2\n", Game.Printed());
		Game.Run("wait 5");
		Assert.Equal(string.Empty, Game.Printed());
	}

	[Fact]
	public void TheTitleBackgroundScrollsAndWrapsAndTheUiRootFitsTheScreen()
	{
		Game.Start();
		Game.Run("wait 1");
		Transform background = GameObject.Find("Background").transform;
		// After 1 s the background has moved 58 to 64 left of -130. It keeps scrolling to about
		// -1668, then jumps back to -130.
		Assert.InRange(background.localPosition.x, -130f - 64f, -130f - 58f);
		float lowest = 0f;
		for (int i = 0; i < 800 && background.localPosition.x < -150f; i++) {
			lowest = background.localPosition.x;
			Game.Run("wait 0.03");
		}
		Assert.InRange(lowest, -1669f, -1667f);
		Assert.Equal(-130f, background.localPosition.x);
		Assert.Equal(533, Game.Get<UIRoot>("UI Root").manualHeight);
		Assert.Contains("UI Root/Background pos (", Capture("show Background"));
	}

	/// <summary>
	/// Returns only what one command prints, by emptying the log before running it.
	/// </summary>
	static string Capture(string command)
	{
		Game.Printed();
		Game.Run(command);
		return Game.Printed();
	}
}
