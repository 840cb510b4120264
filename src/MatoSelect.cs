/*
 * Button that stores matoNo as the mato count of the current free mode, then hides the selection
 * panel it found at Start.
 */
using UnityEngine;

public class MatoSelect : MonoBehaviour
{	
	GameObject selectMainObj;
	
	public int matoNo = 2;
	// Use this for initialization
	void Start()
	{
		// GameObject.Find sees only active objects, so the panel must be active when this Start
		// runs.
		selectMainObj = GameObject.Find("MatoSelectMain");
	}
	
	// Update is called once per frame
	void Update()
	{
	
	}
	
	public void SetMatoNum()
	{
		switch (MainStatus.modeNum)
		{
		case 1:
			SaveData.matoNumFree1Save = matoNo;
			break;
		case 2:
			SaveData.matoNumFree2Save = matoNo;
			break;
		case 3:
			SaveData.matoNumFree3Save = matoNo;
			break;
		}
		selectMainObj.SetActive( false );
	}
}
