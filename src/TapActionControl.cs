using UnityEngine;

/// <summary>
/// Spawns a tap effect under the panel at each press of the primary mouse button or touch.
/// </summary>
public class TapActionControl : MonoBehaviour {

	//-------------------------
	//画面をタップした時に色々するスクリプト
	//-------------------------
	
	public GameObject tapObjNormal;			//通常タップで出るエフェクトのアセット
	public Transform panelObj;				//タップで出るエフェクトの親オブジェクト（パネル）
	
	/// <summary>
	/// At 800 px screen height the scale is 0.8; at 1600 px it is 1.6.
	/// </summary>
	float scale = 1.0f;						//画面サイズに合わせて拡大縮小をかける値
	float defHeight = 800.0f;				//拡大縮小をかけるのに必要なデフォ値
	
	// Use this for initialization
	void Start ()
	{
		//画面サイズに合わせて拡大縮小をかける値の計算
		scale = Screen.height / defHeight * 0.8f;
	}
	
	// Update is called once per frame
	void Update ()
	{
		//画面をタップした時に
		if(Input.GetMouseButtonDown(0))
		{
			//タップで出るエフェクトの動作実行
			TapAction();
		}
	}
	
	/// <summary>
	/// Uses raw screen pixels as local position, so the panel's origin and units must match screen
	/// space for the effect to land under the finger.
	/// </summary>
	public void TapAction()
	{
		//タップした場所の座標を取得
		Vector2 tapPosition = Input.mousePosition;
		//出現させるエフェクトをアタッチしたゲームオブジェクトを呼び出す
		GameObject tapObj = Instantiate(tapObjNormal);
		
		//タップで出るエフェクトの親オブジェクト（パネル）の子オブジェクトにする
		tapObj.transform.parent = panelObj;
		//画面サイズに合わせて拡大縮小をかける
		tapObj.transform.localScale = new Vector3(scale, scale, scale);
		//タップした場所にタップで出るエフェクトを移動する
		tapObj.transform.localPosition = new Vector3(tapPosition.x, tapPosition.y, 1.0f);
	}
	
}
