/*
 * Holds the fortune result messages as static string arrays: a top, center and bottom set for each
 * of four result grades. Every array has exactly three entries, so valid indices are 0 to 2. The
 * center messages contain a "\n" that splits them over two lines.
 */
using UnityEngine;

public class OmikuziText
{
	//----------------------
	//おみくじの結果を格納する文字列
	//----------------------
	
	//結果が大吉の場合
	public static string[] textDaikitiTop = new string[3] {"やったー！絶好調！！",
													"大吉おめでとう！！",
													"イエイ！超ハッピー！"};
	/// <summary>
	/// The "\n" splits each center message into two lines.
	/// </summary>
	public static string[] textDaikitiCenter = new string[3] {"今日は何をやっても\nうまくいくよ！",
													   "あなたが主役の日！\n怖いものなしだよ！",
													   "キラキラ輝くあなたに\nみんなメロメロ！"};
	public static string[] textDaikitiBottom = new string[3] {"最高の日を満喫して！",
													   "強気に攻めちゃえ♪",
													   "調子に乗ってもOK！"};
	

	//結果が中吉の場合
	public static string[] textTyukitiTop = new string[3] {"よ～し！イイかんじ！",
													"やったね！中吉だよ！",
													"ララランラッキ～！"};
	public static string[] textTyukitiCenter = new string[3] {"いつもより、いろんな\nことが楽しめそう！",
													   "プチハッピーが\nいっぱいあるかも！",
													   "なかなか充実した\n一日になりそう♪"};
	public static string[] textTyukitiBottom = new string[3] {"気分は爽快～",
													   "思わずスキップ～",
													   "ご飯もおいしいね～"};

	
	//結果が小吉の場合
	public static string[] textSyokitiTop = new string[3] {"おしい！小吉ね！",
												    "ちょっ～と微妙？",
												    "悪くない結果ね～"};
	public static string[] textSyokitiCenter = new string[3] {"良くもなく悪くもなく\n平和な一日ね。",
													   "運勢的には普通ね～\nでも普通が一番！",
													   "がんばらないで\n過ごすのもいいかも！"};
	public static string[] textSyokitiBottom = new string[3] {"一緒にお散歩する？",
													   "お昼寝でもしようか？",
													   "鼻歌でも歌いましょ～"};
	

	//結果が凶の場合
	public static string[] textKyoTop = new string[3] {"ガガーン！残念…",
											    "ショック！凶なんて…",
												"わ～ん、嫌なの出た！"};
	public static string[] textKyoCenter = new string[3] {"今日は何をしても\nうまくいかなさそう…",
												   "カナガワニに噛んで\nもらいましょ～",
												   "うん、まあ、そういう\n日もあるよね…"};
	/// <summary>
	/// Like every array here, this one has three entries, so index 0 to 2.
	/// </summary>
	public static string[] textKyoBottom = new string[3] {"明日はきっといい日！",
												   "一日寝てすごす？",
												   "開運ダンスでも踊る？"};
}
