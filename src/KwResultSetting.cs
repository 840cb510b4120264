/*
 * Switches a result frame to its second layout when KwResultAnim2SpriteSet is called. It swaps the
 * frame and frame-line sprite names, rescales both from the new sprites' atlas sizes, gives up to
 * three optional labels a shared font with an outline and doubles their scale, moves the
 * background object, hides the body text and moves the result text vertically. WakuObj,
 * WakuLineObj and FontForAnim2 must be assigned; the other references are skipped when null.
 */
using UnityEngine;

public class KwResultSetting : MonoBehaviour
{
	public Transform		WakuObj;
	public Transform		WakuLineObj;
	public Transform		WakuLabel;
	public Transform		WakuLabelSub1;
	public Transform		WakuLabelSub2;
	public Transform		WakuBGObj;
	public GameObject		HonbunObj;    //オブジェクト移動
	public Transform		ResultTxt;    //オブジェクト移動
    public GameObject		FontForAnim2;

	//結果枠の外……
	float WakuLabelSpriteScale = 2f;
	/// <summary>
	/// Height and width factors applied to a sprite's atlas size. For example, a 200 by 100 sprite
	/// becomes a scale of 240 by 80.
	/// </summary>
	float WakuSpriteHScale = 0.8f;
	float WakuSpriteWScale = 1.2f;
	/// <summary>
	/// Local x, y and z given to WakuBGObj in this layout.
	/// </summary>
	float[] Anim2WakuBGObjPos = new float[]{0.0f, 80.0f, 0.0f};
	/// <summary>
	/// New local y for ResultTxt; its x and z are kept.
	/// </summary>
	float Anim2ResultTxtPosY = 240.0f;
	
	void KwResultAnim2SpriteSet(){
		UISprite WakuSprite			= WakuObj.GetComponent<UISprite>();
		UISprite WakuLineSprite		= WakuLineObj.GetComponent<UISprite>();
		// A label component is fetched only when its transform is set and is used only inside the
		// matching null check below.
		UILabel  WakuLabelSprite	= WakuLabel != null ? WakuLabel.GetComponent<UILabel>() : null;
		UILabel  WakuLabelSprite1	= WakuLabelSub1 != null ? WakuLabelSub1.GetComponent<UILabel>() : null;
		UILabel  WakuLabelSprite2	= WakuLabelSub2 != null ? WakuLabelSub2.GetComponent<UILabel>() : null;
		UIFont   SpaceFont	        = FontForAnim2.GetComponent<UIFont>();

		WakuSprite.spriteName		= "kw_result_obj_bgv_waku_2";
		WakuLineSprite.spriteName	= "kw_result_obj_waku_2";

//UIスプライトのスプライトをスクリプトで切り替えると、スプライトのサイズが切り替えるスプライトのものにならないので、自力で再設定する

		float WakuSpriteY		= WakuSprite.atlas.GetSprite(WakuSprite.spriteName).outer.height;
		float WakuSpriteX		= WakuSprite.atlas.GetSprite(WakuSprite.spriteName).outer.width;
		float WakuLineSpriteY	= WakuLineSprite.atlas.GetSprite(WakuLineSprite.spriteName).outer.height;
		float WakuLineSpriteX	= WakuLineSprite.atlas.GetSprite(WakuLineSprite.spriteName).outer.width;

		// Width and height are the outer rect of each sprite in its atlas times the factors; z is
		// kept.
		WakuObj.localScale      = new Vector3(WakuSpriteX*WakuSpriteWScale, WakuSpriteY*WakuSpriteHScale, WakuObj.localScale.z);
		WakuLineObj.localScale  = new Vector3(WakuLineSpriteX*WakuSpriteWScale, WakuLineSpriteY*WakuSpriteHScale, WakuLineObj.localScale.z);

		//隠れてる見えざるモノ
		if(WakuLabel!=null){
			WakuLabelSprite.font							= SpaceFont;
			WakuLabelSprite.effectStyle						= UILabel.Effect.Outline;
			// The outline offset differs per label: (3,3) here, (3,0) on the upper label and (0,3)
			// on the right one.
			WakuLabelSprite.effectDistance					= new Vector2(3f,3f);
			// Multiplies the current scale, so each further call doubles it again: 1 becomes 2,
			// then 4.
			WakuLabel.localScale		= new Vector3(WakuLabel.localScale.x * WakuLabelSpriteScale, WakuLabel.localScale.y * WakuLabelSpriteScale, WakuLabel.localScale.z);
		}
		
		//隠れてる見えざるモノ上
		if(WakuLabelSub1!=null){
			WakuLabelSprite1.font						= SpaceFont;
			WakuLabelSprite1.effectStyle				= UILabel.Effect.Outline;
			WakuLabelSprite1.effectDistance				= new Vector2(3f,0f);
			WakuLabelSub1.localScale	= new Vector3(WakuLabelSub1.localScale.x * WakuLabelSpriteScale, WakuLabelSub1.localScale.y * WakuLabelSpriteScale, WakuLabelSub1.localScale.z);
		}
		
		//隠れてる見えざるモノ右
		if(WakuLabelSub2!=null){
			WakuLabelSprite2.font						= SpaceFont;
			WakuLabelSprite2.effectStyle				= UILabel.Effect.Outline;
			WakuLabelSprite2.effectDistance				= new Vector2(0f,3f);
			WakuLabelSub2.localScale	= new Vector3(WakuLabelSub2.localScale.x * WakuLabelSpriteScale, WakuLabelSub2.localScale.y * WakuLabelSpriteScale, WakuLabelSub2.localScale.z);
		}

		//オブジェクト
		if(WakuBGObj!=null){
			WakuBGObj.localPosition		= new Vector3(Anim2WakuBGObjPos[0], Anim2WakuBGObjPos[1], Anim2WakuBGObjPos[2]);
		}
		
		//アニメーション２の場合、本文は表示しない
		if(HonbunObj!=null){								//もし本文オブジェクトが存在していたら
			HonbunObj.SetActive(false);				//無効にする
		}
		
		//判定結果の位置も調整
		if(ResultTxt!=null){								//もし結果がセットされていたら
			ResultTxt.localPosition = new Vector3(ResultTxt.localPosition.x, Anim2ResultTxtPosY , ResultTxt.localPosition.z);	//左右中央付近、おだいの下に移動
		}
		
	}
}
