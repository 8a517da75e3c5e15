/*
 * Sets up one battle: it turns on a sprite and HP bar for each party member, opens one to four
 * enemy slots filled by a weighted random pick, and reads how many kills bring on the boss. Enemy
 * lists and weights come from GameData for the current mission, while special-dungeon floors use a
 * fixed rotation of IDs. Update watches the shared kill count in GlobalParam; once it passes the
 * limit it fades the music to a boss track, shows the warning text and, two seconds later, the
 * boss, which then takes enemy slot 4. Damage calls reach sprites through SendMessage.
 */
using UnityEngine;
using System.Collections.Generic;

public class BattleController : MonoBehaviour {

    public UISprite BossSprite;
    public GameObject BossHPBar;

    public UISprite[] playerSprite = new UISprite[5];
    public UISprite[] EnemySprite = new UISprite[5];
    public UISlider[] playerHP = new UISlider[5];
    public UISlider[] EnemyHP = new UISlider[5];
    
    /// <summary>
    /// Filled for all five sprites in Start, including those left inactive.
    /// </summary>
    private Vector3[] playerDefoltPos = new Vector3[5];
    private float shakeTime = 0;
    private float angel = 0;

    //DataPoint
    public List<Data> enemyData = new List<Data>();

    //soundManager
    public SoundController soundControoler;

    //collect audio
    public int[] audioNum;
    private bool bgmChangeFlg;
    private float fadeSpeed = 0.7f;
    public AudioClip BGM2;
    public AudioClip BGM3;
    public AudioClip BGM4;
    public AudioSource audio;
    private int arrartAudio = 23;
    private float vol;

    public GameObject WarringText;

    /// <summary>
    /// Number of regular enemy slots in use; slot 4 is left for the boss.
    /// </summary>
    private int enemyNum;
    private int enemyCount;
    private bool BossApperFlg;
    private bool demonKingBgmFlg;
    /// <summary>
    /// Sum of the encounter weights in enemyData, the upper bound for the weighted roll in
    /// EnemyChoice.
    /// </summary>
    private int macEncountPar;

    void Start()
    {
        //generationPlayerSprite
        for (int i = 0; i < GlobalParam.partyNum; i++)
        {
            playerSprite[i].gameObject.SetActive(true);
            playerHP[i].gameObject.SetActive(true);
        }
        for (int i = 0; i < playerSprite.Length; i++)
        {
            // Reads every slot, so all five playerSprite entries must be assigned even for a
            // smaller party.
            playerDefoltPos[i] = playerSprite[i].gameObject.transform.position;
        }

        //detecEnemyNum
        enemyNum = (GlobalParam.partyNum + 1);
        // One more enemy than party members, capped at 4 so slot 4 stays free for the boss; a
        // party of 2 gets 3 enemies.
        if (enemyNum >= 5)
        {
            enemyNum = 4;
        }

        //entryEnemyData
        InstanceEnemyData();

        //generaryEnemySprite
        for (int i = 0; i < EnemySprite.Length; i++)
        {
            if (enemyNum > i)
            {
                // Each slot rolls on its own, so the same enemy can fill several slots.
                int spriteId = EnemyChoice();
                EnemySprite[i].gameObject.SetActive(true);
                EnemyHP[i].gameObject.SetActive(true);
                EnemySprite[i].gameObject.SendMessage("ChoiceSprite",spriteId);
                GlobalParam.LiveEnemyObj[i] = EnemySprite[i].gameObject;
            }
            else
            {
                GlobalParam.LiveEnemyObj[i] = null;
            }
        }

        //dataSet
        if (GlobalParam.SPDansionFlg)
		{
			enemyCount = 25;
		}
		else {
			// Column 0 of the mission row is the kill count needed before the boss shows up.
			enemyCount = GameData.MissionData[GlobalParam.MissionID, 0];
		}
        
        // Kept so the volume can be restored after the fade to the boss track.
        vol = audio.volume;
    }

    void Update()
    {
        if (GlobalParam.nowStep == GlobalParam.STEP.GAME) 
		{
			//demonKingBGM
			if (GlobalParam.demonKingFlg && bgmChangeFlg && !demonKingBgmFlg) 
			{
				// Clearing these two flags makes the check below fire once more, so the music
				// fades again, now to BGM4 in special dungeons, and the warning and boss sequence
				// plays again; demonKingBgmFlg keeps this to a single time.
				bgmChangeFlg = false;
				demonKingBgmFlg = true;
				BossApperFlg = false;
			}
			// Stays true on every frame until the fade ends, so LastBattleBGM runs each frame and
			// lowers the volume a bit each time.
			if (GlobalParam.enemyNum + 1 > enemyCount && !bgmChangeFlg) {
				
				if(!GlobalParam.LastDansionFlg)LastBattleBGM ();
			
				// BossApperFlg limits the warning, the alert sound and the delayed ShowBoss to one
				// run while the fade goes on.
				if(!BossApperFlg)
				{
					WarringText.SetActive (true);
					Invoke ("ShowBoss", 2.0f);
					BossApperFlg = true;
					soundControoler.SoundPlay (arrartAudio);
				}
			}
		}
    }


    void ShowBoss()
    {
        //switchPlate
        WarringText.GetComponent<TweenScale>().PlayReverse();
        BossSprite.gameObject.SetActive(true);
        BossHPBar.SetActive(true);
        
        //updateActionWaitTime
        for (int i = 0; i < GlobalParam.LivePlayerObj.Length; i++)
        {
            if (GlobalParam.LivePlayerObj[i] != null)
            {
                // Every living party member gets the same AttackAddTime of -0.5 at the moment the
                // boss appears.
                GlobalParam.LivePlayerObj[i].GetComponent<PlayerControoler>().AttackAddTime = -0.5f;
            }
        }

        // From now on slot 4 in the shared enemy list refers to the boss.
        GlobalParam.LiveEnemyObj[4] = BossSprite.gameObject;
    }

    public void PlayerDamage(int _targetNum,long damage)
    {
        playerSprite[_targetNum].gameObject.SendMessage("Damage", damage);
    }

    public void EnemyDamage(int _targetNum,long damage)
    {
        // Index 4 means the boss; damage sent before the boss is shown is dropped.
        if (_targetNum == 4) {
			if(BossSprite.gameObject.activeSelf)BossSprite.gameObject.SendMessage ("Damage", damage);
		}
        else EnemySprite[_targetNum].gameObject.SendMessage("Damage", damage);
    }

    public void EnemySpriteShow(int targetNum)
    {
        int spriteId = EnemyChoice();
        EnemySprite[targetNum].gameObject.SendMessage("ChoiceSprite", spriteId);
    }

    void LastBattleBGM()
    {
        // At fadeSpeed 0.7 and about 60 frames a second each frame takes roughly 0.012 off the
        // volume, so a volume of 1 reaches 0 in about 1.4 seconds.
        float frameFadeValue = Mathf.Clamp01(Time.deltaTime * fadeSpeed);
        audio.volume -= frameFadeValue;

        if (audio.volume <= 0) 
        {
			if(GlobalParam.SPDansionFlg)
			{
				if(GlobalParam.demonKingFlg)audio.clip = BGM4;
				else audio.clip = BGM3;
			}
			else audio.clip = BGM2;

            audio.volume = vol;
            audio.Play();
            bgmChangeFlg = true;
        }
    }

    public int EnemyChoice()
    {
        int selectId = 0;
        int par = 0;
        int indexWeight = Random.Range(0, macEncountPar);
        int encountBossFlg = 100;
        // Outside dungeons this roll is 0 one time in 125, which forces enemy 84 on any mission
        // after the first; inside dungeons it stays 100 and never matches.
        if (!GlobalParam.DansionFlg) encountBossFlg = Random.Range(0, 125);
        
        if (encountBossFlg == 0 && GlobalParam.MissionID > 1)
        {
            selectId = 84;
        }
        else if (GlobalParam.SPDansionFlg)
        {
            selectId = SPDansionEnemyChoice();
        }
        else
        {
            // Walks the running total of weights; with weights 50, 30, 20 and a roll of 65 the
            // total reaches 50, then 80, so the second enemy is chosen.
            for (int i = 0; i < enemyData.Count; i++)
            {
                par += enemyData[i].par;
                if (indexWeight < par)
                {
                    selectId = enemyData[i].ID;
                    break;
                }
            }
        }
        
        return selectId;
    }

    void InstanceEnemyData()
    {
        bool exitFlg = false;
        //通常ダンジョンの場合
        if(!GlobalParam.SPDansionFlg)
        {
            // Rows hold enemy ID, weight and mission ID; the loop stops at the first row after the
            // current mission's block, so a mission's rows must be listed together.
            for (int i = 0; i < GameData.MissionEnemyData.GetLength(0); i++)
            {
                if (GameData.MissionEnemyData[i, 2] == GlobalParam.MissionID)
                {
                    exitFlg = true;
                    enemyData.Add(new Data(GameData.MissionEnemyData[i, 0], GameData.MissionEnemyData[i, 1]));
                    macEncountPar += GameData.MissionEnemyData[i, 1];
                }
                else if (exitFlg)
                {
                    break;
                }
            }
        }
    }

    int SPDansionEnemyChoice()
    {
        // Splits into 30%, 30%, 30% and 10% for the four enemies of the floor group.
        int randValue = Random.Range(0, 10000);
        int choiceEnemyID = 0;

        if(randValue < 3000)
        {
            // Floors repeat every 7, with four IDs per group; floor 9 gives 9 % 7 = 2, so IDs 8 to
            // 11.
            choiceEnemyID = 0 + ((GlobalParam.SPDansionFloor % 7) * 4);
        }
        else if(randValue < 6000)
        {
            choiceEnemyID = 1 + ((GlobalParam.SPDansionFloor % 7) * 4);
        }
        else if(randValue < 9000)
        {
            choiceEnemyID = 2 + ((GlobalParam.SPDansionFloor % 7) * 4);
        }
        else
        {
            choiceEnemyID = 3 + ((GlobalParam.SPDansionFloor % 7) * 4);
        }

        return choiceEnemyID;
    }
}
