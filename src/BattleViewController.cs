/*
 * Handles the battle's visual feedback: hit, heal and status effects, floating damage numbers, the
 * item-drop plate and the background image. In dungeons it also shows a localized count of enemies
 * left before the boss, refreshed whenever the public nowEnemyCount falls. Resting positions of
 * all fighter sprites are recorded in Start, and damage numbers use them. Every effect call also
 * plays the sound whose index matches the effect.
 */
using UnityEngine;

public class BattleViewController : MonoBehaviour
{
    public GameObject[] HitEff;

    public GameObject[] playerTarget;
    public GameObject[] enemyTarget;
	public UISprite[] playerSprite;
	public UISprite[] enemySprite;

    public GameObject DamageText;
    public GameObject gameUIPanel;
    public GameObject getItemPlate;

    public UILabel bossCountLabel;
    public UISprite backTexture;
    public SoundController soundControoler;

    /// <summary>
    /// Count currently shown on the label, compared each frame with nowEnemyCount.
    /// </summary>
    private int tmpBossCount;

    private Vector3 [] playerDefoltPos = new Vector3[5];
	private Vector3 [] enemyDefoltPos = new Vector3[5];
    
    /// <summary>
    /// Public and only read here; the label follows it downward.
    /// </summary>
    public int nowEnemyCount;


    public Color textColor;

    void Start()
    {
        //setdefaultpos
        for (int i = 0; i < playerDefoltPos.Length; i++)
        {
            // Resting positions are saved before any movement, so damage numbers stay at a fixed
            // spot even when a sprite is moving; all five entries must be set.
            playerDefoltPos[i] = playerSprite[i].gameObject.transform.position;
        }
        for (int i = 0; i < enemyDefoltPos.Length; i++)
        {
            enemyDefoltPos[i] = enemySprite[i].gameObject.transform.position;
        }
        
        //detecdansionFlg
        if (GlobalParam.DansionFlg)
		{
            if(GlobalParam.SPDansionFlg)
            {
                tmpBossCount = 25;
            }
            else
            {
                tmpBossCount = GameData.MissionData[GlobalParam.MissionID, 0];
            }
			
            nowEnemyCount = tmpBossCount;
			bossCountLabel.gameObject.SetActive (true);
			ShowBossCount ();
		}

        int setBackNum = 0;
        int tmpWorld = 0;

        if (GlobalParam.SPDansionFlg)
        {
            setBackNum = 9;
        }
        else
        {
	        
            // WorldMissionID holds the number of missions in each world; the running total finds
            // the world of the current mission. With counts 5, 5, 6 and mission 7 the totals are 5
            // and then 10, so world 1 and "back-1". If no total is larger, background 0 stays.
            for (int i = 0; i < GameData.WorldMissionID.Length; i++)
	        {
                tmpWorld += GameData.WorldMissionID[i];
                if (tmpWorld > GlobalParam.MissionID)
		        {
                    setBackNum = i;
			        break; 
		        }
	        }
        }
		
        backTexture.spriteName = "back-" + setBackNum.ToString();
    }

    void Update()
    {
        // Updates only when the count falls; reaching zero hides the label rather than showing
        // "0".
        if (GlobalParam.DansionFlg && tmpBossCount > nowEnemyCount) {
			if(nowEnemyCount == 0)
			{
				bossCountLabel.gameObject.SetActive(false);
			}
			else
			{
				tmpBossCount = nowEnemyCount;
				ShowBossCount ();
			}
		}
    }

    void ShowBossCount()
    {
        // Language 0 selects the Japanese text, any other value English.
        if (GlobalParam.langage == 0)
        {
            bossCountLabel.text = "ボスまであと" + tmpBossCount.ToString() + "匹";
        }
        else
        {
            bossCountLabel.text = tmpBossCount.ToString() + " more to get the boss";
        }
    }

    public void ShowDamageEffect(int targetNum,int effectNum,long damage,bool playerFlg)
    {
        // Here playerFlg means a party member made the hit, so the effect appears on the enemy
        // target.
        if (playerFlg)
        {
            Object.Instantiate(HitEff[effectNum], enemyTarget[targetNum].transform.position, HitEff[effectNum].transform.rotation);
			
        }
        else
        {
            Object.Instantiate(HitEff[effectNum], playerTarget[targetNum].transform.position, HitEff[effectNum].transform.rotation);
        }

        // A damage of -1 means the effect is shown with no number.
        if (damage != -1) InstanceTextObj(targetNum, damage, playerFlg, false);
		soundControoler.SoundPlay (effectNum);
    }

    public void ShowHealEffect(int targetNum, int effectNum, long damage, bool playerFlg)
    {
        if (playerFlg)
        {
            Object.Instantiate(HitEff[effectNum], enemyTarget[targetNum].transform.position, HitEff[effectNum].transform.rotation);

        }
        else
        {
            Object.Instantiate(HitEff[effectNum], playerTarget[targetNum].transform.position, HitEff[effectNum].transform.rotation);
        }

        if (damage != -1) InstanceTextObj(targetNum, damage, playerFlg, true);
        soundControoler.SoundPlay(effectNum);
    }

    /// <summary>
    /// A targetNum of -1 makes no text. healFlg changes only the color; the number itself is shown
    /// either way.
    /// </summary>
    public void InstanceTextObj(int targetNum,long damage,bool playerFlg,bool healFlg)
    {
        if (targetNum != -1)
        {
            GameObject _text = Instantiate(DamageText) as GameObject;
            if (healFlg)_text.GetComponent<UILabel>().color = textColor;
            
            if (playerFlg)
            {
                _text.transform.position = enemyDefoltPos[targetNum];
            }
            else
            {
                _text.transform.position = playerDefoltPos[targetNum];
            }
            // Putting the text under the UI panel changes its local scale, so it is set back to 1
            // right after.
            _text.transform.parent = gameUIPanel.gameObject.transform;
            _text.transform.localScale = new Vector3(1, 1, 1);
            _text.GetComponent<UILabel>().text = damage.ToString();
        }
    }

    public void GetItemShow(int _itemID,bool changeGoldFlg)
    {
        getItemPlate.SetActive(true);
        getItemPlate.GetComponent<GetItemPlate>().GetITemId(_itemID,changeGoldFlg);
    }

    /// <summary>
    /// Unlike the damage calls, playerFlg true here places the effect on the party member.
    /// </summary>
    public void ShowStateEffect(int targetNum, int effectNum, bool playerFlg)
    {
        GameObject _eff = null;
        if (playerFlg)
        {
            _eff = Instantiate(HitEff[effectNum], playerTarget[targetNum].transform.position, HitEff[effectNum].transform.rotation) as GameObject;
            // A fighter holds one status effect at a time: the earlier one is destroyed before the
            // new one is stored.
            if (playerSprite[targetNum].gameObject.GetComponent<PlayerControoler>().stateEffect != null)
            {
                Destroy(playerSprite[targetNum].gameObject.GetComponent<PlayerControoler>().stateEffect);
            }
            playerSprite[targetNum].gameObject.GetComponent<PlayerControoler>().stateEffect = _eff;
        }
        else
        {
            _eff = Instantiate(HitEff[effectNum], enemyTarget[targetNum].transform.position, HitEff[effectNum].transform.rotation) as GameObject;
            if (enemySprite[targetNum].gameObject.GetComponent<EnemyControoler>().stateEffect != null)
            {
                Destroy(enemySprite[targetNum].gameObject.GetComponent<EnemyControoler>().stateEffect);
            }
            enemySprite[targetNum].gameObject.GetComponent<EnemyControoler>().stateEffect = _eff;
        }
        soundControoler.SoundPlay(effectNum);
    }
}
