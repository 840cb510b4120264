/*
 * Runs the roulette scene's transitions. Start shows a cover object playing an opening animation
 * and fills the prompt area for the current mode, and Update then advances a small state machine.
 * Once the opening animation stops, the cover is hidden and Escape is watched. Escape, or
 * LoadResultSecen sent by RouletteControl, shows the cover again with a closing animation. The
 * target scene loads only after that animation has stopped and the scene's stream progress reaches
 * 1.
 */
using UnityEngine;

public class MainProdctionRoulette : MonoBehaviour
{
		#region ルーレットステート

		//ルーレットシーンのステート
		//ルーレットを回す作業が行える状態かの判定
		private RouletteState state;

		//ルーレットのステートの列挙
		private enum RouletteState
		{
				/// <summary>
				/// Start is the default value of the state field, so Update begins by waiting for
				/// the opening animation.
				/// </summary>
				Start,		//ルーレット作業開始中
				Playing,	//ルーレット作業中
				LoadSelect,	//セレクトシーン読み込み中
				LoadResult	//リザルトシーン読み込み中
		}
		#endregion


		#region GameObject定義

		//切り替え演出を制御するオブジェクト
		public GameObject changeEffObj;

		//お題を入れ込む親オブジェクト
		public Transform odaiLabelObj;

		//お題背景スプライト
		public Transform odaiSpriteObj;
		#endregion

		//初期化処理
		void Start()
		{
				//切り替え演出オブジェクトを表示
				changeEffObj.SetActive(true);

				//アニメーションを再生
				changeEffObj.GetComponent<Animation>().Play("kw_common_change_open");

				//お題を登録したオブジェクトを表示
				SetOdaiLabel();
		}

		//更新処理
		void Update()
		{

				//ルーレットシーンのステートを判定
				switch(state) {
						
						//ルーレット作業開始中
				case RouletteState.Start:

						//シーン開始アニメションが終わったら
						if(!changeEffObj.GetComponent<Animation>().isPlaying) {

								//ルーレット作業中ステートに切り替え
								//切り替え演出を表示切替をする
								state = RouletteState.Playing;
								changeEffObj.SetActive(false);
						}
						break;

						//ルーレット作業中
				case RouletteState.Playing:

						//Androidのハードウェア的戻りボタンを
						//押されたら戻る処理をかく
						if(Input.GetKey(KeyCode.Escape)) {

								// BackSelect moves the state away from Playing, so holding Escape
								// across frames triggers it only once.
								BackSelect();
						}

						break;

						//セレクトシーン読み込み中
				case RouletteState.LoadSelect:

						//セレクトシーンを読み込んで
						//終了アニメション終了後にシーンを切り替え
						if(Application.GetStreamProgressForLevel("Select") >= 1 &&
								!changeEffObj.GetComponent<Animation>().isPlaying) {

								Application.LoadLevel("Select");

						}

						break;

						//リザルトシーン読み込み中
				case RouletteState.LoadResult:

						//リザルトシーンを読み込んで
						//終了アニメション終了後にシーンを切り替え
						if(Application.GetStreamProgressForLevel("Result") >= 1 &&
								!changeEffObj.GetComponent<Animation>().isPlaying) {

								Application.LoadLevel("Result");

						}

						break;
				}

		}


		//別ScriptからよばれるリザルトSecenロードメソッド
		public void LoadResultSecen()
		{

				//Panel付の画面を描画
				changeEffObj.SetActive(true);

				//画面を閉じる
				changeEffObj.GetComponent<Animation>().Play("kw_common_change_close");

				//リザルト画面へのシーン文字列を入れ込む
				state = RouletteState.LoadResult;
		}

		//お題ラベルを格納するメソッド
		void SetOdaiLabel()
		{

				//ラベルコンポーネント取得
				UILabel _odaiLabel = odaiLabelObj.GetComponent<UILabel>();

				//スプライトクラス取得
				UISprite _odaiUISprite = odaiSpriteObj.GetComponent<UISprite>();

				//お題を格納する変数
				string _odaiStr = string.Empty;

				//現在のゲームモードを判定
				switch(MainStatus.modeNum) {

						//フリーモード１
				case 1:
						_odaiStr = SaveData.odaiFree1Save;
						_odaiUISprite.spriteName = "kw_roulet_obj_001";
						break;

						//フリーモード２
				case 2:
						_odaiStr = SaveData.odaiFree2Save;
						_odaiUISprite.spriteName = "kw_roulet_obj_002";
						break;

						//フリーモード３
				case 3:
						_odaiStr = SaveData.odaiFree3Save;
						_odaiUISprite.spriteName = "kw_roulet_obj_003";
						break;

						//お題モード
				case 4:
						_odaiStr = MainStatus.mode4Odai;

						// In mode 4 the label object is hidden, yet the text below is still
						// written to it when it is not empty.
						odaiLabelObj.gameObject.SetActive(false);

						_odaiUISprite.spriteName = "kw_roulet_obj_004";

						break;
				}

				//空白じゃない場合はお題を入れ込む
				if(_odaiStr != string.Empty) {

						// An empty prompt leaves whatever text the label already holds.
						_odaiLabel.text = _odaiStr;
				}

		}

		//セレクトシーンに戻る処理
		void BackSelect()
		{

				//Panel付の画面を描画
				changeEffObj.SetActive(true);

				//画面を閉じる
				changeEffObj.GetComponent<Animation>().Play("kw_common_change_close");

				//セレクトシーンへのシーン文字列を入れ込む
				state = RouletteState.LoadSelect;
		}
}
