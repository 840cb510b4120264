/*
 * Eight tap handlers, one per slot: each sets MainStatus.wakuNum to its zero-based slot, sends
 * OdaiUpdate to store the odai text, then sends FukidasiSetMode to load that slot and switch
 * panels.
 */
using UnityEngine;

public class WakuTouchAction : MonoBehaviour
{	
	public void FukidashiSet1()
	{
		// wakuNum must be set before FukidasiSetMode, whose TextDataLoadInit reads it; OdaiUpdate
		// runs first so the odai label's text is saved before leaving OdaiSet.
		MainStatus.wakuNum = 0;
		gameObject.SendMessage("OdaiUpdate");
		gameObject.SendMessage("FukidasiSetMode");
	}
		
	public void FukidashiSet2()
	{
		MainStatus.wakuNum = 1;
		gameObject.SendMessage("OdaiUpdate");
		gameObject.SendMessage("FukidasiSetMode");
	}
		
	public void FukidashiSet3()
	{
		MainStatus.wakuNum = 2;
		gameObject.SendMessage("OdaiUpdate");
		gameObject.SendMessage("FukidasiSetMode");
	}
		
	public void FukidashiSet4()
	{
		MainStatus.wakuNum = 3;
		gameObject.SendMessage("OdaiUpdate");
		gameObject.SendMessage("FukidasiSetMode");
	}
		
	public void FukidashiSet5()
	{
		MainStatus.wakuNum = 4;
		gameObject.SendMessage("OdaiUpdate");
		gameObject.SendMessage("FukidasiSetMode");
	}
		
	public void FukidashiSet6()
	{
		MainStatus.wakuNum = 5;
		gameObject.SendMessage("OdaiUpdate");
		gameObject.SendMessage("FukidasiSetMode");
	}
		
	public void FukidashiSet7()
	{
		MainStatus.wakuNum = 6;
		gameObject.SendMessage("OdaiUpdate");
		gameObject.SendMessage("FukidasiSetMode");
	}
		
	public void FukidashiSet8()
	{
		MainStatus.wakuNum = 7;
		gameObject.SendMessage("OdaiUpdate");
		gameObject.SendMessage("FukidasiSetMode");
	}
}
