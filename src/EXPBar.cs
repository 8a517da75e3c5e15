/*
 * Shows the player's EXP and gold, and grants rewards for time that has passed. Start, and a
 * periodic check in Update, both run CheckAddExp. CheckAddExp reads the tick count saved under
 * "ExpAddTime" and turns the elapsed seconds into kills through CheckKillPar. It then adds the
 * mission's EXP and gold scaled by that figure, and saves the new time and totals to PlayerPrefs.
 * Separately, Update eases tmpExp and tmpGold toward the real totals so the labels count up over
 * several frames, while TimeSave only restamps the saved time without paying anything.
 */
using UnityEngine;
using System;

public class EXPBar : MonoBehaviour {
  
  long tmpExp = 0;  //加算時に使う　現在のEXP
  public UILabel expText;
  
  long tmpGold = 0;  //加算時に使う　現在のGold
  public UILabel goldText;  
  
  /// <summary>
  /// Held in DateTime ticks, so a difference divided by TimeSpan.TicksPerSecond gives whole
  /// seconds.
  /// </summary>
  long oldTime = 0;  //前回加算したときの時間
  float checkTime = 5.0f; //次回加算チェック時間
  float checkAddTime = 0.0f;
  
   
  public GameObject debuglabel;
	// Use this for initialization
	void Start () {
    tmpExp = GlobalParam.HaveExp;
    tmpGold = GlobalParam.haveGold;
    CheckAddExp();
    //初期化
    expText.text = GlobalParam.HaveExp.ToString();
    goldText.text = GlobalParam.haveGold.ToString()+"G";
	}
  
  void HideDebugLavel(){
    debuglabel.SetActive(false);
  }
  // Update is called once per frame
  void Update () {
    // Another script sets this flag to ask for an immediate grant; clearing it here makes the
    // grant run once per request.
    if(GlobalParam.expTimeCheckFlg){
      Invoke("HideDebugLavel", 2.0f);
      CheckAddExp();
      expText.text = GlobalParam.HaveExp.ToString();
      goldText.text = GlobalParam.haveGold.ToString()+"G";
      GlobalParam.expTimeCheckFlg = false; 
    }
    
    // Outside a dungeon the saved stamp is checked every 5 seconds. A gap over 10 seconds is paid
    // out through CheckAddExp, and a shorter one only restamps through TimeSave, so the regular
    // checks themselves earn nothing.
    if(!GlobalParam.DansionFlg){
      checkAddTime += Time.deltaTime;
      
      if(checkAddTime>checkTime){
        if(PlayerPrefs.HasKey("ExpAddTime")){
          string t = PlayerPrefs.GetString("ExpAddTime");
          oldTime = Convert.ToInt64(t);
        }
        
        long tick = DateTime.Now.Ticks;
        long diff = (tick - oldTime)/TimeSpan.TicksPerSecond;
        
        PlayerPrefs.SetString("HaveExp", GlobalParam.HaveExp.ToString());
        PlayerPrefs.SetString("HaveGold", GlobalParam.haveGold.ToString());
        
        if(diff>10){
          CheckAddExp();
        } else {
          TimeSave();
        }
        
        checkAddTime = 0;
      }
    }
    
    
    
    if(tmpExp != GlobalParam.HaveExp){
      
      long diff =  GlobalParam.HaveExp - tmpExp;
      
      // The step size grows with the gap so big gains finish in few frames, and no step exceeds
      // the gap. A gap of 345 rises by 50 until it is under 100, then by 5 until it is under 10,
      // then by 1.
      if(diff >= 0){
             if(diff<10){                tmpExp += 1;
        }else if(diff<100){              tmpExp += 5;
        }else if(diff<1000){             tmpExp += 50;
        }else if(diff<10000){            tmpExp += 500;
        }else if(diff<100000){           tmpExp += 5000;
        }else if(diff<1000000){          tmpExp += 50000;
        }else if(diff<10000000){         tmpExp += 500000;
        }else if(diff<100000000){        tmpExp += 5000000;
        }else if(diff<1000000000){       tmpExp += 50000000;
        }else if(diff<10000000000){      tmpExp += 500000000;  
        }else if(diff<100000000000){     tmpExp += 5000000000;
        }else if(diff<1000000000000){    tmpExp += 50000000000;
        }else if(diff<10000000000000){   tmpExp += 500000000000; 
        }else if(diff<100000000000000){  tmpExp += 5000000000000;
        }else{                           tmpExp += 50000000000000;
        }
      }else{
        tmpExp = GlobalParam.HaveExp;
      }
      
      expText.text = tmpExp.ToString();
    }
    
    if(tmpGold != GlobalParam.haveGold){
      
      long diff =  GlobalParam.haveGold - tmpGold;
      
      if(diff >= 0){
             if(diff<10){              tmpGold += 1;
        }else if(diff<100){            tmpGold += 5;
        }else if(diff<1000){           tmpGold += 50;
        }else if(diff<10000){          tmpGold += 500;
        }else if(diff<100000){         tmpGold += 5000;
        }else{                         tmpGold += 50000;
        }
      }else{
        tmpGold = GlobalParam.haveGold;
      }
      goldText.text = tmpGold.ToString()+"G";
    }
	}
  
  void CheckAddExp(){
    //最後に足した時間
    if(PlayerPrefs.HasKey("ExpAddTime")){
      string t = PlayerPrefs.GetString("ExpAddTime");
      oldTime = Convert.ToInt64(t);
    } else {
      oldTime = DateTime.Now.Ticks;
      PlayerPrefs.SetString("ExpAddTime", oldTime.ToString());
      
    }
    
    
    long tick = DateTime.Now.Ticks;
    long diff = (tick - oldTime)/TimeSpan.TicksPerSecond;
    
    // Beyond 12 hours (43200 s), each further 2000 seconds counts as one second; 20 hours (72000
    // s) becomes 43200 + 28800/2000 = 43214.
    if(diff>12*3600){
      long over = diff - 12*3600*1;
      diff = 12*3600+over/2000;//12時間以上のばあい
    }
    
    //ミッションデータから
    long missionExp = 0;
    long missionGold = 0;
    
    if(GlobalParam.SPDansionFlg){
      // Special-dungeon EXP follows the floor in integer math: floor 0 gives lv 132 and (132 +
      // 132²) × 132 / 70 = 33105, with a flat 15 gold.
      long lv_ = 132 + GlobalParam.SPDansionFloor*5;
      missionExp = (lv_ + 1 * lv_ * lv_)*lv_/70;
      missionGold = 15;
    }else{
      missionExp = GameData.MissionData[GlobalParam.MissionID,2];
      missionGold = GameData.MissionData[GlobalParam.MissionID,5];
    }
    
    
    
    //現在時間との差からEXPとゴールドを算出
    double rate = CheckKillPar(diff);
    
    
    
    // Kills are scaled by one hundredth and truncated to a whole number; the clamps below keep a
    // negative elapsed time, from a clock set back, from removing EXP or gold.
    long addExp = (long)(rate * missionExp * 0.01f);
    
    long addGold = (long)(rate * missionGold * 0.01f);
    
    Debug.Log(addExp+"  GetExp Gold"+addGold);
    if(addExp<0){addExp=0;}
    if(addGold<0){addGold=0;}
    
    
    
    //増やす
    GlobalParam.HaveExp += addExp;
    GlobalParam.haveGold += addGold;
    
    
    //表示用変数を同じ値にしておく経験値
    tmpExp = GlobalParam.HaveExp;
    tmpGold = GlobalParam.haveGold;
    
    //オールドタイムをいまの時間にしておく
    oldTime = DateTime.Now.Ticks;
    
    PlayerPrefs.SetString("ExpAddTime", oldTime.ToString());
    PlayerPrefs.SetString("HaveExp", GlobalParam.HaveExp.ToString());
    PlayerPrefs.SetString("HaveGold", GlobalParam.haveGold.ToString());
    PlayerPrefs.Save();
  }
  //特定時間内のキル数を求める
  double CheckKillPar(long deff){
    double speed = 0.0;
    
    double hpOne = 0;
    
    if(GlobalParam.SPDansionFlg){
      long lv_ = 132 + GlobalParam.SPDansionFloor*5;
      hpOne = (5 * lv_ * lv_/10 + 5 * lv_ + 4000)/2;
      speed = (10 * lv_ * lv_/10 + 10 * lv_ + 4000)*1.2f;
    }else{
      speed = GameData.MissionData[GlobalParam.MissionID,3];
      hpOne = GameData.MissionData[GlobalParam.MissionID,4];
    }
    
    double atk = 0;
    double speedTime = 0;
    for(int i=0;i<GlobalParam.partyNum;i++){
      atk += GlobalParam.FixState[i,(int)PlayerData.STATUS.ATK];
      speedTime += GlobalParam.FixState[i,(int)PlayerData.STATUS.SPEED]/100.0f;
    } 
    
    speedTime /= GlobalParam.partyNum;
    
    // Per-hit damage is atk³/(atk² + hp²), which equals atk/2 when the two match (1000 against
    // 1000 gives 500) and is floored at 1. Divided by speed, it gives kills per swing, capped at
    // the party size.
    long damagePerTime = (long)(atk/(atk*atk + hpOne*hpOne)*(atk*atk));
    if(damagePerTime<1){
      damagePerTime = 1;
    }
    
    
    
    //基本アタックが何体削れるか
    double killtime = damagePerTime/speed;
    if(killtime>GlobalParam.partyNum){
      killtime = GlobalParam.partyNum;
    }
    
    //経過秒数に倒せるか
    double killper = deff/speedTime * killtime;
    
    
    return killper;
    
  }
  void TimeSave(){
    oldTime = DateTime.Now.Ticks;
    PlayerPrefs.SetString("ExpAddTime", oldTime.ToString());
    PlayerPrefs.Save();
    
  }
}
