/*
 * Destroys the GameObject in GameObjectName when DestroyGameObject is called.
 */
using UnityEngine;

public class DestroyObject : MonoBehaviour
{
	public GameObject	GameObjectName;
	
	void DestroyGameObject(){
		//ゲームオブジェクトを削除する
		Destroy(GameObjectName);
	}
}
