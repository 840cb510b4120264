/*
 * Shows the result for slot MainStatus.resultNum. Start loads saved data, fills the waku and
 * honbun labels and panel colour, mutes the BGM and plays this object's sound. For modeNum 1 to 3
 * the texts come from the saved free sets; for 4 the body is three random lines chosen by
 * resultNum. Update fades the BGM back once the sound ends and runs a state machine. It waits for
 * the opening transition, shows the back button once the main clip passes buttonActiveTime, and
 * after a back press waits for the closing transition and Roulette streaming before loading it.
 */
using UnityEngine;

public class MainProductionResult : MonoBehaviour
{
	public GameObject changeEffObj;
	public GameObject backButton;
	public GameObject mainAnimObj;
	
	public Transform wakuLabelObj;
	public Transform wakuLabelObjSub1;
	public Transform wakuLabelObjSub2;
	public Transform wakuSpriteObj;
	public Transform honbunLabelObj;
	
	enum ResultState {
		Start,
		Playing,
		LoadScene,
	}
	ResultState state;
	
	/// <summary>
	/// Seconds into the main clip before the back button appears and Escape is accepted.
	/// </summary>
	float buttonActiveTime = 3f;
	
	bool honbunOK;
	
	float bgmVolumeDef = 1f;
	// Use this for initialization
	void Start()
	{
		changeEffObj.SetActive(true);
		changeEffObj.GetComponent<Animation>().Play("kw_common_change_open");
		
		// Loading must come first, since SetSpriteLabel reads SaveData.
		MainProductionTitle.Load();
		
		SetSpriteLabel();
		
		// honbunOK is set only when body text was found, so otherwise KwResultAnim2SpriteSet is
		// sent to this object's components.
		if (honbunOK == false)
		{
			base.SendMessage("KwResultAnim2SpriteSet");
		}
		
		//バーン音
		bgmVolumeDef = AudioManagerControl.bgmAudio.volume;
		// The volume before muting is kept in bgmVolumeDef so the fade and the scene change can
		// restore it.
		AudioManagerControl.bgmAudio.volume = 0f;
		GetComponent<AudioSource>().Play();
	}
	
	// Update is called once per frame
	void Update()
	{
		if(!GetComponent<AudioSource>().isPlaying)
		{
			// Fades at one volume unit per second: from 0 back to 0.6 takes about 0.6 s, and the
			// last frame's overshoot is clamped on the next frame.
			if(AudioManagerControl.bgmAudio.volume >= bgmVolumeDef)
			{
				AudioManagerControl.bgmAudio.volume = bgmVolumeDef;
			}
			else
			{
				AudioManagerControl.bgmAudio.volume += Time.deltaTime;
			}
		}
		
		switch (state) {
		case ResultState.Start:
			if (!changeEffObj.GetComponent<Animation>().isPlaying) {
				state = ResultState.Playing;
				changeEffObj.SetActive(false);
			}
			// Keeps the back button hidden during the opening transition.
			if (backButton.activeSelf) {
				backButton.SetActive( false );
			}
			break;
		case ResultState.Playing:
			if (mainAnimObj.GetComponent<Animation>()[mainAnimObj.GetComponent<Animation>().clip.name].time >= buttonActiveTime) {
				if (!backButton.activeSelf) {
					backButton.SetActive( true );
				}
				if (Input.GetKey(KeyCode.Escape)) {
					BackButtonAction();
				}
			}
			break;
		case ResultState.LoadScene:
			if (Application.GetStreamProgressForLevel("Roulette") >= 1f 
			    && !changeEffObj.GetComponent<Animation>().isPlaying)
			{
				// Restores the stored volume in case the fade has not finished.
				AudioManagerControl.bgmAudio.volume = bgmVolumeDef;
				Application.LoadLevel("Roulette");
			}
			break;
		}
	}
	
	void SetSpriteLabel()
	{
		UILabel tempWakuLabel = wakuLabelObj.GetComponent<UILabel>();
		UILabel tempHonbunLabel = honbunLabelObj.GetComponent<UILabel>();
		UILabel tempWakuSub1Label = wakuLabelObjSub1.GetComponent<UILabel>();
		UILabel tempWakuSub2Label = wakuLabelObjSub2.GetComponent<UILabel>();
		
		string tempWakuSaveText = string.Empty;
		string tempHonbunSaveText = string.Empty;
		UISprite wakuSprite = wakuSpriteObj.GetComponent<UISprite>();
		Color tempPanelColor = wakuSprite.color;
		
		// Sub labels copy the main label first so all three match even when no saved waku text
		// replaces it.
		tempWakuSub1Label.text = tempWakuLabel.text;
		tempWakuSub2Label.text = tempWakuLabel.text;
		
		switch (MainStatus.modeNum)
		{
		case 1:
			tempWakuSaveText = SaveData.wakuFree1Save[MainStatus.resultNum];
			tempHonbunSaveText = SaveData.fukidasiFree1Save[MainStatus.resultNum];
			tempPanelColor = MainStatus.panelColor[SaveData.panelColorFree1Save[MainStatus.resultNum]];
			break;
		case 2:
			tempWakuSaveText = SaveData.wakuFree2Save[MainStatus.resultNum];
			tempHonbunSaveText = SaveData.fukidasiFree2Save[MainStatus.resultNum];
			tempPanelColor = MainStatus.panelColor[SaveData.panelColorFree2Save[MainStatus.resultNum]];
			break;
		case 3:
			tempWakuSaveText = SaveData.wakuFree3Save[MainStatus.resultNum];
			tempHonbunSaveText = SaveData.fukidasiFree3Save[MainStatus.resultNum];
			tempPanelColor = MainStatus.panelColor[SaveData.panelColorFree3Save[MainStatus.resultNum]];
			break;
		case 4:
			// Mode 4 body text always holds two newlines, so it is never empty and honbunOK is
			// always set.
			tempWakuSaveText = MainStatus.mode4Waku[MainStatus.resultNum];
			
			string topText = string.Empty;
			string centerText = string.Empty;
			string bottomText = string.Empty;
			switch (MainStatus.resultNum)
			{
			case 0:
				topText = OmikuziText.textDaikitiTop[UnityEngine.Random.Range(0, OmikuziText.textDaikitiTop.Length)];
				centerText = OmikuziText.textDaikitiCenter[UnityEngine.Random.Range(0, OmikuziText.textDaikitiCenter.Length)];
				bottomText = OmikuziText.textDaikitiBottom[UnityEngine.Random.Range(0, OmikuziText.textDaikitiBottom.Length)];
				break;
			case 1:
				topText = OmikuziText.textTyukitiTop[UnityEngine.Random.Range(0, OmikuziText.textTyukitiTop.Length)];
				centerText = OmikuziText.textTyukitiCenter[UnityEngine.Random.Range(0, OmikuziText.textTyukitiCenter.Length)];
				bottomText = OmikuziText.textTyukitiBottom[UnityEngine.Random.Range(0, OmikuziText.textTyukitiBottom.Length)];
				break;
			case 2:
				topText = OmikuziText.textSyokitiTop[UnityEngine.Random.Range(0, OmikuziText.textSyokitiTop.Length)];
				centerText = OmikuziText.textSyokitiCenter[UnityEngine.Random.Range(0, OmikuziText.textSyokitiCenter.Length)];
				bottomText = OmikuziText.textSyokitiBottom[UnityEngine.Random.Range(0, OmikuziText.textSyokitiBottom.Length)];
				break;
			case 3:
				topText = OmikuziText.textKyoTop[UnityEngine.Random.Range(0, OmikuziText.textKyoTop.Length)];
				centerText = OmikuziText.textKyoCenter[UnityEngine.Random.Range(0, OmikuziText.textKyoCenter.Length)];
				bottomText = OmikuziText.textKyoBottom[UnityEngine.Random.Range(0, OmikuziText.textKyoBottom.Length)];
				break;
			}
			tempHonbunSaveText = topText + "\n" + centerText + "\n" + bottomText;
					
			// In mode 4 resultNum indexes panelColor directly instead of going through a saved
			// colour index.
			tempPanelColor = MainStatus.panelColor[MainStatus.resultNum];
			break;
		}
		
		if (tempWakuSaveText != string.Empty) {
			tempWakuLabel.text = tempWakuSaveText;
			tempWakuSub1Label.text = tempWakuLabel.text;
			tempWakuSub2Label.text = tempWakuLabel.text;
		}
		if (tempHonbunSaveText != string.Empty) {
			honbunOK = true;
			tempHonbunLabel.text = tempHonbunSaveText;
		}
		if (tempPanelColor != wakuSprite.color) {
			wakuSprite.color = tempPanelColor;
		}
	}
	
	public void BackButtonAction()
	{
		changeEffObj.SetActive(true);
		changeEffObj.GetComponent<Animation>().Play("kw_common_change_close");
		state = ResultState.LoadScene;
	}
}
