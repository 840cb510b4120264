/*
 * Keeps persisted values as static fields: PlayerPrefs key strings, plus in-memory copies of three
 * free-creation slots. Each slot has one prompt string, one int defaulting to 2, and arrays of 8
 * frame texts, 8 bubble texts and 8 panel color ints. No method here reads or writes storage; for
 * example, MainProductionFukidasiSetting edits the arrays and then calls MainProductionTitle.Save.
 */
using UnityEngine;

public class SaveData
{
	//-----------------------------
	//保存したいデータのInt型変数を作成
	//-----------------------------
	
	public static int firstStart;
	
	//------------------------------------
	//データを保存するのにるキー文字を作成
	//------------------------------------
	public static string firstStartKey = "firstStart";		//起動回数
	/// <summary>
	/// SoundActiveControl reads this key with PlayerPrefs.GetInt, and a value of 1 disables its
	/// AudioSource.
	/// </summary>
	public static string soundOffKey = "soundOff";			//音のオン・オフ
	
	public static string odaiFree1Key = "odaiFree1Save";	//自由に作る：おだい文言
	public static string odaiFree2Key = "odaiFree2Save";	//自由に作る：おだい文言
	public static string odaiFree3Key = "odaiFree3Save";	//自由に作る：おだい文言
	public static string matoNumFree1Key = "matoNumFree1Save";	//自由に作る：てんぐ溜め
	public static string matoNumFree2Key = "matoNumFree2Save";	//自由に作る：てんぐ溜め
	public static string matoNumFree3Key = "matoNumFree3Save";	//自由に作る：てんぐ溜め
	public static string wakuFree1Key = "wakuFree1Save";		//自由に作る：枠内文言
	public static string wakuFree2Key = "wakuFree2Save";		//自由に作る：枠内文言
	public static string wakuFree3Key = "wakuFree3Save";		//自由に作る：枠内文言
	public static string fukidasiFree1Key = "fukidasiFree1Save";	//自由に作る：枠内文言（吹き出し）
	public static string fukidasiFree2Key = "fukidasiFree2Save";	//自由に作る：枠内文言（吹き出し）
	public static string fukidasiFree3Key = "fukidasiFree3Save";	//自由に作る：枠内文言（吹き出し）
	public static string panelColorFree1Key = "panelColorFree1Save";	//自由に作る：パネル色
	public static string panelColorFree2Key = "panelColorFree2Save";	//自由に作る：パネル色
	public static string panelColorFree3Key = "panelColorFree3Save";	//自由に作る：パネル色

	//------------------------------------
	//データを保存するのに必要な文字列を作成
	//------------------------------------
	
	//自由に作る：おだい文言デフォ値
	public static string odaiFree1Save;
	public static string odaiFree2Save;
	public static string odaiFree3Save;
	//自由に作る：てんぐ溜めデフォ値
	public static int matoNumFree1Save = 2;
	public static int matoNumFree2Save = 2;
	public static int matoNumFree3Save = 2;
	
	//自由に作る：枠内文言デフォ値
	public static string[] wakuFree1Save = new string[8];
	/// <summary>
	/// Indexed by MainStatus.wakuNum, so valid indexes are 0 to 7. Entries start as null, not
	/// string.Empty.
	/// </summary>
	public static string[] wakuFree2Save = new string[8];
	public static string[] wakuFree3Save = new string[8];
	//自由に作る：吹き出し文言デフォ値
	public static string[] fukidasiFree1Save = new string[8];
	public static string[] fukidasiFree2Save = new string[8];
	public static string[] fukidasiFree3Save = new string[8];
	//自由に作る：パネル色デフォ値
	public static int[] panelColorFree1Save = new int[8];
	/// <summary>
	/// Color entries start at 0 until another value is assigned.
	/// </summary>
	public static int[] panelColorFree2Save = new int[8];
	public static int[] panelColorFree3Save = new int[8];
	
}
