/*
 * Drives the main game screen's buttons and the boss-dungeon cooldown. Start restores the saved
 * cooldown start and enable flag from PlayerPrefs into oldTime and GlobalParam.AttaclEnableFlg,
 * locks the map and boss buttons while the tutorial is unfinished, and applies the effects
 * setting. While the flag is false, Update calls ShowAttackTime every frame, which counts down
 * from oldTime and re-enables the challenge when time runs out. StartDansion either loads the
 * Event scene for an unseen story or calls DoDansionMove, which saves state, restarts the cooldown
 * and fades out before SeanChangeMain reloads Main with DansionFlg set. Most buttons act only
 * while GlobalParam.nowStep is GAME.
 */
using UnityEngine;

public class MainButtonController : MonoBehaviour {


	public GameObject MapPanel;
	public GameObject BattlePanel;
	public GameObject effectCamera;
	public GameObject ButtonWindow;
	public GameObject DansionWindow;
	public GameObject PlayerStatePlanel;
	public GameObject PlayerStateWindow;
	public GameObject ItemWindowPanel;
	public GameObject itemWindowObj;
	public UILabel gameSpeedText;
	public UILabel attackTime;
	public UILabel bossLabel;
	public UILabel mapLabel;
	public GameObject tyutorealHand;
	public GameObject tyutorealHand2;
	public UIButton bossUIButton;
	public UIButton mapUIButton;
	public Color enableColor;
	public SoundController soundController;
	public GameObject soundButton;
	public GameObject admob;
	/// <summary>
	/// Start of the current boss cooldown in DateTime ticks (100 ns units), persisted as a string
	/// under the AttackTime key.
	/// </summary>
	private long oldTime;
	public GameObject dansionText;
	public GameObject mapTexture;
	public GameObject MapButtonButton;
	public GameObject GameSpeedChangeButton;
	public GameObject blackFade;
	public GameObject arratWindow;
	public GameObject bossButton;
	/// <summary>
	/// True while the alert window is shown; ArratWindowClose is the only place that clears it.
	/// </summary>
	private bool arratWindowOpenFlg;
	/// <summary>
	/// Set when a dungeon start begins and never cleared in this class, so repeated taps cannot run
	/// a second save or scene change.
	/// </summary>
	private bool startDansionFlg;
	public GameObject attackButton;
	public UILabel effectButtonLabel;
	void Start () {

		//ミッションダンジョンに挑戦中の場合
		if(GlobalParam.DansionFlg){
			ButtonWindow.SetActive(false);
			DansionWindow.SetActive(true);
			dansionText.SetActive(true);
		}else{
			// Restores the cooldown start so ShowAttackTime keeps counting from the previous
			// session.
			if(PlayerPrefs.HasKey("AttackTime")) {
				string str = PlayerPrefs.GetString("AttackTime");
				oldTime = System.Convert.ToInt64(str);
			}

			//以前のボス挑戦時間確認
			if(PlayerPrefs.HasKey("AttaclEnable")) {

				if(PlayerPrefs.GetString("AttaclEnable") == "true"){
					GlobalParam.AttaclEnableFlg=true;

					if(GlobalParam.langage == 0){
						attackTime.text = "ボス";
					}else{
						attackTime.text = "BOSS";
					}

				}else{
					GlobalParam.AttaclEnableFlg=false;
				}

			}else{
				// With no saved flag, as on a first run, the challenge is available at once.
				GlobalParam.AttaclEnableFlg=true;
			}
		}

		//チュートリアル中マップ開放
		if(!PlayerPrefs.HasKey("TyutorealFlg") && !GlobalParam.DansionFlg){
			int num=PlayerPrefs.GetInt("TyutorealNum");

			mapUIButton.isEnabled=false;
			mapLabel.color=enableColor;

			if(num < 5){
				bossUIButton.isEnabled=false;
				bossLabel.color=enableColor;
			}
		}

		//演出設定
		if(GlobalParam.effectOffFlg) {
			effectCamera.SetActive(false);

			if(GlobalParam.langage == 0){
				effectButtonLabel.text = "演出off";
			}else{
				effectButtonLabel.text = "Effects\nOff";
			}

		}else{
			effectCamera.SetActive(true);

			if(GlobalParam.langage == 0){
				effectButtonLabel.text = "演出on";
			}else{
				effectButtonLabel.text = "Effects\nOn";
			}
		}
	}

	void Update () {
		//ボス挑戦時間表示
		if(!GlobalParam.AttaclEnableFlg){
			ShowAttackTime();
		}
	
	}

	//マップ表示
	public void MapButton () {

		if(!GlobalParam.tyutorealFlg && GlobalParam.nowStep == GlobalParam.STEP.GAME){
			soundController.SoundPlay(16);

			soundButton.SetActive(false);
			// Sent by method name, so the admob object needs a component with a HideBanner method.
			admob.SendMessage("HideBanner");

		
			// Stop before Play restarts the press animation from its first frame even if it is
			// still running.
			MapButtonButton.GetComponent<Animation>().Stop();
			MapButtonButton.GetComponent<Animation>().Play();
			
			// windowOpenFlg makes EffectButton ignore taps while a panel covers the buttons, so
			// the effect camera switched off here is not switched back on underneath it.
			GlobalParam.windowOpenFlg=true;
			MapPanel.SetActive(true);
			ButtonWindow.SetActive(false);
			effectCamera.SetActive(false);
		
			mapTexture.GetComponent<TweenPosition>().PlayForward();
		}
	}

	//アイテム表示
	public void ItemButton () {
		if(GlobalParam.nowStep == GlobalParam.STEP.GAME){
			soundButton.SetActive(false);
			soundController.SoundPlay(16);

		
			GlobalParam.windowOpenFlg=true;
			ItemWindowPanel.SetActive(true);
			itemWindowObj.SendMessage("InstanceItemWindow");
			ButtonWindow.SetActive(false);
			effectCamera.SetActive(false);
		}
	}
	
	//プレイヤー状態表示
	public void PlayerStateWindowOpen () {
		// && binds tighter than ||, so this reads as not in the tutorial, or in the tutorial at a
		// step above 1.
		if(!GlobalParam.tyutorealFlg || GlobalParam.tyutorealFlg && GlobalParam.tyutrealNum >1 ){
			if(GlobalParam.nowStep == GlobalParam.STEP.GAME){
				soundButton.SetActive(false);
				admob.SendMessage("HideBanner");
				soundController.SoundPlay(16);
				GlobalParam.windowOpenFlg=true;
				effectCamera.SetActive(false);
				ButtonWindow.SetActive(false);
				PlayerStatePlanel.SetActive(true);

				GlobalParam.PlayerStateWindowShowFlg=true;

				if(GlobalParam.tyutrealNum == 2){
					tyutorealHand.SetActive(false);
				}

			}
		}
	}

	//加速
	public void GameSpeedChange () {
		if(GlobalParam.nowStep == GlobalParam.STEP.GAME){
			soundController.SoundPlay(16);
	
		
			GameSpeedChangeButton.GetComponent<Animation>().Stop();
			GameSpeedChangeButton.GetComponent<Animation>().Play();
		
			// Toggles between normal speed and 1.75x; the label names what the next tap will do,
			// so at 1.75x it offers the return to normal speed.
			if (Time.timeScale > 1.00f) {
				Time.timeScale = 1.00f;

				if(GlobalParam.langage == 0){
					gameSpeedText.text = "早送り";
				}else{
					gameSpeedText.text = "Fast-Foward";
				}


			}else{
				Time.timeScale = 1.75f;

				if(GlobalParam.langage == 0){
					gameSpeedText.text = "戻す";
				}else{
					gameSpeedText.text = "Play";
				}

			}
		}
	}

	//ボス挑戦時間表示
	private void ShowAttackTime(){
		// Remaining seconds of a 30-second cooldown, with elapsed ticks divided by 10,000,000 to
		// give whole seconds; e.g. 12 s after oldTime, restTime is 18, m is 0 and s is 18, shown
		// as 00:18.
		long restTime = (30 - ((System.DateTime.Now.Ticks - oldTime) / 10000000 ));
		float h=(Mathf.Floor(restTime / 3600));
		float m=(Mathf.Floor((restTime -h * 3600)/60));
		float s=(Mathf.Floor(restTime % 60));

		// When the remaining time goes negative, the challenge is re-enabled and both the flag and
		// a fresh timestamp are saved, so a restart also sees it as available.
		if(restTime < 0){

			if(GlobalParam.langage == 0){
				attackTime.text = "ボス";
				attackTime.effectDistance=new Vector2(3.0f,3.0f);
			}else{
				attackTime.text = "BOSS";
				attackTime.effectDistance=new Vector2(3.0f,3.0f);
			}

			GlobalParam.AttaclEnableFlg=true;
			oldTime=System.DateTime.Now.Ticks;
			
			PlayerPrefs.SetString("AttaclEnable", "true");
			PlayerPrefs.SetString("AttackTime", oldTime.ToString());
		}else{
			if(GlobalParam.langage == 0){
				attackTime.text = "準備中\nアト"+ string.Format ("{0:00}:{1:00}",m, s, restTime % 1 *100);
				attackTime.effectDistance=new Vector2(2.0f,2.0f);
			}else{
				attackTime.text = "in preparation\n" + string.Format ("{0:00}:{1:00}",m, s, restTime % 1 *100);
				attackTime.effectDistance=new Vector2(1.0f,1.0f);
			}


		}
	}

	//ミッションダンジョン挑戦
	public void StartDansion(){

		//チュートリアル中行動帝政
		if(!GlobalParam.tyutorealFlg || GlobalParam.tyutorealFlg && GlobalParam.tyutrealNum >4 ){
		
		// With the check above, dungeon starts are allowed during the tutorial only from step 5
		// on.
		if(GlobalParam.nowStep == GlobalParam.STEP.GAME && !startDansionFlg){
			soundController.SoundPlay(16);
			effectCamera.SetActive(false);

			bossButton.GetComponent<Animation>().Stop();
			bossButton.GetComponent<Animation>().Play();
		
			// If the cooldown is still running, or the alert is already open, the alert window is
			// shown instead of starting.
			if(GlobalParam.AttaclEnableFlg && !arratWindowOpenFlg){
				startDansionFlg=true;

				// Special dungeons skip the story check and start directly.
				if(GlobalParam.SPDansionFlg){
					DoDansionMove();
				}else{
					//ストーリーフラグ取得
					if(EventData.eventCntorrolData[GlobalParam.MissionID,3] == 0 && !PlayerPrefs.HasKey("EventEnd"+GlobalParam.MissionID)){
						//ストーリー3なら

						GlobalParam.storyMissonID=GlobalParam.MissionID;

						// Reached when the mission's EventData column 3 is 0 and no EventEnd key
						// exists for this mission; the story scene loads instead and the cooldown
						// is not restarted on this path.
						Application.LoadLevel("Event");

					}else{
						DoDansionMove();
					}
				}





			}else{
				arratWindow.SetActive(true);
				arratWindowOpenFlg=true;
			}
		}
		}
	}

	/// <summary>
	/// Saves player and time state plus the current mission, restarts the cooldown by storing
	/// AttaclEnable as false with the current ticks, then starts the fade while SeanChangeMain is
	/// invoked 0.5 s later.
	/// </summary>
	private void DoDansionMove(){

		GlobalParam.windowOpenFlg=false;
		//プレイヤー情報保存

		//ゲームステート保存
		GetState.SavePlayerState();

		//ログイン時間保存
		GetState.SaveTimeState();

		PlayerPrefs.SetInt("CarrentMisson",GlobalParam.MissionID);
		PlayerPrefs.SetString("AttaclEnable", "false");
		oldTime=System.DateTime.Now.Ticks ;
		PlayerPrefs.SetString("AttackTime", oldTime.ToString());

		// Flushes the keys before the scene change so the new cooldown and mission are kept even
		// if the app closes during the dungeon.
		PlayerPrefs.Save();
		
		Invoke("SeanChangeMain", 0.5f);
		
		// Resetting and then setting from and to explicitly makes the fade always run from
		// transparent to opaque, whatever state the tween was left in.
		blackFade.GetComponent<TweenAlpha>().ResetToBeginning();
		blackFade.GetComponent<TweenAlpha>().from=0.0f;
		blackFade.GetComponent<TweenAlpha>().to=1.0f;
		blackFade.GetComponent<TweenAlpha>().Play();
	}

	//ミッションダンジョンウィンドウ閉じる
	public void ArratWindowClose(){
		// Restores the effect camera that StartDansion switched off, unless effects are turned
		// off.
		arratWindow.SetActive(false);
		arratWindowOpenFlg=false;
		
		//演出表示
		if(!GlobalParam.effectOffFlg)
			effectCamera.SetActive(true);
		
	}

	//シーン移行
	private void SeanChangeMain(){
		// DansionFlg makes Start in the reloaded Main scene show the dungeon window instead of the
		// normal buttons.
		GlobalParam.DansionFlg=true;
		GlobalParam.nextStep= GlobalParam.STEP.TITLE;
		Application.LoadLevel("Main");
	}

	//攻撃ボタンのアニメーション再生
	public void AttackButtonAnimation(){
		if(GlobalParam.nowStep== GlobalParam.STEP.GAME){
			attackButton.GetComponent<Animation>().Stop();
			attackButton.GetComponent<Animation>().Play();
		}
	}


	//エフェクトをオフにする
	public void EffectButton(){

		// effectOffFlg flipped here is what Start reads to restore the setting after a scene load.
		if(!GlobalParam.windowOpenFlg){
			if(GlobalParam.effectOffFlg) {

				effectCamera.SetActive(true);

				GlobalParam.effectOffFlg=false;

				if(GlobalParam.langage == 0){
					effectButtonLabel.text = "演出on";
				}else{
					effectButtonLabel.text = "Effects\nOn";
				}

			}else{
				effectCamera.SetActive(false);

				GlobalParam.effectOffFlg=true;

				if(GlobalParam.langage == 0){
					effectButtonLabel.text = "演出off";
				}else{
					effectButtonLabel.text = "Effects\nOff";
				}
			}
		}
	}

}
