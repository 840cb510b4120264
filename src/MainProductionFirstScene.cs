using UnityEngine;

/// <summary>
/// Bootstrap scene that only forwards to scene index 1, so the build order must keep the main scene
/// at index 1.
/// </summary>
public class MainProductionFirstScene : MonoBehaviour {

	//-------------------------
	//最初のシーンなので、
	//すぐに普通のシーンに遷移する
	//-------------------------
	
	
	// Use this for initialization
	void Start () {
			//普通のゲーム画面に切り替え
			Application.LoadLevel(1);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
