/*
 * Fills one roulette panel after its GameObject receives "Init" with an index. The panel text for
 * the current mode is split into single characters, and each character is cloned from a label
 * prefab and stacked vertically, centred on the panel. The first UISprite found in the panel's
 * hierarchy is then given a colour from MainStatus.panelColor. An empty text falls back to
 * wakuTextDef.
 */
using UnityEngine;

public class CreateRoulettePanel : MonoBehaviour
{

		#region GameObject定義

		//インスペクタから使用するプレハブを設定
		public GameObject oneTextLabelPrefab;

		//インスペクタから生成したラベルを格納する親オブジェクトを設定
		public Transform labelSetObj;
		#endregion

		#region 変数定義

		//フォントサイズを入れ込む変数
		private float fontSize = 36f;

		//文字と文字の間を調整する変数
		private float space = 1f;

		//枠名が入ってなかったときに格納する変数
		private string wakuTextDef = "枠名";
		#endregion

		//初期化処理
		void Start()
		{

		}

		//更新処理
		void Update()
		{

		}

		/// <summary>
		/// The index runs from 0 to the panel count minus one. The same index reads both the text
		/// array and the colour setting of the mode, so those arrays need at least that many
		/// entries.
		/// </summary>
		public void Init(int panelNo)
		{

				//フォントサイズを格納
				fontSize = oneTextLabelPrefab.transform.localScale.x;

				//枠文字を格納する変数
				string _wakuText = string.Empty;

				//現在のゲームモードを判定
				switch(MainStatus.modeNum) {

						//フリーモード１
				case 1:
						_wakuText = SaveData.wakuFree1Save[panelNo];
						break;

						//フリーモード２
				case 2:
						_wakuText = SaveData.wakuFree2Save[panelNo];
						break;

						//フリーモード３
				case 3:
						_wakuText = SaveData.wakuFree3Save[panelNo];
						break;

						//お題モード
				case 4:
						_wakuText = MainStatus.mode4Waku[panelNo];
						break;
				}

				//枠文字が格納されていない場合はデフォルトの文字を格納
				if(_wakuText == string.Empty) {

						_wakuText = wakuTextDef;
				}

				//文字数をカウント
				int _charaCount = _wakuText.Length;

				//文字数が偶数か奇数か判定する
				//偶数の場合はfalse
				bool _kisuCountFl = true;
				// An odd count puts the middle character at y 0. An even count puts the two middle
				// characters half a step above and below 0.
				if(_charaCount % 2 == 0) {

						_kisuCountFl = false;
				}

				//格納したテキスト数分テキストラベルを生成する
				for (int i = 0; i < _charaCount; i++) {

						//1文字ずつ取得
						string _charaStr = _wakuText.Substring(i,1);

						//プレハブを格納するローカル変数
						GameObject _labelObj = Instantiate<GameObject>(oneTextLabelPrefab);

						//UILabelを格納する変数
						UILabel _uiLabelObj = _labelObj.GetComponent<UILabel>();

						//テキストを入れ込む
						_uiLabelObj.text = _charaStr;

						//親階層の配下に格納する
						_labelObj.transform.parent = labelSetObj;

						//回転を調整する
						_labelObj.transform.localEulerAngles = new Vector3 (0f, 0f, 0f);

						//大きさを調整する
						_labelObj.transform.localScale = new Vector3(fontSize, fontSize, 1);

						//ラベル座標Y軸を変化させる値
						float _posYValue = 0;

						//文字数が２文字以上の場合
						if(_charaCount > 1) {

								//奇数の場合
								if(_kisuCountFl) {

										//奇数座標値
										_posYValue = (fontSize + space) * (_charaCount / 2)
												- (fontSize + space) * i;

								} else {

										//偶数座標値
										_posYValue = (fontSize + space) / 2 +
												(fontSize + space) * ((_charaCount / 2) - 1)
												- (fontSize + space) * i;

								}

						}

						// The step is fontSize + space, and fontSize is read from the prefab's x
						// scale. With fontSize 36 and space 1 the step is 37. Three characters sit
						// at y 37, 0 and -37; four sit at 55.5, 18.5, -18.5 and -55.5; a single
						// character sits at 0.
						_labelObj.transform.localPosition = new Vector3(0f, _posYValue, 0);

						// A character listed in MainStatus.angleChangeChara is turned -90 degrees
						// and moved 3 units along x after its normal placement. The loop stops at
						// the first match.
						for (int k = 0; k < MainStatus.angleChangeChara.Length; k++) {
								if (_charaStr == MainStatus.angleChangeChara[k]) {
										_labelObj.transform.localEulerAngles = new Vector3(0, 0, -90);
										_labelObj.transform.localPosition += new Vector3(3, 0, 0);
										break;
								}
						}


				}

				//スプライトの背景色を親階層にある
				//スプライトを検索して変更する
				UISprite _sprite = transform.GetComponentInChildren<UISprite>();

				//現在のゲームモードを判定
				switch(MainStatus.modeNum) {

						//フリーモード１
				case 1:
						// Free modes look up a saved colour index for each panel, while mode 4
						// uses the panel index itself as the colour index.
						_sprite.color = MainStatus.panelColor[SaveData.panelColorFree1Save[panelNo]];
						break;

						//フリーモード２
				case 2:
						_sprite.color = MainStatus.panelColor[SaveData.panelColorFree2Save[panelNo]];
						break;

						//フリーモード３
				case 3:
						_sprite.color = MainStatus.panelColor[SaveData.panelColorFree3Save[panelNo]];
						break;

						//お題モード
				case 4:

						//枠Noによって格納
						_sprite.color = MainStatus.panelColor[panelNo];

						break;
				}
		}
}
