using UnityEngine;

/// <summary>
/// Mirrors another label's text every frame, so edits always come from the source label.
/// </summary>
public class LabelCopy : MonoBehaviour
{
	public Transform wakuLabelObj;			//コピー元の枠の文字を表示するオブジェクト

	UILabel wakuLabel;			//コピー元のラベルのコンポーネント
	UILabel thisLabel;			//このオブジェクトのラベルのコンポーネント
	
	// Use this for initialization
	void Start ()
	{
		// wakuLabelObj must be assigned and hold a UILabel, or Update fails each frame.
		wakuLabel = wakuLabelObj.GetComponent<UILabel>();
		thisLabel = GetComponent<UILabel>();
	}
	
	// Update is called once per frame
	void Update ()
	{
		//枠の文字をこのラベルに写す
		thisLabel.text = wakuLabel.text;
	}
}
