/*
 * One party member in battle, the counterpart of EnemyControoler. Start registers the member in
 * GlobalParam.LivePlayerObj and loads its stats. In STEP.GAME its attack timer runs up to its speed;
 * then one of its learned skills may fire through SkillMaster, else a plain attack hits the boss or
 * a live enemy. The hero also attacks at once from the attack button. Damage lowers HP, which the
 * HP bar follows; at 0 the member leaves the battle, and when the whole party is down the game is over.
 * ChangeState raises ATK, DEF or both for a while.
 */
using UnityEngine;

public class PlayerControoler : MonoBehaviour {
  
  public int playerID;
  public UISlider playerHP;
  public CutInPlate cutInPlate;
  
  public float AttackAddTime = 0.0f;
  /// <summary>
  /// Attacks still owed in a combo: each one makes the next attack come about 0.1 s after the
  /// previous one instead of a full Speed later.
  /// </summary>
  public int ComboCount;
  
  public GameObject stateEffect;
  /// <summary>
  /// Temporary ATK and DEF bonuses from ChangeState, indexed by PlayerData.STATUS. PlayerAttack
  /// adds the ATK entry; all entries return to 0 when the buff runs out.
  /// </summary>
  public int[] upState = new int[3];
  
  public long ATK;
  public long DEF;
  public long HP;
  public long MaxHP;
  
  /// <summary>
  /// Seconds between attacks: the SPEED stat divided by 100, so 150 gives 1.5 s.
  /// </summary>
  private float Speed;
  private int effectId;
  private bool deadFlg = false;
  
  private GameObject buttoleController;
  
  private int skillID;
  private bool skillAvtiveFlg = false;
  private float skillPlayAddTime;
  /// <summary>
  /// The pause in SKILLPLAY between the cut-in and the skill's effect.
  /// </summary>
  private float skillPlayTime = 0.25f;
  
  private float stateChangeAddTime;
  /// <summary>
  /// A buff lasts 8 s from the last ChangeState call.
  /// </summary>
  private float stateChangeTime = 8.0f;
  private bool stateChangeFlg;
  
  void Start () {
    buttoleController = GameObject.FindWithTag("BattleController");
    
    //パーティにいるキャラだけ戦闘に参加
    if(playerID < GlobalParam.partyNum){
      GlobalParam.LivePlayerObj[playerID] = gameObject;
      GetPlayerData();
    }
  }
  
  void Update () {
    //HPバーは回復もダメージも追従
    playerHP.value = (float)HP/MaxHP;
    
    if(GlobalParam.nowStep == GlobalParam.STEP.GAME && !deadFlg){
      AttackAddTime += Time.deltaTime;
      
      // Example: with Speed 1.5 and ComboCount 2, attacks come at 1.5 s, about 1.6 s and about 1.7
      // s. After the third, the timer drops back to 0.
      if(AttackAddTime > Speed){
        if(ComboCount <= 0){ AttackAddTime = 0;
        }else{               AttackAddTime = Speed - 0.1f;
                             ComboCount--;
        }
        // A skill that fires takes the place of the plain attack for this turn.
        if(!SkillCheck()){
          PlayerAttack();
        }
      }
    }else if(GlobalParam.nowStep == GlobalParam.STEP.SKILLPLAY){
      // Only the member whose SkillCheck set the flag counts here. After 0.25 s it asks for
      // STEP.GAME through nextStep and then runs the skill.
      if(skillAvtiveFlg){
        skillPlayAddTime += Time.deltaTime;
        if(skillPlayAddTime>skillPlayTime){
          skillPlayAddTime = 0.0f;
          GlobalParam.nextStep = GlobalParam.STEP.GAME;
          skillAvtiveFlg = false;
          SkillMaster.DoSkill(skillID,playerID);
        }
      }
    }
    
    // The buff timer runs in every step, even after death.
    if(stateChangeFlg){
      stateChangeAddTime += Time.deltaTime;
      if(stateChangeAddTime > stateChangeTime){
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
  
  void GetPlayerData(){
    ATK = GlobalParam.FixState[playerID,(int)PlayerData.STATUS.ATK];
    DEF = GlobalParam.FixState[playerID,(int)PlayerData.STATUS.DEF];
    MaxHP = GlobalParam.FixState[playerID,(int)PlayerData.STATUS.HP];
    Speed = GlobalParam.FixState[playerID,(int)PlayerData.STATUS.SPEED]/100.0f;
    effectId = (int)PlayerData.PlayerState[playerID,5];
    
    // Every member starts the battle at full HP.
    HP = MaxHP;
  }
  
  ///習得したスキルの発動判定（スキルIDはキャラ×3＋習得順）
  bool SkillCheck(){
    // Skill ids are playerID*3 plus learning order, so member 1's second skill is 4. Each learned
    // skill rolls 0 to 9999 in order; the first roll below PAR plus skillParUp wins, and the later
    // skills are not rolled. PAR 500 means a 5% chance.
    for(int k=0;k<GlobalParam.playerSkillState[playerID];k++){
      int id = playerID*3 + k;
      int rand = UnityEngine.Random.Range(0,10000);
      
      if(PlayerData.SkillState[id,(int)PlayerData.SKILL.PAR] + GlobalParam.skillParUp[playerID] > rand){
        skillID = id;
        // With a window open, the skill runs at once, without a cut-in or a change of step.
        if(!GlobalParam.windowOpenFlg){
          cutInPlate.gameObject.SetActive(true);
          cutInPlate.ShowCutIn(skillID);
          GlobalParam.nextStep = GlobalParam.STEP.SKILLPLAY;
          skillAvtiveFlg = true;
        }else{
          SkillMaster.DoSkill(skillID,playerID);
        }
        return true;
      }
    }
    return false;
  }
  
  void PlayerAttack(){
    int target = TargetChoise();
    if(target == -1){ return; }
    
    EnemyControoler enemy = GlobalParam.LiveEnemyObj[target].GetComponent<EnemyControoler>();
    float btlPar = UnityEngine.Random.Range(0.95f, 1.05f);
    double a = ATK + upState[(int)PlayerData.STATUS.ATK];
    double d = enemy.DEF + enemy.upState[(int)PlayerData.STATUS.DEF];
    // This is a³/(a²+d²). For a=100 it gives 100 when d=0 and 50 when d=100; the result is then
    // scaled by 0.95 to 1.05 and raised to at least 1.
    long atk = (long)(a/(a*a + d*d)*(a*a)*btlPar);
    if(atk<1){atk = 1;}
    
    // The effect is shown before BattleController applies the damage.
    buttoleController.GetComponent<BattleViewController>().ShowDamageEffect(target, effectId, atk, true);
    buttoleController.GetComponent<BattleController>().EnemyDamage(target, atk);
  }
  
  ///ボスが出ていればボス、いなければ生きている敵からランダム
  int TargetChoise(){
    // While the boss is out, only slot 4 is a target; if that slot is empty, the attack is
    // dropped.
    if(GlobalParam.BossApperFlg){
      if(GlobalParam.LiveEnemyObj[4]){ return 4;}
      return -1;
    }
    
    int liveNum = 0;
    for(int i=0; i<GlobalParam.LiveEnemyObj.Length; i++){
      if(GlobalParam.LiveEnemyObj[i] && GlobalParam.LiveEnemyObj[i].activeSelf){ liveNum++;}
    }
    
    // Example: with slots 0 and 2 alive, liveNum is 2, and rand 1 skips slot 0 and returns 2. With
    // nothing alive, the loop finds no slot and returns -1.
    int rand = UnityEngine.Random.Range(0,liveNum);
    for(int i=0; i<GlobalParam.LiveEnemyObj.Length; i++){
      if(GlobalParam.LiveEnemyObj[i] && GlobalParam.LiveEnemyObj[i].activeSelf){
        if(rand == 0){ return i;}
        rand--;
      }
    }
    return -1;
  }
  
  //攻撃ボタンを押すと勇者がすぐに攻撃
  public void AttackButton(){
    if(GlobalParam.nowStep == GlobalParam.STEP.GAME && !deadFlg){
      PlayerAttack();
    }
  }
  
  void Damage(long damage){
    HP -= damage;
    if(HP<=0){
      HP = 0;
      PlayerDead();
    }
  }
  
  void PlayerDead(){
    deadFlg = true;
    GlobalParam.LivePlayerObj[playerID] = null;
    // Game over once the number of dead members reaches partyNum.
    GlobalParam.PlayerDeadNum++;
    
    if(stateEffect != null){
      Destroy(stateEffect);
    }
    
    //パーティ全滅でゲームオーバー
    if(GlobalParam.PlayerDeadNum >= GlobalParam.partyNum){
      GlobalParam.nextStep = GlobalParam.STEP.GAMEOVER;
    }
  }
  
  /// <summary>
  /// _upPoint is a percentage of the base stat, and the bonus adds to any bonus already held. With
  /// ATK 200, _upPoint 30 and upStateNum 0, the ATK bonus grows by 60.
  /// </summary>
  public void ChangeState(int _upPoint, int upStateNum){
    //0:攻撃力、1:防御力、2:両方
    if(upStateNum != 1){
      upState[(int)PlayerData.STATUS.ATK] += (int)(ATK*(_upPoint/100.0f));
    }
    if(upStateNum != 0){
      upState[(int)PlayerData.STATUS.DEF] += (int)(DEF*(_upPoint/100.0f));
    }
    
    stateChangeAddTime = 0;
    stateChangeFlg = true;
  }
}
