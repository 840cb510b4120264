/*
 * Fades NGUI sprites listed in SpriteList in or out with TweenAlpha, either one by index or all
 * together. Start caches the array length in SPRListNum, so the All methods loop over the length
 * seen at Start. Each fade first snaps alpha to its start value, then tweens over Duration seconds
 * to the end value.
 */
using UnityEngine;

public class FadeInOut : MonoBehaviour
{
	//スプライトの参照箇所を保存するための変数
	public GameObject[]	SpriteList = new GameObject[1];
	
	int					SPRListNum;				//SPriteListの中にどれだけ格納してあるか数え
	
	/// <summary>
	/// Seconds passed to every TweenAlpha.Begin call here.
	/// </summary>
	public float		Duration = 1;         		//アルファ効果の割合いを変えるためのフロート
	
	void Start(){
		
		SPRListNum = SpriteList.Length;

	}
	
	/// <summary>
	/// The index must be within SpriteList and the object must carry a UISprite. For example, a
	/// Duration of 1 takes alpha from 1 to 0 over one second.
	/// </summary>
	void AnimFadeOut(int SpriteListNum){
		GameObject SpriteObj = SpriteList[SpriteListNum];                                   	//スプライトオブジェクトを格納するための変数
		UISprite SPR = SpriteObj.GetComponent<UISprite>();                                  	//スプライトコンポーネントを格納するための変数
		
		SPR.alpha =1;                                                                       	//スプライトの透明度を完全に不透明にする
		TweenAlpha.Begin(SpriteObj, Duration , 0);                                          	//スプライトに徐々に透明度が上がっていくアルファ効果を追加
	}

	/// <summary>
	/// Mirror of AnimFadeOut: alpha goes from 0 to 1.
	/// </summary>
	void AnimFadeIn(int SpriteListNum){
		GameObject SpriteObj = SpriteList[SpriteListNum];      									//スプライトオブジェクトを格納するための変数
		UISprite SPR = SpriteObj.GetComponent<UISprite>();     									//スプライトコンポーネントを格納するための変数
		
		SPR.alpha =0;                                                                       	//スプライトの透明度を完全に透明にする
		TweenAlpha.Begin(SpriteObj, Duration , 1);                                          	//スプライトに徐々に透明度が下がっていくアルファ効果を追加
	}

	void AnimFadeOutALL(){
		//複数個スプライトがある場合の処理
		for(int i = 0; i <= SPRListNum-1 && i >= 0; i++){
			GameObject SpriteObj = SpriteList[i];      											//スプライトオブジェクトを格納するための変数
			UISprite SPR = SpriteObj.GetComponent<UISprite>();    									//スプライトコンポーネントを格納するための変数
			SPR.alpha =1;                                                                       	//スプライトの透明度を完全に不透明
			TweenAlpha.Begin(SpriteObj, Duration , 0);                                          	//スプライトに徐々に透明度が上がっていくアルファ効果を追加
		}
	}
	
	void AnimFadeInAll(){
		//複数個スプライトがある場合の処理
		for(int i = 0; i <= SPRListNum-1 && i >= 0; i++){
			GameObject SpriteObj = SpriteList[i];      											//スプライトオブジェクトを格納するための変数
			UISprite SPR = SpriteObj.GetComponent<UISprite>();    									//スプライトコンポーネントを格納するための変数
			SPR.alpha =0;                                                                       	//スプライトの透明度を完全に透明
			TweenAlpha.Begin(SpriteObj, Duration , 1);                                          	//スプライトに徐々に透明度が下がっていくアルファ効果を追加
		}	
	}
}
