/*
 * Shows one hero's status plate and spends shared stored experience to raise that hero's level.
 * PlayerPlateShow and LevelUP compute the same cost from the stored level. LevelUP saves the new
 * level, reloads stats and starts the level-up banner, which Update hides half a second later, and
 * the new-skill text.
 */
using UnityEngine;

public class PlayerStatePlate : MonoBehaviour {

	public int playerID;
	public UILabel[] label;
	public UISprite playerSplite;//プレイヤー画像

	public GameObject LevelUPObj;
	public GameObject getNewSkillText;
	float showLevelUPTextAddTime=0,showLevelUPTextTime=0.5f;
	public SoundController soundControoler;
	int levelUPAudio=17;
	public GameObject LevelUPButton;

	void Update () {
		if(LevelUPObj.activeSelf){
			showLevelUPTextAddTime+=Time.deltaTime;
			if(showLevelUPTextAddTime>showLevelUPTextTime){
				LevelUPObj.SetActive(false);
			}
		}

		// Looked up again every frame, so LevelUP always uses the object currently tagged
		// SoundController.
		soundControoler=GameObject.FindWithTag("SoundController").GetComponent<SoundController>();
	}
	
	void PlayerPlateShow(){
		
		// Stored level L is zero-based and shown as L+1. The cost is (L+1+L*L)*L*2.5*stat4+5,
		// truncated to long, so L=0 costs 5, and L=2 with stat4 of 1 costs (3+4)*2*2.5+5=40.
		long levelUPNeedExp=(long)((GlobalParam.PlayerLV[playerID]+1+GlobalParam.PlayerLV[playerID]*GlobalParam.PlayerLV[playerID]/1f)*GlobalParam.PlayerLV[playerID]*2.5f*PlayerData.PlayerState[playerID,4]+5f);
		
		playerSplite.spriteName="player_"+playerID.ToString();
		
		if(GlobalParam.langage==0){
			label[0].text=PlayerData.PlayerNameJP[playerID].ToString();
			label[1].text="Lv."+(GlobalParam.PlayerLV[playerID]+1).ToString();
		}else{
			label[0].text=PlayerData.PlayerNameEn[playerID].ToString();
			label[1].text="Lvl."+(GlobalParam.PlayerLV[playerID]+1).ToString();
		}
		
		label[2].text=levelUPNeedExp.ToString();
		label[3].text=GlobalParam.FixState[playerID,(int)PlayerData.STATUS.ATK].ToString();
		label[4].text="(+"+(GlobalParam.FixState[playerID,(int)PlayerData.STATUS.ATK]-GlobalParam.playerState[playerID,(int)PlayerData.STATUS.ATK]).ToString()+")";
		label[5].text=GlobalParam.FixState[playerID,(int)PlayerData.STATUS.DEF].ToString();
		label[6].text="(+"+(GlobalParam.FixState[playerID,(int)PlayerData.STATUS.DEF]-GlobalParam.playerState[playerID,(int)PlayerData.STATUS.DEF]).ToString()+")";
		label[7].text=GlobalParam.FixState[playerID,(int)PlayerData.STATUS.HP].ToString();
		label[8].text="(+"+(GlobalParam.FixState[playerID,(int)PlayerData.STATUS.HP]-GlobalParam.playerState[playerID,(int)PlayerData.STATUS.HP]).ToString()+")";

	}
	void LevelUP(){
		long levelUPNeedExp=(long)((GlobalParam.PlayerLV[playerID]+1+GlobalParam.PlayerLV[playerID]*GlobalParam.PlayerLV[playerID]/1f)*GlobalParam.PlayerLV[playerID]*2.5f*PlayerData.PlayerState[playerID,4]+5f);

		if(GlobalParam.HaveExp>=levelUPNeedExp){
			GlobalParam.HaveExp-=levelUPNeedExp;
			soundControoler.SoundPlay(levelUPAudio);
			GlobalParam.PlayerLV[playerID]+=1;
			// The clamp runs after the increment, so the stored level never ends above 45554.
			if(GlobalParam.PlayerLV[playerID]>=45554){
				GlobalParam.PlayerLV[playerID]=45554;
			}
			// The level is saved before GetPlayerState rebuilds derived stats, and a live hero
			// object is told to refresh only after that.
			GetState.SavePlayerState();
			PlayerPrefs.Save();
			LevelUPButton.GetComponent<Animation>().Play();
			LevelUPObj.SetActive(true);
			LevelUPObj.GetComponent<TweenScale>().ResetToBeginning();
			LevelUPObj.GetComponent<TweenScale>().Play();
			showLevelUPTextAddTime=0;
			CheckAddSkill();
			GetState.GetPlayerState();
			GlobalParam.PlayerStateWindowShowFlg=true;
			
			if(GlobalParam.LivePlayerObj[playerID]!=null){
				GlobalParam.LivePlayerObj[playerID].SendMessage("GetPlayerData");
			}
		}else{
			// Stop then Play restarts the cost label's animation even if it is still running.
			label[2].gameObject.GetComponent<Animation>().Stop();
			label[2].gameObject.GetComponent<Animation>().Play();
		}
	}

	void CheckAddSkill(){
		int skillCount=0;
		// Counts the unlock levels already reached; if that is more than the recorded skill count,
		// the new-skill text shows for 0.8 seconds.
		for(int i=0;i<PlayerData.PlayerGetSkillLevel.GetLength(1);i++){
			if(GlobalParam.PlayerLV[playerID]>=PlayerData.PlayerGetSkillLevel[playerID,i]){
				skillCount++;
			}
		}
		
		if(GlobalParam.playerSkillState[playerID]<skillCount){
			getNewSkillText.SetActive(true);
			Invoke("HideSkillAddWindow",0.8f);
		}
	}

	void HideSkillAddWindow(){
		getNewSkillText.SetActive(false);
	}
}
