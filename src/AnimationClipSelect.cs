using UnityEngine;
using System.Collections;

/// <summary>
/// While a draw is running, picks a random clip and plays it whenever the previous one has stopped.
/// </summary>
public class AnimationClipSelect : MonoBehaviour
{
	public Transform				GameObjectName;
	private bool					animClipIs		= false;     //Animation Clip Play Flag 
	private int						PlayClipNum;									
	
	//Tap Flag Contral
	bool							SwingRotStartTapFlagCheck = false;
	bool							SwingRotStopTapFlagCheck  = false;
	
	//Knwker_Swing Play Count Get
	int								animCount;
	
	//ArrayList値に渡したアニメーションの値を移す―
	ArrayList						animList = new ArrayList();
	
	//初回起動時の処理関数
	void Awake() {
		//GameObject Set
		if(GameObjectName != null){
			// Clips are counted from the first Animation in children, but stop, play and the
			// isPlaying check use the Animation on GameObjectName.
			Animation	anim	= GameObjectName.GetComponentInChildren<Animation>();
			animCount			= anim.GetClipCount();
			if(animCount != 0){
				//Stop Animation
				GameObjectName.GetComponent<Animation>().Stop();
				//Animation Get to animCount
				foreach(AnimationState animState in anim){
					// Clip names are stored in iteration order; PlayClipNum indexes this list.
					animList.Add(animState.name);
				}
				animClipIs		= true;
			}
			else {
				//on the other hand
				animClipIs = false;
			}
		}
		else {
			//Animation Component No Start!!
			animClipIs = false;
		}
		Debug.Log("ClipNum" + animCount);
		
		//Reset Tap Flags
		SwingRotationFlagCheckReset();
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		//Check Tap State
		SwingRotationTapFlagCheck();
		
		//If Tap Start
		if(SwingRotStartTapFlagCheck == true && SwingRotStopTapFlagCheck == false){
			//On the other hand, 
			if(animClipIs == true){
				//Only If STOP Animation Clip 
				if(GameObjectName.GetComponent<Animation>().isPlaying == false){
					//Play Animation Clip
					AnimClipRandomSelect();
					AnimationClipPlay();
				}
			}
		}
	}
	
	internal void AnimClipRandomSelect(){
		//Get Number to Animation Clip
		PlayClipNum =  Random.Range(0,animCount);
	}
	
	void AnimationClipPlay(){
		if(animList[PlayClipNum] != null){
			string	playAnimClipName = animList[PlayClipNum].ToString();
			//Animation Start!!
			GameObjectName.GetComponent<Animation>().Play(playAnimClipName);
		}
	}
	
	//SwingRotation Contral!!
	void SwingRotationTapFlagCheck(){
		// Copies the static tap flags from SwingRotation each frame; playing continues only
		// between the first and second tap.
		if(SwingRotation.StartTapFlag == true){
			SwingRotStartTapFlagCheck = true;
			Debug.Log("StartFlagOn");
		}
		else {
			SwingRotStartTapFlagCheck = false;
		}
		//Second Tap!!
		if(SwingRotStartTapFlagCheck == true && SwingRotation.StopTapFlag == true){
			SwingRotStopTapFlagCheck = true;
			Debug.Log("StopFlagOn");
		}
		else {
			SwingRotStopTapFlagCheck = false;
		}
	}
	
	void SwingRotationFlagCheckReset(){
		SwingRotStartTapFlagCheck = false;
		SwingRotStopTapFlagCheck = false;
	}
}
