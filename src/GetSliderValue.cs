/*
 * Writes a 0–1 slider value to the label on the same object as a whole percentage followed by a
 * suffix.
 */
using UnityEngine;

public class GetSliderValue : MonoBehaviour {

	#region Member

	private UILabel lbl;
	public string addChar="%";

	#endregion
	
	#region Method

	void Awake()
	{
		lbl = gameObject.GetComponent<UILabel>();
	}

	void OnSliderChange(float val)
	{
		// For example, 0.456 becomes 45.6, which rounds to 46 and shows as "46%".
		int Value = (int)Mathf.Round(val*100);
		lbl.text = Value.ToString() + addChar;
	}

	#endregion

}
