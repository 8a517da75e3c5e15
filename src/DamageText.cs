/*
 * Makes a damage number rise 50 units from where it was placed, then removes it after half a
 * second.
 */
using UnityEngine;

public class DamageText : MonoBehaviour {

    
	// Use this for initialization
	void Start () {
        Destroy(this.gameObject, 0.5f);
        // The start and end both take the current position, so the rise begins wherever
        // InstanceTextObj put the text.
        gameObject.GetComponent<TweenPosition>().SetStartToCurrentValue();
        gameObject.GetComponent<TweenPosition>().SetEndToCurrentValue();
        gameObject.GetComponent<TweenPosition>().to = new Vector3(
                                                gameObject.GetComponent<TweenPosition>().to.x,
                                 gameObject.GetComponent<TweenPosition>().to.y + 50,
                                    gameObject.GetComponent<TweenPosition>().to.z);
        gameObject.GetComponent<TweenPosition>().enabled = true;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
