/*
 * Destroys its GameObject in the first frame where the summed Time.deltaTime exceeds dellTime
 * seconds.
 */
using UnityEngine;

public class DellEffect : MonoBehaviour {
	public float dellTime;
	private float dellAddTime;

	// Update is called once per frame
	void Update () {
		dellAddTime += Time.deltaTime;
		if(dellAddTime > dellTime){
			Destroy(gameObject);
		}
	}
}
