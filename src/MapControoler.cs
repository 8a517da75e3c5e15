/*
 * Drives the world map. It unlocks world buttons from saved progress, opens a mission list for the
 * chosen world, and leaves the scene for a mission, the SPDansion mission or the shop. Start runs
 * ActiveButtonCheck once; each WorlcButton handler passes its index to MissionDetealWindowOpen,
 * which fills up to four start buttons and records their mission numbers in missonStartButtonId. A
 * StartMission handler copies one of those numbers to tmpMissionId, and SetExpArea saves it with
 * player and time state, fades to black and loads Main after half a second. setAreaFlg and
 * shopButtonFlg make each scene change fire only once.
 */
using UnityEngine;

public class MapControoler : MonoBehaviour {

	public UIButton[] worldMissionButton;
	public GameObject missionDetealWinow;
	public GameObject[] missionStartButton;
    public SoundController soundControoler;
    public GameObject soundButton;
    public GameObject admob;
    public GameObject SPDansionButton;

    /// <summary>
    /// Set when a mission window opens and cleared only by WorldCloseButton. While it is true, the
    /// world buttons and MapWindowClose do nothing.
    /// </summary>
    bool windowOpenFlg = false;

	public UILabel titleText;
	/// <summary>
	/// The mission number picked by a StartMission handler; SetExpArea reads it.
	/// </summary>
	int tmpMissionId = 0;

	/// <summary>
	/// The global mission number for each of the four start-button slots, written by
	/// MissionDetealWindowOpen. Its fixed size of four limits a world to four missions.
	/// </summary>
	private int[] missonStartButtonId = new int[4];

	bool finalMissionWindowFlg = false;
    /// <summary>
    /// A one-shot guard shared by SetExpArea and SPDansionStart, so only the first of them to run
    /// starts a scene change.
    /// </summary>
    bool setAreaFlg = false;
    public GameObject effectCamera = null;    //エフェクト用カメラ

    public GameObject ButtonWindow = null;    //広告とかが映ってるやつ
    public GameObject MapPlanel = null;       //マップ画面　自体

    public GameObject mapTexture = null;
    public GameObject backButton = null;

    public GameObject blackFade = null;      //黒いフェード


    //ショップに行くためのボタンとフラグ
    public GameObject shopButton;
    public bool shopButtonFlg = false;

	// Use this for initialization
	void Start () {
		ActiveButtonCheck ();
	}

	void ActiveButtonCheck(){

		int maxWorldState = 0;

		// Without this key maxWorldState stays 0, so only world 0 is unlocked.
		if (PlayerPrefs.HasKey ("currentArea")) {
			//現在の進行ステージを取得
			maxWorldState = PlayerPrefs.GetInt ("currentArea");
		}

		//ワールドミッションの数だけループを回し、ゲームトップリスナーの進行度によって表示の切り替え
		for (int i = 0; i < GameData.WorldMissionID.Length; i++) {

			//ワールドミッションの数以下が現在の進行度以下なら
			if (maxWorldState >= i) {
				//表示する
				if (GlobalParam.langage == 0) {
					// Example with currentArea 2: worlds 0 to 2 get their names in the chosen
					// language, and later worlds are disabled and show "????".
					worldMissionButton [i].GetComponentInChildren<UILabel> ().text =GameData. WorldMissionNameJp [i];	//ボタンの文字変更
				} else {	//英文にチェンジ
					worldMissionButton [i].GetComponentInChildren<UILabel> ().text = GameData.WorldMissionNameEn [i];	//ボタンの文字変更
				}
			} else {
				//ボタンを無効にする
				worldMissionButton [i].enabled = false;
				worldMissionButton [i].GetComponentInChildren<UILabel> ().text = "????";	//ボタンの文字変更
			}			
		}

		// Until area 8 is reached, button 8 is hidden outright rather than shown as "????".
		if (maxWorldState < 8) {
			worldMissionButton [8].gameObject.SetActive (false);
		}

        // GetInt returns 0 for a missing key, so this button is switched on only once 32 or more
        // missions are recorded as cleared.
        if (PlayerPrefs.GetInt("MissonCler") >= 32)
        {
            SPDansionButton.SetActive(true);
        }
	}

	/// <summary>
	/// Each of the nine WorlcButton handlers plays its own button's animation and opens the list
	/// for the world whose index is one less than its number.
	/// </summary>
	public void WorlcButton1(){
		//ボタンのアニメーションを再生
		worldMissionButton [0].gameObject.GetComponent<Animation> ().Play ();
		MissionDetealWindowOpen (0); //デチールウインドウオープン
	}

	public void WorlcButton2(){
		//ボタンのアニメーションを再生
		worldMissionButton [1].gameObject.GetComponent<Animation> ().Play ();
		MissionDetealWindowOpen (1); //デチールウインドウオープン
	}

	public void WorlcButton3(){
		//ボタンのアニメーションを再生
		worldMissionButton [2].gameObject.GetComponent<Animation> ().Play ();
		MissionDetealWindowOpen (2); //デチールウインドウオープン
	}

	public void WorlcButton4(){
		//ボタンのアニメーションを再生
		worldMissionButton [3].gameObject.GetComponent<Animation> ().Play ();
		MissionDetealWindowOpen (3); //デチールウインドウオープン
	}

	public void WorlcButton5(){
		//ボタンのアニメーションを再生
		worldMissionButton [4].gameObject.GetComponent<Animation> ().Play ();
		MissionDetealWindowOpen (4); //デチールウインドウオープン
	}

	public void WorlcButton6(){
		//ボタンのアニメーションを再生
		worldMissionButton [5].gameObject.GetComponent<Animation> ().Play ();
		MissionDetealWindowOpen (5); //デチールウインドウオープン
	}

	public void WorlcButton7(){
		//ボタンのアニメーションを再生
		worldMissionButton [6].gameObject.GetComponent<Animation> ().Play ();
		MissionDetealWindowOpen (6); //デチールウインドウオープン
	}

	public void WorlcButton8(){
		//ボタンのアニメーションを再生
		worldMissionButton [7].gameObject.GetComponent<Animation> ().Play ();
		MissionDetealWindowOpen (7); //デチールウインドウオープン
	}

	public void WorlcButton9(){
		//ボタンのアニメーションを再生
		worldMissionButton [8].gameObject.GetComponent<Animation> ().Play ();
		MissionDetealWindowOpen (8); //デチールウインドウオープン
	}

	public void WorldCloseButton(){
		//最終ミッションウインドウが開いていないならウインドウを閉じる
		if (finalMissionWindowFlg == false) {
			windowOpenFlg = false;
			finalMissionWindowFlg = false;
            missionDetealWinow.SetActive (false);			
		}
	}

	//ステージチェンジの詳細ウインドウを開く
	public void MissionDetealWindowOpen(int buttonNum){
        // Ignored while a mission window is already open; WorldCloseButton clears the flag.
        if (windowOpenFlg == false)
        {
            soundControoler.SoundPlay(16);
            windowOpenFlg = true;
            //一応初期化
            missionDetealWinow.GetComponent<TweenScale>().ResetToBeginning();
            missionDetealWinow.GetComponent<TweenScale>().enabled = true;
            //ウインドウを開く
            missionDetealWinow.SetActive(true);

            if (GlobalParam.langage == 0)
            {
                titleText.text = GameData.WorldMissionNameJp[buttonNum];
            }
            else
            {
                titleText.text = GameData.WorldMissionNameEn[buttonNum];
            }

            //一応初期化
            for (int i = 0; i < 4; i++)
            {
                // All four slots are hidden first, so slots that a smaller world does not use keep
                // no labels from the previous world.
                missionStartButton[i].SetActive(false);
            }

            int worldMissionCount = 0;

            //今クリックしたワールドミッションの数分までをワールドミッション変数に足す
            for (int i = 0; i < GameData.WorldMissionID.Length; i++)
            {
                if (i <= buttonNum)
                {
                    // worldMissionCount becomes the number of missions in worlds 0 through
                    // buttonNum. For example, with WorldMissionID starting {3, 4} and buttonNum 1,
                    // it is 7.
                    worldMissionCount = worldMissionCount + GameData.WorldMissionID[i];
                }
            }

            //クリックしたワールドのミッション数を取得
            int missionCount = GameData.WorldMissionID[buttonNum];

            int maxClerMission = 0;

            if (PlayerPrefs.HasKey("MissonCler"))
            {
                // The mission after the highest cleared one is playable, so the saved value plus
                // one is the highest unlocked number. With no key, only mission 0 is unlocked, and
                // the cap keeps the value within MissionData's row count.
                maxClerMission = PlayerPrefs.GetInt("MissonCler") + 1;
            }
            if (maxClerMission > GameData.MissionData.GetLength(0))
            {
                maxClerMission = GameData.MissionData.GetLength(0);
            }

            for (int i = 0; i < GameData.WorldMissionID[buttonNum]; i++)
            {
                missionStartButton[i].SetActive(true);

                // counter is the global mission number for slot i: worldMissionCount minus the
                // missions still left in the loop. In the example, missionCount starts at 4 and
                // drops by one each pass, so slots 0 to 3 get 3, 4, 5 and 6.
                int counter = worldMissionCount - missionCount;

                missonStartButtonId[i] = counter;

                // With MissonCler 4 the limit is 5, so in that example missions 3 to 5 are enabled
                // and mission 6 is disabled and shows "????".
                if (counter > maxClerMission)
                {
                    missionStartButton[i].GetComponent<UIButton>().enabled = false;
                    missionStartButton[i].GetComponentInChildren<UILabel>().text = "????";	//ボタンの文字変更		
                }
                else
                {
                    //一応初期化
                    missionStartButton[i].GetComponent<UIButton>().enabled = true;
                    if (GlobalParam.langage == 0)
                    {
                        missionStartButton[i].GetComponentInChildren<UILabel>().text = GameData.MissionNameJp[counter];	//ボタンの文字変更		
                    }
                    else
                    {
                        missionStartButton[i].GetComponentInChildren<UILabel>().text = GameData.MissionNameEn[counter];	//ボタンの文字変更		
                    }
                }
                missionCount--;
            }
        }
    }

	/// <summary>
	/// StartMission1 to StartMission4 differ only in the slot they read from missonStartButtonId.
	/// </summary>
	public void StartMission1(){
        if (finalMissionWindowFlg == false)
        {
            missionStartButton[0].gameObject.GetComponent<Animation>().Play();

            tmpMissionId = missonStartButtonId[0];

            SetExpArea();
        }
	}

	public void StartMission2(){
        if (finalMissionWindowFlg == false)
        {
            missionStartButton[1].gameObject.GetComponent<Animation>().Play();

            tmpMissionId = missonStartButtonId[1];

            SetExpArea();
        }
	}

	public void StartMission3(){
        if (finalMissionWindowFlg == false)
        {
            missionStartButton[2].gameObject.GetComponent<Animation>().Play();

            tmpMissionId = missonStartButtonId[2];

            SetExpArea();
        }
	}

	public void StartMission4(){
        if (finalMissionWindowFlg == false)
        {
            missionStartButton[3].gameObject.GetComponent<Animation>().Play();

            tmpMissionId = missonStartButtonId[3];

            SetExpArea();
        }
	}

	public void SetExpArea(){
        if (setAreaFlg == false)
        {
            // GlobalParam is static, so MissionID is still set after the scene load.
            GlobalParam.MissionID = tmpMissionId;                   //エリア判定用のグローバルパラメータにミッションIDを入れる			
            GlobalParam.windowOpenFlg = false;
            setAreaFlg = true;

            // Player and time state are saved, and the chosen mission is written to
            // "CarrentMisson" and flushed, before the scene load is scheduled.
            GetState.SavePlayerState();
            GetState.SaveTimeState();

            PlayerPrefs.SetInt("CarrentMisson", GlobalParam.MissionID);
            PlayerPrefs.Save();

            // The scene load is scheduled by name 0.5 seconds ahead while the black fade tween
            // goes from transparent to opaque.
            Invoke("SeanChangeMain", 0.5f);

            blackFade.GetComponent<TweenAlpha>().ResetToBeginning();
            blackFade.GetComponent<TweenAlpha>().from = 0.0f;
            blackFade.GetComponent<TweenAlpha>().to = 1.0f;
            blackFade.GetComponent<TweenAlpha>().Play();
        }
	}

    /// <summary>
    /// Follows the same path as SetExpArea but always stores 33 as "CarrentMisson" and leaves
    /// GlobalParam.MissionID unchanged.
    /// </summary>
    public void SPDansionStart()
    {
        if (setAreaFlg == false)
        {
            GlobalParam.windowOpenFlg = false;
            setAreaFlg = true;

            GetState.SavePlayerState();
            GetState.SaveTimeState();

            PlayerPrefs.SetInt("CarrentMisson", 33);
            PlayerPrefs.Save();

            Invoke("SeanChangeMain", 0.5f);

            blackFade.GetComponent<TweenAlpha>().ResetToBeginning();
            blackFade.GetComponent<TweenAlpha>().from = 0.0f;
            blackFade.GetComponent<TweenAlpha>().to = 1.0f;
            blackFade.GetComponent<TweenAlpha>().Play();
        }
    }

	void SeanChangeMain (){
		// nextStep is static, so the value set here is still there after Main loads.
		GlobalParam.nextStep = GlobalParam.STEP.TITLE;
		Application.LoadLevel ("Main");
	}

    public void MapWindowClose()
    {
        // Allowed only with no mission window open. The map slides back and the button window
        // appears at once, while the rest of the teardown waits 0.4 seconds in MapWindowCloseDo.
        if (windowOpenFlg == false)
        {
            backButton.GetComponent<Animation>().Play();
            mapTexture.GetComponent<TweenPosition>().PlayReverse();
            ButtonWindow.SetActive(true);
            Invoke("MapWindowCloseDo", 0.4f);
        }
    }

    void MapWindowCloseDo()
    {
        soundButton.SetActive(true);
        // SendMessage calls a method named ShowBanner on admob's components by name.
        admob.SendMessage("ShowBanner");
        if (GlobalParam.effectOffFlg == false)
        {
            effectCamera.SetActive(true);
        }

        GlobalParam.windowOpenFlg = false;
        MapPlanel.SetActive(false);
    }

    public void GoToShop()
    {
        // Guards against repeat taps during the half-second delay before the shop loads.
        if (shopButtonFlg == false)
        {
            soundControoler.SoundPlay(16);
            //ボタンのアニメーションを再生
            shopButton.GetComponent<Animation>().Play();

            blackFade.GetComponent<TweenAlpha>().ResetToBeginning();
            blackFade.GetComponent<TweenAlpha>().from = 0.0f;
            blackFade.GetComponent<TweenAlpha>().to = 1.0f;
            blackFade.GetComponent<TweenAlpha>().Play();

            shopButtonFlg = true;

            Invoke("SeanChangeShop", 0.5f);
        }
    }

    void SeanChangeShop()
    {
        // Global flags are cleared and state is saved before the "Shop" scene is loaded by name.
        GlobalParam.windowOpenFlg = false;
        GlobalParam.ShopReroadFlg = false;

        GetState.SavePlayerState();
        GetState.SaveTimeState();

        PlayerPrefs.Save();
        Application.LoadLevel("Shop");
    }
}
