/*
 * Caches this object's listener and BGM source in static fields at Start, then enables or disables
 * both from the saved sound-off preference, where a missing key reads as 0 and so leaves sound on.
 * The static methods use those fields, so they rely on Start having run first.
 */
using UnityEngine;

public class AudioManagerControl : MonoBehaviour {
	
	public static AudioListener soundListener;		// リスナー
	public static AudioSource bgmAudio;				// BGM用のソース
	
	void Start(){
		
		// 各クラスコンポーネント取得
		soundListener = transform.GetComponent<AudioListener>();
		bgmAudio = GetComponent<AudioSource>();
		
		// PlayerPrefsデータの取得
		var sound = PlayerPrefs.GetInt(SaveData.soundOffKey);

		// サウンドオンなら
		if(0 == sound){
			// ミュートをオフにしてオーディオをつける
			SetListenerActive(true);
		}
		else{
			// ミュートをオンにしてオーディオを消す
			SetListenerActive(false);
		}
	}
	
	void Update(){
		
	}
	
	// -------------------------------------------------------------
	// リスナーの起動状態を設定します
	// -------------------------------------------------------------
	public static void SetListenerActive(bool active){
		
		// Turning both off silences what this listener hears and disables the BGM source as well.
		soundListener.enabled = active;
		bgmAudio.enabled = active;
	}

	// -------------------------------------------------------------
	// サウンドを設定
	// -------------------------------------------------------------
	public static void SetSound(AudioClip soundClip){
		
		// Only swaps the clip; nothing here starts playback.
		bgmAudio.clip = soundClip;
		
	}
}
