/*
 * Keeps GlobalParam.langage at 1: it is set on Awake and restored in any frame where it reads 0.
 */
using UnityEngine;

public class DebugLangage : MonoBehaviour {
	// Use this for initialization
	void Awake () {
		GlobalParam.langage = 1;
	}
	
	// Update is called once per frame
	void Update () {
		if (GlobalParam.langage == 0) {
			GlobalParam.langage = 1;
		}
	}
}
