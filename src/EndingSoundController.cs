/*
 * Applies the saved mute choice at start, toggles it on request, plays one-shot effects and fades
 * or stops the camera's music. The "Sound" preference and GlobalParam.audioFlg stay in step: Start
 * writes "On" when no value exists, and SoundSwich flips both, along with both sources' mute and
 * the listener.
 */
using UnityEngine;

public class EndingSoundController : MonoBehaviour {
	
	UISprite splite;
	public AudioClip[] audioSoce;
	public GameObject mainCamera;
	
	AudioListener lisner;
	AudioSource mainCameraAudio;
	AudioSource audio;
	
	
	bool bgmChangeFlg=false;
	float fadeSpeed = 1f;
	void Start () {
		lisner=mainCamera.GetComponent<AudioListener>();
		mainCameraAudio=mainCamera.GetComponent<AudioSource>();
		audio=this.gameObject.GetComponent<AudioSource>();
		
		if(PlayerPrefs.HasKey("Sound")){
			if(PlayerPrefs.GetString("Sound")=="On"){
				GlobalParam.audioFlg=true;
				audio.mute=false;
				mainCameraAudio.mute=false;
			}else{
				GlobalParam.audioFlg=false;
				audio.mute=true;
				mainCameraAudio.mute=true;
				lisner.enabled=false;
			}
		}else{
			PlayerPrefs.SetString("Sound","On");
			GlobalParam.audioFlg=true;
			audio.mute=false;
			mainCameraAudio.mute=false;
			lisner.enabled=true;
		}
	}
	
	
	
	void Update () {
		if(bgmChangeFlg){
			// Volume drops by deltaTime*fadeSpeed each frame, so with fadeSpeed 1 a full-volume
			// track reaches 0 in about one second; the clip is not stopped here.
			var vol = Mathf.Clamp01( Time.deltaTime * fadeSpeed);
			mainCameraAudio.volume -= vol;
			
			if(mainCameraAudio.volume<=0f){
				bgmChangeFlg=false;
			}
		}
	}
	
	public void SoundSwich(){
		if(GlobalParam.audioFlg){
			
			GlobalParam.audioFlg=false;
			audio.mute=true;
			mainCameraAudio.mute=true;
			lisner.enabled=false;
			PlayerPrefs.SetString("Sound","Off");
		}else{
			GlobalParam.audioFlg=true;
			audio.mute=false;
			mainCameraAudio.mute=false;
			lisner.enabled=true;
			PlayerPrefs.SetString("Sound","On");
		}	
	}
	public void SoundPlay(int audioNum){
		// While muted, effects are skipped entirely rather than only silenced.
		if(GlobalParam.audioFlg){
		
			audio.PlayOneShot(audioSoce[audioNum]);
		}
	}
	public void BGMController(bool swich){
		if(swich==true){
			bgmChangeFlg=false;
			mainCameraAudio.volume=1f;
			mainCameraAudio.Play();
		}else{
			bgmChangeFlg=true;
		}
	}
	public void BGMPlayer(bool swich){
		if(swich==true){
			mainCameraAudio.Play();
		}else{
			mainCameraAudio.Stop();
		}
	}
}
