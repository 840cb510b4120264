/*
 * Edits the waku and honbun texts of one slot through the touch keyboard. TextDataLoadInit fills
 * both labels from the SaveData arrays picked by MainStatus.modeNum and MainStatus.wakuNum. OnGUI
 * copies keyboard text into them only while MainStatus.settingMode is 1. BackActionFukidasi writes
 * the label texts back, saves and sends OdaiSetMode. An empty text always shows the placeholder
 * text and colour the label had at Start.
 */
using UnityEngine;

public class FukidasiSetting : MonoBehaviour
{
	public GUISkin guiSkin;
	public Transform honbunObj;
	public Transform wakuInputObj;
	public Transform wakuLabelObj;
	
	UIInput wakuInput;
	UILabel wakuLabel;
	Color wakuDefColor;
	
	UILabel honbunLavel;
	Color honbunDefColor;
	
	/// <summary>
	/// Placeholder read from the label in Start; BackActionFukidasi treats a label still showing it
	/// as empty.
	/// </summary>
	string wakuDef = string.Empty;
	
	int maxCharaWaku = 5;
	string wakuMoji = string.Empty;
	
	string honbunDef = string.Empty;
	
	int maxChara = 40;
	string moji = string.Empty;
	
	Color activeColor = Color.black;
	
	TouchScreenKeyboard keyBoard;
	
	enum InputMode {
		InputWaku,
		Inputfukidasi,
	}
	InputMode inputMode;
	
	float screenDefW = 480f;
	float screenDefH = 800f;
	float xPos = 30f;
	float yPos = 290f;
	float width = 420f;
	float height = 250f;
	
	// Use this for initialization
	void Start ()
	{
		// Defaults must be read before TextDataLoadInit, which falls back to them for empty saved
		// text.
		wakuLabel = wakuLabelObj.GetComponent<UILabel>();
		wakuDef = wakuLabel.text;
		wakuDefColor = wakuLabel.color;
		
		honbunLavel = honbunObj.GetComponent<UILabel>();
		honbunDef = honbunLavel.text;
		honbunDefColor = honbunLavel.color;
		
		TextDataLoadInit();
		
		// Scales the 480x800 layout to the screen: on 720x1280, xPos becomes 30*1.5 = 45 and yPos
		// 290*1.6 = 464.
		xPos = xPos * (Screen.width / screenDefW);
		yPos = yPos * (Screen.height / screenDefH);
		width = width * (Screen.width / screenDefW);
		height = height * (Screen.height / screenDefH);
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	void OnGUI ()
	{
		// MainProductionOdaiSetting sets settingMode to 1 once its panel animation ends, so edits
		// are ignored before then.
		if (MainStatus.settingMode != 1)
		{
			return;
		}
		if (keyBoard != null) {
			if (inputMode == InputMode.InputWaku) {
				// Cuts keyboard text to 5 characters; text is copied only while the keyboard is
				// active, so after it closes wakuMoji keeps the last copy.
				if (keyBoard.text.Length > maxCharaWaku) {
					keyBoard.text = keyBoard.text.Substring(0, maxCharaWaku);
				}
				if (keyBoard.active) {
					wakuMoji = keyBoard.text;
				}
			} else if (inputMode == InputMode.Inputfukidasi) {
				// The body cap adds maxLineCount-1 to maxChara, e.g. 40 + 3 - 1 = 42 characters
				// for a label with 3 lines.
				if (keyBoard.text.Length > maxChara + honbunLavel.maxLineCount - 1) {
					keyBoard.text = keyBoard.text.Substring(0, maxChara + honbunLavel.maxLineCount - 1);
				}
				if (keyBoard.active) {
					moji = keyBoard.text;
				}
			}
		}
		
		if (wakuMoji != string.Empty) {
			wakuLabel.text = wakuMoji;
			wakuLabel.color = Color.black;
		} else {
			wakuLabel.text = wakuDef;
			wakuLabel.color = wakuDefColor;
		}
		if (moji != string.Empty) {
			honbunLavel.text = moji;
			honbunLavel.color = Color.black;
		} else {
			honbunLavel.text = honbunDef;
			honbunLavel.color = honbunDefColor;
		}
	}
	
	public void TextDataLoadInit()
	{
		string tempWakuMoji = string.Empty;
		string tempMoji = string.Empty;
		// modeNum 1 to 3 picks a save set; any other value leaves both texts empty, so
		// placeholders show.
		switch (MainStatus.modeNum)
		{
			case 1:
				tempWakuMoji = SaveData.wakuFree1Save[MainStatus.wakuNum];
				tempMoji = SaveData.fukidasiFree1Save[MainStatus.wakuNum];
				break;
			case 2:
				tempWakuMoji = SaveData.wakuFree2Save[MainStatus.wakuNum];
				tempMoji = SaveData.fukidasiFree2Save[MainStatus.wakuNum];
				break;
			case 3:
				tempWakuMoji = SaveData.wakuFree3Save[MainStatus.wakuNum];
				tempMoji = SaveData.fukidasiFree3Save[MainStatus.wakuNum];
				break;
		}
		
		if (tempWakuMoji != string.Empty) {
			wakuMoji = tempWakuMoji;
			wakuLabel.text = tempWakuMoji;
			wakuLabel.color = activeColor;
		} else {
			wakuMoji = string.Empty;
			wakuLabel.text = wakuDef;
			wakuLabel.color = wakuDefColor;
		}
		if (tempMoji != string.Empty) {
			moji = tempMoji;
			honbunLavel.text = tempMoji;
			honbunLavel.color = activeColor;
		} else {
			moji = string.Empty;
			honbunLavel.text = honbunDef;
			honbunLavel.color = honbunDefColor;
		}
	}
		
	public void BackActionFukidasi()
	{
		string tempWakuMoji = wakuLabel.text;
		string tempMoji = honbunLavel.text;
		
		// A label holding only the placeholder or a lone "|" is saved as empty; the honbun check
		// has no "|" case.
		if (tempWakuMoji == wakuDef || tempWakuMoji == "|") {
			tempWakuMoji = string.Empty;
		}
		
		if (tempMoji == honbunDef) {
			tempMoji = string.Empty;
		}
		
		switch (MainStatus.modeNum)
		{
			case 1:
				SaveData.wakuFree1Save[MainStatus.wakuNum] = tempWakuMoji;
				SaveData.fukidasiFree1Save[MainStatus.wakuNum] = tempMoji;
				break;
			case 2:
				SaveData.wakuFree2Save[MainStatus.wakuNum] = tempWakuMoji;
				SaveData.fukidasiFree2Save[MainStatus.wakuNum] = tempMoji;
				break;
			case 3:
				SaveData.wakuFree3Save[MainStatus.wakuNum] = tempWakuMoji;
				SaveData.fukidasiFree3Save[MainStatus.wakuNum] = tempMoji;
				break;
		}
		// Saves, then sends OdaiSetMode to this GameObject, which in MainProductionOdaiSetting
		// sets settingMode back to 0.
		MainProductionTitle.Save();
		base.transform.SendMessage("OdaiSetMode");
	}
	
	public void SetInputWakuMode()
	{
		// Opens a new single-line keyboard seeded with wakuMoji only when none is open or the last
		// one is no longer active.
		if (keyBoard == null || (keyBoard != null && keyBoard.active == false)) {
			inputMode = InputMode.InputWaku;
			keyBoard = TouchScreenKeyboard.Open(wakuMoji, TouchScreenKeyboardType.Default, false, false, false, true);
		}
	}
	
	public void OpenMobilKeyboard()
	{
		if (keyBoard == null || (keyBoard != null && keyBoard.active == false)) {
			inputMode = InputMode.Inputfukidasi;
			// Same as the waku keyboard but multiline, seeded with moji.
			keyBoard = TouchScreenKeyboard.Open(moji, TouchScreenKeyboardType.Default, false, true, false, true);
		}
	}
	
	public void CloseMobilKeyboard()
	{
		if (keyBoard != null && keyBoard.active == true) {
			keyBoard.active = false;
		}
	}
}
