/*
 * Keeps one sound on/off choice in PlayerPrefs under "Sound" and in GlobalParam.audioFlg. It
 * applies that choice by muting this object's effect source and the main camera's music source,
 * and by switching the camera's listener. It also swaps the sound button's sprite to match. Start
 * restores the choice, or creates it on first run, then starts the camera music; SoundSwich flips
 * and stores it. SoundPlay plays effect clips only while the flag is on, BGMController either
 * replays music or starts a per-frame fade-out run by Update, and BGMPlayer starts or stops music
 * at once.
 */
using UnityEngine;

public class SoundController : MonoBehaviour {
	
    private UISprite splite;
    public AudioClip[] audioSoce;// audioSoce[0]:Enemy Attack, [1]:Button Sound, [2]:Startup Sound[3]:EffectSE1[4]:EffectSE2[5]:EffectSE3[6]:EffectSE4
    public GameObject mainCamera;
    public GameObject soundButton;
    private AudioListener lisner;
    public AudioSource mainCameraAudio;
    private AudioSource audio;
    /// <summary>
    /// Volume removed per second while fading; at 1, a full volume of 1.0 reaches zero in about one
    /// second.
    /// </summary>
    private float fadeSpeed = 1;
    /// <summary>
    /// Set by BGMController(false) and cleared by Update once the music volume reaches zero, or by
    /// BGMController(true).
    /// </summary>
    private bool bgmChangeFlg = false;
    public AudioClip lastBattleBGM;
    // Use this for initialization
    void Start () {
		
        lisner = mainCamera.GetComponent<AudioListener>();
        audio = gameObject.GetComponent<AudioSource>();
        

        // With no stored key, the else branch writes "On", so sound defaults to on for a first
        // run.
        if (PlayerPrefs.HasKey("Sound"))
        {
            if (PlayerPrefs.GetString("Sound") == "On")
            {
                GlobalParam.audioFlg = true;
                audio.mute = false;
                mainCameraAudio.mute = false;
                if (soundButton.activeSelf)
                {
                    soundButton.GetComponentInChildren<UIButton>().normalSprite = "Buttons_Sound";
                }

            }
            else {
                GlobalParam.audioFlg = false;
                audio.mute = true;
                mainCameraAudio.mute = true;
                lisner.enabled = false;
                if (soundButton.activeSelf)
                {
                    soundButton.GetComponentInChildren<UIButton>().normalSprite = "Buttons_Mute";
                }
            }
        }
        else
        {
            PlayerPrefs.SetString("Sound", "On");
            GlobalParam.audioFlg = true;
            audio.mute = false;
            mainCameraAudio.mute = false;
            lisner.enabled = true;
            if (GlobalParam.nowStep == GlobalParam.STEP.TITLE)
            {
                soundButton.GetComponentInChildren<UISprite>().spriteName = "Buttons_Sound";
            }
        }

        // Music starts even when muted, so a later unmute through SoundSwich is heard without
        // calling Play again.
        mainCamera.GetComponent<AudioSource>().Play();
    }
	
	// Update is called once per frame
	void Update () {

        if (bgmChangeFlg) {

            // At 60 fps with fadeSpeed 1, each frame removes about 0.0167, so a volume of 1.0
            // takes about 60 frames to reach zero.
            float deltaFade = Mathf.Clamp01(Time.deltaTime * fadeSpeed);

            mainCameraAudio.volume -= deltaFade;
            // The fade leaves the volume at zero; BGMController(true) raises it to 1 again.
            if (mainCameraAudio.volume <= 0.0f)
            {
                bgmChangeFlg = false;
            }

        }

    }

    public void SoundSwich() {
        
        if (GlobalParam.audioFlg == true)
        {
            GlobalParam.audioFlg = false;
            audio.mute = true;
            mainCameraAudio.mute = true;
            lisner.enabled = false;
            PlayerPrefs.SetString("Sound", "Off");
            soundButton.GetComponentInChildren<UIButton>().normalSprite = "Buttons_Mute";
        }
        else {

            GlobalParam.audioFlg = true;
            audio.mute = false;
            mainCameraAudio.mute = false;
            lisner.enabled = true;
            PlayerPrefs.SetString("Sound", "On");
            soundButton.GetComponentInChildren<UIButton>().normalSprite = "Buttons_Sound";
        }
    }

    /// <summary>
    /// audioNum indexes audioSoce in the order given on that field; an index outside the array
    /// throws. Nothing plays while sound is switched off.
    /// </summary>
    public void SoundPlay(int audioNum)
    {

        if (GlobalParam.audioFlg == true)
        {
            audio.PlayOneShot(audioSoce[audioNum]);
        }
    }

    public void BGMController(bool swich) {

        if (swich)
        {
            bgmChangeFlg = false;
            mainCameraAudio.volume = 1f;
            mainCameraAudio.Play();
        }
        else {
            bgmChangeFlg = true;
        }
    }
    /// <summary>
    /// Unlike BGMController, stopping here is immediate and no fade is started.
    /// </summary>
    public void BGMPlayer(bool swich)
    {
        if (swich)
        {
                mainCameraAudio.Play();
        }
        else
        {
            mainCameraAudio.Stop();
        }
    }
}
