/*
 * Achievement kinds: 0 for standard, 1 for incremental progress.
 */
using UnityEngine; using System.Collections.Generic; using System.Linq; using System.Text; using System;
public enum GPAchievementType
{
	TYPE_STANDARD = 0,
	TYPE_INCREMENTAL = 1
}
