/*
 * Edits the text of one frame label and one speech-bubble label for the save slot picked by
 * MainStatus.modeNum and MainStatus.wakuNum. Start records each label's default text and color,
 * then loads the saved strings from SaveData into the labels. Every OnGUI pass draws an IMGUI text
 * area whose content drives the bubble label, falling back to its default text and color when the
 * area is empty. Escape stores both texts back into SaveData, with unedited text stored as an
 * empty string, calls MainProductionTitle.Save and loads the "OdaiSetting" scene.
 */
using UnityEngine;

public class MainProductionFukidasiSetting : MonoBehaviour {

	
	public GUISkin guiSkin;
	
	public Transform honbunObj;				//本文のオブジェクト
	public Transform wakuInputObj;			//枠の文字を入力するオブジェクト
	public Transform wakuLabelObj;			//枠の文字を表示するオブジェクト

	UIInput wakuInput;			//枠の文字を入力するオブジェクトのコンポーネント
	UILabel wakuLabel;			//枠の文字を表示するオブジェクトのコンポーネント
	
	Color wakuDefColor;				//枠の文字の色のデフォ色

	UILabel honbunLavel;		//本文のオブジェクトのコンポーネント
	Color honbunDefColor;		//本文の文字の色のデフォ色
	
	string wakuDef = string.Empty;		//枠の文字の文字（デフォ）
	string honbunDef = string.Empty;	//本文の文字の文字（デフォ）
	
	int maxChara = 40;
	
	string moji = string.Empty;
	
	Color activeColor = Color.black;
	
	// Use this for initialization
	void Start ()
	{
	
		//それぞれ該当、またデフォルト値をオブジェクトから取得
		wakuInput = wakuInputObj.GetComponent<UIInput>();
		wakuLabel = wakuLabelObj.GetComponent<UILabel>();
		wakuDef = wakuLabel.text;
		wakuDefColor = wakuLabel.color;
		honbunLavel = honbunObj.GetComponent<UILabel>();
		honbunDef = honbunLavel.text;
		honbunDefColor = honbunLavel.color;
		
		TextDataLoadInit();
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Reapplies the default text and color to the UIInput on every frame.
		wakuInput.defaultText = wakuDef;
		wakuInput.mDefaultColor = wakuDefColor;
		
		//エスケープキーで戻る
		if(Input.GetKey(KeyCode.Escape))
		{
			BackAction();
		}
		
	}
	
	void OnGUI()
	{
        if (guiSkin != null) GUI.skin = guiSkin;
		
		// The limit is maxChara plus the label's maxLineCount minus one. For example, 40 with 3
		// lines allows 42 characters.
		moji = GUI.TextArea (new Rect(30, 230, 420, 250), moji, maxChara + honbunLavel.maxLineCount -1);
		
		if(moji != string.Empty)
		{
			honbunLavel.text = moji;
			honbunLavel.color = Color.black;
		}
		else
		{
			honbunLavel.text = honbunDef;
			honbunLavel.color = honbunDefColor;
		}
	}
	
	/// <summary>
	/// A modeNum other than 1, 2 or 3 leaves both strings empty, so nothing is loaded. wakuNum
	/// indexes arrays of 8, so it must be from 0 to 7.
	/// </summary>
	void TextDataLoadInit()
	{
		//セーブデータを取得するための文字列を格納するのに必要な変数
		string saveDataWaku = string.Empty;
		string saveDataFukidasi = string.Empty;
		//該当のテーマを選んでいたらそこからセーブデータを取得するための文字列を格納する
		switch(MainStatus.modeNum)
		{
			case 1:
				saveDataWaku = SaveData.wakuFree1Save[MainStatus.wakuNum];
				saveDataFukidasi = SaveData.fukidasiFree1Save[MainStatus.wakuNum];
				break;
			case 2:
				saveDataWaku = SaveData.wakuFree2Save[MainStatus.wakuNum];
				saveDataFukidasi = SaveData.fukidasiFree2Save[MainStatus.wakuNum];
				break;
			case 3:
				saveDataWaku = SaveData.wakuFree3Save[MainStatus.wakuNum];
				saveDataFukidasi = SaveData.fukidasiFree3Save[MainStatus.wakuNum];
				break;
		}
		//取得した文字列がデフォルトではない場合は、取得した文字列を表示する
		if(saveDataWaku != string.Empty)
		{
			wakuLabel.text = saveDataWaku;
			wakuLabel.color = activeColor;
		}
		//取得した文字列がデフォルトではない場合は、取得した文字列を表示する
		if(saveDataFukidasi != string.Empty)
		{
			// Seeding moji matters because OnGUI rewrites the bubble label from moji on each pass;
			// without this, the next pass would reset the label to its default.
			moji = saveDataFukidasi;
			honbunLavel.text = saveDataFukidasi;
			honbunLavel.color = activeColor;
		}
	}
	
	//戻る動作
	void BackAction()
	{
		//枠内の文字
		string wakuSaveData = wakuLabel.text;
		//吹き出し内の文字
		string fukidasiSaveData = honbunLavel.text;
		//デフォルトのままの場合はデータは保存されないようにstring.Emptyを値にいれる
		if(wakuSaveData == wakuDef || wakuSaveData == "|")
		{
			// Text equal to its default, or to "|", counts as unedited and is stored empty, which
			// is the value TextDataLoadInit skips when loading.
			wakuSaveData = string.Empty;
		}
		if(fukidasiSaveData == honbunDef)
		{
			fukidasiSaveData = string.Empty;
		}
		//それぞれの該当データに文字列を代入する
		switch(MainStatus.modeNum)
		{
			case 1:
				SaveData.wakuFree1Save[MainStatus.wakuNum] = wakuSaveData;
				SaveData.fukidasiFree1Save[MainStatus.wakuNum] = fukidasiSaveData;
				break;
			case 2:
				SaveData.wakuFree2Save[MainStatus.wakuNum] = wakuSaveData;
				SaveData.fukidasiFree2Save[MainStatus.wakuNum] = fukidasiSaveData;
				break;
			case 3:
				SaveData.wakuFree3Save[MainStatus.wakuNum] = wakuSaveData;
				SaveData.fukidasiFree3Save[MainStatus.wakuNum] = fukidasiSaveData;
				break;
		}
		
		//セーブメソッドを起動
		MainProductionTitle.Save();
		//セーブ成功のデバッグ表示
		Debug.Log ("Save OK!!");
		//遷移
		Application.LoadLevel("OdaiSetting");
	}
}
