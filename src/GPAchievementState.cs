/*
 * Achievement states as fixed integers 0 to 2; a plain integer casts to a state, and a value
 * outside 0 to 2 gives an unnamed state.
 */
using UnityEngine; using System.Collections.Generic; using System.Linq; using System.Text; using System;
public enum GPAchievementState
{
	/// <summary>
	/// The achievement is unlocked.
	/// </summary>
	STATE_UNLOCKED = 0,
	/// <summary>
	/// The achievement is revealed.
	/// 
	/// A revealed achievement is hidden, but has a notification on your client.
	/// </summary>
	STATE_REVEALED = 1,
	/// <summary>
	/// The achievement is hidden until unlocked.
	/// </summary>
	STATE_HIDDEN = 2
}
