/*
 * Maps the value of the slider or progress bar that sent the current event (0 to 1) to a 0–255
 * byte for one channel of the shared theme colour.
 */
using UnityEngine;

public class SetThemeColor : MonoBehaviour {

	#region Method

	public void SetR()
	{
		// For example, 0.5 gives 127.5, which rounds to 128.
		GetThemeColor.COLOR_R = (byte)Mathf.RoundToInt(255 * UIProgressBar.current.value);
	}

	public void SetG()
	{
		GetThemeColor.COLOR_G = (byte)Mathf.RoundToInt(255 * UIProgressBar.current.value);
	}

	public void SetB()
	{
		GetThemeColor.COLOR_B = (byte)Mathf.RoundToInt(255 * UIProgressBar.current.value);
	}

	#endregion

}
