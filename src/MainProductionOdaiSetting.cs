/*
 * Drives the odai setting screen as a state machine. Start waits for the opening transition,
 * OdaiSet edits the odai text through the touch keyboard, FukidasiSet hands editing to
 * FukidasiSetting by setting MainStatus.settingMode to 1, and LoadSelect waits for the closing
 * transition before loading the Roulette scene. Labels for every slot are refreshed from the
 * SaveData set picked by MainStatus.modeNum. OdaiUpdate writes the odai label back before each
 * mode change.
 */
using UnityEngine;
using System.Collections.Generic;

public class MainProductionOdaiSetting : MonoBehaviour
{
	public GameObject changeEffObj;
	public GameObject panelAnimObj;
	
	public Transform odaiInputObj;
	public Transform odaiLabelObj;
	/// <summary>
	/// Paired with fukidasiLabelObj by index; Start reads fukidasiLabelObj[i] for each waku index.
	/// </summary>
	public Transform[] wakuLabelObj;
	public Transform[] fukidasiLabelObj;
	
	public GameObject matoSelectMainObj;
	
	public GameObject resetSelectMainObj;
	
	UIInput odaiInput;
	UILabel odaiLabel;
	List<UILabel> wakuLabel = new List<UILabel>();
	List<UILabel> fukidasiLabel = new List<UILabel>();
	
	string odaiDef = string.Empty;
	Color wakuDefColor;
	Color charaColor = Color.black;
	Color charaDefColor;
	
	int maxCharaOdai = 10;
	string odaiText = string.Empty;
	string wakuDef = string.Empty;
	string fukidasiDef = string.Empty;
	
	enum SettingState
	{
		Start,
		OdaiSet,
		FukidasiSet,
		LoadSelect,
	}
	SettingState state;
	
	TouchScreenKeyboard keyBoard;
	
	// Use this for initialization
	void Start()
	{
		changeEffObj.SetActive(true);
		changeEffObj.GetComponent<Animation>().Play("kw_common_change_open");
		
		odaiInput = odaiInputObj.GetComponent<UIInput>();
		odaiLabel = odaiLabelObj.GetComponent<UILabel>();
		odaiDef = odaiLabel.text;
		
		charaDefColor = odaiLabel.color;
		
		for (int i = 0; i < wakuLabelObj.Length; i++) {
			wakuLabel.Add(wakuLabelObj[i].GetComponent<UILabel>());
			fukidasiLabel.Add(fukidasiLabelObj[i].GetComponent<UILabel>());
		}
		
		// Placeholder text and colour come from the first slot and are used for every slot, so at
		// least one waku label is needed.
		wakuDef = wakuLabel[0].text;
		fukidasiDef = fukidasiLabel[0].text;
		wakuDefColor = wakuLabel[0].color;
		
		OdaiLabelUpdate();
		WakuLabelUpdate();
	}
	
	// Update is called once per frame
	void Update()
	{
		odaiInput.defaultText = odaiDef;
		odaiInput.mDefaultColor = charaDefColor;
		
		switch (state)
		{
			case SettingState.Start:
				if (!changeEffObj.GetComponent<Animation>().isPlaying) {
					state = SettingState.OdaiSet;
					changeEffObj.SetActive(false);
				}
				break;
			case SettingState.OdaiSet:
				// Escape counts only after the panel animation ends; BackAction leaves OdaiSet, so
				// holding the key triggers it once.
				if (!panelAnimObj.GetComponent<Animation>().isPlaying && Input.GetKey(KeyCode.Escape)) {
					BackAction();
				}
				break;
			case SettingState.FukidasiSet:
				// settingMode becomes 1 only after the switch animation, which is when
				// FukidasiSetting's OnGUI starts taking input.
				if (!panelAnimObj.GetComponent<Animation>().isPlaying && MainStatus.settingMode == 0) {
					MainStatus.settingMode = 1;
				}
				break;
			case SettingState.LoadSelect:
				// Loads only when the scene is fully streamed and the closing transition is done.
				if (Application.GetStreamProgressForLevel("Roulette") >= 1f 
				    && !changeEffObj.GetComponent<Animation>().isPlaying)
					Application.LoadLevel("Roulette");
				break;
		}
	}
	
	void OnGUI()
	{
		if (state != SettingState.OdaiSet) {
			return;
		}
		if (keyBoard != null) {
			// Caps the odai at 10 characters and copies it only while the keyboard is active.
			if (keyBoard.text.Length > maxCharaOdai) {
				keyBoard.text = keyBoard.text.Substring(0, maxCharaOdai);
			}
			if (keyBoard.active) {
				odaiText = keyBoard.text;
			}
		}
		
		if (odaiText != string.Empty) {
			odaiLabel.text = odaiText;
			odaiLabel.color = Color.black;
		} else {
			odaiLabel.text = odaiDef;
			odaiLabel.color = charaDefColor;
		}
	}
	
	public void OpenMobilKeyboardOdai()
	{
		if (keyBoard == null || (keyBoard != null && keyBoard.active == false)) {
			// Single-line keyboard with autocorrection, seeded with the current odai.
			keyBoard = TouchScreenKeyboard.Open(odaiText, TouchScreenKeyboardType.Default, true, false, false);
		}
	}
		
	void BackAction()
	{		
		changeEffObj.SetActive(true);
		changeEffObj.GetComponent<Animation>().Play("kw_common_change_close");
		state = SettingState.LoadSelect;
		
		// OdaiUpdate reads the label, so it runs before the scene changes; Save then persists
		// SaveData.
		OdaiUpdate();
		MainProductionTitle.Save();
	}
	
	public void FukidasiSetMode()
	{
		// TextDataLoadInit loads the slot in MainStatus.wakuNum, which WakuTouchAction sets before
		// calling here.
		base.transform.SendMessage("TextDataLoadInit");
		panelAnimObj.GetComponent<Animation>().Play("kw_input_fukidasimode");
		state = SettingState.FukidasiSet;
	}
	
	public void OdaiSetMode()
	{
		// Setting 0 stops FukidasiSetting's OnGUI; WakuLabelUpdate then shows any text just saved.
		MainStatus.settingMode = 0;
		
		WakuLabelUpdate();
		panelAnimObj.GetComponent<Animation>().Play("kw_input_odaimode");
		state = SettingState.OdaiSet;
	}
	
	public void OdaiUpdate()
	{
		string tempOdai = odaiLabel.text;
		
		// A label showing the placeholder or a lone "|" is stored as empty; modeNum outside 1 to 3
		// stores nothing.
		if (tempOdai == odaiDef || tempOdai == "|") {
			tempOdai = string.Empty;
		}
		
		switch (MainStatus.modeNum)
		{
		case 1:
			SaveData.odaiFree1Save = tempOdai;
			break;
		case 2:
			SaveData.odaiFree2Save = tempOdai;
			break;
		case 3:
			SaveData.odaiFree3Save = tempOdai;
			break;
		}
	}
	
	public void OdaiLabelUpdate()
	{
		string tempOdai = string.Empty;
		
		switch (MainStatus.modeNum)
		{
		case 1:
			tempOdai = SaveData.odaiFree1Save;
			break;
		case 2:
			tempOdai = SaveData.odaiFree2Save;
			break;
		case 3:
			tempOdai = SaveData.odaiFree3Save;
			break;
		}
		
		// odaiText is set too, because OnGUI redraws the label from it every frame.
		if (tempOdai != string.Empty) {
			odaiText = tempOdai;
			odaiLabel.text = tempOdai;
			odaiLabel.color = charaColor;
		} else {
			odaiText = string.Empty;
			odaiLabel.text = odaiDef;
			odaiLabel.color = charaDefColor;
		}
	}
	
	public void WakuLabelUpdate()
	{		
		for (int i = 0; i < wakuLabelObj.Length; i++) {
			string tempSaveWakuText = string.Empty;
			// Save arrays are indexed by label position, so each must hold at least as many
			// entries as there are labels.
			switch (MainStatus.modeNum)
			{
			case 1:
				tempSaveWakuText = SaveData.wakuFree1Save[i];
				break;
			case 2:
				tempSaveWakuText = SaveData.wakuFree2Save[i];
				break;
			case 3:
				tempSaveWakuText = SaveData.wakuFree3Save[i];
				break;
			}
			
			if (tempSaveWakuText != string.Empty) {
				wakuLabel[i].text = tempSaveWakuText;
				wakuLabel[i].color = charaColor;
			} else {
				wakuLabel[i].text = wakuDef;
				wakuLabel[i].color = wakuDefColor;
			}
		}
		
		for (int i = 0; i < fukidasiLabelObj.Length; i++) {
			string tempSaveFukidasiText = string.Empty;
			switch (MainStatus.modeNum)
			{
			case 1:
				tempSaveFukidasiText = SaveData.fukidasiFree1Save[i];
				break;
			case 2:
				tempSaveFukidasiText = SaveData.fukidasiFree2Save[i];
				break;
			case 3:
				tempSaveFukidasiText = SaveData.fukidasiFree3Save[i];
				break;
			}
			
			if (tempSaveFukidasiText != string.Empty) {
				fukidasiLabel[i].text = tempSaveFukidasiText;
				fukidasiLabel[i].color = charaColor;
			} else {
				fukidasiLabel[i].text = fukidasiDef;
				fukidasiLabel[i].color = wakuDefColor;
			}
		}
	}
	
	public void OpenMatoSelect()
	{
		matoSelectMainObj.SetActive(true);
	}
	
	public void OpenResetSelect()
	{
		resetSelectMainObj.SetActive(true);
	}
}
