/*
 * Saves a PNG screenshot, named with the current date and time, into the application's data folder
 * whenever Space is pressed.
 */
using UnityEngine;

public class ScreenShot : MonoBehaviour
{
	private string format;
	
	private void Start(){
		this.format = "yyyy-MM-dd-HH-mm-ss";
	}
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown(KeyCode.Space)){
			Application.CaptureScreenshot(Application.dataPath + "/" + System.DateTime.Now.ToString(this.format) + ".png");
		}
	}
}
