/*
 * Tints its sprite each frame with the colour saved for panelNo in the current mode.
 * OpenColorSelect records panelNo in MainStatus.panelNum before showing the picker that
 * PanelColorSelect writes to.
 */
using UnityEngine;

public class PanelColorChange : MonoBehaviour
{
	public int panelNo;
	public GameObject colorSelectMainObj;
	
	UISprite sprite;
	
	// Use this for initialization
	void Start()
	{
		sprite = base.transform.GetComponent<UISprite>();
		ChangeColor();
	}
	
	// Update is called once per frame
	void Update()
	{
		// Polling every frame picks up colours chosen in the picker without any message.
		ChangeColor();
	}
	
	void ChangeColor()
	{		
		switch (MainStatus.modeNum)
		{
		case 1:
			sprite.color = MainStatus.panelColor[SaveData.panelColorFree1Save[panelNo]];
			break;
		case 2:
			sprite.color = MainStatus.panelColor[SaveData.panelColorFree2Save[panelNo]];
			break;
		case 3:
			sprite.color = MainStatus.panelColor[SaveData.panelColorFree3Save[panelNo]];
			break;
		}
	}
	
	public void OpenColorSelect()
	{
		if (colorSelectMainObj == null) {
			return;
		}
		MainStatus.panelNum = panelNo;
		colorSelectMainObj.SetActive(true);
	}
}
