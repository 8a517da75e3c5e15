/*
 * Removes its GameObject 1.5 seconds after Start runs.
 */
using UnityEngine;

public class DellObject : MonoBehaviour {
	// Use this for initialization
	void Start () {
		Destroy(gameObject,1.5f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
