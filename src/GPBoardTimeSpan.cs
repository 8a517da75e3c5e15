/*
 * Leaderboard time windows numbered 0 to 2, ranging from the last day out to all time.
 */
using UnityEngine; using System.Collections.Generic; using System.Linq; using System.Text; using System;
public enum GPBoardTimeSpan
{
	/// <summary>
	/// Best score during the last day.
	/// </summary>
	TODAY = 0,
	/// <summary>
	/// Best score during the last week.
	/// </summary>
	WEEK = 1, 
	/// <summary>
	/// Best score since first play.
	/// </summary>
	ALL_TIME = 2
}
