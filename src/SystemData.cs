/*
 * Names the columns of GameData.enemyParam that EnemyControoler.GetEnemyData reads. Column 6, the
 * gold, is read by number in DeadEnemy.
 */
using UnityEngine;

public class SystemData : MonoBehaviour {

	//敵パラメータの列番号
	public enum ENEMYPAR{
		ATK = 0,
		DEF = 1,
		HP = 2,
		SPEED = 3,
		EXP = 5,
		EFFECTID = 7,
		DROPPAR = 9,
		SKILLID = 10,
	};
}
