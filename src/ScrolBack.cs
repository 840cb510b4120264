/*
 * Moves this object left in local space at scrollSpeed units per second and jumps it back to x =
 * startPosX once it reaches xLimit, so the movement loops.
 */
using UnityEngine;

public class ScrolBack : MonoBehaviour {
	public float scrollSpeed = 1.0f;
	float defPosY;
	float startPosX = -130.0f;
	float xLimit = -1536.0f;

	// Use this for initialization
	void Start () {

		//動く範囲を変える時はここを直す！

		defPosY = transform.localPosition.y;
		transform.localPosition = new Vector3(startPosX, defPosY, 0.0f);

		// Offsets the limit by the start position: -1536 + (-130) - 1 = -1667, so the object
		// travels 1537 units before each reset.
		xLimit = xLimit + startPosX - 1.0f;

	}
	
	// Update is called once per frame
	void Update ()
	{
		if(transform.localPosition.x <= xLimit)
		{
			transform.localPosition = new Vector3(startPosX, defPosY, 0.0f);
		}
		else
		{
			transform.localPosition -= new Vector3(scrollSpeed * Time.deltaTime, 0.0f, 0.0f);
		}
	}
	
	void OnGUI ()
	{
	}
}
