/*
 * Runs a story scene: Start picks this mission's slice of story text from
 * GlobalParam.storyMissonID and sets up party sprites, sound and background. Update then shows one
 * line at a time through a typewriter label. Each shown line goes through CheckEvent, which runs
 * the scripted actions listed for it: enemy entry and exit, animations, a sound, or a yes/no
 * question. Clicks go through Clock, which sets nextNum; Update consumes nextNum and resets it to
 * 0, so 0 means no line is pending. After the last line, EventEnd fades to black, saves progress
 * and loads the next scene.
 */
using UnityEngine;

public class EventController : MonoBehaviour
{
    public  UILabel     text;
    public  UISprite[]  chara;
    public  UISprite    Enemy;
    public  GameObject  pointer;
    public  GameObject  skipButton;
    public  UISprite    BackTexture;

    public  UIAtlas     charaAtlas;
    AudioListener       lisner;
    public AudioSource  mainCameraAudio;
    public  GameObject  mainCamera;
    public  AudioClip   lastBattle;
    public UISprite backTexture;
    public Font enFont;

    float   seanAddTime;
    float   seanTime            = 2f;
    bool    clickFlg;
    bool    waitFlg;
    /// <summary>
    /// Index of the line waiting to be shown; 0 means nothing is pending, so after startup Update
    /// only advances when Clock or YesButton sets it.
    /// </summary>
    int     nextNum;
    /// <summary>
    /// Index of the line currently on screen; Clock and YesButton queue NowNum + 1 from it.
    /// </summary>
    int     NowNum;

    /// <summary>
    /// Exclusive end of this mission's lines in the text tables; when nextNum reaches it, the event
    /// ends.
    /// </summary>
    int     eventEndTextNum;
    bool    goBattleFlg;
    bool    endingFlg;
    bool    eventEndFlg;

    /// <summary>
    /// Stays false for stanbyTime seconds (1 s) after the scene starts; the first line is shown
    /// when it turns true.
    /// </summary>
    bool    stanbyFlg;
    float   stanbyAddTime;
    float   stanbyTime          = 1f;
    /// <summary>
    /// Row of EventData.exEventNum where CheckEvent starts its scan, so rows before it are not read
    /// again.
    /// </summary>
    int     contenueCount;
    /// <summary>
    /// True while a yes/no question is open; it blocks line advance in Update until YesButton or
    /// NoButton clears it.
    /// </summary>
    bool    jugeFlg;
    public  GameObject  jugeButton;
    public AudioSource  audio;
    public  AudioClip   frendAudio;
    public GameObject   blackFade;
    public GameObject   SkipButtonObj;
    /// <summary>
    /// Set by the first TextFinish call; only later calls enable clicking.
    /// </summary>
    bool    farstTextFlg;
	// Use this for initialization
    void Start()
    {
        int w   = 0;
        int h   = 0;
        int size = 0;
        int scale = 3;
        string spriteName = string.Empty ;

        // Shows as many party sprites as column 4 of this mission's control row gives, each using
        // atlas sprite player_i at three times its atlas size, so a 32x48 sprite becomes 96x144.
        for (int i = 0; i < chara.Length; i++)
        {
            if (EventData.eventCntorrolData[GlobalParam.storyMissonID, 4] <= i)
            {
                chara[i].gameObject.SetActive(false);
            }
            else { 
                spriteName  = "player_" + i.ToString();
                h           = charaAtlas.GetSprite(spriteName).height;
                w           = charaAtlas.GetSprite(spriteName).width;
                chara[i].spriteName = spriteName;
                chara[i].height     = h * scale;
                chara[i].width      = w * scale;
            }
        }

        for (int i = 0; i < EventData.eventCntorrolData.GetLength(0); i++)
        {
            if (GlobalParam.storyMissonID == i)
            {
                nextNum = size;
                eventEndTextNum += EventData.eventCntorrolData[i, 0] + size;
                
                // Column 2 picks what follows the event: 1 goes to a dungeon battle, 2 to the
                // ending, anything else back to the main scene.
                if (EventData.eventCntorrolData[i, 2] == 1) {
                    goBattleFlg = true;
                }
                else if (EventData.eventCntorrolData[i, 2] == 2) { 
                    endingFlg = true;
                }
            }
            else
            {
                size += EventData.eventCntorrolData[i, 0];
            }
        }

        blackFade.SetActive(true);

        lisner = mainCamera.GetComponent<AudioListener>();
        
        // A missing Sound key counts as on and is written back; any value other than On mutes both
        // sources and turns off the camera's AudioListener.
        if (PlayerPrefs.HasKey("Sound") == true)
        {

            if (PlayerPrefs.GetString("Sound") == "On")
            {
                GlobalParam.audioFlg = true;
                audio.mute = false;
                mainCameraAudio.mute = false;
            }
            else
            {
                GlobalParam.audioFlg = false;
                audio.mute = true;
                mainCameraAudio.mute = true;
                lisner.enabled = false;
            }
        }
        else
        {
            PlayerPrefs.SetString("Sound", "On");
            GlobalParam.audioFlg = true;
            audio.mute = false;
            mainCameraAudio.mute = false;
            lisner.enabled = true;

        }


        mainCameraAudio.Play();


        // Worldの背景を呼び出す

        int backId = 0, missionSize = 0;

        // Picks the first world whose running mission total exceeds the mission id: with world
        // sizes 10 and 8, mission 12 gives backId 1 and sprite back-1. If no world qualifies,
        // backId stays 0.
        for (int i = 0; i < GameData.WorldMissionID.Length; i++)
        {
            missionSize += GameData.WorldMissionID[i];

            if (missionSize > GlobalParam.storyMissonID)
            {
                backId = i;
                break;
            }
        }

        backTexture.spriteName = "back-" + backId.ToString();

        // Mission 23 replaces the camera clip with lastBattle and restarts playback.
        if (GlobalParam.storyMissonID == 23)
        {
            mainCameraAudio.clip = lastBattle;
            mainCameraAudio.Play();
        }

        // Any language other than 0, which selects the Japanese tables, uses enFont on the label.
        if (GlobalParam.langage != 0) {
            text.trueTypeFont = enFont;
        }
    }
	
	// Update is called once per frame
	void Update ()
    {
        // A click only advances after TextFinish has set clickFlg; before that it just completes
        // the typing at once.
        if (Input.GetMouseButtonDown(0))
        {
            if (clickFlg == true)
            {
                Clock();
            }
            else
            {
                text.gameObject.GetComponent<TypewriterEffect>().Finish();
            }
        }

        if (stanbyFlg == true)
        {

            // Consumes a pending line: sets the label from the Japanese or English table unless
            // CheckEvent suppressed it, then records it as NowNum and clears nextNum.
            if (nextNum != 0 && eventEndFlg == false && jugeFlg == false)
            {
                if (nextNum < eventEndTextNum)
                {

                    bool clockFlg = CheckEvent();

                    if (clockFlg == true)
                    {
                        if (GlobalParam.langage == 0)
                        {
                            text.text = EventData.eventTextJp[nextNum];
                        }
                        else
                        {
                            text.text = EventData.eventTextEn[nextNum];
                        }
                        text.gameObject.GetComponent<TypewriterEffect>().ResetToBeginning();
                    }

                    // NowNum moves on even when CheckEvent returned false and the label keeps its
                    // previous text.
                    NowNum = nextNum;
                    nextNum = 0;
                }
                else
                {
                    // Setting eventEndFlg stops this branch from scheduling EventEnd again on
                    // later frames and makes SkipButton do nothing.
                    Invoke("EventEnd",1f);
                    eventEndFlg = true;
                }
            }
        }
        else
        {
            stanbyAddTime += Time.deltaTime;

            if (stanbyAddTime > stanbyTime)
            {
                stanbyFlg = true;
                bool clockFlg = CheckEvent();
                text.gameObject.GetComponent<TypewriterEffect>().enabled = true;
                if (clockFlg == true)
                {
                    if (GlobalParam.langage == 0)
                    {
                        text.text = EventData.eventTextJp[nextNum];
                    }
                    else
                    { 
                        text.text = EventData.eventTextEn[nextNum];
                    }
                    text.gameObject.GetComponent<TypewriterEffect>().ResetToBeginning();
                }
            }
        }

        // The yes/no buttons appear only once the question line has finished typing.
        if (jugeFlg == true)
        {
            if (text.gameObject.GetComponent<TypewriterEffect>().isActive == false &&
                jugeButton.activeSelf == false)
            {
                jugeButton.SetActive(true);
            }
        }

        // On Android, the back key arrives as Escape and quits the app.
        if (Application.platform == RuntimePlatform.Android && Input.GetKey(KeyCode.Escape))
            Application.Quit();

	}

   /// <summary>
   /// Runs every scripted row whose column 0 equals nextNum, with column 1 as the action and column
   /// 2 as its argument. Returns false if any matched row has column 3 set to 1, which tells Update
   /// to leave the label unchanged.
   /// </summary>
   bool CheckEvent()
    {
        bool clockFlg = true;

        for (int i = contenueCount; i < EventData.exEventNum.GetLength(0); i++)
        {

            if (EventData.exEventNum[i, 0] == nextNum)
            {

                if (EventData.exEventNum[i, 3] == 1)
                {
                    clockFlg = false;
                }

                switch (EventData.exEventNum[i, 1])
                {
                    case 0:
                        EnemySprite(i);
                        Enemy.gameObject.GetComponent<TweenPosition>().ResetToBeginning();
                        Enemy.gameObject.GetComponent<TweenPosition>().Play();
                        break;
                    case 1:
                        EnemySprite(i);
                        Enemy.gameObject.GetComponent<TweenPosition>().PlayReverse();
                        Invoke("HideSprite", 0.5f);
                        break;
                    case 2:
                        // Kind 2 subtracts its argument from seanAddTime, which Clock resets to 0.
                        seanAddTime -= EventData.exEventNum[i, 2];
                        break;
                    case 3:
                        
                        // Arguments 0 to 4 animate that party sprite; 5 or more animate the enemy.
                        if (EventData.exEventNum[i, 2] < 5)
                        {
                            chara[EventData.exEventNum[i,2]].gameObject.GetComponent<Animation>().Play();
                        }
                        else {
                            Enemy.GetComponent<Animation>().Play();
                        }
                        break; 
                    case 4:
                        // Kind 4 opens a yes/no question; Update shows jugeButton once typing
                        // ends.
                        jugeFlg = true;
                        break;
                    case 5:
                        audio.PlayOneShot(frendAudio);
                        break;
                        
                }

                // Once the next row belongs to another line, the scan stops and the next call
                // resumes from this row. So one line's actions must sit in adjacent rows, and rows
                // are read in ascending line order. When the match is the last row, no resume
                // point is stored.
                if (i + 1 < EventData.exEventNum.GetLength(0) && EventData.exEventNum[i+1, 0] != nextNum)
                {
                    contenueCount = i;
                    break;
                }
            }
        }

        return clockFlg;
    }

   /// <summary>
   /// Invoked 0.5 s after the exit tween starts, so the enemy vanishes after sliding away;
   /// EnemySprite enables it again.
   /// </summary>
   void HideSprite()
   {
       Enemy.gameObject.GetComponent<UISprite>().enabled = false;
   }

    /// <summary>
    /// Marks this mission's event as seen under EventEnd plus the mission id, fades blackFade from
    /// transparent to opaque, and loads the next scene 0.5 s later.
    /// </summary>
    void EventEnd()
    { 
        PlayerPrefs.SetString("EventEnd"+GlobalParam.storyMissonID,"true");
        blackFade.GetComponent<TweenAlpha>().ResetToBeginning();
        blackFade.GetComponent<TweenAlpha>().from = 0;
        blackFade.GetComponent<TweenAlpha>().to = 1;
        blackFade.GetComponent<TweenAlpha>().Play();

        // Battle and ending both save the mission as CarrentMisson with AttaclEnable set to false
        // before the scene change.
        if (goBattleFlg == true)
        {
            PlayerPrefs.SetInt("CarrentMisson", GlobalParam.storyMissonID);
            PlayerPrefs.SetString("AttaclEnable", "false");
            PlayerPrefs.Save();
            Invoke("SeanChangeMainDansion", 0.5f);
        }
        else if (endingFlg == true) {
            PlayerPrefs.SetInt("CarrentMisson", GlobalParam.storyMissonID);
            PlayerPrefs.SetString("AttaclEnable", "false");
            PlayerPrefs.Save();
            Invoke("SeanChangeEnding", 0.5f);
        }
        else
        {
            Invoke("SeanChangeMain", 0.5f);
        }
    }
    /// <summary>
    /// Sets dungeon mode and closes windows before reloading Main; nextStep TITLE is set on every
    /// exit path.
    /// </summary>
    void SeanChangeMainDansion()
    {
        GlobalParam.DansionFlg = true;
        GlobalParam.windowOpenFlg = false;
        GlobalParam.nextStep = GlobalParam.STEP.TITLE;
        Application.LoadLevel("Main");
    }

    void SeanChangeMain()
    {
        GlobalParam.nextStep = GlobalParam.STEP.TITLE;
        Application.LoadLevel("Main");
    }

    void SeanChangeEnding()
    {
        GlobalParam.nextStep = GlobalParam.STEP.TITLE;
        Application.LoadLevel("EndingEvent");
    }

    /// <summary>
    /// Jumps the typing to its end and, if clicks are allowed, queues NowNum + 1 for Update and
    /// blocks further clicks until TextFinish runs again. The pointer stays visible while a
    /// question is open.
    /// </summary>
    void Clock()
    {
        text.gameObject.GetComponent<TypewriterEffect>().Finish();
        if (clickFlg == true)
        {
            nextNum = NowNum + 1;
            clickFlg = false;
            seanAddTime = 0;

            if (jugeFlg == false)
            {
                pointer.SetActive(false);
            }
        }
    }

    /// <summary>
    /// The eventEndFlg guard makes EventEnd run once, whether it is triggered here or by Update
    /// reaching the last line.
    /// </summary>
    public void SkipButton()
    {
        if (eventEndFlg == false)
        {
            SkipButtonObj.GetComponent<Animation>().Play();
            EventEnd();
            eventEndFlg = true;
        }
    }

    /// <summary>
    /// An argument of 100 or more selects party sprite player_(n-100) at scale 3, so 103 gives
    /// player_3. Smaller values use the number itself as the sprite name at scale 5. The object is
    /// activated and its sprite enabled to undo HideSprite.
    /// </summary>
    void EnemySprite(int exEventNum)
    {
        int h = 0;
        int w = 0;
        int scale = 5;
        string spriteName = string.Empty;

        if (Enemy.gameObject.activeSelf == false)
        { 
            Enemy.gameObject.SetActive(true);
        }
        Enemy.enabled = true;

        if (EventData.exEventNum[exEventNum, 2] < 100)
        {
            spriteName = EventData.exEventNum[exEventNum, 2].ToString();
        }
        else {
            spriteName = "player_" + (EventData.exEventNum[exEventNum, 2]-100);
            scale = 3;
        }
        h = charaAtlas.GetSprite(spriteName).height;
        w = charaAtlas.GetSprite(spriteName).width;
        Enemy.spriteName = spriteName;
        Enemy.height = h * scale;
        Enemy.width = w * scale;
    }

    /// <summary>
    /// Closes the question and queues the line after it, which Update shows on the next frame.
    /// </summary>
    public void YesButton()
    {
        jugeFlg = false;
        jugeButton.SetActive(false);
        nextNum = NowNum+1;
    }

    public void NoButton()
    {
        int j = EventData.eventCntorrolData[GlobalParam.storyMissonID, 4] - 1;
        if (GlobalParam.storyMissonID == 24)
        { 
            j+=1;
        }
        if (GlobalParam.langage == 0)
        {
            text.text = EventData.NoTextJp[j]; 
        }else
        { 
           text.text = EventData.NoTextEn[j]; 
        }
        text.gameObject.GetComponent<TypewriterEffect>().ResetToBeginning();
        jugeFlg = false;
        Debug.Log(NowNum + " + "+nextNum);
        //返事を見せたまま、次のクリックで質問の前の文に戻る
        nextNum = 0;
        NowNum = NowNum - 2;
        jugeButton.SetActive(false);
    }


    /// <summary>
    /// The first call only sets farstTextFlg; each later call shows the pointer and allows the next
    /// click.
    /// </summary>
    public void TextFinish()
    {
       if(farstTextFlg == true) {
            pointer.SetActive(true);
            clickFlg = true;
        }
        else
        {
            farstTextFlg = true;
        }
    }
}
