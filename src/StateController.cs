/*
 * Runs the battle scene as a step machine over GlobalParam.nowStep and nextStep. Code asks for a
 * step by setting nextStep. The next Update runs that step's one-time setup, if it has one, copies
 * it into nowStep and sets nextStep back to NONE; later frames then do the step's waiting work.
 * Awake prepares the scene, Invoke chains time the start banner, the loss hints and the demon
 * king's entrance, and CheckClearMission writes progress to PlayerPrefs. BossBattleEndButton saves
 * state and leaves for the Event or Main scene behind a fade.
 */
using UnityEngine;

public class StateController : MonoBehaviour
{

    /// <summary>
    /// Root of the start, defeat and victory banner; GameTextShow fills its child UILabel and plays
    /// its child Animation or TweenScale.
    /// </summary>
    public GameObject GameText;

    public GameObject blackFade;

    /// <summary>
    /// Gradient and outline colors in groups of three: 0-2 for the dungeon start banner, 3-5 for
    /// defeat and 6-8 for victory, so at least nine are needed.
    /// </summary>
    public Color[] textColor;

    public GameObject tyutorealPanel;

    public GameObject loseWindow;

    public UILabel hintText;

    /// <summary>
    /// Seconds spent in GAMEOVER or GAMECLEAR before the tap button appears; ShowBoss and
    /// BossBattleEndButton set it back to 0.
    /// </summary>
    private float waitAddTime;

    /// <summary>
    /// A victory waits the full 6 seconds and a defeat half of it, 3 seconds.
    /// </summary>
    private float waitTime = 6f;

    /// <summary>
    /// Selects the GameTextShow case: 0 for start, 1 for defeat, 2 for victory.
    /// </summary>
    private int gameTextNum;

    /// <summary>
    /// Seconds between the end of GameStartAnimation and the start of GameStartEndAnimation.
    /// </summary>
    private float animationTime = 1.4f;

    private float animationAddTime;

    /// <summary>
    /// Banner position saved when the start banner shows; the defeat and victory cases put the
    /// banner back there before replaying its scale tween.
    /// </summary>
    private Vector3 defaltPos;

	// Use this for initialization
    void Awake()
    {

        // Resets normal speed, because Invoke delays in this class run on scaled time.
        Time.timeScale = 1;

        Application.targetFrameRate = 60;


        //言語取得
        if (Application.systemLanguage.ToString() == "Japanese")
        {

            // A langage of 0 selects the Japanese texts throughout; any other system language gets
            // 1, English.
            GlobalParam.langage = 0;

        }
        else
        {
            GlobalParam.langage = 1;
        }

        //オープニングが始まるまでセーブデータが読み込まれないようにする。
        if (!PlayerPrefs.HasKey("OpningFlg")) {

            // The return skips everything below, including loading player state, choosing the BGM
            // and showing the fade.
            Application.LoadLevel("OpningEvent");
            return;
        }


        //プレイヤー情報の取得
        GetState.GetPlayerState();

        //最終ダンジョンかをチェック
        if ((GlobalParam.MissionID >= 25) && (GlobalParam.MissionID != 33))
        {

            // Missions 25 and up count as the last dungeon, except 33, the value CheckClearMission
            // sets once the mission list is done. Example: 24 gives false, 25 true, 33 false and
            // 34 true.
            GlobalParam.LastDansionFlg = true;

        }
        else
        {

            GlobalParam.LastDansionFlg = false;

        }


        //ダンジョンならBGM変更
        if (GlobalParam.DansionFlg)
        {
            // Only dungeon battles ask for GAMESTANDBY here. Other battles reach it when nowStep
            // or nextStep is TITLE, which the per-frame branch turns into GAMESTANDBY.
            GlobalParam.nextStep = GlobalParam.STEP.GAMESTANDBY;

            if (GlobalParam.LastDansionFlg)
            {
                // The last-dungeon clip wins over the endless-dungeon clip when both flags are
                // set. Outside dungeons only the endless field changes the clip; other fields keep
                // the AudioSource's current clip.
                gameObject.GetComponent<AudioSource>().clip = lastDansionBGM;
            }
            else if (GlobalParam.SPDansionFlg)
            {
                gameObject.GetComponent<AudioSource>().clip = spDansionBGM;
            }
            else
            {
                gameObject.GetComponent<AudioSource>().clip = dansionBGM;
            }

            //spフィールド
        }
        else if (GlobalParam.SPDansionFlg)
        {

            gameObject.GetComponent<AudioSource>().clip = spFealdBGM;

        }


        // The black overlay is turned on at start; BossBattleEndButton later fades its alpha from
        // 0 to 1.
        blackFade.SetActive(true);

        //シェア系追加時、仲間になるまで一旦止める
        if ((!PlayerPrefs.HasKey("SosialButtonShow")) && (GlobalParam.partyNum == 4))
        {

            // This runs after the dungeon branch, so GAMESTOP replaces GAMESTANDBY. The transition
            // switch has no GAMESTOP case, so the step is only copied into nowStep, and the scene
            // idles until other code sets nextStep.
            GlobalParam.nextStep = GlobalParam.STEP.GAMESTOP;
        }
    }

	// Update is called once per frame
	void Update () {

        // NONE means no transition is waiting, so only the current step's per-frame work runs.
        if (GlobalParam.nextStep == GlobalParam.STEP.NONE)
        {
            switch (GlobalParam.nowStep)
            { 
                case GlobalParam.STEP.TITLE:

                    // TITLE passes straight on to GAMESTANDBY in the next frame.
                    GlobalParam.nextStep = GlobalParam.STEP.GAMESTANDBY;
                    break;

                // The end animation starts animationTime seconds after GameStartAnimation stops;
                // clearing animationFlg keeps it from replaying on later frames.
                case GlobalParam.STEP.GAMESTANDBY:

                    //ゲーム開始時演出
                    //文字の演出のフラグが立っていて、かつ最後の演出が終わっているなら。
                    if (animationFlg && !GameText.GetComponentInChildren<Animation>().IsPlaying("GameStartAnimation"))
                    {
                        //最初のビックリした演出が終わってからの時間。
                        animationAddTime += Time.deltaTime;
                        //初回の演出が終わって少ししたら。
                        if (animationAddTime > animationTime)
                        {   
                            //スケールを見せながら消す。
                            GameText.GetComponentInChildren<Animation>().Play("GameStartEndAnimation");
                            //この文ではもう使わないので、演出フラグを下す
                            animationFlg = false;
                        }
                        
                    }

                    break;

                case GlobalParam.STEP.GAME:

                    break;
                case GlobalParam.STEP.GAMEOVER:

                    waitAddTime += Time.deltaTime;
                    // With waitTime at 6, the tap button appears after 3 seconds of defeat.
                    if (waitAddTime > waitTime/2)
                    {

                        tapButton.SetActive(true);
                        
                    }

                    break;

                case GlobalParam.STEP.GAMECLEAR:

                    //魔王との戦闘終了時だったら抜ける。
                    if (!GlobalParam.demonKingFlg)
                    {
                    // While demonKingFlg is set the timer does not move, so this branch never sets
                    // vectryFlg or shows the tap button.
                    waitAddTime += Time.deltaTime;
                    if (waitAddTime > waitTime)
                    {
                        // vectryFlg marks a victory whose wait has passed; BossBattleEndButton
                        // needs it before it will route to the Event scene.
                        vectryFlg = true;

                        tapButton.SetActive(true);

                    }
                    }
                    break;
                    
                          
            }
        }
        else
        {
            // A transition is waiting; its setup runs exactly once, in this frame.
            switch (GlobalParam.nextStep)
            { 
                    case GlobalParam.STEP.TITLE:
                        break;

                    case GlobalParam.STEP.TURTREAL:
                        break;
                    
                    case GlobalParam.STEP.GAMESTANDBY:

                        gameTextNum = 0;
                        // Case 0 of GameTextShow saves the banner position and sets animationFlg,
                        // which the per-frame GAMESTANDBY branch then watches.
                        GameTextShow();

                        // Per-battle globals are cleared before HideText, 2.2 seconds later, moves
                        // the step to GAME.
                        DataReset();

                        //少し待ってからテキストを消してゲーム開始。
                        Invoke("HideText", 2.2f);


                          

                        break;

                    case GlobalParam.STEP.GAME:
                        break;

                    case GlobalParam.STEP.GAMEOVER:

                        dansionButton.SetActive(false);

                        dansionText.SetActive(false);

                        gameObject.GetComponent<AudioSource>().Stop();

                        // timeScale is reset before the Invoke below because Invoke delays run on
                        // scaled time, and a sped-up battle would shorten the 1-second wait.
                        Time.timeScale = 1;

                        gameTextNum = 1;

                        GameTextShow();

                        if (!GlobalParam.SPDansionFlg)
                        {

                            // The endless dungeon skips the hint window, since GameTextShow may
                            // show its result button there instead.
                            Invoke("ShowLoseText", 1.0f);

                        }


                        break;

                    case GlobalParam.STEP.GAMECLEAR:

                        //ゲームクリア時に下部にあるものを出現させ無いように。




                        dansionButton.SetActive(false);

                        dansionText.SetActive(false);

                        gameObject.GetComponent<AudioSource>().Stop();

                        if (Time.timeScale > 1) {

                            // GameSpeedChange is called only while the game runs faster than
                            // normal.
                            mainController.GameSpeedChange();

                        }

                        if (GlobalParam.demonKingFlg)
                        {

                            DemonKingAppered();

                        }
                        else
                        {



                            gameTextNum = 2;

                            // CheckClearMission runs before the delayed banner, so buttonOffFlg,
                            // set when the last mission is cleared, already hides the
                            // endless-dungeon result button when GameTextShow runs 4 seconds
                            // later.
                            CheckClearMission();

                            Invoke("GameTextShow", 4.0f);
                    }

                    break;
            }

            //次のステップを反映し、次のステップはNONEにしておく。
            GlobalParam.nowStep = GlobalParam.nextStep;
            // With nextStep cleared, the next frame takes the per-frame branch for the new
            // nowStep.
            GlobalParam.nextStep = GlobalParam.STEP.NONE;

        }
	
	}

    //次シーンへの移動（イベント画面）
    void SeanChangeEvent()
    {

        // The local departure time in ticks is stored as a string under AttackTime, because
        // PlayerPrefs has no long type.
        oldTime = System.DateTime.Now.Ticks;

        PlayerPrefs.SetString("AttackTime", oldTime.ToString());

        // Leaving nextStep at TITLE means the next battle scene's first Update passes through
        // TITLE, which asks for GAMESTANDBY, unless Awake sets a step first.
        GlobalParam.nextStep = GlobalParam.STEP.TITLE;

        GlobalParam.DansionFlg = false;

        DataReset();

        Application.LoadLevel("Event");
    }


    //次シーンへの移動（メイン画面）
    void SeanChangeMain()
    {

        oldTime = System.DateTime.Now.Ticks;

        PlayerPrefs.SetString("AttackTime", oldTime.ToString());

        GlobalParam.nextStep = GlobalParam.STEP.TITLE;

        GlobalParam.DansionFlg = false;

        DataReset();




        Application.LoadLevel("Main");
    }

    //Gameテキスト表示
    void GameTextShow(){





        // The banner is turned on at every call; HideText turns it off again after the start
        // banner.
        GameText.SetActive(true);

        switch (gameTextNum)
        {

            //ゲーム開始
            case 0:
                // This must run before cases 1 and 2, which restore the position; until then
                // defaltPos holds the zero vector.
                defaltPos = GameText.gameObject.GetComponentInChildren<TweenScale>().gameObject.transform.position;
                GameText.GetComponentInChildren<Animation>().Play("GameStartAnimation");
                animationFlg = true;
                //ダンジョン
                if (GlobalParam.DansionFlg)
                {
                    // Dungeon battles recolor the banner with textColor 0-2; other fields keep the
                    // label's current colors.
                    GameText.GetComponentInChildren<UILabel>().gradientTop = textColor[0];
                    GameText.GetComponentInChildren<UILabel>().gradientBottom = textColor[1];
                    GameText.GetComponentInChildren<UILabel>().effectColor = textColor[2];

                    if (GlobalParam.langage == 0)
                    {


                        GameText.GetComponentInChildren<UILabel>().text = "ボスバトル\n開始!";
                    }
                    else
                    {
                        GameText.GetComponentInChildren<UILabel>().text = "Challenge\nthe boss!";

                    }
                }
                //無限ダンジョン
                else if (GlobalParam.SPDansionFlg)
                {

                    if (GlobalParam.langage == 0)
                    {

                        // Floors are stored from 0, so a stored 4 shows as 5F.
                        GameText.GetComponentInChildren<UILabel>().text = "無限ダンジョン " + (GlobalParam.SPDansionFloor + 1).ToString() + "F";

                    }
                    else
                    {

                        GameText.GetComponentInChildren<UILabel>().text = "Infinite Dungeon " + (GlobalParam.SPDansionFloor + 1).ToString() + "F";

                    }

                }
                //通常フィールド
                else
                {

                    if (GlobalParam.langage == 0)
                    {


                        GameText.GetComponentInChildren<UILabel>().text = GameData.MissionNameJp[GlobalParam.MissionID];
                    }
                    else
                    {

                        GameText.GetComponentInChildren<UILabel>().text = GameData.MissionNameEn[GlobalParam.MissionID];

                    }
                }

                break;
            //ゲームオーバー
            case 1:
                 // The banner goes back to where the start banner stood, then the scale tween
                 // replays from there.
                 GameText.gameObject.GetComponentInChildren<TweenScale>().gameObject.transform.position = defaltPos;
                 GameText.gameObject.GetComponentInChildren<TweenScale>().Play();

                GameText.GetComponentInChildren<UILabel>().gradientTop = textColor[3];
                GameText.GetComponentInChildren<UILabel>().gradientBottom = textColor[4];
                GameText.GetComponentInChildren<UILabel>().effectColor = textColor[5];

                //魔王だったらとりまとめ
                if (GlobalParam.demonKingFlg)
                {

                    if (GlobalParam.langage == 0)
                    {


                        GameText.GetComponentInChildren<UILabel>().text = "魔王に\n逃げられた…";
                    }
                    else
                    {
                        GameText.GetComponentInChildren<UILabel>().text = "Demon King\nfled…";

                    }

                    // With the flag cleared, the next defeat shows the normal text and the
                    // GAMECLEAR per-frame branch counts time again.
                    GlobalParam.demonKingFlg = false;

                }
                else
                {

                    if (GlobalParam.langage == 0)
                    {


                        GameText.GetComponentInChildren<UILabel>().text = "敗北…";
                    }
                    else
                    {
                        GameText.GetComponentInChildren<UILabel>().text = "You Defeated…";

                    }

                }

                // Plays sound ID gameOverAudio, 20, through SoundController.
                soundController.SoundPlay(gameOverAudio);
                tapPleaseText.SetActive(true);


                // buttonOffFlg, set when the final mission is cleared, keeps the endless-dungeon
                // result button hidden.
                if(GlobalParam.SPDansionFlg && !buttonOffFlg){

                    SPDansionResultButton.SetActive(true);

                }

                break;

            //ゲームクリア　ボス撃破
            case 2:

                 GameText.gameObject.GetComponentInChildren<TweenScale>().gameObject.transform.position = defaltPos;
                 GameText.gameObject.GetComponentInChildren<TweenScale>().Play();

                GameText.GetComponentInChildren<UILabel>().gradientTop = textColor[6];
                GameText.GetComponentInChildren<UILabel>().gradientBottom = textColor[7];
                GameText.GetComponentInChildren<UILabel>().effectColor = textColor[8];

                    if (GlobalParam.langage == 0)
                    {


                        GameText.GetComponentInChildren<UILabel>().text = "ボス撃破!";
                    }
                    else
                    {
                        GameText.GetComponentInChildren<UILabel>().text = "Boss Defeated!";

                    }
                soundController.SoundPlay(gameClearAudio);


                tapPleaseText.SetActive(true);

                if(GlobalParam.SPDansionFlg && !buttonOffFlg){

                    SPDansionResultButton.SetActive(true);

                }
                

                break;

        }
        
    }



    //削除Gameテキスト表示
    void HideText(){

        // The tutorial panel opens in every battle until some other code saves the TyutorealFlg
        // key. GlobalParam.tyutorealFlg lets BossBattleEndButton record tutorial progress.
        GameText.SetActive(false);

        //チュートリアルを受けたかどうか。
        if (!PlayerPrefs.HasKey("TyutorealFlg"))
        {

            tyutorealPanel.SetActive(true);

            GlobalParam.tyutorealFlg = true;

        }
        

        GlobalParam.nextStep = GlobalParam.STEP.GAME;

    }

    //データのリセット
    void DataReset(){

        // Per-battle globals, reset when GAMESTANDBY begins and again when the scene is left.
        GlobalParam.Score = 0;
        GlobalParam.enemyNum = 0;

        GlobalParam.TitleButtonFlg = false;

        GlobalParam.BossApperFlg = false;

        GlobalParam.PlayerDeadNum = 0;

        GlobalParam.SPDansionBossFlg = false;

    }

    //ミッションのクリア処理
    void CheckClearMission() {

        //今までのクリア情報を取得
        int clearCheck = PlayerPrefs.GetInt("MissonCler");

        //ゲーム情報則クリア処理
        if (GlobalParam.SPDansionFlg)
        {

            //エンドレスの場合は+1して保存
            GlobalParam.SPDansionFloor++;

            // On this path the endless floor counter is capped at 9998, which the start banner
            // shows as 9999F.
            if (GlobalParam.SPDansionFloor >= 9998)
            {

                GlobalParam.SPDansionFloor = 9998;

            }

            PlayerPrefs.SetInt("SPDansionFloor", GlobalParam.SPDansionFloor);

            // SendMessage calls a method named ScorePost on the scripts attached to
            // rankingController.
            rankingController.SendMessage("ScorePost");

        }
        else
        {
            //今までプレイ時が初めてかどうか、後、今回プレイしたミッションが一番進んでいるやつより上なら。
            if (clearCheck < GlobalParam.MissionID || !PlayerPrefs.HasKey("MissonCler"))
            {


                // GetInt returns 0 for a missing key, so the HasKey test is what lets a first
                // clear of mission 0 through. Replays of missions at or below the saved one skip
                // this block: with 4 saved, clearing 5 saves 5 and clearing 3 saves nothing.
                // storyMissonID keeps the cleared mission so BossBattleEndButton can look up its
                // story event.
                PlayerPrefs.SetInt("MissonCler", GlobalParam.MissionID);

                //シナリオ読み込む用
                GlobalParam.storyMissonID = GlobalParam.MissionID;




                //今回クリアミッションの加算。
                GlobalParam.MissionID++;

                //上限到達時
                if (GlobalParam.MissionID >= GameData.MissionData.GetLength(0))
                {
                    //エンドレスダンジョンに突入
                    GlobalParam.SPDansionFlg = true;

                    // Finishing the last mission row turns on the endless dungeon as mission 33,
                    // the value Awake leaves out of the last-dungeon check, and buttonOffFlg hides
                    // the result button for this clear.
                    buttonOffFlg = true;

                    GlobalParam.MissionID = 33;

                }

                //保存
                PlayerPrefs.SetInt("CarrentMisson", GlobalParam.MissionID);

                //ゲーム中かつ、初の踏破パーティ仲間入れ
                CheckPartyAdd();

            }
                
        }

        //ワールド数を確認する。
        int carrentArea = 0;
        // newArea becomes the first world whose running mission count passes MissionID. Example:
        // WorldMissionID 5, 8 and so on with MissionID 6: 5 does not pass 6 but 13 does, so world
        // 1. If MissionID reaches the total, newArea stays 0 and the saved area is left as it is.
        int newArea = 0;

        //確認まえに今のを取得。
        if (PlayerPrefs.HasKey("currentArea"))
        {

            carrentArea = PlayerPrefs.GetInt("currentArea");
        
        }

        //ミッションによって今が何エリアかを見る。
        int sumMissionID = 0;
        for (int i = 0;i < GameData.WorldMissionID.Length; i++) {

            sumMissionID = sumMissionID + GameData.WorldMissionID[i];

            //今が何エリアかを探る
            if (sumMissionID > GlobalParam.MissionID) {

                newArea = i;

                break;
            
            }
        
        }


        //新エリアの方が開放数多いエリアに設定。
        if (carrentArea < newArea)
        {

            // The saved area only ever grows, so replaying early missions never moves it back.
            PlayerPrefs.SetInt("currentArea", newArea);
        
        }

        //保存
        PlayerPrefs.Save();



    }

    //ゲーム中かつ、初の踏破パーティ仲間入れ
    void CheckPartyAdd() {


        // MissionID has already been advanced, so a first clear of mission 1, 4, 8 or 12 adds one
        // party member. Each case saves at once.
        switch (GlobalParam.MissionID) {

                //ゲーム中かつ、初の踏破パーティ仲間入れ
            case 2:


                GlobalParam.partyNum++;


                PlayerPrefs.SetInt("PartyNum", GlobalParam.partyNum);
                PlayerPrefs.Save();

                break;


                //ゲーム中かつ、初の踏破パーティ仲間入れ
            case 5:


                GlobalParam.partyNum++;


                PlayerPrefs.SetInt("PartyNum", GlobalParam.partyNum);
                PlayerPrefs.Save();

                break;


                //ゲーム中かつ、初の踏破パーティ仲間入れ
            case 9:


                GlobalParam.partyNum++;


                PlayerPrefs.SetInt("PartyNum", GlobalParam.partyNum);
                 PlayerPrefs.Save();

                break;


                //ゲーム中かつ、初の踏破パーティ仲間入れ
            case 13:

                GlobalParam.partyNum++;


                PlayerPrefs.SetInt("PartyNum", GlobalParam.partyNum);
                PlayerPrefs.Save();

                break;


                
            }




    }

    //魔王が現れたら。
    void DemonKingAppered() {


            // The demon king's appearance counts as clearing an endless floor: the floor is
            // advanced, saved and posted to the ranking before the warning shows 4 seconds later.
            GlobalParam.SPDansionFloor++;

            PlayerPrefs.SetInt("SPDansionFloor", GlobalParam.SPDansionFloor);

        

            rankingController.SendMessage("ScorePost");

            PlayerPrefs.Save();

            Invoke("BossTextShow", 4f);

    
    }

    //ボステキスト表示
    void BossTextShow()
    {

        //スタートボタンを表示させる。
        dansionButton.SetActive(true);

        dansionText.SetActive(true);

        // The warning's scale tween plays forward here; ShowBoss plays it in reverse 2 seconds
        // later.
        bossWarringObj.GetComponent<TweenScale>().Play();

        //ボス文字表示
        bossApperPlate.color = bossApperColor;

        if (GlobalParam.langage == 0)
        {


            bossApperLabel.text = "魔王\n 発見!!";

        }
        else
        {

            bossApperLabel.text = "Demon king\nin sight!";
        }
        bossWarringObj.SetActive(true);


        Invoke("ShowBoss", 2.0f);

        // Sound ID 23 plays together with the warning.
        soundController.SoundPlay(23);
    }

    //ボスのぬるっと登場
    void ShowBoss()
    {

        bossWarringObj.GetComponent<TweenScale>().PlayReverse();

        for (int i = 0; i < GlobalParam.LivePlayerObj.Length; i++)
        {
            if (GlobalParam.LivePlayerObj[i] != null)
            {
                // Each party slot that is present gets its AttackAddTime set to -0.5 as the boss
                // enters.
                GlobalParam.LivePlayerObj[i].GetComponent<PlayerControoler>().AttackAddTime = -0.5f;
            }
        }

        // With the timer back at 0, a later GAMEOVER or GAMECLEAR wait counts from the boss's
        // entrance.
        waitAddTime = 0;

        // Returns to GAME, so the battle goes on against the demon king.
        GlobalParam.nextStep = GlobalParam.STEP.GAME;

    }


    //子窓を表示し、その中にだめだったときのヒントを行ずつ入れる。
    void ShowLoseText() {

        // Random.Range with ints leaves out the upper bound, so the index fits hintTextJp. The
        // English branch uses the same index, so both arrays must keep the same length.
        int hintRand = UnityEngine.Random.Range(0,hintTextJp.Length);
        
        loseWindow.SetActive(true);


        if (GlobalParam.langage == 0)
        {

            hintText.text = hintTextJp[hintRand];

        }
        else
        {

            // English hints also switch the label to enFont.
            hintText.trueTypeFont = enFont;
            hintText.text = hintTextEn[hintRand];

        }


    }

    //遊ぶ時間。ここにロード時を置くと、ゲーム開始時の計測値が－になっちゃう。
    void OnApplicationPause (bool pauseStatus) {
        
        // Unity calls this on both pause and resume, so the flag is raised either way.
        GlobalParam.expTimeCheckFlg = true;

    }


    //タイトルへ戻るボタン。
    public void BossBattleEndButton()
    {
        // tapFlag is never cleared in this class, so only the first tap in a scene has any effect.
        if (!tapFlag)
        {

            tapFlag = true;

            //ブラックアウト
            blackFade.GetComponent<TweenAlpha>().ResetToBeginning();
            // ResetToBeginning runs before from and to are set, and then Play fades the overlay
            // from clear to opaque.
            blackFade.GetComponent<TweenAlpha>().from = 0.0f;
            blackFade.GetComponent<TweenAlpha>().to = 1;
            blackFade.GetComponent<TweenAlpha>().Play();

            //ストーリーが始まるミッションなら
            if ((EventData.eventCntorrolData[GlobalParam.storyMissonID, 3] == 1) && !PlayerPrefs.HasKey("EventEnd" + GlobalParam.storyMissonID) && vectryFlg)
            {

                // The Event scene is chosen only after a victory whose wait has finished
                // (vectryFlg), when the cleared mission's event row has 1 in column 3 and its
                // EventEnd key does not exist yet; otherwise Main is loaded. The 0.5-second delay
                // gives the fade time to play.
                Invoke("SeanChangeEvent", 0.5f);

            }
            else
            {

                Invoke("SeanChangeMain", 0.5f);

            }

            waitAddTime = 0;

            //チュートリアルだったら、記録する。
            if (GlobalParam.DansionFlg && GlobalParam.tyutorealFlg)
            {

                // In a dungeon that ran the tutorial, the tutorial progress number is saved.
                PlayerPrefs.SetInt("TyutorealNum", GlobalParam.tyutrealNum);

            }

            // Player and time state are saved, then PlayerPrefs is written to disk before the
            // scene changes.
            GetState.SavePlayerState();

            GetState.SaveTimeState();

            PlayerPrefs.Save();

            // DataReset runs here and again inside the scene-change methods.
            DataReset();
        }

    }

    /// <summary>
    /// Receives the ScorePost message after an endless floor is cleared or the demon king appears.
    /// </summary>
    public GameObject rankingController;

    public SoundController soundController;
    public AudioClip dansionBGM;
    public AudioClip lastDansionBGM;
    public AudioClip spDansionBGM;
    public AudioClip spFealdBGM;

    public GameObject dansionButton;
    public GameObject dansionText;
    public GameObject tapPleaseText;

    public Font enFont;

    public GameObject SPDansionResultButton;

    public GameObject tapButton;

    /// <summary>
    /// Used only to call GameSpeedChange when a victory happens at raised speed.
    /// </summary>
    public MainButtonController mainController;

    /// <summary>
    /// Holds the departure time in ticks just before it is stored.
    /// </summary>
    long oldTime;



    //Aタップ演出用フラグ
    private bool animationFlg;

    /// <summary>
    /// Set when the final mission is cleared; it hides SPDansionResultButton in the defeat and
    /// victory banners.
    /// </summary>
    private bool buttonOffFlg;

    public UISprite bossApperPlate;
    public UILabel bossApperLabel;
    public Color bossApperColor;

    public GameObject bossWarringObj;

    //生存タップで、ボタン押したよのフラグ。これによりシーン移動の予約判定を見ることで良しとする。
    private bool vectryFlg;

    /// <summary>
    /// Guards BossBattleEndButton against repeated taps.
    /// </summary>
    private bool tapFlag;


    /// <summary>
    /// Sound IDs passed to SoundController.SoundPlay for defeat and victory.
    /// </summary>
    int gameOverAudio = 20;

    int gameClearAudio = 21;


    /// <summary>
    /// Hints shown by ShowLoseText; the entries pair by index with hintTextEn, and both arrays hold
    /// seven entries.
    /// </summary>
    string[] hintTextJp = { "敵が強い時は前のエリアに\n戻ってみるといいかも", "ゴールドが貯まっていたら\nショップに行って装備品を整えよう", 
                          "ゲームを遊んでいないときでも\n経験値とゴールドは貯まるぞ","敵が落とすアイテムを\n集めて強くなろう",
                          "敵が落とす金色の宝箱からは\nレアアイテムが手に入るぞ","たまに経験値をたくさん落とす\nモンスターが現れるぞ",
                          "ボスバトルは何度もやることで\nまぐれで勝てることがあるぞ"
    };

    string[] hintTextEn = { 
                              "When the enemy is strong, it might be better to return to the previous area.",
                              "When you have saved enough gold,\ngo to the shop to get some gear.",
                                  "Even when you don't play the game,\nyour experience points and gold will accumulate.",
                              "When you defeat an enemy,\ncollect items and become stronger.",
                              "When you defeat an enemy, you can get rare items from the gold treasure chest.","Sometimes a monster will appear and drop your experience points.",
                              "By engaging in the boss battle multiple times, you might get lucky and win."
    };
    
}
