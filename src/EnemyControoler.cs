/*
 * Runs one enemy slot in battle: its stats, timed attacks on weighted-random party members, random
 * skill triggers, HP bar, death and respawn, and the boss and special-dungeon variants. Start
 * marks the enemy past the stage's count as the boss, and ChoiceSprite loads stats through
 * GetEnemyData and sizes the sprite. Update drives every timer: the attack cycle, the skill
 * hand-off during SKILLPLAY, the respawn delay, the skill cooldown and buff expiry. Damage lowers
 * HP, and at zero EnemyDead pays EXP, rolls a drop and then either schedules enemyChange to
 * respawn or retires the slot. A boss may return through DemonKingAppered.
 */
using UnityEngine;

public class EnemyControoler : MonoBehaviour {
  
  
  public UIAtlas atlas;
  public UISprite enemySprite;
  public UISlider enemyHP;
  public int EnemyId;
  
  private float AttackAddTime = 0.0f;
  private Vector3 enemyDefoltPos;
  
  public int EnemyPosNum;
  
  private float effTime = 0.15f;
  
  
  public Color[] exAttackColorTop;
  public Color[] exAttackColorButtom;
  public Color[] exAttackColorEffect;
  
  public SoundController soundController;
  
  private float effAddTime = 0.0f;
  
  private bool shake_is_active;
  
  private GameObject buttoleController;
  
  
  
  
  /// <summary>
  /// The HP value the bar currently shows; EnemyLifeBar steps it toward HP each frame.
  /// </summary>
  private double EnemyTmpHP;
  
  private bool deadFlg= false;
  private float deadTime = 0.01f;
  private float deadAddTime;
  
  public GameObject deadEnemyTexture;
  
  private bool attakingFlg = false;
  private bool AttackStartFlg = false;
  
  public GameObject ExpText;
  public GameObject UIPanel;
  /// <summary>
  /// Extra attacks still to come, each following 0.1 s after the previous one; EnemyDead clears it.
  /// </summary>
  public int ComboCount;
  
  
  private float skillCoolDownAddTime;
  private float skillCoolDownTime = 5.0f;
  private float stateChangeAddTime;
  private float stateChangeTime = 8.0f;
  private bool stateChangeFlg;
  private float skillPlayAddTime;
  private float skillPlayTime = 0.25f;
  private bool posCheckFlg = false;
  
  private bool skillCoolDownFlg = false;
  
  private int skillID;
  
  public GameObject cutInPlate;
  
  private bool skillAvtiveFlg = false;
  
  private int skillAudio = 24;
    
    
    
    
  public GameObject stateEffect;
  /// <summary>
  /// Temporary bonuses added by ChangeState and read by EnemyAttack; Update zeroes them once
  /// stateChangeTime passes without a new buff.
  /// </summary>
  public int[] upState = new int[3];
  public GameObject TorejarBox;
  
  public long ATK;
  public long DEF;
  public long HP;
  public long HPMax;
  
  
  
  private long Exp;
  private int weekPoint;
  private float Speed;
  
  
  private int effectId;
  
  private float shakeTime;
  private float angel;
  
  
  
  private int deadAudioNum = 18;
  /// <summary>
  /// Because DropCheck's test includes equality, 200 means 201 chances in 10000.
  /// </summary>
  private int dropPar;//unite of 10000
  
  //bos
  public Color extraColor;
  
  
  
  void Start () {
    
    buttoleController = GameObject.FindWithTag("BattleController");
    
    int lastEnemy = 0;
    if(GlobalParam.SPDansionFlg){
      lastEnemy = 25;
    }else{
      lastEnemy = GameData.MissionData[GlobalParam.MissionID,0];
    }
    
    //boss state
    if(GlobalParam.enemyNum+1>lastEnemy){
      GlobalParam.BossApperFlg = true;
      
      if(GlobalParam.SPDansionFlg){
        GlobalParam.SPDansionBossFlg = true;
        // Special-dungeon bosses cycle through ids 0 to 10 by floor.
        ChoiceSprite(GlobalParam.SPDansionFloor%11);
      }else{
        ChoiceSprite(GameData.MissionData[GlobalParam.MissionID,1]);
      }
      
      GetComponent<TweenPosition>().enabled = true;
    }
  }
  
  void Update () {
    if(GlobalParam.nowStep == GlobalParam.STEP.GAME){
      if(!attakingFlg){
        AttackAddTime += Time.deltaTime;

        // The attack fires once the timer passes Speed. With combo left, the timer is set to Speed
        // − 0.1 instead of 0, so the next attack follows 0.1 s later.
        if(AttackAddTime > Speed){
          if(ComboCount <= 0){ AttackAddTime = 0;
          }else{               AttackAddTime = Speed - 0.1f;
                               ComboCount--;
          }
          AttackStartFlg = true;
        }
      }
      
      if(AttackStartFlg && !attakingFlg){
        int target = TargetChoise();
        if(target != -1){
          enemySprite.gameObject.transform.position = new Vector3(enemySprite.gameObject.transform.position.x - 0.08f, enemySprite.gameObject.transform.position.y, enemySprite.gameObject.transform.position.z);
          attakingFlg = true;
          EnemyAttack(target);
        }else{
          // With no living target the attack is dropped; the timer has already restarted, so the
          // enemy waits a full cycle.
          AttackStartFlg = false;
        }
      }else if(attakingFlg && AttackStartFlg){
        
        effAddTime += Time.deltaTime;
        // Lerp with t = effTime moves the sprite 15% of 0.08, that is 0.012, to the right each
        // frame from where it stands, and after effTime seconds it snaps back to enemyDefoltPos.
        float dis = Mathf.Lerp(enemySprite.gameObject.transform.position.x, enemySprite.gameObject.transform.position.x + 0.08f,effTime);
        enemySprite.gameObject.transform.position = new Vector3(dis, enemySprite.gameObject.transform.position.y, enemySprite.gameObject.transform.position.z);
        
        if(effAddTime > effTime){
          attakingFlg = false;
          enemySprite.gameObject.transform.position = enemyDefoltPos;
          effAddTime = 0;
          AttackStartFlg = false;
        }
      }
      
      if(shake_is_active){
        Shake_Enemy();
      }
      
      
      if(EnemyTmpHP!=HP){
        EnemyLifeBar();
      }
      
     
    }else if(GlobalParam.nowStep == GlobalParam.STEP.SKILLPLAY){
      // Only the enemy whose SkillCheck opened the cut-in runs the skill: after skillPlayTime it
      // requests the GAME step and applies the skill from this slot.
      if(skillAvtiveFlg){
        skillPlayAddTime += Time.deltaTime;
        if(skillPlayAddTime>skillPlayTime){
          skillPlayAddTime = 0.0f;
          GlobalParam.nextStep = GlobalParam.STEP.GAME;
          skillAvtiveFlg = false;
          SkillMaster.DoSkill(skillID,EnemyPosNum);
        }
      }
    }
    
    if(deadFlg){
      deadAddTime += Time.deltaTime;
      // After a short delay enemyChange shows the defeat effects and asks BattleController to
      // bring the next enemy into this slot.
      if(deadAddTime > deadTime){
        enemyChange();
        deadAddTime = 0;
        deadFlg = false;
      }
    }
    
    if(skillCoolDownFlg){
      skillCoolDownAddTime += Time.deltaTime;
      if(skillCoolDownAddTime > skillCoolDownTime){
        skillCoolDownFlg = false;
        skillCoolDownAddTime = 0;
      }
    }
    
    
    if(stateChangeFlg){
      stateChangeAddTime += Time.deltaTime;
      if(stateChangeAddTime > stateChangeTime){
        // Buff expiry clears every bonus at once and removes the buff effect object.
        for(int i=0;i<upState.Length;i++){
          upState[i] = 0;
        }
        stateChangeFlg = false;
        
        if(stateEffect != null){
          Destroy(stateEffect);
        }
      }
    }
  }
  
  void ChoiceSprite(int _enemyId){
    // The first call records the slot's home position; every later call returns the sprite, the HP
    // bar and the object to it.
    if(!posCheckFlg){
      enemyDefoltPos = gameObject.transform.position;
      posCheckFlg = true;
    }
    int lastEnemy = 0;
    if(GlobalParam.SPDansionFlg){
      lastEnemy = 25;
    }else{
      lastEnemy = GameData.MissionData[GlobalParam.MissionID,0];
    }
      
      
    // Non-boss spawns replay the entry tween; the boss's tween is enabled in Start instead.
    if(GlobalParam.enemyNum+1<=lastEnemy){
      GetComponent<TweenPosition>().ResetToBeginning();
      GetComponent<TweenPosition>().Play();
    }
    
    EnemyId = _enemyId;
    
    GetEnemyData();
    AttackStartFlg = false;
    string spName = string.Empty;
    // Special-dungeon sprites are named "SPMonster_" or "SPMonsterBoss_" plus the id; enemy 84 and
    // ordinary missions use the bare id.
    if(GlobalParam.SPDansionFlg && EnemyId != 84){
      if(GlobalParam.SPDansionBossFlg){
        //bos
        spName = "SPMonsterBoss_"+EnemyId;
      }else{
        spName = "SPMonster_"+EnemyId;
      }
      
    }else{
      spName = EnemyId.ToString();
    }
    
     
     int height = atlas.GetSprite(spName).height;
     int width = atlas.GetSprite(spName).width;
    
    // Bosses are drawn at 5× their atlas size and other enemies at 3×.
    int pikel = 0;
    if(GlobalParam.enemyNum+1>lastEnemy){
      pikel = 5;
    }else{
      pikel = 3;
    }
    
    enemySprite.spriteName = spName;
     enemySprite.height = height*pikel;
     enemySprite.width = width*pikel;
    
     if(!GlobalParam.BossApperFlg){
       enemySprite.pivot = UIWidget.Pivot.Top;
     }
     
    // The HP bar's y is clamped to 0.95 at the top, placed 0.02 below the sprite for a boss and
    // 0.02 above it otherwise, with x and z from the home position.
    float enemyY = 0;
    	if(enemySprite.gameObject.transform.position.y > 0.95f){
    		enemyY = 0.95f;
    	}else if(GlobalParam.BossApperFlg){
    		enemyY = enemySprite.gameObject.transform.position.y - 0.02f;
    	}else{
    		enemyY = enemySprite.gameObject.transform.position.y + 0.02f;
    	}
    enemyHP.gameObject.transform.position = new Vector3(enemyDefoltPos.x, enemyY, enemyDefoltPos.z);
    
    enemySprite.pivot = UIWidget.Pivot.Bottom;
    enemySprite.spriteName = spName;
    enemySprite.height = height*pikel;
    enemySprite.width = width*pikel;
    enemyHP.value = 1.0f;
    
    gameObject.transform.position = enemyDefoltPos;
  }
  
  
  void EnemyAttack(int target){
    // A skill that fires replaces the normal hit for this cycle.
    bool skillOn = SkillCheck();
    if(!skillOn){
      float btlPar = UnityEngine.Random.Range(0.95f, 1.05f);
        double d = GlobalParam.FixState[target,(int)PlayerData.STATUS.DEF] + GlobalParam.LivePlayerObj[target].GetComponent<PlayerControoler>().upState[(int)PlayerData.STATUS.DEF];
        double a = ATK + upState[(int)PlayerData.STATUS.ATK];
        // Damage is a³/(a² + d²) times a ±5% roll, where a adds this enemy's ATK buff and d adds
        // the target's DEF buff. a = d = 100 gives about 50, and the result is never below 1.
        long atk = (long)(a/(a*a + d*d)*(a*a)*btlPar);
        if(atk<1){atk = 1;}
      if(target >= 0){
        buttoleController.GetComponent<BattleViewController>().ShowDamageEffect(target, effectId, atk, false);
        buttoleController.GetComponent<BattleController>().PlayerDamage(target, atk);  
      }
    }
  }
  
  bool SkillCheck(){
    bool skillActive = false;
      // rand lies in 0–9999 and the skill fires when SkillState's PAR exceeds it, so PAR is a
      // chance out of 10000. skillID −1 means no skill, and a fired skill blocks further rolls for
      // skillCoolDownTime (5 s).
      int rand = UnityEngine.Random.Range(0,10000);
      int skillPar = 0;
      
      if(!skillCoolDownFlg && skillID != -1){
        skillPar += PlayerData.SkillState[skillID, (int)PlayerData.SKILL.PAR];
        
        if(skillPar>rand){
          skillActive = true;
          skillCoolDownFlg = true;
          // With a window open, the skill still counts as fired, so the cooldown starts and the
          // normal hit is skipped, but there is no cut-in and no SKILLPLAY hand-off.
          if(!GlobalParam.windowOpenFlg){
            cutInPlate.SetActive(true);
            float y = enemyHP.transform.position.y - 0.06f;
            cutInPlate.transform.position = new Vector3(enemyDefoltPos.x, y, enemyDefoltPos.z);
            GlobalParam.nextStep = GlobalParam.STEP.SKILLPLAY;
            skillAvtiveFlg = true;
          
            if(GlobalParam.langage == 0){
              cutInPlate.GetComponentInChildren<UILabel>().text = PlayerData.SkillNameJp[skillID];
            }else{
              cutInPlate.GetComponentInChildren<UILabel>().text = PlayerData.SkillNameEn[skillID];
            }
            Invoke("HideCutInPlate",1.0f);
          }
          // Skills with effect id 5 also bring the next attack 0.1 s later.
          if(PlayerData.SkillState[skillID,(int)PlayerData.SKILL.EFFECTID] == 5){
            AttackAddTime = Speed - 0.1f;
          }
          
          //add soundeffect
          soundController.SoundPlay(skillAudio);
          
        }
      }
      return skillActive;
  }
  
  void HideCutInPlate(){
    cutInPlate.SetActive(false);
  }
  
  
  
  void GetEnemyData(){
    if(GlobalParam.SPDansionFlg && EnemyId != 84){
      // Special-dungeon stats grow with the floor in integer math. At floor 0 (lv 132) the ATK/DEF
      // base is (8712 + 660 + 4000)/2 = 6686, HPMax is 22744 × 1.2 and the EXP base is 2317392/75
      // = 30898, each times its type multiplier. Bosses get a further ×1.1 on ATK and DEF.
      long lv = 132 + GlobalParam.SPDansionFloor*5;
        if(GlobalParam.SPDansionBossFlg){
          ATK = (long)(((5*lv*lv/10 + 5*lv + 4000)/2)*GameData.bossStatsType[EnemyId,0] * 1.1f);
          DEF = (long)(((5*lv*lv/10 + 5*lv + 4000)/2)*(GameData.bossStatsType[EnemyId,1]) * 1.1f);
          HPMax =(long) (((10*lv*lv/10 + 10*lv + 4000) * 1.2f)*(GameData.bossStatsType[EnemyId,2]));
          Exp =(long) (((lv + 1 * lv * lv)*lv/75)*GameData.bossStatsType[EnemyId,3]*(1 + GlobalParam.expUp/100.0f));
          
          Speed = (GameData.bossStatsType[EnemyId,4]/100.0f);
          effectId = (int)(GameData.bossStatsType[EnemyId,5]);
          // 10000 makes the drop certain, since DropCheck's roll never exceeds 9999.
          dropPar = 10000;
          skillID = 47 + EnemyId;
        }else{
          ATK = (long)(((5*lv*lv/10 + 5*lv + 4000)/2)*GameData.enemyStatsType[EnemyId,0]);
          DEF = (long)(((5*lv*lv/10 + 5*lv + 4000)/2)*(GameData.enemyStatsType[EnemyId,1]));
          HPMax =(long) (((10*lv*lv/10 + 10*lv + 4000) * 1.2f)*(GameData.enemyStatsType[EnemyId,2]));
          Exp =(long) (((lv + 1 * lv * lv)*lv/75)*GameData.enemyStatsType[EnemyId,3]*(1 + GlobalParam.expUp/100.0f));
          
          Speed = (GameData.enemyStatsType[EnemyId,4]/100.0f);
          effectId = (int)(GameData.enemyStatsType[EnemyId,5]);
          dropPar = 200 + GlobalParam.dropParUp;
          skillID = -1;
        }
    }else{
          ATK = GameData.enemyParam[EnemyId,(int)SystemData.ENEMYPAR.ATK];
          DEF = GameData.enemyParam[EnemyId,(int)SystemData.ENEMYPAR.DEF];
          HPMax = GameData.enemyParam[EnemyId,(int)SystemData.ENEMYPAR.HP];
          Exp = (int)(GameData.enemyParam[EnemyId,(int)SystemData.ENEMYPAR.EXP]* (1+GlobalParam.expUp/100.0f));
          Speed = GameData.enemyParam[EnemyId,(int)SystemData.ENEMYPAR.SPEED]/100.0f;
          effectId = GameData.enemyParam[EnemyId, (int)SystemData.ENEMYPAR.EFFECTID];
          dropPar = GameData.enemyParam[EnemyId,(int)SystemData.ENEMYPAR.DROPPAR] + GlobalParam.dropParUp;
          skillID = GameData.enemyParam[EnemyId,(int)SystemData.ENEMYPAR.SKILLID];
    }
    
    // Every spawn restarts at full HP with a full bar and clears the damage recorded for this
    // slot.
    HP = HPMax;
    EnemyTmpHP = HPMax;
    enemyHP.value = 1.0f;
    GlobalParam.EnemyHPDamage[EnemyPosNum] = 0;
    
    
    // Enemy 84's EXP is replaced by 20 times the cube of the mission number, plus the floor in
    // special dungeons; MissionID 4 gives 5³ × 20 = 2500.
    if(EnemyId == 84){
      if(GlobalParam.SPDansionFlg){
        Exp = (long)(GlobalParam.MissionID + 1 + GlobalParam.SPDansionFloor) * (long)(GlobalParam.MissionID + 1 + GlobalParam.SPDansionFloor) * (GlobalParam.MissionID + 1 + GlobalParam.SPDansionFloor) * 20;
      }else{
        Exp = (long)(GlobalParam.MissionID + 1) * (long)(GlobalParam.MissionID + 1) * (GlobalParam.MissionID + 1) * 20;
      }
      
    }
    
    // Drop chances double inside a dungeon, applied after the table or formula value.
    if(GlobalParam.DansionFlg){
      dropPar = dropPar * 2;
    }
  }
  
  void Shake_Enemy(){
    if(shake_is_active){
      shakeTime += Time.deltaTime;
      // The angle advances 1 radian per frame and cos(angle) × (0.025 − t/10) is added to the
      // current x, so the swing is 0.005 by the 0.2 s cutoff, where the home position is restored.
      angel +=1.0f;
      float cosA = Mathf.Cos(angel);
      float yure= 0.025f - shakeTime/10.0f;
       if(yure<0){yure = 0.001f ;}
      enemySprite.gameObject.transform.position = new Vector3(enemySprite.gameObject.transform.position.x + cosA*yure*-1.0f, enemySprite.gameObject.transform.position.y, enemySprite.gameObject.transform.position.z);
      if(shakeTime > 0.2f){
        shake_is_active = false;
        angel = -1.0f;
        enemySprite.gameObject.transform.position = enemyDefoltPos;
        shakeTime = 0;
      }
    }
  }
  
  int TargetChoise(){
    int lastTarget = -1;
    int totaltGage = 0;
    
    // Living slots add weights of 100, 50, 130, 100 and 50 for slots 0–4; slots beyond 4 add
    // nothing.
    for(int i=0; i<GlobalParam.LivePlayerObj.Length; i++){
      if(GlobalParam.LivePlayerObj[i]){
        switch(i){
          case 0: totaltGage += 100; break;
          case 1: totaltGage +=50; break;
          case 2: totaltGage += 130; break;
          case 3: totaltGage += 100; break;
          case 4: totaltGage +=50; break;
        }
      }
    }
    
    // With all five alive the total is 430. A roll of 120 passes slot 0's 100 and falls under slot
    // 1's running 150, so slot 1 is chosen; with no one alive nothing matches and −1 is returned.
    int rand = UnityEngine.Random.Range(0,totaltGage);
    
    int addGage = 0;
    
    for(int i=0; i<GlobalParam.LivePlayerObj.Length; i++){
      switch(i){
        case 0:
          if(GlobalParam.LivePlayerObj[i]){
            addGage += 100;
            if(addGage>rand){ lastTarget = 0;}
          }
          break;
        case 1:
          if(GlobalParam.LivePlayerObj[i]){
            addGage += 50;
            if(addGage>rand){ lastTarget = 1;}
          }
          break;
        case 2:
          if(GlobalParam.LivePlayerObj[i]){
            addGage += 130;
            if(addGage>rand){ lastTarget = 2;} 
          }
          break;
        case 3:
          if(GlobalParam.LivePlayerObj[i]){
            addGage += 100;
            if(addGage>rand){ lastTarget = 3;}
          }
          break;
        case 4:
          if(GlobalParam.LivePlayerObj[i]){
            addGage += 50;
            if(addGage>rand){ lastTarget = 4;}
          }
          break;
      }
      if(lastTarget != -1){ break;}
    }
    
    return lastTarget;
  }
  
  void Damage(long damage){
    Debug.Log("mae"+HP+" + "+damage);
    HP -= damage;
    Debug.Log(HP+" + "+ damage);
    // Stores the total damage taken by this slot's current enemy.
    GlobalParam.EnemyHPDamage[EnemyPosNum] = (HPMax - HP);
    shake_is_active = true;
    // The deadFlg check keeps hits that land during the respawn delay from running the death
    // twice.
    if(HP<=0 && !deadFlg){
      
      EnemyDead();
    }
  } 
  
  public void ChangeState(int _upPoint, int upStateNum){
    
    
    int state = 0;
    
    if(upStateNum == 0){
      // The bonus is a percentage of the base stat: _upPoint 10 on ATK 2000 adds 200. Repeated
      // buffs stack.
      state = (int)(ATK*(_upPoint/100.0f));
    }else{
      state = (int)(DEF*(_upPoint/100.0f));
    }
    
    
    
    upState[upStateNum] += state;

    // Each new buff restarts the 8-second window for all bonuses.
    stateChangeAddTime = 0;
    stateChangeFlg = true;
  }
  
  void EnemyDead(){
    
    GlobalParam.HaveExp += Exp;
    
    shake_is_active = false;
    
    // Outside a dungeon this stays 5, which is never below killDiff (at most 4), so enemies there
    // always respawn.
    int restEmenyCount = 5;
    
    
    if(GlobalParam.DansionFlg){
      GlobalParam.enemyNum ++;
      
      if(GlobalParam.SPDansionFlg){
        restEmenyCount = 25 - GlobalParam.enemyNum;
      }else{
        restEmenyCount = GameData.MissionData[GlobalParam.MissionID,0] - GlobalParam.enemyNum;
      }
      
      
      buttoleController.GetComponent<BattleViewController>().nowEnemyCount = restEmenyCount;
    }
    
    // Setting the timer to its limit makes Update clear the buffs on the next frame, since its
    // check is strictly greater.
    stateChangeAddTime = stateChangeTime;
    ComboCount = 0;
    
    // A slot retires once fewer enemies remain than party size + 1, capped at 4. With a party of 2
    // that means 3, so the slot retires with 2 enemies left.
    int killDiff = GlobalParam.partyNum + 1;
    if(killDiff>=5){
      killDiff = 4;
    }
    
    
    if(restEmenyCount < killDiff){
      
      // A retiring slot is removed from LiveEnemyObj and hidden, and its defeat effects are shown
      // here because enemyChange will not run.
      GlobalParam.LiveEnemyObj[EnemyPosNum] = null;
      gameObject.SetActive(false);
      enemyHP.gameObject.SetActive(false);
      cutInPlate.SetActive(false);
      
      deadEnemyTexture.SetActive(true);
      deadEnemyTexture.SendMessage("ChoiceSprite", EnemyId);
      
      deadEnemyTexture.transform.position = enemyDefoltPos;
      GameObject effect = Instantiate(ExpText, enemyDefoltPos, gameObject.transform.rotation) as  GameObject;
      if(EnemyId == 84){
        effect.GetComponent<UILabel>().color = extraColor;
      }
      effect.transform.parent = this.UIPanel.transform;
      effect.transform.localScale = new Vector3(1.0f,1.0f,1.0f);
      effect.SendMessage("GetExpShow", Exp);
      
      /*BOSS STATE*/
      if(GlobalParam.BossApperFlg){
        // When a special-dungeon boss dies with demonKingFlg already set, the flag is cleared,
        // LastDropFlg is set and the floor drops by one. Otherwise a 1-in-10 roll sets
        // demonKingFlg.
        if(GlobalParam.SPDansionBossFlg){
          //SPボスだったらそこからもう一個下げとく
          if(GlobalParam.demonKingFlg){
            GlobalParam.demonKingFlg = false;
            GlobalParam.LastDropFlg = true;
            GlobalParam.SPDansionFloor --;
          }else{
            int rand = UnityEngine.Random.Range(0,10);
            if(rand == 0){
              //魔王化
              GlobalParam.demonKingFlg = true;
            }
          }
        }
        GlobalParam.nextStep = GlobalParam.STEP.GAMECLEAR;
 
        // With demonKingFlg set, the object is kept with its sprite hidden and slot 4 freed until
        // DemonKingAppered runs 6 s later; otherwise the boss flags are cleared and the object
        // destroyed.
        if(GlobalParam.demonKingFlg){
          Invoke("DemonKingAppered", 6.0f);
          gameObject.GetComponent<UISprite>().enabled = false;
          GlobalParam.LiveEnemyObj[4] = null;
        }else{
          GlobalParam.BossApperFlg = false;
          GlobalParam.demonKingFlg = false;
          Destroy(gameObject);
        } 
      }
    }else{
      // An ordinary death waits deadTime, and then Update calls enemyChange to bring in the next
      // enemy.
      deadFlg = true;
    }
    
    if(stateEffect != null){
      Destroy(stateEffect);
    }
    
    DropCheck();
    
    soundController.SoundPlay(deadAudioNum);
    
    attakingFlg = false;
  }
  
  void DemonKingAppered(){
    GetComponent<TweenPosition>().ResetToBeginning();
    GetComponent<TweenPosition>().Play();
    enemyHP.gameObject.SetActive(true);
    this.gameObject.SetActive(true);
    gameObject.GetComponent<UISprite>().enabled = true;
    
    ChoiceSprite(11);
    // Starting the timer at −1 adds a second before the first attack.
    AttackAddTime = -1.0f;
    GlobalParam.LiveEnemyObj[4] = gameObject;
  }
  
  ///ドロップ判定とる
  void DropCheck(){
    int rand = UnityEngine.Random.Range(0,10000);
    
    // The box is parented beside this enemy and drawn one depth above it.
    if(dropPar>=rand){
      GameObject Box = Instantiate(TorejarBox, enemyDefoltPos, TorejarBox.transform.rotation) as GameObject;
      Box.transform.parent = gameObject.transform.parent;
      Box.transform.localScale = new Vector3(1.0f,1.0f,1.0f);
      Box.GetComponent<UISprite>().depth = gameObject.GetComponent<UISprite>().depth+1;
      Box.SendMessage("GetDropID");
    }
    
  }
  
  void EnemyLifeBar(){
    // HP changes reach the bar in steps sized by the gap, for example 4500 damage moves 500 per
    // frame, and healing climbs the same way up to HPMax.
    long diff =  (long)(EnemyTmpHP - HP);
    Debug.Log(diff+" + "+EnemyTmpHP+" + "+HP);
    
    if(diff>0){
           if(diff<10){              EnemyTmpHP -= 1;
      }else if(diff<100){            EnemyTmpHP -= 5;
      }else if(diff<1000){           EnemyTmpHP -= 50;
      }else if(diff<10000){          EnemyTmpHP -= 500;
      }else if(diff<100000){         EnemyTmpHP -= 5000;
      }else if(diff<1000000){        EnemyTmpHP -= 50000;
      }else if(diff<10000000){       EnemyTmpHP -= 500000;
      }else if(diff<100000000){      EnemyTmpHP -= 5000000;
      }else if(diff<1000000000){     EnemyTmpHP -= 50000000;
      }else{                         EnemyTmpHP -= 500000000;
      }
      
    }else if(diff < 0){
           if(diff > -10){           EnemyTmpHP += 1;
      }else if(diff > -100){         EnemyTmpHP += 5;
      }else if(diff > -1000){        EnemyTmpHP += 50;
      }else if(diff > -10000){       EnemyTmpHP += 500;
      }else if(diff > -100000){      EnemyTmpHP += 5000;
      }else if(diff > -1000000){     EnemyTmpHP += 50000;
      }else if(diff > -10000000){    EnemyTmpHP += 500000;
      }else if(diff > -100000000){   EnemyTmpHP += 5000000;
      }else if(diff > -1000000000){  EnemyTmpHP += 50000000;
      }else{                         EnemyTmpHP += 500000000;
      }
    }
    
    if(EnemyTmpHP>HPMax){
      EnemyTmpHP=HPMax;
    }
    
    // Both values are doubles, so the ratio keeps its fraction.
    enemyHP.value = (float)(EnemyTmpHP/HPMax);
    
    Debug.Log((EnemyTmpHP/HPMax)+" + "+EnemyTmpHP + " + "+HPMax);
  }
  
  void enemyChange(){
    
    
    deadEnemyTexture.SetActive(true);
    
    
    deadEnemyTexture.SendMessage("ChoiceSprite", EnemyId);
    deadEnemyTexture.transform.position = enemyDefoltPos;
    
    
    GameObject effect = Instantiate(ExpText, enemyDefoltPos, gameObject.transform.rotation) as  GameObject;
    if(EnemyId == 84){
      effect.GetComponent<UILabel>().color = extraColor;
    }
    effect.transform.parent = this.UIPanel.transform;
    effect.transform.localScale = new Vector3(1.0f,1.0f,1.0f);
    effect.SendMessage("GetExpShow", Exp);
    
    // Hands control back to BattleController to show the next enemy sprite for this slot.
    buttoleController.GetComponent<BattleController>().EnemySpriteShow(EnemyPosNum);
  }
}
