/*
 * Reset picker: Default1 to Default3 reset the current mode to default set 1 to 3, refresh the
 * odai and slot labels on this object, and hide the picker.
 */
using UnityEngine;

public class ResetControl : MonoBehaviour
{
	public GameObject resetSelectMainObj;
	
	// Use this for initialization
	void Start()
	{
	
	}
	
	// Update is called once per frame
	void Update()
	{
	
	}
	
	void SetDefault(int setNo)
	{
		MainProductionTitle.SetDefaultStatus(MainStatus.modeNum, setNo);
		// Labels are refreshed after the reset so they show the new SaveData.
		base.transform.SendMessage("OdaiLabelUpdate");
		base.transform.SendMessage("WakuLabelUpdate");
		resetSelectMainObj.SetActive(false);
	}
	
	public void Default1()
	{
		SetDefault(1);
	}
	
	public void Default2()
	{
		SetDefault(2);
	}
	
	public void Default3()
	{
		SetDefault(3);
	}
}
