/*
 * Drives the party status panel: it turns on one plate per party member, forwards show and
 * level-up requests to those plates by message, and fills one shared three-slot skill detail
 * window for whichever member was tapped. The five numbered open and level-up entry points each
 * funnel into one private method. SkillWindowOpenFlg acts as a lock: while the detail window is
 * open, no other window opens, no level-up is sent and the panel cannot close. Outside code asks
 * for a refresh by setting GlobalParam.PlayerStateWindowShowFlg, which Update consumes once.
 */
using UnityEngine;

public class PlayerStateWindow : MonoBehaviour {

    public UILabel[] skillNameLabel;//swordmanの3つのスキル名
    public UILabel[] skillDetealTextLabel;//swordmanの3つのスキルの効果テキスト
    public GameObject skillDetealWindow;//3つのスキル詳細画面
    public GameObject[] PlayerPlate;//プレイヤーのプレート
    public GameObject tyutorealHand;//チュトリアル用の指

    /// <summary>
    /// Set by the open methods and cleared only by SkillWindowClose; while true, every open,
    /// level-up and close button on this panel does nothing.
    /// </summary>
    bool SkillWindowOpenFlg = false;//スキルウインドウがアクティブかどうか
    public SoundController soundController;//サウンドコントロール
    public GameObject soundButton;//サウンド停止ボタン
    public GameObject admob;//AD用のモブでの管理オブジェクト

    public Font enFont;
    /// <summary>
    /// Index of the member being shown, 0 to 4, set by an OpenSkillDetealWindowN method just before
    /// the shared open routine reads it.
    /// </summary>
    private int playerID = 0;

    //バック修正
    public GameObject[] skillButton;//スキル説明表示ボタン
    public GameObject effectCamera;
    public GameObject ButtonWindow;
    public GameObject PlayerStatePlanel;

    void Start()
    {        
        // Requires PlayerPlate to hold at least partyNum entries; plates past the party size keep
        // whatever active state the scene gave them.
        for (int i = 0; i < GlobalParam.partyNum; i++)
        {
            PlayerPlate[i].SetActive(true);
        }
        // At tutorial step 2 the hand is shown; LevelUPButton1 hides it and moves the step on.
        if(GlobalParam.tyutrealNum == 2)
        {
        tyutorealHand.SetActive(true);
        }
        
    }

    void Update() 
    {
        // The flag is a one-shot request, so each plate gets PlayerPlateShow once per request
        // rather than every frame.
        if (GlobalParam.PlayerStateWindowShowFlg)
        {
            for (int i = 0; i < GlobalParam.partyNum; i++)
            {
                PlayerPlate[i].SendMessage("PlayerPlateShow");
            }
            GlobalParam.PlayerStateWindowShowFlg = false;
        }
    }
    //各パーティキャラクターのスキル詳細を開く
    public void OpenSkillDetealWindow1()
    {
        // During the tutorial step, only this first member's details are kept from opening.
        if (GlobalParam.nowStep != GlobalParam.STEP.TURTREAL)
        {
            if (!SkillWindowOpenFlg)
            {
                playerID = 0;
                SkillWindowOpenFlg = true;
                OpenSkillDetealWindow();
            }
        }
    }
    public void OpenSkillDetealWindow2()
    {
        if (!SkillWindowOpenFlg)
        {
            playerID = 1;
            SkillWindowOpenFlg = true;
            OpenSkillDetealWindow();
        }
    }

    public void OpenSkillDetealWindow3()
    {
        if (!SkillWindowOpenFlg)
        {
            playerID = 2;
            SkillWindowOpenFlg = true;
            OpenSkillDetealWindow();
        }
    }
    public void OpenSkillDetealWindow4()
    {
        if (!SkillWindowOpenFlg)
        {
            playerID = 3;
            SkillWindowOpenFlg = true;
            OpenSkillDetealWindow();
        }
    }
    public void OpenSkillDetealWindow5()
    {
        if (!SkillWindowOpenFlg)
        {
            playerID = 4;
            SkillWindowOpenFlg = true;
            OpenSkillDetealWindow();
        }
    }

    void OpenSkillDetealWindow()
    {
        // Rewinding the scale tween before enabling it makes the window pop in from its start
        // scale on every open, even after an earlier open finished the tween.
        skillDetealWindow.GetComponent<TweenScale>().ResetToBeginning();
        skillDetealWindow.GetComponent<TweenScale>().enabled = true;

        skillDetealWindow.SetActive(true);

        skillButton[playerID].GetComponent<Animation>().Play();
        soundController.SoundPlay(16);

        // Each member owns three consecutive slots in the flat skill tables, so id = playerID * 3
        // + i; for example, member 2, slot 1 reads index 7.
        int id = 0;
        for (int i = 0; i < skillNameLabel.Length; i++)
        {
            // Every slot is first written as locked, with the unlock level shown as the stored
            // level plus one (a stored 4 reads Lv5), and is overwritten below if the skill is
            // learned.
            if (GlobalParam.langage == 0)
            {
                skillNameLabel[i].text = "まだ覚えていない";
                skillDetealTextLabel[i].text = "Lv" + (PlayerData.PlayerGetSkillLevel[playerID, i] + 1) + "で習得";
            }
            else
            {
                // The English locked entry already shows the skill name, while the Japanese one
                // shows a placeholder; the English font is set before the text.
                id = playerID * 3 + i;
                skillNameLabel[i].trueTypeFont = enFont;
                skillNameLabel[i].text = PlayerData.SkillNameEn[id];
                skillDetealTextLabel[i].trueTypeFont = enFont;
                skillDetealTextLabel[i].text = "This skill is unlocked at level " + (PlayerData.PlayerGetSkillLevel[playerID , i] + 1);
            }
            
            // playerSkillState counts the skills learned, so slots below that count get the real
            // name and effect text; with a count of 2, slots 0 and 1 are filled and slot 2 stays
            // locked.
            if (GlobalParam.playerSkillState[playerID] > i) 
            {
                id = playerID * 3 + i;
                if (GlobalParam.langage == 0)
                {
                    skillNameLabel[i].text = PlayerData.SkillNameJp[id];
                    skillDetealTextLabel[i].text = PlayerData.SkillTextJp[id];
                }
                else
                {
                    skillNameLabel[i].text = PlayerData.SkillNameEn[id];
                    skillDetealTextLabel[i].text = PlayerData.SkillTextEn[id];
                }
                
            }
            
        }
    }

    public void SkillWindowClose()
    {
        // This is the only place the lock is released.
        skillDetealWindow.SetActive(false);
        SkillWindowOpenFlg = false;
    }

    //各キャラ止めレベルアップ
    public void LevelUPButton1()
    {
        if (GlobalParam.nowStep != GlobalParam.STEP.TURTREAL)
        {
            if (!SkillWindowOpenFlg)
            {
                CheckLevelUp(0);
            }
            // The tutorial hand is dismissed and tyutrealNum advanced past 2 even when the open
            // detail window blocks the level-up itself.
            if (GlobalParam.tyutrealNum == 2)
            {
                tyutorealHand.SetActive(false);
                GlobalParam.tyutrealNum++;
            }
        }
    }
    public void LevelUPButton2()
    {
        if (!SkillWindowOpenFlg)
        {
            CheckLevelUp(1);
        }
    }
    public void LevelUPButton3()
    {
        if (!SkillWindowOpenFlg)
        {
            CheckLevelUp(2);
        }
    }
    public void LevelUPButton4()
    {
        if (!SkillWindowOpenFlg)
        {
            CheckLevelUp(3);
        }
    }
    public void LevelUPButton5()
    {
        if (!SkillWindowOpenFlg)
        {
            CheckLevelUp(4);
        }
    }

    void CheckLevelUp(int _playerID)
    {
        // The level-up is carried out by the plate that receives LevelUP; this class only picks
        // the plate by index.
        PlayerPlate[_playerID].SendMessage("LevelUP");
    }

    //プレイヤーステイト画面を閉じる
    public void PlayerStateWindowClose()
    {
        if (GlobalParam.nowStep != GlobalParam.STEP.TURTREAL)
        {
            if (!SkillWindowOpenFlg)
            {
                soundButton.SetActive(true);
                admob.SendMessage("ShowBanner");
                //ゲーム画面へ戻る
                GlobalParam.windowOpenFlg = false;
                // The effect camera comes back only when effects are not switched off.
                if (!GlobalParam.effectOffFlg)
                {
                    effectCamera.SetActive(true);
                }
                ButtonWindow.SetActive(true);
                PlayerStatePlanel.SetActive(false);
                GlobalParam.PlayerStateWindowShowFlg = false;
            }
        }
    }
}
