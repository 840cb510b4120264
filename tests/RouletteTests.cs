/*
 * Drives the Roulette scene. Spin goes to Select, writes the panel count for a free theme, presses
 * that theme and waits through the opening. The tests then read the wheel under RouletteMain,
 * whose children are the panels in order. They reach RouletteControl's private state
 * (setAnimProduct, stopAngle, randomResult and the StopControl methods) by reflection. Covered
 * here are panel layout and colours, spin speed, the stop angle and the winner's flash, tapping
 * through to Result, going back, the character's sway, tap effects, Tbard animation events and the
 * stop tables.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class RouletteTests
{
	/// <summary>A short press on the theme in Select (theme 4 is the fortune), then the opening animation.</summary>
	static void Spin(int theme, int count)
	{
		Game.ToSelect();
		// Theme 4's panel count is not set, and a press alone reaches Roulette. The free themes
		// need a press and then a release 0.1 s later, which counts as a short press.
		if (theme != 4) {
			SetCount(theme, count);
			Game.Run("send Select OdaiSelect" + theme, "wait 0.1", "send Select OdaiSelectRelease");
		}
		else Game.Run("send Select OdaiSelect4");
		// Roulette is loaded after the first 0.6 s; the second wait lets the opening play before
		// the caller acts.
		Game.Run("wait 0.6");
		Assert.Equal("Roulette", Host.SceneName);
		Game.Run("wait 0.6");
	}

	static void SetCount(int theme, int count)
	{
		// Any theme number other than 1 to 3 changes no count.
		if (theme == 1) SaveData.matoNumFree1Save = count;
		if (theme == 2) SaveData.matoNumFree2Save = count;
		if (theme == 3) SaveData.matoNumFree3Save = count;
	}

	static object Field(object target, string name)
	{
		// GetField returns null for an unknown name, so a misspelt field throws here rather than
		// returning null.
		return target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
	}

	static Transform Wheel { get { return GameObject.Find("RouletteMain").transform; } }

	/// <summary>
	/// Each panel's label is one UILabel per character, so this gives panel i's letters in child
	/// order.
	/// </summary>
	static UILabel[] Letters(int panel) { return Wheel.GetChild(panel).GetComponentsInChildren<UILabel>(); }

	[Fact]
	public void EachPanelsLabelStandsOneLetterALineCentredWithTurnedDashes()
	{
		Game.ToSelect();
		// Two panels: the first label contains a dash, the second label is empty and uses colour
		// index 9.
		SaveData.matoNumFree1Save = 2;
		SaveData.wakuFree1Save[0] = "A-B";
		SaveData.wakuFree1Save[1] = string.Empty;
		SaveData.panelColorFree1Save[1] = 9;
		Game.Run("send Select OdaiSelect1", "wait 0.1", "send Select OdaiSelectRelease", "wait 0.6");

		UILabel[] first = Letters(0);
		Assert.Equal(new[] { "A", "-", "B" }, first.Select(l => l.text));
		// Letters are stacked 37 apart around the centre: three give y 37, 0 and -37, two give
		// 18.5 and -18.5. The dash is turned 270 degrees and moved 3 to the right.
		Assert.Equal(new[] { 37f, 0f, -37f }, first.Select(l => l.transform.localPosition.y));
		Assert.Equal(new[] { 0f, 3f, 0f }, first.Select(l => l.transform.localPosition.x));
		Assert.Equal(new[] { 0f, 270f, 0f }, first.Select(l => l.transform.localEulerAngles.z));
		UILabel[] second = Letters(1);
		// An empty saved label shows the placeholder name, two letters long.
		Assert.Equal(new[] { "枠", "名" }, second.Select(l => l.text));
		Assert.Equal(new[] { 18.5f, -18.5f }, second.Select(l => l.transform.localPosition.y));
		Assert.Equal(new Vector3(36f, 36f, 1f), second[0].transform.localScale);
		Assert.Equal(MainStatus.panelColor[0], Wheel.GetChild(0).GetComponentInChildren<UISprite>().color);
		Assert.Equal(MainStatus.panelColor[9], Wheel.GetChild(1).GetComponentInChildren<UISprite>().color);
	}

	[Theory]
	[InlineData(1, 2)]
	[InlineData(2, 4)]
	[InlineData(3, 6)]
	[InlineData(1, 8)]
	[InlineData(4, 4)]
	public void TheWheelHasOnePanelPerSegmentOfTheTheme(int theme, int count)
	{
		Spin(theme, count);

		Assert.Equal(count, Wheel.childCount);
		for (int i = 0; i < count; i++) {
			// Panel i is turned back by i segments. For 6 panels this gives 0, 300, 240 and so on;
			// the modulo turns 360 into 0 for i = 0.
			Assert.Equal((360f - 360f / count * i) % 360f, Wheel.GetChild(i).localEulerAngles.z, 3);
			Assert.Equal(MainStatus.panelColor[i], Wheel.GetChild(i).GetComponentInChildren<UISprite>().color);
			Assert.Equal("kw_roulet_obj_mato_" + count, Wheel.GetChild(i).GetComponentInChildren<UISprite>().spriteName);
		}
		Assert.Equal("kw_roulet_obj_mato_" + count + "_front", Game.Get<UISprite>("RouletteFront").spriteName);
		Assert.Equal("kw_roulet_obj_00" + theme, Game.Get<UISprite>("OdaiSprite").spriteName);
		if (theme == 4) {
			Assert.Null(GameObject.Find("OdaiLabel"));
			// The fortune wheel's four panels spell out MainStatus.mode4Waku.
			Assert.Equal(MainStatus.mode4Waku, Enumerable.Range(0, 4).Select(i => string.Concat(Letters(i).Select(l => l.text))));
		}
		else {
			Assert.Equal(new[] { SaveData.odaiFree1Save, SaveData.odaiFree2Save, SaveData.odaiFree3Save }[theme - 1], Game.Text("OdaiLabel"));
			string[] saved = new[] { SaveData.wakuFree1Save, SaveData.wakuFree2Save, SaveData.wakuFree3Save }[theme - 1];
			// An empty saved label is expected to show the placeholder name.
			for (int i = 0; i < count; i++) Assert.Equal(saved[i] == string.Empty ? "枠名" : saved[i], string.Concat(Letters(i).Select(l => l.text)));
		}
	}

	[Theory]
	[InlineData(1, 8)]
	[InlineData(2, 4)]
	[InlineData(3, 6)]
	[InlineData(1, 2)]
	[InlineData(4, 4)]
	public void ASpinSpeedsUpStopsOnTheChosenAngleFlashesTheWinnerAndShowsTheResult(int theme, int count)
	{
		Spin(theme, count);
		// Empties the log, so the start-voice check only sees output from after the touch.
		Game.Printed();
		Game.Run("send Roulette TouchRoulette", "wait 0.1");
		Assert.True(GameObject.Find("StartText").activeSelf);
		Assert.Null(GameObject.Find("BackButton"));
		Assert.Contains("sound: kw_voice_roulet_start", Game.Printed());

		// At full speed the wheel turns 24 degrees in 0.03 s, which is 800 degrees a second. The
		// difference is taken backwards and plus 360, so passing 0 still gives 24.
		Game.Run("wait 1.3");
		float before = Wheel.eulerAngles.z;
		Game.Run("wait 0.03");
		Assert.Equal(24f, (before - Wheel.eulerAngles.z + 360f) % 360f, 2);
		Game.Run("tap 240 400");
		Assert.True(GameObject.Find("StopText").activeSelf);
		Assert.Contains("sound: kw_voice_roulet_stop", Game.Printed());

		var control = GameObject.Find("Roulette").GetComponent<RouletteControl>();
		// The Tbard clips expected to play after the stop, in list order.
		var products = (List<AnimationClip>)Field(control, "setAnimProduct");
		Animation tbard = Game.Get<Animation>("Tbard");
		var played = new List<string>();
		// Steps 30 ms at a time for at most 1200 frames (36 s) until a product clip plays. By then
		// the wheel must rest within 2 degrees of stopAngle.
		for (int frame = 0; frame < 1200 && !products.Any(p => tbard.IsPlaying(p.name)); frame++) Game.Run("wait 0.03");
		float stopAngle = (float)Field(control, "stopAngle");
		Assert.InRange(Wheel.eulerAngles.z, stopAngle - 2f, stopAngle + 2f);
		Assert.Contains(products, p => tbard.IsPlaying(p.name));
		Assert.InRange(MainStatus.resultNum, 0, count - 1);

		UISprite winner = Wheel.GetChild(MainStatus.resultNum).GetComponentInChildren<UISprite>();
		Color colour = winner.color;
		var flashes = new List<bool>();
		// While Roulette is still loaded, each frame records a change of playing clip and a change
		// of whether the winner's sprite is white. The clips must play in list order, and the
		// winner must flash white three times, starting from not white.
		for (int frame = 0; frame < 300 && Host.SceneName == "Roulette"; frame++) {
			string clip = products.Select(p => p.name).FirstOrDefault(tbard.IsPlaying);
			if (clip != null && (played.Count == 0 || played[played.Count - 1] != clip)) played.Add(clip);
			if (flashes.Count == 0 || flashes[flashes.Count - 1] != (winner.color == Color.white)) flashes.Add(winner.color == Color.white);
			Game.Run("wait 0.03");
		}
		Assert.Equal(products.Select(p => p.name), played);
		Assert.Equal(new[] { false, true, false, true, false, true, false }, flashes.Take(7));
		string printed = Game.Printed();
		// A fortune result picks one of four voices by winner index; a free theme plays the finish
		// voice.
		string winnerVoice = theme == 4 ? new[] { "daikiti", "tyukiti", "syokiti", "kyo" }[MainStatus.resultNum] : "finish_";
		Assert.Contains("sound: kw_voice_roulet_" + winnerVoice, printed);
		// Splitting gives one more piece than there are matches, so more than three pieces means
		// the decide sound played at least three times.
		Assert.True(printed.Split("sound: kw_se_decide").Length > 3);
		Assert.Equal("Result", Host.SceneName);
	}

	[Fact]
	public void TheWinnersLabelsHideAndATapDuringTheFlashLoadsTheResult()
	{
		Spin(2, 4);
		// Without a second tap, the flash runs out and Result loads within the 20 s.
		Game.Run("send Roulette TouchRoulette", "wait 1.3", "tap 240 400", "wait 20");
		Assert.Equal("Result", Host.SceneName);

		Spin(2, 4);
		Game.Run("send Roulette TouchRoulette", "wait 1.3", "tap 240 400");
		// Waits for the winner's first white flash. At that moment its letters are hidden while
		// the next panel's letters stay shown.
		for (int frame = 0; frame < 1200 && Wheel.GetChild(MainStatus.resultNum).GetComponentInChildren<UISprite>().color != Color.white; frame++) Game.Run("wait 0.03");
		Assert.All(Letters(MainStatus.resultNum), l => Assert.False(l.enabled));
		Assert.All(Letters((MainStatus.resultNum + 1) % 4), l => Assert.True(l.enabled));
		// A tap during the flash starts the move; Result loads between 0.3 and 0.6 s later.
		Game.Run("tap 10 10", "wait 0.3");
		Assert.Equal("Roulette", Host.SceneName);
		Game.Run("wait 0.3");
		Assert.Equal("Result", Host.SceneName);
	}

	[Fact]
	public void BackBeforeSpinningGoesBackToSelect()
	{
		Spin(1, 6);
		// Before a spin, both BackSelect on a free theme and Escape on the fortune return to
		// Select.
		Game.Run("send Roulette BackSelect", "wait 0.6");
		Assert.Equal("Select", Host.SceneName);

		Spin(4, 4);
		Game.Run("press Escape", "wait 0.6");
		Assert.Equal("Select", Host.SceneName);
	}

	[Fact]
	public void TheCharacterSwaysDuringTheSpinAndSettlesAfterTheStopTap()
	{
		Spin(3, 6);
		Transform kakashi = GameObject.Find("Kakashi").transform;
		Animation anim = kakashi.GetComponent<Animation>();
		// Before the touch the character rests at angle 0 and its animation is stopped.
		Game.Run("wait 0.5");
		Assert.Equal(0f, kakashi.eulerAngles.z);
		Assert.False(anim.isPlaying);

		Game.Run("send Roulette TouchRoulette");
		var angles = new HashSet<float>();
		int playing = 0;
		// Over 40 frames of 30 ms, the angle must take more than 10 values and the animation must
		// play in more than 35 frames.
		for (int frame = 0; frame < 40; frame++) {
			Game.Run("wait 0.03");
			angles.Add(kakashi.eulerAngles.z);
			if (anim.isPlaying) playing++;
		}
		Assert.True(angles.Count > 10);
		Assert.True(playing > 35);
		// One second after the stop tap the character is back at angle 0.
		Game.Run("tap 240 400", "wait 1");
		Assert.Equal(0f, kakashi.eulerAngles.z);
	}

	[Fact]
	public void AClipPickerOnAnotherObjectPlaysTheCharacterItNames()
	{
		Spin(3, 6);
		GameObject kakashi = GameObject.Find("Kakashi");
		// Kakashi's own picker is turned off, so only the new picker can start its animation.
		kakashi.GetComponent<AnimationClipSelect>().enabled = false;
		var picker = new GameObject("Picker");
		// The picker is built inactive and only turned on once GameObjectName is set, so the
		// component has its target when it becomes enabled.
		picker.SetActive(false);
		picker.AddComponent<AnimationClipSelect>().GameObjectName = kakashi.transform;
		picker.SetActive(true);

		Game.Run("send Roulette TouchRoulette");
		Animation anim = kakashi.GetComponent<Animation>();
		int playing = 0;
		for (int frame = 0; frame < 40; frame++) {
			Game.Run("wait 0.03");
			if (anim.isPlaying) playing++;
		}
		Assert.True(playing > 35);
	}

	[Fact]
	public void ATapPutsAnEffectUnderTheUiRootThatDestroysItself()
	{
		Spin(1, 6);
		// A tap at (100, 200) spawns the effect under UI Root at that local position, scaled 0.8.
		Game.Run("tap 100 200");
		Transform effect = GameObject.Find("TapEffect(Clone)").transform;
		Assert.Equal("UI Root", effect.parent.name);
		Assert.Equal(new Vector3(100f, 200f, 1f), effect.localPosition);
		Assert.Equal(new Vector3(0.8f, 0.8f, 0.8f), effect.localScale);

		// By the next frame the effect is gone, and the destroyed object then tests as false.
		Game.Run("send TapEffect(Clone) DestroyGameObject", "wait 0.03");
		Assert.Null(GameObject.Find("TapEffect(Clone)"));
		Assert.False(effect.gameObject);
	}

	[Fact]
	public void AnimationEventsOnTheTbardChangeItsSpritesObjectsAndClips()
	{
		Spin(1, 6);
		Animation tbard = Game.Get<Animation>("Tbard");
		UISprite sprite = Game.Get<UISprite>("TbardSprite");
		GameObject startText = GameObject.Find("Roulette").GetComponent<RouletteControl>().StartTextObj;
		UISprite stopText = GameObject.Find("Roulette").GetComponent<RouletteControl>().StopTextObj.GetComponent<UISprite>();

		// Each event message carries its argument after the name: a sprite name, an alpha, or a
		// time for the idle clip.
		Game.Run("send Tbard SetSprite kw_roulet_obj_tbard_2", "send Tbard SetAlpha 0.25", "send Tbard AnimationLoopFrameSet 0.5");
		Assert.Equal("kw_roulet_obj_tbard_2", sprite.spriteName);
		Assert.Equal(0.25f, sprite.alpha);
		Assert.Equal(0.5f, tbard["kw_roulet_anim_tbard_idle"].time);

		// Index arguments pick objects in a list; here 0 is the start text and 1 is the back
		// button.
		Game.Run("send Tbard GameObjectEnable 0");
		Assert.True(startText.activeSelf);
		Game.Run("send Tbard GameObjectDisable 1");
		Assert.Null(GameObject.Find("BackButton"));
		Game.Run("send Tbard TweenAlphaEnable 0");
		Assert.True(startText.GetComponent<TweenAlpha>().enabled);
		Game.Run("send Tbard TweenAlphaDisable 0");
		Assert.False(startText.GetComponent<TweenAlpha>().enabled);
		GameObject backButton = GameObject.Find("Roulette").GetComponent<RouletteControl>().backButtonObj;
		backButton.GetComponent<UIButtonMessage>().enabled = false;
		Game.Run("send Tbard ButtonMessageEnable 1");
		Assert.True(backButton.GetComponent<UIButtonMessage>().enabled);

		// Index 2 plays the product1 stop clip; sending 9 and then -1 leaves that clip playing.
		Game.Run("send Tbard AnimationClipSelect 2");
		Assert.True(tbard.IsPlaying("kw_roulet_anim_product1_stop"));
		Game.Run("send Tbard AnimationClipSelect 9", "send Tbard AnimationClipSelect -1");
		Assert.True(tbard.IsPlaying("kw_roulet_anim_product1_stop"));

		UISprite start = startText.GetComponent<UISprite>();
		// The fade takes about a second: alpha is near 0.5 after 0.5 s and 0 after 1.1 s.
		Game.Run("send Tbard AnimFadeOut 0", "wait 0.5");
		Assert.Equal(0.5f, start.alpha, 1);
		Game.Run("wait 0.6");
		Assert.Equal(0f, start.alpha);
		Game.Run("send Tbard AnimFadeIn 0", "wait 1.1");
		Assert.Equal(1f, start.alpha);
		// AnimFadeOutALL first puts the stop text back at alpha 1. After 0.5 s of AnimFadeInAll
		// the stop text reads 0, while the start text is near 0.5.
		stopText.alpha = 0.5f;
		Game.Run("send Tbard AnimFadeOutALL");
		Assert.Equal(1f, stopText.alpha);
		Game.Run("wait 1.1");
		Assert.Equal(0f, start.alpha);
		Game.Run("send Tbard AnimFadeInAll", "wait 0.5");
		Assert.Equal(0f, stopText.alpha);
		Assert.Equal(0.5f, start.alpha, 1);
	}

	[Theory]
	[InlineData(2)]
	[InlineData(4)]
	[InlineData(6)]
	[InlineData(8)]
	public void TheStopTablesPutTheWinnerAndItsOppositeUnderTheSameMark(int count)
	{
		Spin(1, count);
		var control = GameObject.Find("Roulette").GetComponent<RouletteControl>();
		// The private StopControl method for this count is called with randomResult 0 and then 1,
		// with the wheel swept in half-segment steps.
		MethodInfo stop = typeof(RouletteControl).GetMethod("StopControl" + count, BindingFlags.Instance | BindingFlags.NonPublic);
		FieldInfo random = typeof(RouletteControl).GetField("randomResult", BindingFlags.Instance | BindingFlags.NonPublic);
		float segment = 360f / count;
		var marks = new HashSet<float>();
		// For 6 panels the segment is 60 degrees, so the angles tried are 0.5, 30.5, 60.5 and so
		// on up to 330.5.
		for (float angle = 0.5f; angle < 360f; angle += segment / 2f) {
			Wheel.localEulerAngles = new Vector3(0f, 0f, angle);
			var winners = new int[2];
			for (int r = 0; r < 2; r++) {
				random.SetValue(control, r);
				// resultNum is set to -1 first, so each call has to write its own winner.
				MainStatus.resultNum = -1;
				stop.Invoke(control, null);
				winners[r] = MainStatus.resultNum;
			}
			float stopAngle = (float)Field(control, "stopAngle");
			// randomResult 1 must land on the panel opposite randomResult 0. With 6 panels, winner
			// 2 pairs with (2 + 3) % 6 = 5.
			Assert.Equal((winners[0] + count / 2) % count, winners[1]);
			// The stopAngle from the second call, minus winners[0]'s segment offset and brought
			// into 0 to 360, must come out as one value across the whole sweep.
			marks.Add(((stopAngle - segment * winners[0]) % 360f + 360f) % 360f);
			// Measured backwards, the wheel must still travel between half a segment and one and a
			// half segments to reach the stop angle.
			Assert.InRange(((angle - stopAngle) % 360f + 360f) % 360f, segment / 2f, segment * 1.5f);
		}
		Assert.Single(marks);
	}
}
