using UnityEngine;

/// <summary>
/// Echo-only text box: the field is cleared every OnGUI pass and the last non-empty value stays in
/// the label.
/// </summary>
public class CreateTaxtArea : MonoBehaviour
{
	
	string moji = string.Empty;
	string mojiView = string.Empty;
	public GUISkin guiSkin;
	
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	void OnGUI()
	{
		GUI.skin = guiSkin;
		
		// At most 40 characters are accepted.
		moji = GUI.TextArea (new Rect(20, 500, 300, 100), moji, 40);
		
		if(moji != string.Empty)
		{
			mojiView = moji;
		}
		
		moji = string.Empty;
		
		GUI.Label(new Rect(20, 600, 300, 100), mojiView);
	}
}
