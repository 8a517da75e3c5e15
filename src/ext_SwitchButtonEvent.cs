/*
 * The thumb of an ext_Switch, a child of the switch. SetState stores the state on the switch and
 * shows it: the label of that side shows its text, the other one hides. A click flips the state,
 * before ext_SwitchActivateEvent on the same thumb reads it.
 */
using UnityEngine;

/// <summary>
///	switchつまみ(ext)
/// </summary>
public class ext_SwitchButtonEvent : MonoBehaviour {

	#region Method

	/// <summary>
	/// 状態をswitchに反映して表示
	/// </summary>
	public void SetState (bool state) {
		ext_Switch sw = this.transform.parent.gameObject.GetComponent<ext_Switch>();
		sw.state = state;
		sw.lbl_left.text = sw.leftText;
		sw.lbl_right.text = sw.rightText;
		NGUITools.SetActive(sw.lbl_left.gameObject, !state);
		NGUITools.SetActive(sw.lbl_right.gameObject, state);
	}

	/// <summary>
	/// ClickState
	/// </summary>
	void OnClick () {
		SetState(!this.transform.parent.gameObject.GetComponent<ext_Switch>().state);
	}

	#endregion

}
