/*
 * On start, gives the wani object a random sprite from its name list, sized from matching scale
 * tables, and the bird object a random sprite from its own list.
 */
using UnityEngine;

public class ChangeSpriteResult : MonoBehaviour
{
	public Transform waniObj;
	public Transform birdObj;
	
	public string[] waniSpriteNameList;
	public string[] birdSpriteNameList;
	
	float[] scaleXList = new float[7]{ 170f, 233f, 168f, 171f, 164f, 197f, 166f };
	float[] scaleYList = new float[7]{ 184f, 156f, 178f, 174f, 162f, 95f, 184f };
	
	void Start ()
	{
		UISprite tempWaniSprite = waniObj.GetComponent<UISprite>();
		// Integer Random.Range excludes the top bound, so the index runs 0 to Length-1; the same
		// index also picks the X and Y scales below.
		int tempWaniNum = Random.Range(0,waniSpriteNameList.Length);
		tempWaniSprite.spriteName = waniSpriteNameList[tempWaniNum];
		waniObj.localScale = new Vector3( scaleXList[tempWaniNum], scaleYList[tempWaniNum], waniObj.localScale.z );
		
		UISprite tempBirdSprite = birdObj.GetComponent<UISprite>();
		tempBirdSprite.spriteName = birdSpriteNameList[Random.Range(0,birdSpriteNameList.Length)];
	}
	
	void Update ()
	{
		
	}
}
