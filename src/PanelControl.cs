/*
 * Each frame greys out this panel when panelNo exceeds the current mode's saved mato count, using
 * the "_g" sprite variants and disabling its colliders. Otherwise it shows the normal sprites and
 * enables taps.
 */
using UnityEngine;

public class PanelControl : MonoBehaviour
{
	public Transform noObj;
	public Transform noColorObj;
	public Transform wakuObj;
	public Transform honbunObj;
	
	UISprite noSprite;
	UISprite wakuSprite;
	UISprite honbunSprite;
	
	public int panelNo = 1;
	
	// Use this for initialization
	void Start()
	{
		noSprite = noObj.GetComponent<UISprite>();
		wakuSprite = wakuObj.GetComponent<UISprite>();
		honbunSprite = honbunObj.GetComponent<UISprite>();
	}
	
	// Update is called once per frame
	void Update()
	{
		// For modeNum outside 1 to 3 the count stays 0, so every panel with panelNo of 1 or more
		// is greyed.
		int tempMatoNum = 0;
		switch ( MainStatus.modeNum )
		{
		case 1:
			tempMatoNum = SaveData.matoNumFree1Save;
			break;
		case 2:
			tempMatoNum = SaveData.matoNumFree2Save;
			break;
		case 3:
			tempMatoNum = SaveData.matoNumFree3Save;
			break;
		}
		// E.g. with a count of 4, panel 4 stays active and panel 5 is greyed.
		if (panelNo > tempMatoNum) {
			noSprite.spriteName = "kw_input_obj_no_" + panelNo + "_g"; 
			wakuSprite.spriteName = "kw_input_obj_waku_panel_g";
			honbunSprite.spriteName = "kw_input_obj_honbun_panel_g";
			noColorObj.GetComponent<Collider>().enabled = false;
			wakuObj.GetComponent<Collider>().enabled = false;
			honbunObj.GetComponent<Collider>().enabled = false;
		} else {
			noSprite.spriteName = "kw_input_obj_no_" + panelNo;
			wakuSprite.spriteName = "kw_input_obj_waku_panel";
			honbunSprite.spriteName = "kw_input_obj_honbun_panel";
			noColorObj.GetComponent<Collider>().enabled = true;
			wakuObj.GetComponent<Collider>().enabled = true;
			honbunObj.GetComponent<Collider>().enabled = true;
		}
	}
}
