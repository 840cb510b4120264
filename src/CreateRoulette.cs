/*
 * Builds the roulette wheel when the scene starts. The panel count comes from the saved setting of
 * free modes 1–3, is fixed at 4 in mode 4, and stays at 2 for any other mode. That count picks
 * which panel prefab is cloned and which front sprite name is shown. Each clone is parented under
 * rouletteMainObj, turned to its slot and sent "Init" with its index. The finished list is then
 * sent as "SetRoulettePanelObj" to the components on this same GameObject, so the spin logic can
 * find panels by index.
 */
using UnityEngine;
using System.Collections.Generic;

public class CreateRoulette : MonoBehaviour
{
		#region GameObject定義

		//インスペクタからルーレットメインオブジェクトを設定
		public Transform rouletteMainObj;

		//インスペクタからルーレットフロントオブジェクトを設定
		public Transform rouletteFrontObj;

		//インスペクタから２番的のルーレットスプライトオブジェクトを設定
		public GameObject rouletteSprite2;

		//インスペクタから４番的のルーレットスプライトオブジェクトを設定
		public GameObject rouletteSprite4;

		//インスペクタから６番的のルーレットスプライトオブジェクトを設定
		public GameObject rouletteSprite6;

		//インスペクタから８番的のルーレットスプライトオブジェクトを設定
		public GameObject rouletteSprite8;
		#endregion

		#region 変数定義

		//的数を格納する
		private int matoNum = 2;

		//作成したルーレットパネルオブジェクトを格納
		private List<GameObject> roulettePanelObj = new List<GameObject>();
		#endregion

		//初期化処理
		void Start()
		{
				//現在のゲームモードを確認
				switch(MainStatus.modeNum) {

						//フリーモード１
				case 1:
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
						matoNum = 4;
						break;
				}

				//ルーレットオブジェクトを生成
				CreateRouletteSprite();

				//ルーレットフロントスプライトを的数
				//によって決定

				UISprite _frontSprite = rouletteFrontObj.GetComponent<UISprite>();

				// A count other than 2, 4, 6 or 8 leaves the front sprite as it was set in the
				// scene.
				switch(matoNum) {
				case 2:
						_frontSprite.spriteName = "kw_roulet_obj_mato_2_front";
						break;
				case 4:
						_frontSprite.spriteName = "kw_roulet_obj_mato_4_front";
						break;
				case 6:
						_frontSprite.spriteName = "kw_roulet_obj_mato_6_front";
						break;
				case 8:
						_frontSprite.spriteName = "kw_roulet_obj_mato_8_front";
						break;
				}

		}

		//更新処理
		void Update()
		{
				
		}

		//ルーレットオブジェクトを生成
		void CreateRouletteSprite()
		{
				//インスペクタからオブジェクトを格納する変数定義
				GameObject _roulettePrefab = null;


				//的数を基にルーレットスプライトを決定
				switch(matoNum) {
				case 2:
						_roulettePrefab = rouletteSprite2;
						break;
				case 4:
						_roulettePrefab = rouletteSprite4;
						break;
				case 6:
						_roulettePrefab = rouletteSprite6;
						break;
				case 8:
						_roulettePrefab = rouletteSprite8;
						break;
				}

				//ルーレットスプライトが格納されていない場合ログを送る
				if(_roulettePrefab == null) {
						// This is reached when the count is not 2, 4, 6 or 8, or when the matching
						// prefab field is empty. Returning here means no panels are built and
						// SetRoulettePanelObj is never sent.
						Debug.Log("Please set roulette sprite!!");
						return;
				}


				//枠数分ループ
				for (int i = 0; i < matoNum; i++) {

						//ルーレットスプライトを生成
						GameObject _spriteObj = Instantiate<GameObject>(_roulettePrefab);

						//ルーレットスプライトオブジェクトを登録
						_spriteObj.name = _spriteObj.name + i;

						//親子関係の構築
						_spriteObj.transform.parent = rouletteMainObj;
				
						//位置調整
						_spriteObj.transform.localPosition = new Vector3(0, 0, 0);
						// Assigning parent keeps the world transform, so position and scale are
						// reset afterwards to put each clone at the wheel's centre at unit local
						// scale. Clone i is then turned by -360/count·i degrees; with 4 panels
						// that gives 0, -90, -180 and -270.
						_spriteObj.transform.localScale = new Vector3(1f, 1f, 1f);

						//スプライトの回転位置を調整
						_spriteObj.transform.localEulerAngles = new Vector3(0f, 0f, 360f / matoNum * i * -1);

						//枠文字を生成するルーレットパネルプレビュースクリプトに
						//枠番号を渡す
						_spriteObj.SendMessage("Init", i);

						//生成したオブジェクトを格納
						roulettePanelObj.Add(_spriteObj);
				}

				//親オブジェクトに生成完了したら回ることができるようにするために生成したパネルオブジェクトを送る
				this.SendMessage("SetRoulettePanelObj", roulettePanelObj);
		}	
}
