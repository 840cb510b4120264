/*
 * Holds handlers that change the first UISprite under this object (its sprite name or alpha), seek
 * the default animation clip, turn GameObjectList entries on or off, enable or disable a
 * TweenAlpha or UIButtonMessage on a listed object, and play a clip chosen by index. Each handler
 * takes at most one string, float or int argument, which is the form a Unity animation event can
 * pass. The int handlers index GameObjectList, which is filled in the Inspector, so the index must
 * be from 0 to the array length minus one.
 */
using UnityEngine;
using System.Collections;

public class AnimationComponent : MonoBehaviour
{
	//---------------------
	// アニメーションと同時に行わせたい動作をアニメーションボタンのイベントタブに登録できるようにする処理集
	//---------------------

	//ゲームオブジェクトの複数参照を保存を保存するための変数
	public GameObject[] GameObjectList = new GameObject[1];

	/// <summary>
	/// GetComponentInChildren also searches this object itself, so a UISprite here is used before
	/// any UISprite on a child.
	/// </summary>
	void SetSprite(string SpriteName){		//アニメーション再生中にスプライトをきりかえる用
			UISprite SPriteObj = transform.GetComponentInChildren<UISprite>();				//かかしの中にある「UISpriteコンポーネント」を取得
			SPriteObj.spriteName = SpriteName;				//かかしの中にある「indexnum番のUISprite」のstring spriteNameを入りスプライト名で入替
	}
	
	void SetAlpha(float AlphaNum){
			UISprite SPriteObj = transform.GetComponentInChildren<UISprite>();				//かかしの中にある「UISpriteコンポーネント」を取得
			SPriteObj.alpha = AlphaNum;				//かかしの中にある「UISprite」のアルファ値を入替
	}

	/// <summary>
	/// Seeks the state of the default clip (Animation.clip) by its name, so the new time applies
	/// whether or not that clip is the one playing.
	/// </summary>
	void AnimationLoopFrameSet(float LoopStart){
			string Name = GetComponent<Animation>().clip.name;	//アニメーションの名前を取得
			GetComponent<Animation>()[Name].time = LoopStart;				//アニメーション再生を開始するフレーム割り当て（何秒かの秒数からスタート）
	}
	
	/// <summary>
	/// Empty slots pass Unity's null test and are skipped, but an index outside the array throws.
	/// </summary>
	void GameObjectEnable(int GameObjectListNum){
        GameObject ListObj = GameObjectList[GameObjectListNum];
        if(ListObj) {
            ListObj.SetActive(true);
	    }
	}

	void GameObjectDisable(int GameObjectListNum){
        GameObject ListObj = GameObjectList[GameObjectListNum];
        if (ListObj) {
            ListObj.SetActive(false);
	    }
	}
	
	/// <summary>
	/// Enabling the component lets the tween run again; a listed object without a TweenAlpha is
	/// left as it is.
	/// </summary>
	void TweenAlphaEnable(int GameObjectListNum){       //TweenAlphaを再生させたい場合に使用するメソッド
      	GameObject ListObj = GameObjectList[GameObjectListNum];
		TweenAlpha tween = ListObj.GetComponent<TweenAlpha>();
		if(tween != null)
		{
			tween.enabled = true;
		}
	}

	void TweenAlphaDisable(int GameObjectListNum){      //TweenAlphaの再生を止めたい場合に使用するメソッド
      	GameObject ListObj = GameObjectList[GameObjectListNum];
		TweenAlpha tween = ListObj.GetComponent<TweenAlpha>();
		if(tween != null)
		{
			tween.enabled = false;
		}
		
	}
	
	void ButtonMessageEnable(int GameObjectListNum){
      	GameObject ListObj = GameObjectList[GameObjectListNum];
		UIButtonMessage buttonMessage = ListObj.GetComponent<UIButtonMessage>();
		if(buttonMessage != null)
		{
			buttonMessage.enabled = true;
		}
		
	}

    /// <summary>
    /// Gathers clip names from the first Animation found in children, in enumeration order, and
    /// then plays the chosen name on this object's own Animation. For example, with 3 clips, index
    /// 2 plays the third clip, while -1 or 3 do nothing.
    /// </summary>
    void AnimationClipSelect(int AnimationClipNum) {
        Animation anim = transform.GetComponentInChildren<Animation>();
        int animCount = anim.GetClipCount();
        ArrayList animList = new ArrayList();
        if (animCount != 0)
        {
            if ((0 <= AnimationClipNum) && (AnimationClipNum < animCount)) {
                //取得したアニメーションの値をArrayListに代入
                foreach (AnimationState animState in anim)
                {
                    animList.Add(animState.name);
                }
                //選択されたアニメーションを出力変数に格納
                string playAnimClipName = animList[AnimationClipNum].ToString();
                //選択されたアニメーションを再生開始
                GetComponent<Animation>().Play(playAnimClipName);
            }
        }
    }   
}
