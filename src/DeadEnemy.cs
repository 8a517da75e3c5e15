/*
 * Plays an enemy's defeat. Given an enemy ID, ChoiceSprite moves this object onto the default
 * enemy's spot, fires the death effect and sound, spawns gold coins, and shows the defeated sprite
 * while its TweenPosition replays. DeafEffPlay and HideEnemy run later through Invoke and read
 * bossDeadFlg, which ChoiceSprite sets first. AddGold adds to the shared gold total.
 */
using UnityEngine;

public class DeadEnemy : MonoBehaviour {

	#region　変数宣言Members
	/********変数宣言Members********/

	/// <summary>敵キャラのアトラスイメージ</summary>
	public UIAtlas atlas;
	
	/// <summary>撃破した敵のスプライトイメージ</summary>
	public UISprite deadEnemySprite;
	
	/// <summary>デフォルトの敵キャラ</summary>
	public GameObject defoltEnemySprite;

	/// <summary>撃破した時のエフェクト</summary>
	public GameObject deadEff;

	public GameObject enemyTarget;

	public GameObject Gold;

	private int EnemyID;

	public SoundController soundController;

	private bool bossDeadFlg = false;

	public int deadAudioNum;
	
	/****************************/
	#endregion

	#region　プライベートメソッドPrivate Methods
	/********プライベートメソッド********/
	
	/// <summary>撃破した敵の表示</summary>
	void ChoiceSprite(int _EnemyID){

		EnemyID = _EnemyID;
		gameObject.transform.position = defoltEnemySprite.transform.position;
		int maxEnemyNum = 0;
		if(GlobalParam.SPDansionFlg){
			maxEnemyNum = 25;
		}else{
			maxEnemyNum = GameData.MissionData[GlobalParam.MissionID,0];
		}
		// This is the boss case when enemyNum plus one exceeds the mission's enemy count, or 25
		// when SPDansionFlg is set.
		if((GlobalParam.enemyNum + 1) > maxEnemyNum){
			bossDeadFlg = true;
			DeafEffPlay();
			// A boss gets thirteen bursts over 3.2 seconds with widening gaps, each one placed at
			// a random offset because bossDeadFlg is already set.
			Invoke("DeafEffPlay",0.15f);
			Invoke("DeafEffPlay",0.3f);
			Invoke("DeafEffPlay",0.45f);
			Invoke("DeafEffPlay",0.6f);
			Invoke("DeafEffPlay",0.75f);
			Invoke("DeafEffPlay",0.95f);
			Invoke("DeafEffPlay",1.15f);
			Invoke("DeafEffPlay",1.4f);
			Invoke("DeafEffPlay",1.7f);
			Invoke("DeafEffPlay",2.1f);
			Invoke("DeafEffPlay",2.6f);
			Invoke("DeafEffPlay",3.2f);
		}else{
			DeafEffPlay();
		}

		int randomGoldInt = 0;
		if(GlobalParam.SPDansionFlg){
			// The integer Random.Range excludes its upper bound, so this gives 20 to 24 before
			// goldUp is added.
			int spGoldNum = Random.Range(20,25);
			randomGoldInt = spGoldNum + GlobalParam.goldUp;
		}else{
			randomGoldInt = GameData.enemyParam[EnemyID,6] + GlobalParam.goldUp;
		}
		int moveGoldInt = 0;
		int goldValueType = 0;
		// Splits the total into coins, largest tier first, subtracting that tier's amount each
		// pass. For example, 13 gives tier 6 (leaving 3), then tier 2 (leaving 1), then tier 1
		// (leaving 0). A total of zero or less still spawns one tier 1 coin, because the loop body
		// always runs once.
		do{
			if(randomGoldInt < 2){
				randomGoldInt = randomGoldInt - 1;
				goldValueType = 1;
			}else if(randomGoldInt < 4){
				randomGoldInt = randomGoldInt - 2;
				goldValueType = 2;
			}else if(randomGoldInt < 6){
				randomGoldInt = randomGoldInt - 4;
				goldValueType = 3;
			}else if(randomGoldInt < 8){
				randomGoldInt = randomGoldInt - 6;
				goldValueType = 4;
			}else if(randomGoldInt < 10){
				randomGoldInt = randomGoldInt - 8;
				goldValueType = 5;
			}else if(randomGoldInt < 15){
				randomGoldInt = randomGoldInt - 10;
				goldValueType = 6;
			}else if(randomGoldInt < 20){
				randomGoldInt = randomGoldInt - 15;
				goldValueType = 7;
			}else{
				randomGoldInt = randomGoldInt - 20;
				goldValueType = 8;
			}
			InstanceGold(goldValueType);
		}while(randomGoldInt > 0);

		string _spriteName = string.Empty;
		// Enemies under SPDansionFlg use prefixed sprite names, except ID 84, which uses the bare
		// ID like normal enemies.
		if(GlobalParam.SPDansionFlg && EnemyID != 84){
			if(GlobalParam.SPDansionBossFlg){
				_spriteName = "SPMonsterBoss_" + EnemyID.ToString();
			}else{
				_spriteName = "SPMonster_" + EnemyID.ToString();
			}	
		}else{
			_spriteName = EnemyID.ToString();
		}
		// The sprite name must exist in the atlas, and the sprite is drawn at three times its
		// atlas size.
		int _spriteHeight = atlas.GetSprite(_spriteName).height;
		int _spriteWidth = atlas.GetSprite(_spriteName).width;

		deadEnemySprite.spriteName = _spriteName;
		deadEnemySprite.height = _spriteHeight*3;
		deadEnemySprite.width = _spriteWidth*3;
		// The object is deactivated after one second, while the tween restarts from its beginning.
		Invoke("HideEnemy",1.0f);
		gameObject.GetComponent<TweenPosition>().enabled = true;
		gameObject.GetComponent<TweenPosition>().ResetToBeginning();
		gameObject.GetComponent<TweenPosition>().Play();
	}

	void InstanceGold(int goldType){
		// Each coin spawns at the enemy target, shares this sound controller, and receives its
		// tier through the GetGolgType message.
		GameObject inste =  Instantiate(Gold,enemyTarget.transform.position,Gold.transform.rotation) as GameObject;
		inste.GetComponent<GoldCoin>().soundController = soundController;
		inste.SendMessage("GetGolgType",goldType);

	}

	void DeafEffPlay(){
		Vector3 targetPos = enemyTarget.transform.position;
		// For a boss, each burst lands up to 2 units from the target on every axis.
		if(bossDeadFlg){
			float xVec = Random.Range(-2.0f,2.0f);
			float yVec = Random.Range(-2.0f,2.0f);
			float zVec = Random.Range(-2.0f,2.0f);
			targetPos = new Vector3(targetPos.x + xVec,targetPos.y + yVec,targetPos.z + zVec);
		}

		Instantiate(deadEff,targetPos,deadEff.transform.rotation);
		soundController.SoundPlay(deadAudioNum);
	}
	void HideEnemy(){
		gameObject.SetActive(false);
	}
	#endregion
	
	#region　パブリックメソッドPublic Methods
	/********パブリックメソッド********/

	void AddGold(int goldNum){
		// Adds goldNum to the shared total held in GlobalParam.
		GlobalParam.haveGold += goldNum;
	}

	#endregion
}
