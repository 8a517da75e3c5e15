/*
 * Animates a treasure box dropping in, rolls its reward, then opens it. Start tweens the box down
 * from 100 units above its resting spot and schedules OpenTorejar after 1.5 seconds. GetDropID
 * sets itemID and the closed sprite, and OpenTorejar reports that item when it shows the opened
 * sprite, plays a sound and destroys the box.
 */
using UnityEngine;

public class TorejyarBox : MonoBehaviour {
int dropRearity;
int itemID;
bool changeGoldFlg;

void Start () {
	gameObject.GetComponent<TweenPosition>().SetEndToCurrentValue();

	gameObject.GetComponent<TweenPosition>().from = new Vector3(gameObject.GetComponent<TweenPosition>().to.x, gameObject.GetComponent<TweenPosition>().to.y+100f, gameObject.GetComponent<TweenPosition>().to.z);
	gameObject.GetComponent<TweenPosition>().enabled = true;
	Invoke("OpenTorejar",1.5f);
}

void OpenTorejar()
{
	//トレジャーボックスを開いた画像に変更
	gameObject.GetComponent<UISprite>().spriteName=gameObject.GetComponent<UISprite>().spriteName+"-op";
	//開けた報酬見せ産
	GameObject.FindWithTag("BattleController").GetComponent<BattleViewController>().GetItemShow(itemID,changeGoldFlg);
	GameObject.FindWithTag("SoundController").SendMessage("SoundPlay",26);
	Destroy(gameObject,1.5f);
}

void GetDropID()
{
	CheckDropItem();
	gameObject.GetComponent<UISprite>().spriteName="TorejyarBox-"+dropRearity;
}
private void CheckDropItem()
{
	int maxLottery = 10000;
	int randomValue = Random.Range(0, maxLottery);
	int randomListNum = 0;
	
	if (GlobalParam.SPDansionFlg == true) {
		// Boss boxes are always rarity 2 from row 116, or once from row 119 while LastDropFlg is
		// set, which is then cleared.
		if (GlobalParam.SPDansionBossFlg == true) {
			if(GlobalParam.LastDropFlg == true)
			{
				dropRearity = 2;
				randomListNum = 119;
				GlobalParam.LastDropFlg = false;
			}
			else
			{
				dropRearity = 2;
				randomListNum = 116;
			}
				
		} else {
			int randomValue2 = Random.Range(0, 5);
			// Of 10000 values, 0–7999 (80%) give rarity 0, 8000–9499 (15%) give rarity 1, and the
			// rest (5%) give rarity 2.
			if (8000 > randomValue){
				dropRearity = 0;
				// Rows come in threes, one per rarity; MissionID 4 with offset 2 gives row 18, 19
				// or 20.
				randomListNum = ( GlobalParam.MissionID + randomValue2) * 3;
			}else if(9500 > randomValue){
				dropRearity = 1;
				randomListNum = ( GlobalParam.MissionID + randomValue2) * 3 + 1;
			}else if (maxLottery > randomValue){
				dropRearity = 2;
				randomListNum = ( GlobalParam.MissionID + randomValue2) * 3 + 2;
			}
		}
			
	} else {
		if (8000 > randomValue){
			dropRearity = 0;
			randomListNum = GlobalParam.MissionID * 3;
		}else if(9500 > randomValue){
			dropRearity = 1;
			randomListNum = GlobalParam.MissionID * 3 + 1;
		}else if (maxLottery > randomValue){
			dropRearity = 2;
			randomListNum = GlobalParam.MissionID * 3 + 2;
		}
	}
	

	
	int dropNum = 0;
	// Counts the row's entries up to the first -1, so the draw only picks filled slots.
	for (int i=0; i < DropItemData.dropIdData.GetLength(1); i++) {
		if(DropItemData.dropIdData[randomListNum,i] == -1)
			break;
		dropNum++;
	}
	
	int randomDropItem = Random.Range(0,dropNum);	
	
	itemID = DropItemData.dropIdData[randomListNum,randomDropItem];
	
	if(itemID != 10000){
		int haveItems= PlayerPrefs.GetInt("HaveItem"+itemID);
		haveItems++;
		//持ってるドロップの数が9以上だったらゴールドに変換する
		if(haveItems > 9)
		{
			haveItems = 9;
			GlobalParam.haveGold += DropItemData.ItemState[itemID,2];
			changeGoldFlg = true;
		}
		PlayerPrefs.SetInt("HaveItem"+itemID,haveItems);
		//もってるドロップの数を表示窓へ送る
		GetState.ItemStateAdd();
		PlayerPrefs.Save();
	}

}
}
