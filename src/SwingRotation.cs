/*
 * Swings SwingObject around the z axis with a sine after a first tap and stops it on a later tap
 * once the angle is near zero. Start picks an amplitude of 3, 6 or 10 degrees at random.
 * RotationFlag records the first tap time and then the stop request in static flags, which
 * AnimationClipSelect also reads. Update sets the rotation every frame, using 0 before the start
 * and after the end.
 */
using UnityEngine;

public class SwingRotation : MonoBehaviour
{
	public GameObject		SwingObject;	//Swing Action Oject
	float					sinScale;
	float					sinScaleMaxA = 3f;	//sinの強弱
	float					sinScaleMaxB = 6f;	//sinの強弱
	float					sinScaleMaxC = 10f;	//sinの強弱
	float					sinTimeScale = 10f;	//時間とsinの強弱の乗数
	float					taptime;
	public static bool	StartTapFlag = false;
	public static bool	StopTapFlag;
    bool					GameEndFlag;
	float					rotZ;				//値を入れるための計算用

	//スタート
	void Start()
	{
        // With int arguments the maximum is excluded, so selectNum is 1, 2 or 3.
        int selectNum = UnityEngine.Random.Range(1, 4);
        switch (selectNum)
        {
            case 1:
                sinScale = sinScaleMaxA;
                break;
            case 2:
                sinScale = sinScaleMaxB;
                break;
            case 3:
                sinScale = sinScaleMaxC;
                break;
        }
        //Local Lotation
        rotZ = SwingObject.transform.rotation.z;
		// The value read above is replaced with 0, so the swing starts level.
		rotZ = 0f;
		//True Flag Reset
		FlagReset();
	}

	//毎フレーム処理処理
	void Update()
	{
		//GameEndFlagFalse		And		StartFlagTrue
		if(GameEndFlag == false && StartTapFlag == true)
		{
			// A stop request only ends the swing while the angle is between -1 and 1 degrees. For
			// example, with amplitude 10 it keeps swinging until the sine brings the angle inside
			// that band.
			if(StopTapFlag == true && -1 < rotZ && rotZ < 1)	//ストップ時のFlagがTrueになっていればRotZの値は0にして終了させる
			{
				rotZ = 0;
				GameEndFlag =true;
			}
			else						//Falseならゆらゆらゆらめく
			{
				// Angle = sinScale × sin((time since tap) × 10). For example, with amplitude 6,
				// about 0.157 s after the tap the sine is near 1, giving 6 degrees.
				rotZ = sinScale * Mathf.Sin((Time.time - taptime)*sinTimeScale);
			}
		}
		else						//それ以外ならRotationZは0にする
		{
			rotZ = 0;
		}
		// Sets the world rotation to a pure z rotation, replacing any rotation about the other
		// axes.
		SwingObject.transform.rotation = Quaternion.AngleAxis(rotZ , Vector3.forward); //回転の仕方を決める関数
	}
	
	//領域内をタップしたとき_すでにタップされてたらストップフラグ_されていなかったくゆらめくフラグ
	void RotationFlag()
	{
		if(StartTapFlag == false)
		{
			taptime = Time.time;
			StartTapFlag = true;
		}
		else if(StopTapFlag ==false)
		{
			StopTapFlag = true;			//ブルブル回転停止権
		}
	}
	
	//全部Trueをリセット
	void FlagReset()
	{
		// These flags are static, so every instance shares them, and a new instance's Start clears
		// them for all.
		StartTapFlag= false;
		StopTapFlag = false;
		GameEndFlag = false;
	}

}
