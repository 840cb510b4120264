/*
 * Drives one spin of the roulette and picks its result. A spin begins when TouchRoulette runs in
 * the Start state. Update then speeds the wheel up to a fixed maximum, waits for a tap, and slows
 * it in stages. Once it is slow enough, it picks an animation set and a stop angle together with
 * MainStatus.resultNum. When the wheel reaches that angle, the chosen clips play one after another
 * on tbardMainObj, the winning panel flashes, and after a delay or a tap the scene change is
 * requested. Voices, the result load and the panel list all travel by SendMessage among components
 * on this same GameObject.
 */
using UnityEngine;
using System.Collections.Generic;

public class RouletteControl : MonoBehaviour
{
		#region ルーレットステート

		//ルーレットシーンのステート
		//ルーレットを回す作業が行える状態かの判定
		private RouletteControlState state;

		//ルーレットのステートの列挙
		private enum RouletteControlState
		{
				/// <summary>
				/// This is the enum's first value, so a new component begins here, showing the back
				/// button and waiting for TouchRoulette.
				/// </summary>
				Start,			//ルーレットのタイミング画面表示中
				Rotation,		//ルーレット回転中
				Stop,			//ルーレット停止中
				Finish,			//ルーレット停止オブジェクト演出中
				NextSceneLoad	//シーン切り替え中
		}
		#endregion

		#region GameObject定義

		//ルーレットのオブジェクト
		public Transform rouletteObj;

		//戻るボタンのオブジェクト
		public GameObject backButtonObj;

		//スタートタップ時に表示するテキスト
		public GameObject StartTextObj;

		//ストップタップ時に表示するテキスト
		public GameObject StopTextObj;

		//停止オブジェクトの親オブジェクト
		public Transform tbardMainObj;
		#endregion

		#region 変数定義

		//回転速度上限値
		private float rotateMaxSpeed = 720f;

		//回転速度上昇値
		private float rotateUpSpeed = 600f;

		//回転速度減少値
		private float rotateDownSpeed = 400f;

		//的数を格納する
		private int matoNum = 2;

		//回転速度を格納する
		private float rotateSpeed = 0f;

		//停止位置を決定する回転速度
		private float rotateStopSpeed = 80f;

		//回転減速してストップする角度を格納する変数
		private float stopAngle;

		//回転が減速して停止してよかを判定するフラグ
		private bool stopFl = false;

		//枠パネルの色格納用
		private Color matoDefColor;

		//50%で演出オブジェクトが2or3のどちらか決定する変数
		private int randomResult = 0;

		//枠パネル点滅間隔
		private float flashInterval = 0.3f;

		//枠パネル点滅間隔カウント
		private float flashCount = 0.0f;

		//1番の演出を格納する配列
		public AnimationClip[] animProduct1;

		//2番の演出を格納する配列
		public AnimationClip[] animProduct2;

		//3番の演出を格納する配列
		public AnimationClip[] animProduct3;

		//リザルト演出開始アニメーション格納する変数
		private AnimationClip stopAnim;

		//再生中の演出番号を格納する変数
		private int animNo = 0;

		//演出パターンを判定する変数
		private int animPattern;

		//次のシーンに切り替え時間格納する変数
		private float nextLoadInterval = 2f;

		//次のシーンに切り替え時間カウント
		private float nextLoadCount = 0f;

		//ルーレットパネルオブジェクトを格納する変数
		private List<GameObject> roulettePanelObj = new List<GameObject>();

		//演出オブジェクトを格納するリスト変数
		private List<AnimationClip> setAnimProduct = new List<AnimationClip>();

		//ファイナル演出のボイスを１回だけ再生を判定するために格納するフラグ
		private bool finishVoiceFl = false;

		//最後に会おう演出時の声を１回だけ再生を判定するために格納するフラグ
		private bool aoriVoiceFl = false;
		#endregion

		//初期化処理
		void Start()
		{
				//現在のゲームモードを確認
				switch(MainStatus.modeNum) {

						//フリーモード１
				case 1:
						// Any other mode number keeps the default of 2 panels.
						matoNum = SaveData.matoNumFree1Save;
						break;

						//フリーモード２
				case 2:
						matoNum = SaveData.matoNumFree2Save;
						break;

						//フリーモード３
				case 3:
						matoNum = SaveData.matoNumFree3Save;
						break;

						//お題モード
				case 4:
						// Mode 4 always uses four panels, matching CreateRoulette; this matters
						// because resultNum indexes the panel list built there.
						matoNum = 4;
						break;
				}

				//的数を基にルーレット減速スピードを決定
				switch(matoNum) {	
				// Lower final speeds for more panels keep each frame's step small next to the ±2
				// degree arrival window. At 60 frames per second, 80 deg/s moves about 1.3 degrees
				// a frame and 30 deg/s about 0.5. A count outside these four keeps 80.
				case 2:
						rotateStopSpeed = 80;
						break;
				case 4:
						rotateStopSpeed = 50;
						break;
				case 6:
						rotateStopSpeed = 40;
						break;
				case 8:
						rotateStopSpeed = 30;
						break;
				}


				//SetActiveFalse処理
				StartTextObj.SetActive(false);
				// Both prompt texts start hidden. TouchRoulette shows the start text, and the
				// first tap at full speed shows the stop text.
				StopTextObj.SetActive(false);

		}

		//更新処理
		void Update()
		{
				//ルーレットシーンのステートを判定
				switch(state) {

						//ルーレットのタイミング画面表示中
				case RouletteControlState.Start:

						//戻るボタンを表示する
						if(!backButtonObj.activeSelf) {

								//表示する
								backButtonObj.SetActive(true);
						}

						// The back button is shown again only when it is hidden, while Rotation
						// hides it every frame.
						break;
					
						//ルーレット回転中
				case RouletteControlState.Rotation:

						//戻るボタンを非表示にする
						backButtonObj.SetActive(false);

						//回転速度が一定以上になったら
						if(rotateSpeed >= rotateMaxSpeed) {
								// The speed can pass 720 by one frame's increase before this
								// clamp. Taps are accepted only from here on, so a tap while still
								// accelerating is ignored.
								rotateSpeed = rotateMaxSpeed;

								//ルーレットをTouchしたら
								if(Input.GetMouseButtonDown(0)) {

										//ルーレット停止ステートにする
										state = RouletteControlState.Stop;

										//回転開始演出フラグにtrueを送る
										this.SendMessage("RotationFlag");

										//止まれテキストを表示
										StopTextObj.SetActive(true);

										//止まれのボイスを再生する
										this.SendMessage("SetVoiceState",VoiceControlRoulette.VoiceState.StopVoice);
								}

								//スタートタップ中のテキストが表示中の場合は非表示にする
								if(StartTextObj.activeSelf) {

										//非表示にする
										StartTextObj.SetActive(false);
								}

						//回転速度が一定未満の場合は上昇するように
						//回転値を加算する
						} else {

								// At 600 deg/s² the wheel reaches 720 deg/s after about 1.2
								// seconds. The rotation below is negative about z, so
								// eulerAngles.z decreases as the wheel turns.
								rotateSpeed += rotateUpSpeed * Time.deltaTime;

						}


						//スクリプトが関連付けられているオブジェクトを
						//回転する
						rouletteObj.Rotate(Vector3.forward, rotateSpeed * Time.deltaTime * -1);

						break;

						//ルーレット停止中
				case RouletteControlState.Stop:

						//減速してストップする場所にオブジェクトが到着したら
						if(stopFl) {

								//オーバー角度＆アンダー角度になるまで回転する
								if((rouletteObj.eulerAngles.z >= stopAngle - 2) &&
										(rouletteObj.eulerAngles.z <= stopAngle + 2)) {

										//ストップ
										rotateSpeed = 0;

										//リザルト演出開始処理
										tbardMainObj.GetComponent<Animation>().Play(setAnimProduct[0].name);

										//A~Fの時のタイプの場合リリリンボイスを鳴らす
										if(animPattern != 0) {
												// Patterns 1 and 2 get an extra voice at the stop;
												// pattern 0 plays its clips without it.
												this.SendMessage("SetVoiceState", VoiceControlRoulette.VoiceState.AttiVoice);
										}
										
										// resultNum was set by StopControl for this count and must
										// stay below the number of panels received through
										// SetRoulettePanelObj.
										UISprite _spriteObj = roulettePanelObj[MainStatus.resultNum].GetComponentInChildren<UISprite>();

										// The panel's own colour is saved here because the
										// flashing in Finish overwrites it.
										matoDefColor = _spriteObj.color;
										// Finish begins with animNo 0, the clip just started, and
										// steps through the set from there.
										state = RouletteControlState.Finish;
								}

						//減速してストップする場所にオブジェクトが到着していない場合は
						//減速値をマイナスにし続ける
						} else  {

								//スピードが停止速度より下回ったら
								if(rotateSpeed <= rotateStopSpeed) {

										//ランダムに50%で演出オブジェクトが2or3のどちらか決定する
										int _randomNum = Random.Range(0, 100);

										// Random.Range(0, 100) returns 0–99, so this is a 50/50
										// split. randomResult 0 leads to pattern 0 or 2 at 25%
										// each, and randomResult 1 leads to pattern 1 at 50%. The
										// same value later decides which of two panel numbers
										// StopControl writes for one stop angle.
										if(_randomNum < 50) {
												randomResult = 0;
										} else {
												randomResult = 1;
										}

										//演出オブジェクトを格納する配列を初期化
										setAnimProduct.Clear();
										//演出オブジェクトが2の場合
										if(randomResult == 0) {

												//50%でランダムに1と3の演出どちらか格納する
												int _1or3 = Random.Range(0, 2);

												//1なら
												if(_1or3 == 0) {

														//開始演出を１で設定する
														animPattern = 0;

														//演出オブジェクトを格納する配列配下をループ
														for (int i = 0; i < animProduct1.Length; i++) {

																//格納する
																setAnimProduct.Add(animProduct1[i]);
														}

														//3なら
												} else {

														//開始演出を3で設定する
														animPattern = 2;

														//演出オブジェクトを格納する配列配下をループ
														for (int i = 0; i < animProduct3.Length; i++) {

																//格納する
																setAnimProduct.Add(animProduct3[i]);
														}
												}

										} else {

												//開始演出を2で設定する
												animPattern = 1;

												//演出オブジェクトを格納する配列配下をループ
												for (int i = 0; i < animProduct2.Length; i++) {

														//格納する
														setAnimProduct.Add(animProduct2[i]);
												}

										}

										//演出の中でストップしたアニメーションが格納された
										//配列の最後をリザルト演出開始アニメーションに格納する
										stopAnim = setAnimProduct[setAnimProduct.Count - 1];

										//ルーレットの的数によって到着値を設定する
										//2の時
										switch(matoNum) {
										// Each StopControl reads the current angle and sets a
										// target stopAngle for its sector, and randomResult picks
										// between two panel numbers for that same angle. For
										// example, with 4 panels and z 100 the target is 45, and
										// the result is 3 for randomResult 0 or 1 otherwise. In
										// every sector the two choices are half the panel count
										// apart, modulo the count. A count outside these four
										// leaves stopAngle at its previous value, which is 0 at
										// first.
										case 2:
												StopControl2();
												break;
										case 4:
												StopControl4();
												break;
										case 6:
												StopControl6();
												break;
										case 8:
												StopControl8();
												// After this block stopFl is true, so no further
												// slowing happens. The wheel keeps the speed it had
												// here until z enters the ±2 degree window around
												// stopAngle. No target lies within 2 degrees of 0,
												// so the window never wraps.
												break;
										}

										//到着する場所設定したのでストップフラグにtrueを送る
										stopFl = true;

										//減速値が下回ってないが止まれの文字が邪魔する場合
								} else if(rotateSpeed <= 200f) {

										//ストップ速度に合わせながら
										//逓減率半分を減速率に加算
										rotateSpeed -= (rotateDownSpeed / 2) * Time.deltaTime;

										//スピードが停止速度未満に入ったら
										//停止タイミングの文字を非表示にする
										if(StopTextObj.activeSelf) {

												//非表示にする
												StopTextObj.SetActive(false);
										}


								} else {

										//減速率を加算
										rotateSpeed -= rotateDownSpeed * Time.deltaTime;
								}
						}


						//スクリプトが関連付けられているオブジェクトを
						//回転する
						rouletteObj.Rotate(Vector3.forward, rotateSpeed * Time.deltaTime * -1);

						// Slowing runs in stages. From 720, a rate of 400 deg/s² takes about 1.3
						// seconds to reach 200. Half that rate then takes 0.75 seconds more to
						// reach 50 for four panels, and the stop text is hidden once the speed is
						// at or below 200.
						break;

						//ルーレットオブジェクト演出中
				case RouletteControlState.Finish:

						//最後の演出アニメーションまで再生した場合
						if(animNo >= setAnimProduct.Count - 1) {

								//停止オブジェクトの演出が0.2秒以上の場合
								if(tbardMainObj.GetComponent<Animation>()[setAnimProduct[animNo].name].time >= 0.2f && !finishVoiceFl) {

										//MainStatus.modeNum == 4の場合はお題モード時にだけ
										//別ボイスを再生
										if(MainStatus.modeNum == 4) {

												//決定した枠によってボイス設定する
												switch(MainStatus.resultNum) {

												// The voice waits until the last clip has run 0.2
												// seconds, and finishVoiceFl makes it play once. In
												// mode 4 the panel numbers 0–3 each map to their own
												// voice. Other modes share the finish voice, which
												// VoiceControlRoulette picks at random from its
												// list.
												case 0:

														//決定した枠に大吉ボイスを設定
														this.SendMessage("SetVoiceState", VoiceControlRoulette.VoiceState.DaikitiVoice);
														break;

												case 1:

														//決定した枠に中吉ボイスを設定
														this.SendMessage("SetVoiceState", VoiceControlRoulette.VoiceState.TyukitiVoice);
														break;

												case 2:

														//決定した枠に小吉ボイスを設定
														this.SendMessage("SetVoiceState", VoiceControlRoulette.VoiceState.SyokitiVoice);
														break;

												case 3:

														//決定した枠に凶ボイスを設定
														this.SendMessage("SetVoiceState", VoiceControlRoulette.VoiceState.KyoVoice);
														break;
												}

										} else {

												//お題モード以外はフィニッシュボイスが鳴る
												this.SendMessage("SetVoiceState", VoiceControlRoulette.VoiceState.FinishVoice);
										}


										//ファイナル音声のUpdate再生フラグ
										finishVoiceFl = true;
								}

								//リザルト演出開始アニメーションが再生し終わったら
								if(tbardMainObj.GetComponent<Animation>()[stopAnim.name].time >= stopAnim.length) {

										//枠取得
										UISprite _spriteObj = roulettePanelObj[MainStatus.resultNum].GetComponentInChildren<UISprite>();

										//点滅間隔になった場合
										if(flashCount >= flashInterval) {

												//白の場合はもとの色に戻す
												if(_spriteObj.color == Color.white) {

														// The panel flips between white and the saved colour
														// about every 0.3 seconds, and only the change to
														// white restarts this object's AudioSource from 0. A
														// panel whose own colour is exactly white stays
														// white and never plays the sound.
														_spriteObj.color = matoDefColor;

														//白じゃない場合は白にする
												} else {

														_spriteObj.color = Color.white;

														//決定したときの音再生
														GetComponent<AudioSource>().time = 0f;

														//音再生
														GetComponent<AudioSource>().Play();
												}

												//カウント初期化
												flashCount = 0f;


												//ラベルコンポーネント取得
												UILabel[] _labelObj = roulettePanelObj[MainStatus.resultNum].GetComponentsInChildren<UILabel>();

												//文字を非表示にする
												foreach(UILabel label in _labelObj) {

														// The labels are disabled on every toggle, the first
														// one included, so the panel's text vanishes as soon
														// as flashing starts.
														label.enabled = false;

												}



												//点滅間隔になってない場合はカウントを加算
										} else {	

												flashCount += Time.deltaTime;
										}

										//ジャストロードでスキップするか
										//一定時間以上に点滅したらリザルトシーンへ移動する
										if(nextLoadCount >= nextLoadInterval) {

												//ステートを切り替える
												this.SendMessage("LoadResultSecen");

												//画面遷移中ステートに切り替える
												state = RouletteControlState.NextSceneLoad;

										} else if(Input.GetMouseButtonDown(0)) {

												//ステートを切り替える
												this.SendMessage("LoadResultSecen");

												//画面遷移中ステートに切り替える
												state = RouletteControlState.NextSceneLoad;

										} else {

												// The 2 second delay counts only frames without a
												// tap, starting once the stop clip has reached its
												// length. Either path sends LoadResultSecen once,
												// because the state then leaves Finish.
												nextLoadCount += Time.deltaTime;
										}

								}


						//プレハブアニメーションが終う毎に演出オブジェクトを再生
						} else if(!tbardMainObj.GetComponent<Animation>().isPlaying) {
								//加算
								animNo++;

								//アニメーションを再生する
								tbardMainObj.GetComponent<Animation>().Play(setAnimProduct[animNo].name);
								

						}

						//A~Fの中でよっしゃ演出の場合
						if (animPattern == 2 && animNo == 0 && !aoriVoiceFl) {

								// These logs run every frame of the first clip of pattern 2 until
								// the voice fires at 0.85 seconds; after that, aoriVoiceFl stops
								// the check.
								Debug.Log("YAMETA!!");
								Debug.Log("TIME: "+ tbardMainObj.GetComponent<Animation>()[setAnimProduct[animNo].name].time);

								//0.85秒経ったらよっしゃボイスが鳴る
								if (tbardMainObj.GetComponent<Animation>()[setAnimProduct[animNo].name].time >= 0.85f) {

										this.SendMessage("SetVoiceState", VoiceControlRoulette.VoiceState.YametaVoice);
										// Setting the flag right after sending keeps later frames
										// from restarting this voice.
										aoriVoiceFl = true;
								}

						}


						break;

						//画面遷移中
				case RouletteControlState.NextSceneLoad:
						// Nothing runs here; this state only keeps Update from repeating the
						// flashing or sending LoadResultSecen again.
						break;
				}
		}

		//子配置のスクリプトから引数を受け取って格納するメソッド
		public void SetRoulettePanelObj(List<GameObject> obj)
		{
				//初期化
				roulettePanelObj.Clear();

				//引数で受け取ったデータを格納
				this.roulettePanelObj = new List<GameObject>(obj);
		}


		#region ルーレットコントロールメソッド

		//タッチするとルーレットの回転を制御するメソッド
		void TouchRoulette()
		{
				//スタート前じゃないときは働かない
				if(state == RouletteControlState.Start) {

						//ルーレット回転中にステートを切り替える
						state = RouletteControlState.Rotation;

						//回転開始演出フラグにtrueを送る
						this.SendMessage("RotationFlag");

						//StartTextを表示にする
						StartTextObj.SetActive(true);

						//スタート時のボイスを鳴らす
						this.SendMessage("SetVoiceState", VoiceControlRoulette.VoiceState.StartVoice);
				}
		}

		//ルーレット止めると２枠ルーレットの到着値を調整するメソッド
		void StopControl2()
		{
				//現在の場所格納用変数
				float _nowRotate = rouletteObj.eulerAngles.z;

				//0~179度の間に停止したら
				if(_nowRotate >= 0 && _nowRotate < 180) {

						//到着する場所を設定
						stopAngle = 270f;

						//0度の場合
						if(randomResult == 0) {

								//1を格納
								MainStatus.resultNum = 1;	

								//ファルスの場合
						} else {

								//0を格納
								MainStatus.resultNum = 0;
						}

						//180~359度の間に停止したら
				} else if(_nowRotate >= 180 && _nowRotate < 360) {

						//到着する場所を設定
						stopAngle = 90f;

						//0度の場合
						if(randomResult == 0) {

								//0を格納
								MainStatus.resultNum = 0;	

								//ファルスの場合
						} else {

								//1を格納
								MainStatus.resultNum = 1;
						}
				}


		}

		//ルーレット止めると４枠ルーレットの到着値を調整するメソッド
		void StopControl4()
		{
				//現在の場所格納用変数
				float _nowRotate = rouletteObj.eulerAngles.z;

				//0~89度の間に停止したら
				if(_nowRotate >= 0 && _nowRotate < 90) {

						//到着する場所を設定
						stopAngle = 315f;

						//0度の場合
						if(randomResult == 0) {

								//2を格納
								MainStatus.resultNum = 2;	

								//ファルスの場合
						} else {

								//0を格納
								MainStatus.resultNum = 0;
						}

						//90~179度の間に停止したら
				} else if(_nowRotate >= 90 && _nowRotate < 180) {

						//到着する場所を設定
						stopAngle = 45f;

						//0度の場合
						if(randomResult == 0) {

								//3を格納
								MainStatus.resultNum = 3;	

								//ファルスの場合
						} else {

								//1を格納
								MainStatus.resultNum = 1;
						}


						//180~269度の間に停止したら
				} else if(_nowRotate >= 180 && _nowRotate < 270) {

						//到着する場所を設定
						stopAngle = 135f;

						//0度の場合
						if(randomResult == 0) {

								//0を格納
								MainStatus.resultNum = 0;	

								//ファルスの場合
						} else {

								//2を格納
								MainStatus.resultNum = 2;
						}


						//270~359度の間に停止したら
				} else if(_nowRotate >= 270 && _nowRotate < 360) {

						//到着する場所を設定
						stopAngle = 225f;

						//0度の場合
						if(randomResult == 0) {

								//1を格納
								MainStatus.resultNum = 1;	

								//ファルスの場合
						} else {

								//3を格納
								MainStatus.resultNum = 3;
						}
				}


				// For example, z 30 lies in 0–89, so the target is 315. Since the wheel turns
				// toward lower angles, it wraps past 0 and travels 75 degrees before stopping.
				Debug.Log(stopAngle);
		}

		//ルーレット止めると６枠ルーレットの到着値を調整するメソッド
		void StopControl6()
		{
				//現在の場所格納用変数
				float _nowRotate = rouletteObj.eulerAngles.z;

				//0~59度の間に停止したら
				if(_nowRotate >= 0 && _nowRotate < 60) {

						//到着する場所を設定
						stopAngle = 330f;

						//0度の場合
						if(randomResult == 0) {

								//4を格納
								MainStatus.resultNum = 4;	

								//ファルスの場合
						} else {

								//1を格納
								MainStatus.resultNum = 1;
						}

						//60~119度の間に停止したら
				} else if(_nowRotate >= 60 && _nowRotate < 120) {

						//到着する場所を設定
						stopAngle = 30f;

						//0度の場合
						if(randomResult == 0) {

								//5を格納
								MainStatus.resultNum = 5;	

								//ファルスの場合
						} else {

								//2を格納
								MainStatus.resultNum = 2;
						}

						//120~179度の間に停止したら
				} else if(_nowRotate >= 120 && _nowRotate < 180) {

						//到着する場所を設定
						stopAngle = 90f;

						//0度の場合
						if(randomResult == 0) {

								//0を格納
								MainStatus.resultNum = 0;	

								//ファルスの場合
						} else {

								//3を格納
								MainStatus.resultNum = 3;
						}

						//180~239度の間に停止したら
				} else if(_nowRotate >= 180 && _nowRotate < 240) {

						//到着する場所を設定
						stopAngle = 150f;

						//0度の場合
						if(randomResult == 0) {

								//1を格納
								MainStatus.resultNum = 1;	

								//ファルスの場合
						} else {

								//4を格納
								MainStatus.resultNum = 4;
						}

						//240~299度の間に停止したら
				} else if(_nowRotate >= 240 && _nowRotate < 300) {

						//到着する場所を設定
						stopAngle = 210f;

						//0度の場合
						if(randomResult == 0) {

								//2を格納
								MainStatus.resultNum = 2;	

								//ファルスの場合
						} else {

								//5を格納
								MainStatus.resultNum = 5;
						}

						//300~359度の間に停止したら
				} else if(_nowRotate >= 300 && _nowRotate < 360) {

						//到着する場所を設定
						stopAngle = 270f;

						//0度の場合
						if(randomResult == 0) {

								//3を格納
								MainStatus.resultNum = 3;	

								//ファルスの場合
						} else {

								//0を格納
								MainStatus.resultNum = 0;
						}
				}

		}


		//ルーレット止めると８枠ルーレットの到着値を調整するメソッド
		void StopControl8()
		{
				//現在の場所格納用変数
				float _nowRotate = rouletteObj.eulerAngles.z;

				//0~44度の間に停止したら
				if(_nowRotate >= 0 && _nowRotate < 45) {

						//到着する場所を設定
						stopAngle = 337.5f;

						//0度の場合
						if(randomResult == 0) {

								//5を格納
								MainStatus.resultNum = 5;	

								//ファルスの場合
						} else {

								//1を格納
								MainStatus.resultNum = 1;
						}

						//45~89度の間に停止したら
				} else if(_nowRotate >= 45 && _nowRotate < 90) {

						//到着する場所を設定
						stopAngle = 22.5f;

						//0度の場合
						if(randomResult == 0) {

								//6を格納
								MainStatus.resultNum = 6;	

								//ファルスの場合
						} else {

								//2を格納
								MainStatus.resultNum = 2;
						}

						//90~134度の間に停止したら
				} else if(_nowRotate >= 90 && _nowRotate < 135) {

						//到着する場所を設定
						stopAngle = 67.5f;

						//0度の場合
						if(randomResult == 0) {

								//7を格納
								MainStatus.resultNum = 7;	

								//ファルスの場合
						} else {

								//3を格納
								MainStatus.resultNum = 3;
						}

						//135~179度の間に停止したら
				} else if(_nowRotate >= 135 && _nowRotate < 180) {

						//到着する場所を設定
						stopAngle = 112.5f;

						//0度の場合
						if(randomResult == 0) {

								//0を格納
								MainStatus.resultNum = 0;	

								//ファルスの場合
						} else {

								//4を格納
								MainStatus.resultNum = 4;
						}

						//180~224度の間に停止したら
				} else if(_nowRotate >= 180 && _nowRotate < 225) {

						//到着する場所を設定
						stopAngle = 157.5f;

						//0度の場合
						if(randomResult == 0) {

								//1を格納
								MainStatus.resultNum = 1;	

								//ファルスの場合
						} else {

								//5を格納
								MainStatus.resultNum = 5;
						}

						//225~269度の間に停止したら
				} else if(_nowRotate >= 225 && _nowRotate < 270) {

						//到着する場所を設定
						stopAngle = 202.5f;

						//0度の場合
						if(randomResult == 0) {

								//2を格納
								MainStatus.resultNum = 2;	

								//ファルスの場合
						} else {

								//6を格納
								MainStatus.resultNum = 6;
						}

						//270~314度の間に停止したら
				} else if(_nowRotate >= 270 && _nowRotate < 315) {

						//到着する場所を設定
						stopAngle = 247.5f;

						//0度の場合
						if(randomResult == 0) {

								//3を格納
								MainStatus.resultNum = 3;	

								//ファルスの場合
						} else {

								//7を格納
								MainStatus.resultNum = 7;
						}

						//315~359度の間に停止したら
				} else if(_nowRotate >= 315 && _nowRotate < 360) {

						//到着する場所を設定
						stopAngle = 292.5f;

						//0度の場合
						if(randomResult == 0) {

								//4を格納
								MainStatus.resultNum = 4;	

								//ファルスの場合
						} else {

								//0を格納
								MainStatus.resultNum = 0;
						}
				}

		}
		#endregion


}
