/*
 * Checks MainProductionTitle's static Load, Save and SetDefaultStatus against SaveData and
 * PlayerPrefs. Each test begins with empty prefs and SaveData.firstStart at 0. The assembly
 * attribute turns off parallel runs because all the test classes share these static stores.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SaveLoadTests
{
	/// <summary>
	/// xUnit makes a new instance for each test, so this reset runs before every test.
	/// </summary>
	public SaveLoadTests()
	{
		PlayerPrefs.DeleteAll();
		SaveData.firstStart = 0;
	}

	[Fact]
	public void FirstLoadSeedsTheThreeSlotsFromThePresetsAndStoresThem()
	{
		MainProductionTitle.Load();

		Assert.Equal(MainStatus.odaiDef1, SaveData.odaiFree1Save);
		Assert.Equal(MainStatus.odaiDef3, SaveData.odaiFree3Save);
		Assert.Equal(6, SaveData.matoNumFree2Save);
		Assert.Equal(MainStatus.wakuDef2, SaveData.wakuFree2Save);
		Assert.Equal(new[] { 0, 1, 2, 3, 4, 5, 6, 7 }, SaveData.panelColorFree3Save);
		Assert.Equal(1, PlayerPrefs.GetInt(SaveData.firstStartKey));

		// A second Load puts preset values back over edits that were never saved.
		SaveData.odaiFree2Save = "changed";
		SaveData.wakuFree2Save[0] = "changed";
		MainProductionTitle.Load();
		Assert.Equal(MainStatus.odaiDef2, SaveData.odaiFree2Save);
		Assert.Equal(MainStatus.wakuDef2[0], SaveData.wakuFree2Save[0]);
	}

	[Fact]
	public void ASavedSlotComesBackFromLoad()
	{
		MainProductionTitle.Load();
		SaveData.odaiFree3Save = "週末";
		SaveData.matoNumFree3Save = 8;
		SaveData.fukidasiFree3Save[7] = "二行\nの吹き出し";
		SaveData.panelColorFree3Save[7] = 15;
		// A round trip must keep a theme name, a panel count, a two-line bubble and a colour
		// index.
		MainProductionTitle.Save();

		SaveData.odaiFree3Save = string.Empty;
		SaveData.matoNumFree3Save = 2;
		SaveData.fukidasiFree3Save[7] = string.Empty;
		SaveData.panelColorFree3Save[7] = 0;
		MainProductionTitle.Load();

		Assert.Equal("週末", SaveData.odaiFree3Save);
		Assert.Equal(8, SaveData.matoNumFree3Save);
		Assert.Equal("二行\nの吹き出し", SaveData.fukidasiFree3Save[7]);
		Assert.Equal(15, SaveData.panelColorFree3Save[7]);
	}

	[Fact]
	public void SetDefaultStatusPutsAPresetIntoASlot()
	{
		MainProductionTitle.Load();
		SaveData.panelColorFree1Save[0] = 9;
		SaveData.matoNumFree1Save = 2;

		// Copies preset 2 into slot 1, including its six-panel count and colours reset to index
		// order.
		MainProductionTitle.SetDefaultStatus(1, 2);

		Assert.Equal(MainStatus.odaiDef2, SaveData.odaiFree1Save);
		Assert.Equal(MainStatus.wakuDef2, SaveData.wakuFree1Save);
		Assert.Equal(6, SaveData.matoNumFree1Save);
		Assert.Equal(0, SaveData.panelColorFree1Save[0]);
	}

	[Fact]
	public void AStoredPanelCountBelowTwoLoadsAsTwo()
	{
		MainProductionTitle.Load();
		// A stored count of 0 is read back as 2.
		PlayerPrefs.SetInt(SaveData.matoNumFree3Key, 0);

		MainProductionTitle.Load();

		Assert.Equal(2, SaveData.matoNumFree3Save);
	}

	[Fact]
	public void SetDefaultReadsTheBubbleTextsOfThePresetsFromTheTextFiles()
	{
		var title = new GameObject("Title").AddComponent<MainProductionTitle>();
		// SetDefault is private; it fills six bubble texts for each preset and leaves the seventh
		// empty.
		typeof(MainProductionTitle).GetMethod("SetDefault", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(title, null);
		MainProductionTitle.Load();

		foreach (string[] texts in new[] { MainStatus.fukidasiDef1, MainStatus.fukidasiDef2, MainStatus.fukidasiDef3 }) {
			for (int i = 0; i < 6; i++) Assert.NotEqual(string.Empty, texts[i]);
			Assert.Equal(string.Empty, texts[6]);
		}
		Assert.Equal(MainStatus.fukidasiDef2[5], SaveData.fukidasiFree2Save[5]);
		Host.Reset();
	}
}
