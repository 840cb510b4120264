/*
 * Keeps an NGUI UIRoot in manual mode and raises its height when the screen is relatively taller
 * than the manualWidth by manualHeight design, so the design width stays fully visible. It runs
 * every frame, in the editor too.
 */
using UnityEngine;

[ExecuteInEditMode]
public class NGUIUtilScalableUIRoot : MonoBehaviour
{
	private UIRoot uiRoot_;
	
	public int	manualWidth = 320;
	public int	manualHeight = 240;
	
	// ==============================================================================
	
	void Awake ()
	{
		uiRoot_ = GetComponent<UIRoot>();
	}
	
	// ------------------------------------------------------------------------------
	
	void Start()
	{
		SetScale();
	}
	
	// ------------------------------------------------------------------------------
	
	void Update()
	{
		SetScale();
	}
	
	// ------------------------------------------------------------------------------
	
	private void SetScale()
	{
		// Skips work without a UIRoot or with a non-positive design size, which keeps manualHeight
		// out of a zero divisor.
		if(!uiRoot_ || manualWidth <= 0 || manualHeight <= 0) return;

		int newManualHeight = manualHeight;
		// Example: a 320x240 design on a 480x800 screen gives 800*320/(480*240) = 2.22, so the
		// height becomes 533; on a wider screen the ratio is at most 1 and 240 is kept.
		float scaledHeight = ((float)(Screen.height * manualWidth) / (Screen.width * manualHeight));
		
		if(scaledHeight > 1.0f) {
			newManualHeight = (int)(newManualHeight * scaledHeight);
		}

		if (uiRoot_.automatic) {
			uiRoot_.automatic = false;
		}

		// Writes only on change, since this runs every frame.
		if(uiRoot_.manualHeight != newManualHeight){
			uiRoot_.manualHeight = newManualHeight;
		}
	}
}
