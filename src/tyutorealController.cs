/*
 * Runs the step-by-step in-game tutorial through the shared index GlobalParam.tyutrealNum, which
 * selects the title and text shown in a pop-up window in Japanese or English. Update reopens the
 * window whenever the index differs from the last one shown and sets GlobalParam.nextStep to
 * TURTREAL. It also advances the index when game conditions are met. TyutorealButton, gated by a
 * half-second delay, either moves on to the next message or closes the window, shows a pointing
 * hand, re-enables buttons and saves the index to PlayerPrefs "TyutorealNum". Start loads that
 * index so the tutorial resumes where it stopped.
 */
using UnityEngine;

public class tyutorealController : MonoBehaviour {

    /// <summary>
    /// Index last shown; it starts different from tyutrealNum, so the first Update opens the
    /// window.
    /// </summary>
    int tmpNum = -1;

    public UILabel titleLabel;
    public UILabel textLabel;
    public GameObject tyutorealWindow;

    //チュートリアルの文言
    string[] titleJp = {"このゲームについて", "手動攻撃について", "レベルを上げよう1", "レベルを上げよう2", "さらにレベルを上げよう", "ボスに挑戦しよう", "ボス戦について", "エリアの解放について", "マップ移動について","最後に" };
    /// <summary>
    /// The four message arrays share one index from 0 to 9 and must all keep ten entries in the
    /// same order.
    /// </summary>
    string[] textJp = {"\nこのゲームは放置していても\nゲームが進む放置系RPGです\n\n勇者たちは基本的に\n自動で攻撃しますので\n放置しておくだけで\n敵を倒してくれます",
		"\n勇者だけは攻撃ボタンを\n押すとすぐに攻撃します\n\n試しに攻撃ボタンを\n連打してみてください",
		"\n戦闘で得た経験値を使って\n勇者たちのレベルを\n上げることができます\n\nさっそく編成画面から\n勇者のレベルを上げて\nみましょう",
		"\n勇者のレベルが上がりました！\n\nこのように\n敵を倒して経験値を稼ぎ\n勇者たちをどんどん\nレベルアップさせましょう",
		"\n次はこのエリアの\nボスに挑戦してみましょう\n\n今のレベルでは\nボスに負けてしまいます\n\nレベルを4まで\n上げてみてください",
		"\n十分強くなったので\nボスに挑戦してみましょう\n\nボスに挑戦するには\nボスボタンを押してください",
		"\nボス戦ではアタックボタンで\n勇者を攻撃させたり\nレベルアップすることは\nできません\n\n彼らの勝利を信じて\nひたすら見守ってください",
		"ボス撃破\nおめでとうございます！\n\nこのようにボスを倒すと\n次のエリアに\n進めるようになります\n\nどんどんボスを倒して\n魔王のいる魔王城を\n目指しましょう！",
        "\nマップボタンを押せば\n一度クリアしたエリアに\n戻ったり、ショップへ移動する\nことができます\n\nショップでは戦闘で獲得した\nゴールドを使って武器や防具を\n買うことができます",
		"このゲームは中断していても\n勇者たちは経験値や\nゴールドを稼ぎ続けます\n\n上手く放置しながら\nゲームを進めましょう\n\nそれでは魔王討伐\n頑張ってください！"};

    //英文の場合

    string[] titleEn = { "About the Game", "Manual Attacks", "Raising Your Level 1", "Raising Your Level 2", "Raise Your Level Even More", "Challenge a Boss", "Boss Battles", "Opening New Areas", "Moving on the World Map", "Conclusion" };
    string[] textEn = { "Houchi Quest is an RPG where you let the game progress on its own.\n\nYour party will mostly attack automatically, so you can simply watch as they defeat their foes.",
		"Only your Hero can be controlled manually and will attack immediately when you tap the Attack button.\n\nTry rapidly tapping the Attack Button to see what happens.",
		"You can raise your team members by using EXP gained in battle.\n\nGo to the Team Formation screen now and try raising the Hero’s level.",
		"You raised the Hero’s level!\n\nKeep on raising your team members’ level as much as you can by defeating foes to gain EXP.",
		"Try facing off against a boss in the next area.\n\nYou’re sure to lose against the boss at your current level.\n\nTry raising your level to 4 before facing this boss.",
		"You’re strong enough now so try your luck against a boss.\n\nTap the Boss button to challenge the boss.",
		"In Boss Battles, you can’t use the attack button to make your Hero attack or level up.\n\nAll you can do is hope for victory and watch them fight.",
		"You defeated the boss!\nCongratulations\n\nBy defeating this boss, you can now proceed to the next area.\n\nKeep on beating bosses to get to the Castle where the Demon King resides!",
        "Tap the Map button to go back to areas you’ve cleared or go to the Shop.\n\nAt the Shop, you can use Gold earned in battles to purchase weapons and armor. You can do this even while the game is paused.",
		"Your team members will continue to earn Gold and EXP.\n\nStrategically let them do their thing as they proceed through the game.\n\nOkay, now do your best to defeat the Demon King!"};

    /// <summary>
    /// Seconds a press must wait after the previous press; waitAddTime sums Time.deltaTime toward
    /// it.
    /// </summary>
    private float waitTime = 0.5f;
    private float waitAddTime;
    private bool buttonEnableFlg = false;

    public UILabel bossLabel;
    public UILabel mapLabel;

    public UIButton bossButton;
    public UIButton mapButton;

    public Color nomalColor;

    public GameObject[] hand;

    public Font enFont;

    // Use this for initialization
    void Start()
    {
        GlobalParam.tyutrealNum = PlayerPrefs.GetInt("TyutorealNum");
        // Setting tmpNum one below the loaded index makes the first Update show the saved step;
        // for example, a stored 2 gives tmpNum 1 and shows step 2. GetInt returns 0 when the key
        // is missing, so a first run shows step 0.
        tmpNum = GlobalParam.tyutrealNum - 1;

        // The increment happens after tmpNum is set, so the window still opens, one step further
        // on.
        if (GlobalParam.DansionFlg)
        {
            GlobalParam.tyutrealNum++;
        }

        // Any non-zero langage is treated as English, and both labels switch to enFont.
        if (GlobalParam.langage != 0)
        {
            textLabel.trueTypeFont = enFont;
            titleLabel.trueTypeFont = enFont;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // The delay only counts on frames where no new step is shown; at 60 fps about 31 frames
        // pass before buttonEnableFlg turns true again.
        if (tmpNum != GlobalParam.tyutrealNum)
        {

            TyutorealShow();
            tmpNum = GlobalParam.tyutrealNum;
            // Each shown step sets nextStep to TURTREAL; TyutorealButton sets it back to GAME when
            // it closes the window.
            GlobalParam.nextStep = GlobalParam.STEP.TURTREAL;
        }
        else if (!buttonEnableFlg)
        {
            waitAddTime += Time.deltaTime;

            if (waitAddTime > waitTime)
            {
                buttonEnableFlg = true;
                waitAddTime = 0.0f;
            }
        }

        // Step 1 ends on its own once HaveExp reaches 5, hiding the first hand; the next Update
        // then shows step 2.
        if (GlobalParam.HaveExp >= 5 && GlobalParam.tyutrealNum == 1)
        {
            GlobalParam.tyutrealNum++;

            hand[0].SetActive(false);
        }


        // Step 4 moves to 5 when the first entry of PlayerLV reaches 3.
        if (GlobalParam.PlayerLV[0] >= 3 && GlobalParam.tyutrealNum == 4)
        {
            GlobalParam.tyutrealNum++;
        }

        // Step 6 moves to 7 when MissionID is 1 while DansionFlg is false.
        if (GlobalParam.MissionID == 1 && GlobalParam.tyutrealNum == 6 && GlobalParam.DansionFlg == false)
        {
            GlobalParam.tyutrealNum++;
        }
    }

    void TyutorealShow()
    {
        // Resetting and then enabling the scale tween replays its opening animation each time a
        // step is shown.
        tyutorealWindow.GetComponent<TweenScale>().ResetToBeginning();
        tyutorealWindow.GetComponent<TweenScale>().enabled = true;

        tyutorealWindow.SetActive(true);

        if (GlobalParam.langage == 0)
        {
            // tyutrealNum must stay within 0 to 9; a larger value throws when indexing these
            // arrays.
            titleLabel.text = titleJp[GlobalParam.tyutrealNum];
        }
        else
        {
            titleLabel.text = titleEn[GlobalParam.tyutrealNum];
        }
        if (GlobalParam.langage == 0)
        {
            textLabel.text = textJp[GlobalParam.tyutrealNum];
        }
        else
        {
            textLabel.text = textEn[GlobalParam.tyutrealNum];
        }
    }

    public void TyutorealButton()
    {
        // Presses made during the delay are ignored completely.
        if (buttonEnableFlg)
        {
            buttonEnableFlg = false;

            // Steps 0, 3, 7 and 8 only advance the index, so Update shows the next message in the
            // same window. The other steps close the window and return to GAME until a game
            // condition moves them on.
            switch (GlobalParam.tyutrealNum)
            {
                case 0:
                    GlobalParam.tyutrealNum++;
                    break;
                case 1:
                    tyutorealWindow.SetActive(false);
                    hand[0].SetActive(true);
                    GlobalParam.nextStep = GlobalParam.STEP.GAME;
                    // The stored index lets the next Start reopen this same step.
                    PlayerPrefs.SetInt("TyutorealNum", GlobalParam.tyutrealNum);
                    PlayerPrefs.Save();
                    break;
                case 2:
                    tyutorealWindow.SetActive(false);
                    hand[1].SetActive(true);
                    GlobalParam.nextStep = GlobalParam.STEP.GAME;
                    PlayerPrefs.SetInt("TyutorealNum", GlobalParam.tyutrealNum);
                    PlayerPrefs.Save();
                    break;
                case 3:
                    GlobalParam.tyutrealNum++;
                    break;
                case 4:
                    tyutorealWindow.SetActive(false);
                    GlobalParam.nextStep = GlobalParam.STEP.GAME;
                    PlayerPrefs.SetInt("TyutorealNum", GlobalParam.tyutrealNum);
                    PlayerPrefs.Save();
                    break;
                case 5:
                    tyutorealWindow.SetActive(false);
                    hand[2].SetActive(true);
                    // Restores the boss label's normal color and enables the boss button.
                    bossLabel.color = nomalColor;
                    bossButton.isEnabled = true;
                    GlobalParam.nextStep = GlobalParam.STEP.GAME;
                    PlayerPrefs.SetInt("TyutorealNum", GlobalParam.tyutrealNum);
                    PlayerPrefs.Save();
                    break;
                case 6:
                    tyutorealWindow.SetActive(false);
                    GlobalParam.nextStep = GlobalParam.STEP.GAME;
                    // Step 6 also deactivates this object, which stops its Update and its
                    // condition checks, and it stores no index.
                    gameObject.SetActive(false);
                    break;
                case 7:
                    GlobalParam.tyutrealNum++;
                    break;
                case 8:
                    GlobalParam.tyutrealNum++;
                    break;
                case 9:
                    tyutorealWindow.SetActive(false);
                    // Step 9 ends the tutorial by storing "TyutorealFlg", clearing
                    // GlobalParam.tyutorealFlg and enabling the map button with its normal label
                    // color.
                    PlayerPrefs.SetString("TyutorealFlg", "true");
                    GlobalParam.nextStep = GlobalParam.STEP.GAME;
                    mapLabel.color = nomalColor;
                    mapButton.isEnabled = true;
                    GlobalParam.tyutorealFlg = false;

                    PlayerPrefs.SetInt("TyutorealNum", GlobalParam.tyutrealNum);
                    PlayerPrefs.Save();
                    break;
            }
        }
    }
}
