/*
 * Holds static item tables: a drop table of item ids per stage entry, a per-item parameter table,
 * Japanese and English names and descriptions, and a shop list. ItemState, ItemNameJP, ItemNameEn,
 * ItemTextJP and ItemTextEn each have 111 entries in the same order, so index n in any of them
 * describes the same item, with ids 0 to 110. dropIdData and ShopItem store such ids, which index
 * into those parallel arrays. The class defines no methods. The tables are public static fields
 * filled by their initialisers, so they exist without any component instance and are shared by
 * every reader.
 */
using UnityEngine;

/// <summary>
/// Deriving from MonoBehaviour lets the class be attached as a Unity component, but every table
/// below is static. Code reaches them through the type name, as in DropItemData.ItemState, without
/// finding or creating an instance. Because the arrays are public, static and not readonly, a write
/// to any element from anywhere changes that value for all later readers in the same run. Nothing
/// in the initialisers re-creates them.
/// </summary>
public class DropItemData : MonoBehaviour {
    /// <summary>
    /// Because this field is static, one GlobalParam reference is shared by every DropItemData
    /// component rather than held per instance. It begins as null.
    /// </summary>
    private static GlobalParam m_instance = null;
    /// <summary>
    /// This is an instance field, so each DropItemData component keeps its own copy, unlike the
    /// static tables in this class. As an int it holds 0 until something assigns it.
    /// </summary>
    private int m_difficultyMode;

	/// <summary>
	/// Holds 120 rows of 15 columns, three rows per stage entry in the order of the trailing
	/// comments. Entry e owns rows 3e to 3e+2, so 初級/強 (entry 2) is rows 6 to 8, and フィールド/平原
	/// (entry 17) starts at row 51. Apart from -1 and 10000, every value is an item id from 0 to
	/// 110. In the 初級 first rows, ids mostly pair as x and x+25. For example, ItemState rows 0 and
	/// 25 are an attack and a defence item sharing column 3 value 0. The second and third rows
	/// start at column 0 and pad with -1. Repeats such as 53,53 stay as separate entries.
	/// </summary>
	public static int[,] dropIdData = {
		{10000,10000,10000,10000,10000, 0,25,-1,-1,-1,-1,-1,-1,-1,-1},		// 初級/弱 レベル1
		{50,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1},						// 初級/弱 5%
		{1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1},						// 初級/弱 0.1%
		{10000,10000,10000,10000,10000, 0,25,-1,-1,-1,-1,-1,-1,-1,-1},		// 初級/普 レベル1
		{50,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1},						// 初級/普 5%
		{1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1},						// 初級/普 0.1%
		{10000,10000,10000,10000,10000, 0,25, 5,30,-1,-1,-1,-1,-1,-1},		// 初級/強 レベル2
		{50,53,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1},						// 初級/強 5%
		{1,31,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1},						// 初級/強 0.1%
		{10000,10000,10000,10000,10000, 0,25, 5,30, 5,-1,-1,-1,-1,-1},		// 初級/凶 レベル3
		{50,53,53,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1},						// 初級/凶 5%
		{1,31,31,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1},						// 初級/凶 0.1%
		{10000,10000,10000,10000,10000, 0,25, 5,30, 5,30,-1,-1,-1,-1},		// 初級/超 レベル4
		{50,53,53,53,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1},						// 初級/超 5%
		{1,31,31,31,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1},						// 初級/超 0.1%
		{10000,10000,10000,10000,10000, 0,25, 5,30,10,35,-1,-1,-1,-1},		// 初級/桁 レベル5
		{50,53,56,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1},						// 初級/桁 5%
		{1,31,11,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1},						// 初級/桁 0.1%
		{10000,10000,10000,10000,10000, 5,30,10,35,10,-1,-1,-1,-1,-1},		// 初級/傑 レベル6
		{50,53,56,56,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1},						// 初級/傑 5%
		{1,31,11,11,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1},						// 初級/傑 0.1%
		{10000,10000,10000,10000,10000, 5,30,10,35,10,35,-1,-1,-1,-1},		// 初級/極 レベル7
		{53,56,56,56,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1},						// 初級/極 5%
		{1,31,11,11,11,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1},						// 初級/極 0.1%
		{10000,10000,10000,10000,10000,10,35,10,35,-1,-1,-1,-1,-1,-1},		// 初級/頂 レベル8
		{53,56,56,56,56,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1},						// 初級/頂 5%
		{1,31,11,11,11,11,-1,-1,-1,-1,-1,-1,-1,-1,-1},						// 初級/頂 0.1%
		{10000,10000,10000,10000,10000, 5,30,10,35,15,40,-1,-1,-1,-1},		// 初級/魔 レベル9
		{53,56,59,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1},						// 初級/魔 5%
		{1,31,11,41,41,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1},						// 初級/魔 0.1%
		{10000,10000,10000,10000,10000,10,35,15,40,15,-1,-1,-1,-1,-1},		// 初級/神 レベル10
		{53,56,59,59,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1},						// 初級/神 5%
		{1,31,11,41,41,41,-1,-1,-1,-1,-1,-1,-1,-1,-1},						// 初級/神 0.1%
		{10000,10000,10000,10000,10000,10,35,15,40,15,40,-1,-1,-1,-1},		// 初級/聖 レベル11
		{56,59,59,59,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1},						// 初級/聖 5%
		{1,31,11,41,41,41,41,-1,-1,-1,-1,-1,-1,-1,-1},						// 初級/聖 0.1%
		{10000,10000,10000,10000,10000,15,40,15,40,-1,-1,-1,-1,-1,-1},		// 初級/徳 レベル12
		{56,59,59,59,59,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1},						// 初級/徳 5%
		{1,31,11,41,41,41,41,41,-1,-1,-1,-1,-1,-1,-1},						// 初級/徳 0.1%
		{10000,10000,10000,10000,10000,10,35,15,40,20,45,-1,-1,-1,-1},		// 初級/業 レベル13
		{56,59,62,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1},						// 初級/業 5%
		{1,31,11,41,21,21,-1,-1,-1,-1,-1,-1,-1,-1,-1},						// 初級/業 0.1%
		{10000,10000,10000,10000,10000,15,40,20,45,20,-1,-1,-1,-1,-1},		// 初級/証 レベル14
		{56,59,62,62,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1},						// 初級/証 5%
		{1,31,11,41,21,21,21,-1,-1,-1,-1,-1,-1,-1,-1},						// 初級/証 0.1%
		{10000,10000,10000,10000,10000,15,40,20,45,20,45,-1,-1,-1,-1},		// 初級/印 レベル15
		{59,62,62,62,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1},						// 初級/印 5%
		{1,31,11,41,21,21,21,21,-1,-1,-1,-1,-1,-1,-1},						// 初級/印 0.1%
		{10000,10000,10000,10000,10000,20,45,20,45,-1,-1,-1,-1,-1,-1},		// 初級/幸 レベル16
		{59,62,62,62,62,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1},						// 初級/幸 5%
		{1,31,11,41,21,21,21,21,21,-1,-1,-1,-1,-1,-1},						// 初級/幸 0.1%
		{10000,10000,10000,10000,10000, 2,32,12,42,22,10000,10000,10000,10000,10000},		// フィールド/平原 レベル1
		{27,54,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1},						// フィールド/平原 5%
		{52,8,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1},						// フィールド/平原 0.1%
		{10000,10000,10000,10000,10000,26, 6,36,16,46,10000,10000,10000,10000,10000},		// フィールド/森 レベル2
		{37,17,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1},						// フィールド/森 5%
		{58,18,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1},						// フィールド/森 0.1%
		{10000,10000,10000,10000,10000,2,32,12,42,22,10000,10000,10000,10000,10000},		// フィールド/山 レベル3
		{63,27,54,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1},						// フィールド/山 5%
		{48,52,8,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1},						// フィールド/山 0.1%
		{10000,10000,10000,10000,10000,26, 6,36,16,46,10000,10000,10000,10000,10000},		// フィールド/岩 レベル4
		{27,54,37,17,37,17,63,63,-1,-1,-1,-1,-1,-1,-1},						// フィールド/岩 5%
		{48,52,8,58,18,58,18,-1,-1,-1,-1,-1,-1,-1,-1},						// フィールド/岩 0.1%
		{10000,10000,10000,10000,10000, 2,32,12,42,22,10000,10000,10000,10000,10000},		// フィールド/雪 レベル5
		{51,7,57,60,47,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1},						// フィールド/雪 5%
		{28,55,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1},						// フィールド/雪 0.1%
		{10000,10000,10000,10000,10000,26, 6,36,16,46,10000,10000,10000,10000,10000},		// フィールド/氷 レベル6
		{57,60,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1},						// フィールド/氷 5%
		{13,43,61,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1},						// フィールド/氷 0.1%
		{10000,10000,10000,10000,10000, 2,32,12,42,22,10000,10000,10000,10000,10000},		// フィールド/洞窟 レベル7
		{47,51,7,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1},						// フィールド/洞窟 5%
		{64,28,55,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1},						// フィールド/洞窟 0.1%
		{10000,10000,10000,10000,10000,26, 6,36,16,46,10000,10000,10000,10000,10000},		// フィールド/火山 レベル8
		{47,51,7,47,57,60,57,60,-1,-1,-1,-1,-1,-1,-1},						// フィールド/火山 5%
		{61,28,55,64,13,43,13,61,64,-1,-1,-1,-1,-1,-1},						// フィールド/火山 0.1%
		{10000,10000,10000,10000,10000, 2,32,12,42,22,10000,10000,10000,10000,10000},		// フィールド/砂漠 レベル9
		{27,7,37,17,47,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1},						// フィールド/砂漠 5%
		{3,33,61,64,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1},						// フィールド/砂漠 0.1%
		{10000,10000,10000,10000,10000,26, 6,36,16,46,10000,10000,10000,10000,10000},		// フィールド/草原 レベル10
		{51,54,57,60,63,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1},						// フィールド/草原 5%
		{38,43,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1},						// フィールド/草原 0.1%
		{10000,10000,10000,10000,10000, 2,32,12,42,22,10000,10000,10000,10000,10000},		// ボス/鬼神 レベル1
		{27,7,37,17,47,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1},						// ボス/鬼神 5%
		{23,3,33,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1},						// ボス/鬼神 0.1%
		{10000,10000,10000,10000,10000,26, 6,36,16,46,10000,10000,10000,10000,10000},		// ボス/土神 レベル2
		{51,54,57,60,63,60,57,60,-1,-1,-1,-1,-1,-1,-1},						// ボス/土神 5%
		{23,3,33,23,38,43,38,43,-1,-1,-1,-1,-1,-1,-1},						// ボス/土神 0.1%
		{10000,10000,10000,10000,10000, 2,32,12,42,22,10000,10000,10000,10000,10000},		// ボス/氷竜 レベル3
		{27,7,37,17,47,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1},						// ボス/氷竜 5%
		{3,33,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1},						// ボス/氷竜 0.1%
		{10000,10000,10000,10000,10000,26, 6,36,16,46,10000,10000,10000,10000,10000},		// ボス/有翼 レベル4
		{51,54,57,60,63,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1},						// ボス/有翼 5%
		{38,43,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1},						// ボス/有翼 0.1%
		{10000,10000,10000,10000,10000, 2,32,12,42,22,10000,10000,10000,10000,10000},		// ボス/機械 レベル5
		{27,7,37,17,47,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1},						// ボス/機械 5%
		{23,3,33,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1},						// ボス/機械 0.1%
		{10000,10000,10000,10000,10000,26, 6,36,16,46,10000,10000,10000,10000,10000},		// ボス/水龍 レベル6
		{51,54,57,60,63,60,57,60,-1,-1,-1,-1,-1,-1,-1},						// ボス/水龍 5%
		{23,3,33,23,38,43,38,43,-1,-1,-1,-1,-1,-1,-1},						// ボス/水龍 0.1%
		{10000,10000,10000,10000,10000,10000,10000,10000,10000,10000, 0, 5,10,15,20},		// フィールド/宝箱 レベル1
		{ 2, 6,12,16,22, 1, 7,11,17,21,-1,-1,-1,-1,-1},						// フィールド/宝箱 10%
		{74,78,82,86,90, 3, 8,13,18,23,-1,-1,-1,-1,-1},						// フィールド/宝箱 40%
		{10000,10000,10000,10000,10000,10000,10000,10000,10000,10000,25,30,35,40,45},		// 初級/宝箱 レベル1
		{26,32,36,42,46,27,31,37,41,47,-1,-1,-1,-1,-1},						// 初級/宝箱 10%
		{28,33,38,43,48,75,79,83,87,91,-1,-1,-1,-1,-1},						// 初級/宝箱 40%
		{10000,10000,10000,10000,10000,10000,10000,10000,10000,10000,50,53,56,59,62},		// 特殊/宝箱 レベル1
		{51,54,57,60,63,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1},						// 特殊/宝箱 10%
		{52,55,58,61,64,76,80,84,88,92,-1,-1,-1,-1,-1},						// 特殊/宝箱 40%
		{10000,10000,10000,10000,10000,10000,10000,10000,10000,10000, 0, 5,10,15,20},		// ボス/フェアリー レベル1
		{ 2, 6,12,16,22, 1, 7,11,17,21,-1,-1,-1,-1,-1},						// ボス/フェアリー 10%
		{74,78,82,86,90, 3, 8,13,18,23,-1,-1,-1,-1,-1},						// ボス/フェアリー 40%
		{10000,10000,10000,10000,10000,10000,10000,10000,10000,10000,25,30,35,40,45},		// ボス/スライム レベル2
		{26,32,36,42,46,27,31,37,41,47,-1,-1,-1,-1,-1},						// ボス/スライム 10%
		{28,33,38,43,48,75,79,83,87,91,-1,-1,-1,-1,-1},						// ボス/スライム 40%
		{10000,10000,10000,10000,10000,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1},		// ボス/ドラゴン レベル1
		{10000,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1},					// ボス/ドラゴン 10%
		{77,81,85,89,93,94,95,96,97,98,99,100,101,-1,-1},					// ボス/ドラゴン 40%
		{10000,10000,10000,10000,10000,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1},		// ボス/悪魔 レベル1
		{10000,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1},					// ボス/悪魔 10%
		{105,106,107,108,109,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1},				// ボス/悪魔 40%
    };

	/// <summary>
	/// Holds one row of four ints per item id, 111 rows in all. Column 1 equals the number printed
	/// in that id's texts. For example, row 58 {2,320,320,2} pairs with "聖騎士のHP +320". Column 0
	/// groups rows by the effect their texts describe: 0 attack, 1 defence, 2 HP, 3 attack speed, 4
	/// EXP, 5 skill power, 6 upper-skill chance, 7 to 9 ids 102 to 104, and 10 power-up stones.
	/// Column 3 runs 0 to 4 through Hero, Elf, Holy Knight, Soldier and Mage, matching the texts,
	/// and holds -1 where a text names no character. Column 2 matches column 1 in most equipment
	/// rows but not, for example, in row 4 {0,20,500,0}.
	/// </summary>
	public static int[,] ItemState = {
        { 0, 5, 5, 0},
        { 0,46,46, 0},
        { 0,80,80, 0},
        { 0,200,200, 0},
        { 0, 20,500, 0},
        
        { 0, 7, 7, 1},
        { 0,38,38, 1},
        { 0,86,86, 1},
        { 0,215,215, 1},
        { 0, 27,570, 1},

        { 0, 4, 4, 2},
        { 0,58,58, 2},
        { 0,72,72, 2},
        { 0,175,175,2},
        { 0, 17,480, 2},

        { 0, 7, 7, 3},
        { 0,28,28, 3},
        { 0,90,90, 3},
        { 0,206,206,3},
        { 0, 23,530, 3},

        { 0, 8, 8, 4},
        { 0,72,72, 4},
        { 0,98,98, 4},
        { 0,255,255,4},
        { 0, 32,600, 4},

        { 1, 4, 4, 0},
        { 1,26,26, 0},
        { 1,74,74, 0},
        { 1,185,185,0},
        { 1, 18,500, 0},

        { 1, 4, 4, 1},
        { 1,46,46, 1},
        { 1,74,74, 1},
        { 1,190,190,1},
        { 1, 18,500, 1},

        { 1, 6, 6, 2},
        { 1,34,34, 2},
        { 1,88,88, 2},
        { 1,205,205,2},
        { 1, 23,540, 2},

        { 1, 3, 3, 3},
        { 1,58,58, 3},
        { 1,70,70, 3},
        { 1,212,212, 3},
        { 1, 22,530, 3},

        { 1, 9, 9, 4},
        { 1,48,48, 4},
        { 1,102,102,4},
        { 1,258,258, 4},
        { 1, 32,630, 4},

        { 2,25,25, 0},
        { 2,100,100,0},
        { 2,300,300,0},

        { 2,20,20, 1},
        { 2,85,85, 1},
        { 2,270,270,1},

        { 2,25,25, 2},
        { 2,90,90, 2},
        { 2,320,320,2},

        { 2,30,30, 3},
        { 2,90,90, 3},
        { 2,280,280,3},

        { 2,55,55, 4},
        { 2,135,135,4},
        { 2,350,350,4},

        { 3, 10,750, 0},
        { 3, 10,750, 1},
        { 3, 10,750, 2},
        { 3, 10,750, 3},
        { 3, 10,750, 4},

        { 4, 1000,100, 0},
        { 4, 10000,1000, 0},
        { 4, 100000,10000, 0},

        { 4, 1000000,0, 0},
        { 0,358,358, 0},
        { 1,350,350, 0},
        { 2,680,680, 0},
        { 0,600,600, 0},
        { 0,368,368, 1},
        { 1,332,332, 1},
        { 2,732,732, 1},
        { 1,638,638, 1},
        { 0,377,377, 2},
        { 1,306,306, 2},
        { 2,555,555, 2},
        { 2,825,825, 2},
        { 0,311,311, 3},
        { 1,385,385, 3},
        { 2,672,672, 3},
        { 0,605,605, 3},
        { 0,412,412, 4},
        { 1,389,389, 4},
        { 2,712,712, 4},
        { 1,690,690, 4},
        { 5, 1,1000, 2},
        { 5, 3,1000, 3},
        { 5, 3,1000, 4},
        { 6, 20,1000, 0},
        { 6, 20,1000, 1},
        { 6, 20,1000, 2},
        { 6, 20,1000, 3},
        { 6, 20,1000, 4},
        { 7, 5,35000, -1},
        { 8, 10,30000, -1},
        { 9, 1,2500, -1},
        { 10, 5,2000, 0},
        { 10, 5,2000, 1},
        { 10, 5,2000, 2},
        { 10, 5,2000, 3},
        { 10, 5,2000, 4},
        { 4, 1000000, 100000, 0}
	};

	/// <summary>
	/// Japanese display names, one per item id in ItemState order, for 111 entries. Index 4, ムラマサ,
	/// is ItemState row 4 {0,20,500,0}. Indexes 70 to 72 are the EXP spheres whose ItemState rows
	/// hold 1000, 10000 and 100000 in column 1. Index 110 is the extra-large sphere with 1000000.
	/// Since lookups go by position, inserting a name anywhere but the end shifts every later id.
	/// In that case the ids stored in dropIdData and ShopItem would name different items, so
	/// additions belong at the end of all five parallel arrays together.
	/// </summary>
	public static string[] ItemNameJP = { "鉄の剣", "マインゴーシュ", "フレイムソード", "エクスカリバー", "ムラマサ",
		"ウッドボウ", "風の大弓", "天使の弓矢", "狩神の大弓", "アイアンボウ",
		"ツヴァイハンダー", "大馬斬", "閻魔刀", "シャイニングブレイカー", "ツインバスター",
		"ハンドアックス", "レッドスラッシャー", "ブラッディアックス", "巨人の斧", "ドワーフの斧",
		"魔法の杖", "ドクロの杖", "デビルスタッフ", "輝きの杖", "ルビーロッド",
		"レザーベスト", "レザーブーツ", "英雄の盾", "英雄の鎧", "鉄の小手",
		"エルフのブーツ", "風のスカーフ", "エルフのティアラ", "神秘のマント", "守りの腕輪",
		"ガントレット", "騎士の兜", "タワーシールド", "聖騎士の大鎧", "チェインメイル",
		"革のグローブ", "戦士のブーツ", "戦神のベルト", "戦神の鎧", "鉄の前掛け",
		"木の靴", "とんがり帽", "魔道の書", "暗黒魔術師のローブ", "バリアリング",
		"命のペンダント", "祝福のラッパ", "勇者王の指輪", "怪しい薬", "禁忌の薬",
		"大狩人の指輪", "奇跡の花", "命の灯火", "聖騎士長の指輪", "プリン",
		"ショートケーキ", "戦神の指輪", "マンドラゴラ", "大トカゲの尻尾", "魔導士の指輪",
		"勇者の羽", "狩人の羽", "聖騎士の羽", "戦士の羽", "魔導士の羽",
		"経験値玉(小)", "経験値玉(中)", "経験値玉(大)", "経験値玉(デバッグ)", "無双剣鬼烈火",
		"白虎の篭手", "鏡の盾", "七支刀", "アポロンの弓", "風神のピアス",
		"狂気の薬", "風神のマント", "ホーリーソード", "ゴールドグローブ", "血魔結晶",
		"ソウルクリスタル", "メガトンハンマー", "ハンターゴーグル", "高級チョコレート", "ゴッドアックス",
		"マスターロッド", "マジカルグラス", "デスペッパー", "禁呪の衣", "シルバークロス",
		"鬼の面", "魔人形", "勇気の雫", "森の雫", "聖なる雫",
		"戦鬼の雫", "魔樹の雫", "応援フェアリー", "ラッキースター", "招き猫ハンド",
		"勇者の強化石", "エルフの強化石", "聖騎士の強化石", "戦士の強化石", "魔導士の強化石", "経験値玉(特大)" };

	/// <summary>
	/// Japanese descriptions, one per item id. Most entries are an effect line, a \n, then a
	/// flavour line. The number in the effect line is ItemState column 1 for that id. For example,
	/// index 1 reads +46 and row 1 is {0,46,46,0}. Index 4 reads +20, which matches column 1 of
	/// {0,20,500,0} rather than column 2. The attack-speed entries 65 to 69 end with \n and have no
	/// second line. The entry count is 111, the same as the name arrays, so index n here always has
	/// a matching name and ItemState row.
	/// </summary>
	public static string[] ItemTextJP = { "勇者の攻撃力 +5\nそこら中で売っている安物の剣", "勇者の攻撃力 +46\n刀身が曲がっている珍しい剣", "勇者の攻撃力 +80\n常に燃えている魔法の剣。持っているとかなり熱い", "勇者の攻撃力 +200\n言わずと知れた伝説の剣。なぜか何本もある", "勇者の攻撃力 +20\n何かを切りたくてウズウズしてしまう不思議な剣",
		"エルフの攻撃力 +7\n木でできた普通の弓", "エルフの攻撃力 +38\n風の加護が宿った大きな弓", "エルフの攻撃力 +86\n天使が恋を実らせるために使ったと言われる弓", "エルフの攻撃力 +215\n狩猟神が作り出した弓。やたら重い", "エルフの攻撃力 +27\n鉄でできた弓。かっこいいと評判の一品",
		"聖騎士の攻撃力 +4\n巨大な割にあまり威力のない大剣", "聖騎士の攻撃力 +58\n騎馬兵を馬ごと切り倒すための大剣", "聖騎士の攻撃力 +72\n地獄の番人が持っていたと言われる大剣", "聖騎士の攻撃力 +175\nまばゆい光を放つ古の剣。夜でも安心", "聖騎士の攻撃力 +17\n二つの大剣をつなぎ合わせた無茶な剣",
		"戦士の攻撃力 +7\n木こりたちが使う非戦闘用の斧", "戦士の攻撃力 +28\n赤い刃が特徴の斧。素早さが上がったりはしない", "戦士の攻撃力 +90\n血塗られた斧。呪われてそうで特に呪われていない", "戦士の攻撃力 +206\n斧と呼ぶにはあまりに巨大。鉄塊のような斧", "戦士の攻撃力 +23\n土の民ドワーフたちが愛用している斧",
		"魔導士の攻撃力 +8\n見習い魔導士たちがよく使う杖", "魔導士の攻撃力 +72\nオシャレなドクロがポイントの杖", "魔導士の攻撃力 +98\n悪魔が作ったと言われる杖。ちょっと不気味", "魔導士の攻撃力 +255\n半端ない輝きで周囲の視線を釘付けにする杖", "魔導士の攻撃力 +32\nルビーを使っているのでちょっと高価な杖",
		"勇者の防御力 +4\n革で作った簡単なベスト。ないよりまし", "勇者の防御力 +26\n革で作った靴。足が蒸れない工夫がうれしい一品", "勇者の防御力 +74\n英雄だけ使える盾。神秘の力が宿っている", "勇者の防御力 +185\n英雄だけが装備できる鎧。神秘の力が宿っている", "勇者の防御力 +18\n鉄でできた小手。重くて手が疲れる",
		"エルフの防御力 +4\nエルフたちが作った靴。軽くて使いやすい", "エルフの防御力 +46\n風の加護が宿ったスカーフ。爽やかな緑が人気", "エルフの防御力 +74\n女性のエルフたちがつけるティアラ", "エルフの防御力 +190\n神秘の力で作られたマント。とっても神秘的", "エルフの防御力 +18\n守りの魔法が込められた腕輪",
		"聖騎士の防御力 +6\n剣を扱いやすいように工夫された小手", "聖騎士の防御力 +34\n聖騎士たちに配給されている兜", "聖騎士の防御力 +88\n大きくて分厚い盾。扱うにはかなりの力が必要", "聖騎士の防御力 +205\n聖騎士の中でも一部のエリートしか扱えない鎧", "聖騎士の防御力 +23\n鎧の中に着る鎖の衣。見た目ほど重くはない",
		"戦士の防御力 +3\n革でできたグローブ。滑り止め付き", "戦士の防御力 +58\nちょっとごつい靴。悪路でもへっちゃら", "戦士の防御力 +70\n戦いの神が身につけていたと噂のベルト", "戦士の防御力 +212\n戦いの神が身につけていたと話題の鎧", "戦士の防御力 +22\n体の前面だけを守る鎧。背中は丸出しになる",
		"魔導士の防御力 +9\n木でできた靴。長くはいていると足が痛くなる", "魔導士の防御力 +48\n魔導士が好んで使う帽子", "魔導士の防御力 +102\nダメージを和らげる魔法が込められた本", "魔導士の防御力 +258\n暗黒魔術師たちが身につけるローブ", "魔導士の防御力 +32\n小さい結界を張ってくれる魔法の指輪",
		"勇者のHP +25\n生命力が宿っているペンダント", "勇者のHP +100\n勝手に祝福してくれるラッパ。元気が出てくる", "勇者のHP +300\nかつて存在したと言われる英雄、勇者王の指輪", "エルフのHP +20\nエルフが趣味でこっそり作っている怪しい薬", "エルフのHP +85\nエルフが誰にも内緒でひっそり作っている禁断の薬",
		"エルフのHP +270\n狩人たちから英雄を崇められる者が使っていた指輪", "聖騎士のHP +25\n生命力を増幅させるといわれる魔法の花", "聖騎士のHP +90\n寿命を延ばす魔法が込められている炎", "聖騎士のHP +320\n聖騎士長に授与されるありがたい指輪", "戦士のHP +30\n戦士の大好物。食べ物というより飲み物らしい",
		"戦士のHP +90\n戦士の大好物。イチゴは最後に食べるらしい", "戦士のHP +280\n戦いの神が身につけていたとささやかれる指輪", "魔導士のHP +55\n魚と一緒に煮込んで食べるとうまいらしい", "魔導士のHP +135\n酒に漬けて柔らかくしてから焼くとうまいらしい", "魔導士のHP +350\n魔導士と認められた者に送られる指輪",
		"勇者の攻撃速度を少し早くする\n", "エルフの攻撃速度を少し早くする\n", "聖騎士の攻撃速度を少し早くする\n", "戦士の攻撃速度を少し早くする\n", "魔導士の攻撃速度を少し早くする\n",
		"経験値が 1,000 増える", "経験値が 10,000 増える", "経験値が 100,000 増える", "", "勇者の攻撃力 +358\n勇者を一騎当千の猛者にする剣", "勇者の防御力 +350\n伝説の白い虎をイメージして作られた篭手", "勇者のHP +680\n魔法を弾く盾。鏡なので叩かれると割れる",
		"勇者の攻撃力 +600\n東国で見つかった神の力が宿ると言われる剣", "エルフの攻撃力 +368\n太陽の神が使っていた弓。放った矢も燃える", "エルフの防御力 +332\n風の神がオシャレでつけていたピアス", "エルフのHP +732\nエルフがついに生成に成功した伝説の薬", "エルフの防御力 +638\n風の神がオシャレで羽織っていたマント",
		"聖騎士の攻撃力 +377\n聖なる力が凝縮された剣。腕にはめて使う", "聖騎士の防御力 +306\n黄金で作られた篭手。つけているとかなり目立つ", "聖騎士のHP +555\n生命力を強化する光を放つ赤い鉱石", "聖騎士のHP +825\n魂が凝固してできると言われるクリスタル", "戦士の攻撃力 +311\n敵を叩き潰すために作られた非常に重いハンマー",
		"戦士の防御力 +385\n一攫千金を狙うハンターたちが好んでつけるゴーグル", "戦士のHP +672\n戦士の大好物。雪のような口溶けらしい", "戦士の攻撃力 +605\n神によって作られた斧。翼のような両刃が特徴", "魔導士の攻撃力 +412\n魔術を極めた者だけが使える杖", "魔導士の防御力 +389\nかけると賢くなったように感じる眼鏡",
		"魔導士のHP +712\n野菜と一緒に酢に漬け込むとうまいらしい", "魔導士の防御力 +690\n禁じられた呪文が書かれた衣", "聖騎士の特技の威力が増加する\n聖なる力が増幅するペンダント。", "戦士の特技の威力が増加する\n鬼の力が宿った仮面。いつもより気合いが入る", "魔導士の特技の威力が増加する\n意志も持った人形。夜になると勝手に出歩く",
		"勇者の上位特技が発動しやすくなる不思議な液体", "エルフの上位特技が発動しやすくなる不思議な液体", "聖騎士の上位特技が発動しやすくなる不思議な液体", "戦士の上位特技が発動しやすくなる不思議な液体", "魔導士の上位特技が発動しやすくなる不思議な液体",
		"横で一生懸命応援してくれる妖精。獲得するExpが少し増える", "幸運を呼ぶ星のアクセサリー。宝箱のドロップ率が少し上がる", "お金を招き寄せる不思議なアイテム。獲得ゴールドが少し増える", "勇者が装備している各アイテムの効果が増加する", "エルフが装備している各アイテムの効果が増加する", "聖騎士が装備している各アイテムの効果が増加する",
		"戦士が装備している各アイテムの効果が増加する", "魔導士が装備している各アイテムの効果が増加する", "経験値が 1,000,000 増える" };


	/// <summary>
	/// English display names in the same id order as ItemNameJP, 111 entries. Index 3, Excalibur,
	/// pairs with エクスカリバー and with ItemState row 3 {0,200,200,0}. Index 73, the debug sphere, pairs
	/// with row 73 {4,1000000,0,0}. Index 110, the extra-large sphere, pairs with row 110
	/// {4,1000000,100000,0}. Both rows sit in column 0 group 4 with the other EXP spheres at 70 to
	/// 72. Keeping this array the same length and order as the Japanese one lets either language be
	/// indexed with the same id.
	/// </summary>
	public static string[] ItemNameEn = { "Iron Sword", "left-hand Dagger", "Flaming Sword", "Excalibur", "Katana",
		"Wood Bow", "Wind Bow", "Angel Bow", "Hunting god of bow", "Iron Bow",
		"Zwei Hander", "Buster Sword ", "Enma Sword", "Shining Sword", "Twin Buster",
		"Hand Axe", "Red Slash", "Bloody Axe", "Axe of Giant", "Dwarfs Axe",
		"Magic Wand", "Cane of Skull", "Devil Staff", "Shining Wand", "Ruby Rod",
		"Leather Vest", "Leather Boots", "Shield of Heroes", "Armor of Heroes", "Arm Guard",
		"Elf Boots", "Wind Scarf", "Elf Tiara", "Mystery of Cloak", "Defense of Bracelet",
		"Gauntlet", "Helmet of Knight", "Tower Shield", "Large armor of Holy Knight", "Chain Mail",
		"Leather Gloves", "Warrior of Boots", "Belt of Divine Conflict", "Armor of Divine Conflict", "Breastplate of Iron",
		"Shoe Trees", "Pointed Hat", "Mage of Calligraphy", "Robe of Dark magician", "Barrier Ring",
		"Life-force Pendant", "Blessing of the Trumpet", "Ring of Brave King", "Suspicious Medicine", "Dangerous Drug",
		"Ring of Hunter", "Miracle of Flowers", "Torch of Life", "Ring of Holy Knight", "Pudding",
		"Shortcake", "Ring of Divine Conflict", "Mandragora", "Tail of large lizard", "Magician ring",
		"Feather of the brave", "Feather of Hunter", "Feather of Holy Knight", "Feather of Warrior", "Feather of Magician",
		"Experience Sphere (small)", "Experience Sphere (middle)", "Experience Sphere (large)", "Experience Sphere (debug)", "Master Sword",
		"Gauntlet of White Tiger", "Shield of Mirror", "Seven-Branched Sword", "Apollo Bow", "God of the wind Earrings",
		"Madness of Medicine", "God of the wind of Cloak ", "Holy Sword", "Gauntlet of Gold", "Crystal of Blood",
		"Soul Crystal", "Giant Hammer", "Hunter Goggles", "Gourmet Chocolate", "God Axe",
		"Master Rod", "Magic of Glasses", "Death Pepper", "Ancient Clothing", "Silver Cross",
		"Surface of the Demon", "Magic Doll", "Drop of Courage", "Drops of Forest", "Holy Drop",
		"Drop of Divine Conflict", "Drop of Magic", "Cheer Fairy", "Lucky Star", "Beckoning Hand",
		"Hero's power-up stone", "Elf's power-up stone", "Holy Knight's power-up stone", "Soldier's power-up stone", "Mage's power-up stone", "Experience Sphere(Extra large)" };

	/// <summary>
	/// English descriptions in the same id order and count as ItemTextJP. The effect numbers again
	/// follow ItemState column 1. For example, index 110 reads 1,000,000 and row 110 holds 1000000
	/// there. The line layout differs from the Japanese array. The attack-speed entries 65 to 69,
	/// the EXP entries 70 to 72 and 110, and the skill-power entries 94 to 96 contain no \n.
	/// Splitting any of them on \n yields a single part, while most other entries yield two.
	/// </summary>
	public static string[] ItemTextEn = { "Hero's ATK  +5\nA cheap sword sold pretty much anywhere.", "Hero's ATK  +46\nA rare sword with a bent blade.", "Hero's ATK  +80\nA magical sword that burns without end. Pretty hot when held.", "Hero's ATK  +200\nA legendary sword that needs no introduction. Multiple copies exist for some reason.", "Hero's ATK  +20\nA strange sword that gives its bearer the itch to cut.",
		"Elf's ATK +7\nA standard wooden bow.", "Elf's ATK +38\nA large bow protected by the spirit of the wind.", "Elf's ATK +86\nA bow said to be created by Cupid himself.", "Elf's ATK +215\nA bow created by the God of the Hunt. It’s quite heavy.", "Elf's ATK +27\nA popular and stylish iron bow.",
		"Holy Knight's ATK +4\nA large sword not as powerful as it looks.", "Holy Knight's ATK +58\nA large sword meant to defeat cavalry in one fell swoop.", "Holy Knight's ATK +72\nA large sword said to be wielded by the guardian of hell himself.", "Holy Knight's ATK +175\nAn old sword that unleashes a dazzling light. Keeps you safe at night.", "Holy Knight's ATK +17\nA reckless sword created by tying two large swords together.",
		"Soldier's ATK +7\nAn axe unfit for battle. Used by lumberjacks.", "Soldier's ATK +28\nAn axe remarkable for its red blade. Doesn’t cut any faster, though.", "Soldier's ATK +90\nA bloodstained axe. Looks cursed, but isn’t really.", "Soldier's ATK +206\nAn axe too large to be called an axe. Almost looks like an iron ingot.", "Soldier's ATK +23\nAn axe loved by Dwarves of the Earth.",
		"Mage's ATK +8\nA wand often used by Mages in training.", "Mage's ATK +72\nA wand known for its stylish skull.", "Mage's ATK +98\nA wand said to be created by the Devil. Kind of creepy.", "Mage's ATK +255\nA wand that enchants all with its brilliant shine.", "Mage's ATK +32\nA somewhat expensive wand with rubies.",
		"Hero's DEF +4\nA simple leather vest. Better than nothing.", "Hero's DEF +26\nLeather shoes. Thankfully designed to wick away sweat.", "Hero's DEF +74\nA shield fit only for a Hero. Imbued with magical powers.", "Hero's DEF +185\nArmor wearable only by a Hero. Imbued with magical powers.", "Hero's DEF +18\nIron gloves. Heavy and tiring to wear.",
		"Elf's DEF +4\nShoes designed by the Elves. Light and comfortable.", "Elf's DEF +46\nA scarf protected by the spirit of the wind. In cool fresh green.", "Elf's DEF +74\nA tiara worn by female Elves.", "Elf's DEF +190\nA cape created by magic. Extremely mysterious.", "Elf's DEF +18\nA bracelet imbued with magical protection.",
		"Holy Knight's DEF +6\nGloves designed for sword performance.", "Holy Knight's DEF +34\nA helmet provisioned to Holy Knights.", "Holy Knight's DEF +88\nA large thick shield. Requires great strength to wield.", "Holy Knight's DEF +205\nArmor worn only by the most elite Holy Knights.", "Holy Knight's DEF +23\nChainmail worn under armor. Not as heavy as it looks.",
		"Soldier's DEF +3\nLeather gloves. Comes with slip-preventing stoppers, too.", "Soldier's DEF +58\nSomewhat clunky shoes. Comfortable even on rough roads.", "Soldier's DEF +70\nA legendary belt said to be worn by the God of War himself.", "Soldier's DEF +212\nLegendary armor said to be worn by the God of War himself.", "Soldier's DEF +22\nAn armor that only protects the front. Leaves back fully open to attacks.",
		"Mage's DEF +9\nWooden shoes. Hurts after wearing them for a while.", "Mage's DEF +48\nA hat loved by Mages.", "Mage's DEF +102\nA book imbued with magic to decrease damage.", "Mage's DEF +258\nRobes worn by Black Mages.", "Mage's DEF +32\nA magical ring that creates a small barrier.",
		"Hero's HP +25\nA pendant full of life force.", "Hero's HP +100\nA trumpet that serenades on its own. Brings out good spirits.", "Hero's HP +300\nA ring said to be owned by the fabled Hero of Courage.", "Elf's HP +20\nSuspicious medicine made secretly by the Elves as a hobby.", "Elf's HP +85\nForbidden medicine made secretly by the Elves.",
		"Elf's HP +270\nA ring used by a hero worshipped by the Hunters.", "Holy Knight's HP +25\nMagical flowers said to increase vitality.", "Holy Knight's HP +90\nFlames imbued with the magical power to extend life.", "Holy Knight's HP +320\nA fabulous ring awarded to the Chief Holy Knight.", "Soldier's HP +30\nLoved by Soldiers. More of a drink than a food.",
		"Soldier's HP +90\nLoved by Soldiers. Apparently the strawberry is eaten last.", "Soldier's HP +280\nA ring rumored to have been worn by the God of War himself.", "Mage's HP +55\nSaid to be delicious stewed with fish.", "Mage's HP +135\nSaid to be delicious roasted after marinating in wine.", "Mage's HP +350\nA ring presented to those recognized as true Mages.",
		"Slightly raises the Hero’s Attack Speed.", "Slightly raises the Elf’s Attack Speed.", "Slightly raises the Holy Knight’s Attack Speed.", "Slightly raises the Soldier’s Attack Speed.", "Slightly raises the Mage’s Attack Speed.",
		"Increases EXP by 1,000.", "Increases EXP by 10,000.", "Increases EXP by 100,000.", "", "Hero's ATK  +358\nThe ultimate sword that transforms the Hero into a fierce and mighty warrior.", "Hero's DEF力 +350\nA bracer made in the image of the legendary White Tiger.", "Hero's HP +680\nA magic-repelling shield. It's a mirror, so it will break if hit.",
		"Hero's ATK +600\nThe power of the Eastern Gods is said to dwell in this sword.", "Elf's ATK +368\nThis bow was used by the sun god. Shoots flaming arrows.", "Elf's DEF力 +332\nAn earring stylishly worn by the god of wind.", "Elf's HP +732\nLegendary medicine perfected at length by Elf.", "Elf's DEF力 +638\nA cloak stylishly worn by the god of wind.",
		"Holy Knight's ATK +377\nHoly powers are concentrated in this sword. Used on the arm.", "Holy Knight's DEF +306\nA bracer of gold. Makes you stand out a lot.", "Holy Knight's HP +555\nA red ore that glows with life-giving force.", "Holy Knight's HP +825\nThis crystal is said to be formed from solidified souls.", "Soldier's ATK +311\nA super-heavy hammer made to smash through enemies.",
		"Soldier's DEF +385\nGoggles preferred by hunters looking to get rich quick.", "Soldier's HP +672\nA favorite among warriors. Apparently they melt like snow in the mouth.", "Soldier's ATK +605\nAn axe made by the gods. Features wing-like double blades.", "Mage's ATK +412\nA cane that can only be used by masters of sorcery.", "Mage's DEF +389\nGlasses that make you feel more clever.",
		"Mage's HP +712\nApparently, this tastes great when pickled with vegetables.", "Mage's DEF +690\nClothing marked with forbidden incantations.", "Power of Holy Knight skills up. A pendant that amplifies your holy power.", "Power of Soldier skills up. A demonic power dwells in this mask. Gives you more fighting spirit.", "Power of Mage skills up. A doll with its own free will. When night comes, it will stroll around all by itself.",
		"A mysterious liquid that makes more difficult Hero skills easier to invoke.", "A mysterious liquid that makes more difficult Elf skills easier to invoke.", "A mysterious liquid that makes more difficult Holy Knight skills easier to invoke.", "A mysterious liquid that makes more difficult Soldier skills easier to invoke.", "A mysterious liquid that makes more difficult Mage skills easier to invoke.",
		"A fairy that will stand at your side to support you with all its might. Slightly increases the amount of Exp gained.", "An star-shaped ornament that brings good luck. Slightly increases the drop rate for treasure chests.", "A mysterious item that calls money towards you. Slightly increases acquired gold.", "Slightly increases the effect values of items used for Hero.", "Slightly increases the effect values of items used for Elf.", "Slightly increases the effect values of items used for Holy Knight.",
		"Slightly increases the effect values of items used for Soldier.", "Slightly increases the effect values of items used for Mage.", "Increases EXP by 1,000,000." };



	/// <summary>
	/// Holds 22 rows of {item id, second value}. The first fifteen rows give three ids per
	/// character. These are the attack and defence ids x and x+25 for x = 4, 9, 14, 19 and 24, plus
	/// attack-speed id 65 to 69. For instance, 4, 29 and 65 all have ItemState column 3 value 0. In
	/// every row, the second value equals ItemState[id,3], except for ids 104, 103 and 102. Those
	/// have -1 in that column and carry 5, 6 and 7 here. The EXP ids 70, 71, 72 and 110 all carry
	/// 0.
	/// </summary>
	public static int[,] ShopItem =
				{
            { 4, 0 },
            { 29, 0 },
            { 65, 0 },
            { 9, 1 },
            { 34, 1 },
            { 66, 1 },
            { 14, 2 },
            { 39, 2 },
            { 67, 2 },
            { 19, 3 },
            { 44, 3 },
            { 68, 3 },
            { 24, 4 },
            { 49, 4 },
            { 69, 4 },
            { 104, 5 },
            { 103, 6 },
            { 102, 7 },
            { 70, 0 },
            { 71, 0 },
            { 72, 0 },
            { 110, 0 }
						};
}
