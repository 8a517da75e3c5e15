/*
 * On click, this shows or hides the target object to match the state of the ext_Switch on this
 * object's parent. It does nothing when no target is set.
 */
using UnityEngine;

/// <summary>
///	引用カスタマイズ(ext)
/// </summary>
[AddComponentMenu("NGUI/Widget/Event/Switch Activate")]
public class ext_SwitchActivateEvent : MonoBehaviour {

	#region Member

	/// <summary>
	/// GameObject to switch the activity.
	/// </summary>
	public GameObject target;

	#endregion

	#region Method

	/// <summary>
	/// ClickState
	/// </summary>
	void OnClick () {
		if (target != null) {
			// The parent object must carry an ext_Switch; its state is read at the moment of the
			// click.
			NGUITools.SetActive(target, (this.transform.parent.gameObject.GetComponent<ext_Switch>()).state);
		}
	}

	#endregion

}
