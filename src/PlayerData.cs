/*
 * Holds the party's fixed numbers and text as public static arrays, so other code reads them
 * through the class name without needing a PlayerData instance. A character index from 0 to 4
 * selects a row of PlayerState and PlayerGetSkillLevel and an entry of PlayerNameJP and
 * PlayerNameEn. A skill index selects a row of SkillState and an entry of the skill name and
 * description arrays. Japanese and English arrays run in parallel, so the same index must be used
 * for both languages. The description arrays hold only indices 0 to 14, while SkillState and the
 * skill name arrays run to 58.
 */
using UnityEngine;

/// <summary>
/// Derives from MonoBehaviour, yet every table is static, built once when the type is first used
/// and shared by all components.
/// </summary>
public class PlayerData : MonoBehaviour {

	//ステータスの列番号（GlobalParam.playerState・FixState）
	public enum STATUS{
		ATK = 0,
		DEF = 1,
		HP = 2,
		SPEED = 3,
	};

	//スキルの列番号（SkillState）：発動率（10000分率）、エフェクト
	public enum SKILL{
		PAR = 3,
		EFFECTID = 5,
	};

	//メンバ変数
	private int m_difficultyMode;

	/// <summary>
	/// Static, so one value is shared across all PlayerData components; it starts as null.
	/// </summary>
	private static GlobalParam  m_instance = null;

	/// <summary>
	/// Row order follows PlayerNameJP and PlayerNameEn, as the row labels 勇者, 戦士 and 魔導士 on rows 0,
	/// 3 and 4 show. Values are read as PlayerState[character, column], so PlayerState[3, 2] gives
	/// 13f for 戦士. C# requires the initializer to match the declared 5 by 6 size, so adding a
	/// character or a column means changing both.
	/// </summary>
	public static float [,] PlayerState = new float[5,6]{
		{5,4.5f,10f,160f,1f,0},										//勇者
		{4,3.7f,8.6f,129f,0.94f,1f},
		{5.5f,5.3f,11f,225f,1.1f,0},
		{6f,3.8f,13f,173f,1.05f,3},							//戦士
		{3.75f,3.5f,8f,190f,0.9f,2},								//魔導士
	};
	//ジョブごとのスキル習得レベル
		public static int [,] PlayerGetSkillLevel = new int[5,3]{
		{5,34,54},
		{13,38,59},
		{19,42,62},
		{29,45,66},
		{41,51,69}
		};

	/// <summary>
	/// Has 59 rows, one for each entry of SkillNameJp and SkillNameEn, so row i gives the six
	/// integers for skill i. The first fifteen names come in groups of three that fit the
	/// characters in order (party buffs, arrows, heals, axe blows, fire). This matches the three
	/// unlock levels per character in PlayerGetSkillLevel, so a character's k-th skill sits at
	/// index character * 3 + k. For example, Elf (1) with k = 2 gives 5, 乱れ撃ち / Arrow Rain. The
	/// declared 59 must change with any added row.
	/// </summary>
	public static int [,] SkillState = new int[59,6]{
		{2,25,1,1200,0,4},
		{3,25,1,500,0,5},
		{4,20,1,250,0,6},
		{5,1,3,1200,0,15},
		{5,2,3,500,0,15},
		{5,3,3,250,0,15},
		{1,30,2,1200,0,7},
		{1,60,2,500,0,7},
		{1,25,1,200,0,7},
		{0,150,0,1400,1,13},
		{0,190,0,700,1,13},
		{0,250,0,250,1,13},
		{0,150,1,1500,1,8},
		{0,190,1,750,1,8},
		{0,225,1,250,1,8},
		{0,155,0,1000,0,13},
		{2,25,1,1000,1,4},
		{0,55,1,1000,0,12},
		{1,35,0,500,1,7},
		{5,1,3,1000,1,15},
		{5,2,3,700,1,15},
		{1,40,0,800,1,7},
		{4,20,1,700,1,6},
		{0,65,1,700,0,13},
		{5,2,3,750,1,15},
		{0,165,0,1500,0,13},
		{0,55,1,800,0,10},
		{2,30,1,1200,1,4},
		{0,55,1,850,0,13},
		{0,180,0,700,0,13},
		{3,25,1,900,1,5},
		{0,165,0,900,0,13},
		{0,65,1,700,0,10},
		{3,25,1,800,1,5},
		{0,60,1,700,0,10},
		{1,35,0,550,1,7},
		{2,25,1,700,1,4},
		{0,60,1,800,0,8},
		{5,2,3,650,1,15},
		{1,35,0,700,1,7},
		{4,15,1,900,1,6},
		{0,65,1,800,0,14},
		{0,75,1,1000,0,9},
		{3,20,1,700,1,5},
		{1,40,0,700,1,7},
		{5,2,3,650,1,15},
		{0,90,1,1200,0,11},
		{3,25,1,1200,1,5},
		{0,70,1,1200,0,13},
		{5,2,3,1200,1,15},
		{1,20,0,1000,1,7},
		{2,25,1,1200,1,4},
		{4,20,1,1000,1,6},
		{0,75,1,1200,0,11},
		{4,25,1,1000,1,6},
		{0,180,0,2000,0,13},
		{5,3,3,1000,1,15},
		{0,80,1,1000,0,9},
		{0,75,1,1000,0,9},
	};

	//ジョブごとのスキルテキスト
	//日本語
	public static string [] SkillNameJp = new string[]{
		"勇気の力",					//0
		"団結の心",					//1
		"英雄の誇り",				//2
		"2連撃ち",					//3
		"3連撃ち",					//4
		"乱れ撃ち",					//5
		"キュア",					//6
		"ドキュア",					//7
		"キュアオール",				//8
		"頭突き",					//9
		"ぶちかまし",				//10
		"爆裂戦斧斬",				//11
		"ファイアーウォール",		//12
		"ファイアストーム",			//13
		"メテオ",					//14
		"サイ突撃",					//15
		"ダークオーラ",				//16
		"暗黒の波動",				//17
		"吸血",						//18
		"連続斬り",					//19
		"剣の舞",					//20
		"復活の光",					//21
		"王の威光",					//22
		"大暴れ",					//23
		"乱れ咬み",					//24
		"おしつぶす",				//25
		"ウォーターブレス",			//26
		"興奮する",					//27
		"ぶん回す",					//28
		"岩石投げ",					//29
		"リーフシールド",			//30
		"転がる",					//31
		"ブリザード",				//32
		"クリスタルシールド",		//33
		"アクアスプラッシュ",		//34
		"不死の炎",					//35
		"力をためる",				//36
		"ファイアーブレス",			//37
		"紅蓮乱舞",					//38
		"再生",						//39
		"闇の秘術",					//40
		"サイクロン",				//41
		"魔王の刻印",				//42
		"ドラゴンオーラ",			//43
		"うごめく細胞",				//44
		"触手のムチ",				//45
		"全能の光",					//46
		"とぐろを巻く",				//47
		"地団駄",					//48
		"ウィンドカッター",			//49
		"ドラゴンソウル",			//50
		"オーラバースト",			//51
		"白龍の覚醒",				//52
		"ソニックブーム",			//53
		"背徳への怒り",				//54
		"審判の大槌",				//55
		"神速の剣",					//56
		"ジ・エンド",				//57
		"魔王の刻印",				//58
	};
	//スキル説明文日本語
	public static string [] SkillTextJp = new string[]{
		"一定時間、パーティー全員の攻撃力UP",			//0
		"一定時間、パーティー全員の防御力UP",			//1
		"一定時間、パーティー全員の攻撃力・防御力UP",	//2
		"2回連続で攻撃をする",							//3
		"3回連続で攻撃をする",							//4
		"4回連続で攻撃をする",							//5
		"仲間一人のHPを少し回復する",					//6
		"仲間一人のHPを大きく回復する",				//7
		"パーティー全員のHPを回復する",				//8
		"敵1体にやや強い攻撃をする",					//9
		"敵1体にかなり強い攻撃をする",					//10
		"敵1体に超強力な攻撃をする",					//11
		"敵全体に攻撃する",								//12
		"敵全体に強力な攻撃をする",						//13
		"敵全体に超強力な攻撃をする",					//14
	};

	//ジョブごとのスキルテキスト
	//英語
	public static string [] SkillNameEn = new string[]{
		"ATK Up",					//0
		"DEF Up",							//1
		"ATK and DEF Up",			//2
		"Rapid Arrow",				//3
		"Triple Arrow",					//4
		"Arrow Rain",					//5
		"Healing",					//6
		"Super Healing",			//7
		"Healing Wind",			//8
		"Mighty Blow",					//9
		"Axe Bomber",	 			//10
		"Gigant Break",					//11
		"Fire wall",	//12
		"Fire Storm",			//13
		"Eruption",					//14
		"Charge",					//15
		"Dark Aura",				//16
		"Wave of Darkness",					//17
		"Sucking Blood",					//18
		"Combo Attack",				//19
		"Sabre Dance",					//20
		"Revival of Light",//21
		"Majesty of the King",					//22
		"Rampage",				//23
		"Triple Bite",				//24
		"Pressure",		//25
		"Water Breath",	//26
		"Fury",//27
		"Giant Swing",			//28
		"Throwing Rocks",					//29
		"Leaf Shield",				//30
		"Roll Over",	//31
		"Blizzard",//32
		"Crystal Shield",//33
		"Aqua Splash",					//34
		"Flame of Immortality",	//35
		"Muscle Power",//36
		"Fire Breath",			//37
		"Fist of Flame",	//38
		"Regeneration", //39
		"Evil Fog",//40
		"Cyclone",	//41
		"Mark of the Demon",				//42
		"Dragon Aura",//43
		"Cell Proliferation",	//44
		"Tentacles Whip",	//45
		"Light of Almighty",//46
		"Defense Posture",//47
		"Trample",//48
		"Wind Cutter",			//49
		"Dragon Soul",//50
		"Aura burst",//51
		"Awakening of White Dragon",			//52
		"Sonic Boom",//53
		"Release of the Force",//54
		"Thor Hammer",					//55
		"Sword of Godspeed",//56
		"World Destruction",	//57
		"Mark of the Demon",					//58
	};
	//スキル説明文英語
	public static string [] SkillTextEn = new string[]{
		"For a set period, the attack abilities of all your friends will increase.",		//0
		"For a set period, the defense abilities of all your friends will increase.",			//1
		"For a set period, the attack and defense abilities of all your friends will increase.",	//2
		"Attack two consecutive times.",							//3
		"Attack three consecutive times.",							//4
		"Attack four consecutive times.",							//5
		"One friend's HP will be recovered a little.",					//6
		"One friend's HP will be recovered a lot.",				//7
		"All your friends' HP will be recovered.",				//8
		"Launch a pretty strong attack against one enemy.",					//9
		"Launch a substantially strong attack against one enemy.",					//10
		"Launch a very strong attack against one enemy.",					//11
		"Launch an attack against all enemies.",								//12
		"Launch a strong attack against all enemies.",						//13
		"Launch a very strong attack against all enemies.",					//14
	};

/// <summary>
/// Indices match the rows of PlayerState and the entries of PlayerNameEn. The name ends in JP,
/// while the other Japanese arrays end in Jp.
/// </summary>
public static string [] PlayerNameJP = new string[]{
	"勇者",//0
	"エルフ",//1
	"聖騎士",//2
	"戦士",//3
	"魔導士",//4
};
	/// <summary>
	/// Lists the English names in the same order as PlayerNameJP, so PlayerNameEn[4] and
	/// PlayerNameJP[4] both name the Mage.
	/// </summary>
	public static string [] PlayerNameEn = new string[]{
	"Hero",//0
	"Elf",//1
	"Holy Knight",//2
	"Soldier",//3
	"Mage",//4
};
//戦闘中一人ずつ会話
public static string [] PlayerChatTextJp = new string[]{
	"ガンガンいこう！",//	0
	"みんな頑張ろう！",//	1
	"一気に決めよう！",//	2
	"逃がしませんよ！",//	3
	"これで決めちゃいます！",//	4
	"とっておきですよ！",//	5
	"寝てる暇はないぞ",//	6
	"これ以上足を引っ張るな",//	7
	"まったく世話のやける奴らだ",//	8
	"これでもくらいな！",//	9
	"どっせぇぇぇーーいぃ！",//	10
	"ド派手にいこうぜ！",//	11
	"ぼ、僕だってやれる！",//	12
	"みんなを守るんだ！",//	13
	"これが僕の全力だぁ！",//	14
};
/// <summary>
/// Has the same fifteen slots as PlayerChatTextJp, with one English line for each Japanese line at
/// the same index. Adding a line to one array but not the other leaves the two languages out of
/// step.
/// </summary>
public static string [] PlayerChatTextEn = new string[]{
	"Let's go for it!",//	0
	"Let's all do our best!",//	1
	"Let's finish this in one stroke!",//	2
	"Won't let you escape!",//	3
	"We'll decide this here and now!",//	4
	"My trump card!",//	5
	"No time for a nap.",//	6
	"Don't pull my legs anymore.",//	7
	"Really annoying guy.",//	8
	"It's still dark!",//	9
	"Here we go!!!",//	10
	"Let's get gaudy!",//	11
	"I, I can do it!",//	12
	"I will protect everyone!",//	13
	"This is all I've got!",//	14
};

}
