/*
 * Colour swatch tinted with MainStatus.panelColor[colorNo]; when picked it writes colorNo into the
 * current mode's colour slot for MainStatus.panelNum and hides the picker.
 */
using UnityEngine;

public class PanelColorSelect : MonoBehaviour
{
	public int colorNo;
	GameObject selectMainObj;
	// Use this for initialization
	void Start()
	{
		UISprite sprite = base.transform.GetComponent<UISprite>();
		sprite.color = MainStatus.panelColor[colorNo];
		// Find needs the picker active when this Start runs.
		selectMainObj = GameObject.Find("ColorSelectMain");
	}
	
	// Update is called once per frame
	void Update()
	{
		
	}
	
	public void SetPanelColor()
	{
		switch (MainStatus.modeNum)
		{
		case 1:
			SaveData.panelColorFree1Save[MainStatus.panelNum] = colorNo;
			break;
		case 2:
			SaveData.panelColorFree2Save[MainStatus.panelNum] = colorNo;
			break;
		case 3:
			SaveData.panelColorFree3Save[MainStatus.panelNum] = colorNo;
			break;
		}
		selectMainObj.SetActive(false);
	}
}
