using UnityEngine;


/// <summary>
/// Plays one clip per state change on the main camera's AudioSource, sharing it with every voice
/// here.
/// </summary>
public class VoiceControlRoulette : MonoBehaviour
{

		//ボイスの列挙
		public enum VoiceState
		{
				/// <summary>
				/// Initial state, so the standby guide plays 0.5 seconds after the scene starts.
				/// </summary>
				StartInterval,	//ルーレットのタイミング説明前の0.5秒間隔
				StandbyVoice,	//ルーレットのタイミング説明
				StartVoice,		//開始音声
				StopGuideVoice,	//停止音声
				AttiVoice,		//A-Fの止まったときの音声
				YametaVoice,	//A-Fのよっしゃ止まったときの音声
				KottiVoice,		//A-Fのこっち止まったときの音声(使わない)
				StopVoice,		//ストップタップ時の音声
				DaikitiVoice,	//大吉タップ時の音声
				TyukitiVoice,	//中吉タップ時の音声
				SyokitiVoice,	//小吉タップ時の音声
				KyoVoice,		//凶タップ時の音声
				FinishVoice		//リザルト移行中の音声
		}

		//インスペクタから設定
		public AudioClip stanbyVoice;	//ルーレットのタイミング説明
		public AudioClip startVoice;	//開始音声
		public AudioClip stopGuideVoice;	//停止音声
		public AudioClip stopVoice;		//ストップタップ時の音声
		public AudioClip rotateVoice;	//タップ時のBGM
		public AudioClip[] finishVoice;	//リザルト移行中の音声
		/// <summary>
		/// Index chosen at random each time FinishVoice is set, so the array must not be empty.
		/// </summary>
		public AudioClip attiVoice;		//A~Fのボイス
		public AudioClip yametaVoice;	//よっしゃボイス
		public AudioClip kottiVoice;	//こっちボイス(未使用)
		public AudioClip daikitiVoice;	//大吉タップ時の音声
		public AudioClip tyukitiVoice;	//中吉タップ時の音声
		public AudioClip syokitiVoice;	//小吉タップ時の音声
		public AudioClip kyoVoice;		//凶タップ時の音声


		//カメラのオーディオ
		AudioSource cameraAudio;

		//間隔を格納する変数
		float stanbyInterval = 0.5f;

		//ルーレット回転してストップボタンを押す前に
		//ルーレット説明間隔を格納する変数
		float rotateGuideInterval = 1.5f;

		//保持する時間
		float timer = 0;

		//ボイス再生フラグ
		bool voicePlayFl = false;

		//ボイス種類
		VoiceState state;


		//初期化処理
		void Start()
		{
				//カメラからAudioSourceを取って格納
				cameraAudio = Camera.main.GetComponent<AudioSource>();
		}

		//更新処理
		void Update()
		{
				//ボイスの列挙で切り替え
				switch(state) {

						//待機
				case VoiceState.StartInterval:

						//ストップボタンを押す準備ボイスを再生する前に間隔を与える
						//保持していた時間が間隔時間を超えたら
						if(timer >= stanbyInterval) {

								//初期化
								timer = 0;

								//ストップボタンを押す準備ボイス列挙に移動する
								state = VoiceState.StandbyVoice;

								//超えてない場合	
						} else {

								//加算
								timer += Time.deltaTime;
						}

						// Moves without SetVoiceState, but voicePlayFl is still false from start,
						// so the standby voice plays.
						break;

						//ルーレットのタイミング説明
				case VoiceState.StandbyVoice:

						//ストップボタンを押す準備ボイスを再生
						PlayVoice(stanbyVoice);

						break;

						//開始音声
				case VoiceState.StartVoice:

						//開始音声を再生
						PlayVoice(startVoice);

						//保持していた時間が間隔時間を超えたら
						if(timer >= rotateGuideInterval) {

								//初期化
								timer = 0;

								//停止ガイドボイス列挙に移動する
								SetVoiceState(VoiceState.StopGuideVoice);

								//超えてない場合	
						} else {

								//加算
								timer += Time.deltaTime;
						}

						// After 1.5 seconds the stop guide follows the start voice unless another
						// state was set first.
						break;

				case VoiceState.StopGuideVoice:

						//停止ガイドボイスを再生
						PlayVoice(stopGuideVoice);

						break;

				case VoiceState.AttiVoice:

						//A~Fのボイスを再生
						PlayVoice(attiVoice);

						break;

				case VoiceState.YametaVoice:

						//よっしゃボイスを再生
						PlayVoice(yametaVoice);

						break;

						//ストップボタンを押したときの音声
				case VoiceState.StopVoice:

						//停止ボイスを再生
						PlayVoice(stopVoice);

						break;

						//結果ボイスを再生
				case VoiceState.FinishVoice:

						//ランダムにボイスを再生
						PlayVoice(finishVoice[Random.Range(0, finishVoice.Length)]);

						// Update runs every frame, but PlayVoice plays only once per SetVoiceState
						// call.
						break;

						//大吉ボイスを再生
				case VoiceState.DaikitiVoice:

						//大吉ボイスを再生
						PlayVoice(daikitiVoice);

						break;

						//中吉ボイスを再生
				case VoiceState.TyukitiVoice:

						//中吉ボイスを再生
						PlayVoice(tyukitiVoice);

						break;

						//小吉ボイスを再生
				case VoiceState.SyokitiVoice:

						//小吉ボイスを再生
						PlayVoice(syokitiVoice);

						break;

						//凶ボイスを再生
				case VoiceState.KyoVoice:

						//凶ボイスを再生
						PlayVoice(kyoVoice);

						break;
				}
		}


		//ボイスを再生するメソッド
		void PlayVoice(AudioClip audioClip)
		{
				//ボイス再生フラグfalseならば
				if(!voicePlayFl) {

						//格納してあるAudioClipを新しいAudioClipで置き換える
						cameraAudio.clip = audioClip;

						//再生する
						cameraAudio.Play();

						//再生したのでフラグを変更する
						voicePlayFl = true;

				}
		}

		//ボイスの列挙を変更するメソッド
		public void SetVoiceState(VoiceState newState)
		{
				//新しく判定したボイス列挙を格納する
				state = newState;

				//フラグを戻す
				voicePlayFl = false;
		}
}
