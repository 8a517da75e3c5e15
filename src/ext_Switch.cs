/*
 * Holds a switch's on/off state along with its labels and texts. On start it finds the first
 * UISprite on this object or its children and uses it as the thumb, then hands the state to that
 * thumb's ext_SwitchButtonEvent.
 */
using UnityEngine;

/// <summary>
///	switchバーカスタマイズ(ext)
/// </summary>
[ExecuteInEditMode]
public class ext_Switch : MonoBehaviour {

	#region 初期状態

	/// <summary>ONのステータス情報</summary>
	public bool state = false;

	public UILabel lbl_left;

	public UILabel lbl_right;

	public UISprite thumb;

	public string leftText = "Off";

	public string rightText = "On";

	#endregion

	#region Unity Event

	void Start () {
		// This replaces any thumb set in the Inspector, and the found sprite's object must have an
		// ext_SwitchButtonEvent.
		thumb = gameObject.GetComponentInChildren<UISprite>();
		thumb.gameObject.GetComponent<ext_SwitchButtonEvent>().SetState(state);
	}

	void Update () {
	}
	#endregion
}
