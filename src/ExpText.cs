/*
 * The EXP gained, shown where an enemy fell: GetExpShow writes it on the label. The ExpText prefab
 * also carries DamageText, which makes it rise and go.
 */
using UnityEngine;

public class ExpText : MonoBehaviour {

	void GetExpShow(long exp){
		gameObject.GetComponent<UILabel>().text = exp.ToString() + "EXP";
	}
}
