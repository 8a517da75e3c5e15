/*
 * One gold coin of a defeated enemy. GetGolgType gets its tier, 1 to 8 as DeadEnemy splits the
 * gold; the coin shows that tier's sprite, plays the coin sound, adds the tier's worth to the
 * shared gold and goes half a second later.
 */
using UnityEngine;

public class GoldCoin : MonoBehaviour {

	public SoundController soundController;

	//ランクごとの金額（1～8）
	private int[] goldValue = {0,1,2,4,6,8,10,15,20};

	private int goldAudio = 25;

	void GetGolgType(int goldType){
		gameObject.GetComponent<UISprite>().spriteName = "Gold_" + goldType;
		soundController.SoundPlay(goldAudio);
		GlobalParam.haveGold += goldValue[goldType];
		Destroy(gameObject,0.5f);
	}
}
