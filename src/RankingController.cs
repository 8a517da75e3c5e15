/*
 * Sends the floor reached in the infinite dungeon to the leaderboard when StateController asks
 * with the ScorePost message.
 */
using UnityEngine;

public class RankingController : MonoBehaviour {

	//無限ダンジョンの到達階層をランキングへ送る
	void ScorePost(){
		Leaderboard.ReportScore(GlobalParam.SPDansionFloor);
	}
}
