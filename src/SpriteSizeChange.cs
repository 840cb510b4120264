/*
 * SpriteListGet picks a random name from SpriteNameList, sets it on ObjectName's UISprite and
 * resizes the transform to that sprite's atlas size, keeping z. With int arguments Random.Range
 * excludes the maximum, so any index from 0 to Length-1 can be picked; the list needs at least one
 * name.
 */
using UnityEngine;

public class SpriteSizeChange : MonoBehaviour
{
	public	Transform ObjectName;
	//SpriteListGetの中でランダムに選ぶスプライト名の配列
	public string[]	SpriteNameList;

	void SpriteListGet(){
		UISprite spWake					=ObjectName.GetComponent<UISprite>();
		//先にアトラスを取得しておく
		UIAtlas localAtlas				=spWake.atlas;
		//ランダムで要素番号を選ぶ
		string spWakeSpriteName			=SpriteNameList[Random.Range(0, SpriteNameList.Length)];
		//選んだスプライトのサイズをアトラスから取得する
		float spWakeSpriteHeight				=localAtlas.GetSprite(spWakeSpriteName).outer.height;
		float spWakeSpriteWidth				=localAtlas.GetSprite(spWakeSpriteName).outer.width;
		spWake.spriteName				=spWakeSpriteName;
		ObjectName.localScale			=new Vector3(spWakeSpriteWidth, spWakeSpriteHeight , ObjectName.localScale.z);
	}
}
