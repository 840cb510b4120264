using UnityEngine;

/// <summary>
/// Empty behaviour with no input handling of its own.
/// </summary>
public class InputControl : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
}
