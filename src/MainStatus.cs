/*
 * Holds shared program state only as static fields, with no instances: the current mode, frame,
 * panel, re-draw and setting numbers, plus default texts, counts and colors for the topic mode.
 * Every field is static and writable, so any assignment is seen by every reader and lasts for the
 * whole run.
 */
using UnityEngine;

public class MainStatus {

	// モード(総務・幹事・お題)
	public static int modeNum = 1;
	
	// 枠数(大吉1～凶4)
	public static int wakuNum = 0;
	
	// パネル(赤～白)
	public static int panelNum = 0;	

	// 再抽せん値
	public static int resultNum = 0;

	// 設定(ON・OFF)
	public static int settingMode = 0;

	// ルーレットモード用
	public static string mode4Odai = "おみくじ";
	/// <summary>
	/// Fixed at four labels, one per fortune rank, from 大吉 down to 凶.
	/// </summary>
	public static string[] mode4Waku = new string[4]{"大吉", "中吉", "小吉", "凶"};

	// モードお題デフォルト設定
	public static string odaiDef1 = "合コン・パーティ";
	public static string odaiDef2 = "何をたべようかな？";
	public static string odaiDef3 = "どこへ行こうかな？";

	/// <summary>
	/// Each default set has eight slots: six filled names followed by two empty strings.
	/// </summary>
	public static string[] wakuDef1 = new string[8]{"席替え", "一発ギャグ", "禁断の質問", "王様ゲーム", "告白タイム", "他者紹介", "", ""};
	public static string[] wakuDef2 = new string[8]{"和食", "洋食", "中華", "イタリアン", "フレンチ", "エスニック", "", ""};
	public static string[] wakuDef3 = new string[8]{"映画", "買い物", "レジャー", "展覧会", "運動", "アウトドア", "", ""};

	/// <summary>
	/// Balloon defaults are all empty and have the same length, eight, as the waku arrays.
	/// </summary>
	public static string[] fukidasiDef1 = new string[8]{"", "", "", "", "", "", "",""};
	public static string[] fukidasiDef2 = new string[8]{"", "", "", "", "", "", "",""};
	public static string[] fukidasiDef3 = new string[8]{"", "", "", "", "", "", "",""};

	/// <summary>
	/// Six in each set, equal to the count of non-empty entries in the matching wakuDef array.
	/// </summary>
	public static int matoNumDef1 = 6;
	public static int matoNumDef2 = 6;
	public static int matoNumDef3 = 6;

	// ひっくり返す文字
	public static string[] angleChangeChara = new string[]{"-", "=", "(", ")", "<", ">", "[", "]", "{", "}", "ー", "＝", "～", "(", ")", "【", "】", "≪", "≫", "<", ">", "[", "]", "{", "}", "〈", "〉", "「", "」", "『", "』", "〔", "〕", "〜", "(", ")", "（", "）"};

	// パネル色
	public static Color[] panelColor = new Color[16]{new Color(0.941f, 0.039f, 0.039f, 1f), new Color(0.008f, 0.329f, 0.812f, 1f), new Color(1f, 0.929f, 0.094f, 1f), new Color(0f, 0.604f, 0.243f, 1f), new Color(0.631f, 0.11f, 0.678f, 1f), new Color(1f, 0.424f, 0.09f, 1f), new Color(0f, 0.608f, 0.839f, 1f), new Color(1f, 0.451f, 0.518f, 1f), new Color(0.471f, 0.851f, 0.922f, 1f), new Color(0.749f,0.949f, 0.314f, 1f), new Color(1f, 0.961f, 0.533f, 1f), new Color(0.71f, 0.639f, 1f, 1f), new Color(1f, 0.722f, 0.722f, 1f), new Color(0.627f, 0.627f, 0.627f, 1f), new Color(0.196f, 0.196f, 0.196f, 1f), new Color(1f, 1f, 1f, 1f)};

}
