/*
 * Moves the default animation clip's playback time to LoopStart seconds, so play continues from
 * there.
 */
using UnityEngine;

public class AnimationLoopFunction : MonoBehaviour
{
	void AnimationLoopFrameSet ( float LoopStart )
	{
		string animName = GetComponent<Animation>().clip.name;
		GetComponent<Animation>()[ animName ].time = LoopStart;
	}
}
