using UnityEngine;

/// <summary>
/// Only ever disables the AudioSource; nothing here turns sound back on.
/// </summary>
public class SoundActiveControl : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		//----------------------------------
		//データセーブシーンでスタートボタンすると起動するスクリプト
		//音オフチェックONの場合はThis AudioSourceをオフ
		//----------------------------------

		//音オフチェックON（OFF=0、ON1）の状態を読む
		int soundOff = PlayerPrefs.GetInt(SaveData.soundOffKey);

		//このゲームオブジェクトのAudioSourceを取得
		AudioSource audio = GetComponent<AudioSource>();

		//このゲームオブジェクトにAudioSourceがアタッチされていない場合は処理終了
		if( audio == null )
     	{
     		// Objects without an AudioSource are left alone.
     		return;
     	}

		//AudioSourceがアタッチされていて音オフがONの場合はAudioSourceをオフ
		if(soundOff == 1)
		{
			audio.enabled = false;
		}
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
