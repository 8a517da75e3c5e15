/*
 * Holds the opening story as seven text panels in Japanese and English, matched by position, plus
 * a small int table for their layout.
 */
using UnityEngine;
using System.Xml.Serialization;

public class OpningEventData : MonoBehaviour {

	private int m_difficultyMode = 0;

	private static GlobalParam m_instance = null;
	/// <summary>
	/// Three rows of four ints, each row summing to 8.
	/// </summary>
	public static int[,] exEventNum={
	
		{4,4,0,0},

		{4,3,1,0},
		{5,3,0,0},
	};

	/// <summary>
	/// Narration panels start with \n, and spoken panels open with the speaker's name and a colon.
	/// The + joins constant strings at compile time.
	/// </summary>
	public static string[] eventTextJp={

		"\n長引く不況、政治不信に異常気象\n"+
			"物価の高騰に就職難",

		"\n近所の公園がなくなったのも\n"+
			"お気に入りの服にシミが\n"+
			"ついたのも",

		"\n今朝の目玉焼きを失敗したのも\n"+
			"気になるあの子にふられたのも\n"+
			"全て魔王のせい",

		"\nそう判断した王様は\n"+
			"伝説の勇者に魔王の討伐を\n"+
			"命じました",

		"王様 :\nそういう訳だから\n"+
			"魔王をやっつけてくるのだ",

		"勇者 :\n・・・・",

		"\nこうして勇者の冒険が\n"+
			"始まったのでした",

	};
	/// <summary>
	/// Same seven panels in the same order, but without the leading \n.
	/// </summary>
	public static string[] eventTextEn={

		"Chronic depression, "+
			"unstable government and "+
			"extreme weather.\n"+
			"Rising prices and"+
			" unemployment.",

		"The local park was destroyed,"+
			"and the King’s favorite clothes got stained.",


		"His breakfast sunny-side up was even ruined,"+
			" and he was turned down by the girl he likes.\n"+
			"All of this the evil doings of the Demon King.",

		"The King, realizing the Demon King’s evil handiwork,"+
			" ordered the legendary Hero to defeat him once and for all.",

		"King :\n"+
			"Right.\n"+
			"That’s why you must destroy the Demon King once and for all.",

		"Hero :\n・・・・",

		"Thus began the Hero’s adventure.",

	};
}
