using UnityEngine;

/// <summary>
/// Derives from MonoBehaviour, so instances exist only as components attached to GameObjects. Every
/// table here, however, is static and belongs to the type. One copy exists for the whole program,
/// no matter how many components are attached or whether any are. Because the arrays are not
/// readonly, an element written through any reference changes what every later reader sees. When a
/// text array is indexed, the index has to stay inside its range, 0 to 279 for the event texts or 0
/// to 3 for the No texts; otherwise the array access throws IndexOutOfRangeException.
/// </summary>
public class EventData : MonoBehaviour {
	//インスタンス
	private static GlobalParam m_instance = null;

	//事件コントロールデータ
	//【座標X】【座標Y】【移動フラグ】【移動左右指定】【発生させる事件】
	public static int[,] eventCntorrolData = new int[,]
	{
		{8, 0, 1, 0, 1}, {13, 0, 0, 1, 1}, 
		{17, 1, 1, 0, 2}, {0, 1, 0, -1, 2}, {7, 1, 0, 1, 2},
		{22, 2, 1, 0, 3}, {0, 2, 0, -1, 3}, {0, 2, 0, -1, 3}, {25, 2, 0, 1, 3},
		{20, 3, 1, 0, 4}, {0, 3, 0, -1, 4}, {0, 3, 0, -1, 4}, {18, 3, 0, 1, 4},
		{17, 4, 1, 0, 5}, {0, 4, 0, -1, 5}, {0, 4, 0, -1, 5}, {8, 4, 0, 1, 5},
		{26, 5, 1, 0, 5}, {0, 5, 0, -1, 5}, {0, 5, 0, -1, 5}, {16, 5, 0, 1, 5},
		{16, 6, 1, 0, 5}, {0, 6, 0, -1, 5}, {0, 6, 0, -1, 5}, {10, 6, 0, 1, 5},
		{16, 7, 1, 0, 5}, {0, 7, 0, -1, 5}, {13, 7, 0, 1, 5}, {28, 7, 2, 1, 5}, {0, 7, 1, -1, 5}, {0, 7, 0, -1, 5}, {0, 7, 0, -1, 5}, {0, 7, 0, -1, 5},
	};


	//EX事件設置
	//【発生させる事件】【発生難易度】【スタート番号】【エンド】
	public static int[,] exEventNum = new int[,]
	{
		{0, 3, 5, 0}, {1, 3, 5, 0}, {1, 0, 101, 0}, {2, 3, 5, 0}, {3, 3, 5, 0},
		{4, 3, 5, 0}, {4, 4, 0, 0}, {5, 3, 5, 0}, {6, 3, 5, 0}, {7, 3, 5, 0},
		{8, 0, 101, 0}, {9, 3, 5, 0}, {10, 3, 5, 0}, {11, 3, 5, 0}, {12, 3, 5, 0},
		{13, 3, 5, 0}, {14, 3, 5, 0}, {15, 3, 5, 0}, {16, 3, 5, 0}, {17, 3, 5, 0},
		{18, 3, 5, 0}, {20, 5, 0, 0}, {22, 0, 102, 0}, {23, 3, 5, 0}, {24, 3, 1, 0},
		{25, 3, 5, 0}, {26, 3, 5, 0}, {27, 3, 5, 0}, {28, 3, 5, 0}, {29, 3, 1, 0},
		{30, 3, 5, 0}, {31, 3, 5, 0}, {32, 3, 5, 0}, {33, 3, 5, 0}, {33, 4, 1, 0},
		{34, 3, 5, 0}, {35, 3, 5, 0}, {35, 1, 102, 0}, {36, 3, 1, 0}, {37, 3, 1, 0},
		{38, 0, 102, 0}, {39, 3, 5, 0}, {40, 3, 5, 0}, {41, 3, 1, 0}, {42, 3, 1, 0},
		{43, 3, 5, 0}, {44, 5, 0, 0}, {46, 3, 2, 0}, {47, 0, 103, 0}, {48, 3, 5, 0},
		{49, 3, 5, 0}, {50, 3, 1, 0}, {51, 3, 2, 0}, {52, 3, 2, 0}, {53, 3, 5, 0},
		{54, 3, 5, 0}, {55, 3, 5, 0}, {56, 3, 1, 0}, {57, 3, 5, 0}, {58, 3, 1, 0},
		{59, 3, 5, 0}, {60, 3, 5, 0}, {61, 3, 5, 0}, {62, 3, 2, 0}, {62, 4, 1, 0},
		{63, 3, 2, 0}, {64, 3, 5, 0}, {65, 3, 5, 0}, {65, 1, 103, 0}, {66, 3, 1, 0},
		{67, 0, 103, 0}, {68, 3, 5, 0}, {69, 3, 5, 0}, {70, 3, 5, 0}, {71, 3, 5, 0},
		{72, 3, 5, 0}, {73, 3, 5, 0}, {74, 3, 1, 0}, {75, 3, 2, 0}, {76, 3, 2, 0},
		{77, 3, 2, 0}, {78, 3, 2, 0}, {79, 3, 5, 0}, {80, 3, 2, 0}, {81, 3, 5, 0},
		{82, 3, 2, 0}, {83, 3, 2, 0}, {84, 3, 5, 0}, {85, 3, 5, 0}, {86, 3, 5, 0},
		{87, 3, 1, 0}, {88, 3, 2, 0}, {89, 3, 5, 0}, {90, 3, 5, 0}, {91, 5, 0, 0},
		{92, 0, 104, 0}, {93, 3, 2, 0}, {94, 3, 2, 0}, {95, 3, 5, 0}, {96, 3, 3, 0},
		{97, 3, 5, 0}, {98, 3, 5, 0}, {99, 3, 1, 0}, {100, 3, 5, 0}, {101, 3, 5, 0},
		{102, 3, 5, 0}, {103, 3, 5, 0}, {104, 3, 5, 0}, {106, 3, 3, 0}, {107, 3, 3, 0},
		{108, 3, 2, 0}, {109, 3, 2, 0}, {110, 3, 5, 0}, {111, 3, 5, 0}, {112, 3, 3, 0},
		{113, 3, 1, 0}, {114, 0, 104, 0}, {115, 3, 5, 0}, {116, 3, 2, 0}, {117, 3, 3, 0},
		{118, 3, 5, 0}, {119, 3, 2, 0}, {120, 3, 1, 0}, {121, 3, 1, 0}, {122, 3, 3, 0},
		{122, 4, 1, 0}, {123, 3, 5, 0}, {124, 3, 5, 0}, {125, 3, 1, 0}, {126, 3, 2, 0},
		{127, 3, 3, 0}, {128, 3, 5, 0}, {129, 5, 0, 0}, {130, 0, 43, 0}, {131, 3, 5, 0},
		{132, 3, 5, 0}, {133, 3, 5, 0}, {134, 3, 5, 0}, {135, 3, 3, 0}, {136, 3, 3, 0},
		{137, 3, 1, 0}, {138, 3, 5, 0}, {139, 3, 5, 0}, {140, 3, 5, 0}, {141, 3, 5, 0},
		{142, 3, 5, 0}, {143, 1, 43, 0}, {144, 3, 4, 0}, {145, 3, 2, 0}, {146, 3, 2, 0},
		{147, 0, 43, 0}, {148, 3, 3, 0}, {149, 3, 2, 0}, {150, 3, 1, 0}, {151, 3, 1, 0},
		{152, 3, 3, 0}, {153, 3, 5, 0}, {154, 3, 4, 0}, {155, 0, 53, 0}, {156, 3, 5, 0},
		{157, 3, 5, 0}, {158, 3, 2, 0}, {159, 3, 5, 0}, {160, 3, 5, 0}, {161, 3, 5, 0},
		{162, 3, 5, 0}, {163, 3, 5, 0}, {164, 3, 5, 0}, {165, 3, 5, 0}, {166, 3, 3, 0},
		{167, 3, 5, 0}, {168, 3, 5, 0}, {169, 3, 5, 0}, {170, 3, 5, 0}, {171, 3, 1, 0},
		{172, 3, 5, 0}, {173, 3, 5, 0}, {174, 3, 5, 0}, {175, 3, 5, 0}, {176, 3, 5, 0},
		{177, 3, 4, 0}, {177, 1, 53, 0}, {178, 3, 4, 0}, {179, 3, 1, 0}, {180, 3, 3, 0},
		{181, 0, 53, 0}, {182, 3, 3, 0}, {183, 3, 5, 0}, {184, 3, 5, 0}, {185, 3, 5, 0},
		{186, 3, 5, 0}, {187, 3, 5, 0}, {188, 3, 1, 0}, {189, 3, 5, 0}, {190, 3, 5, 0},
		{191, 3, 5, 0}, {192, 3, 5, 0}, {193, 3, 5, 0}, {194, 3, 3, 0}, {194, 1, 53, 0},
		{195, 3, 3, 0}, {196, 3, 4, 0}, {198, 0, 63, 0}, {199, 3, 5, 0}, {200, 3, 5, 0},
		{201, 3, 2, 0}, {202, 3, 5, 0}, {203, 3, 5, 0}, {204, 3, 5, 0}, {205, 3, 5, 0},
		{206, 3, 1, 0}, {207, 3, 5, 0}, {208, 3, 1, 0}, {208, 1, 63, 0}, {209, 3, 3, 0},
		{210, 3, 3, 0}, {211, 3, 3, 0}, {212, 3, 2, 0}, {213, 0, 63, 0}, {214, 3, 5, 0},
		{215, 3, 5, 0}, {216, 3, 3, 0}, {217, 3, 5, 0}, {218, 3, 5, 0}, {218, 3, 3, 0},
		{219, 3, 3, 0}, {220, 3, 5, 0}, {221, 3, 4, 0}, {222, 3, 2, 0}, {223, 0, 72, 0},
		{224, 3, 1, 0}, {225, 3, 2, 0}, {226, 3, 5, 0}, {227, 3, 5, 0}, {228, 3, 5, 0},
		{229, 3, 5, 0}, {230, 3, 5, 0}, {231, 3, 4, 0}, {232, 3, 3, 0}, {233, 3, 2, 0},
		{234, 3, 2, 0}, {235, 3, 5, 0}, {236, 3, 5, 0}, {237, 3, 3, 0}, {237, 1, 72, 0},
		{238, 3, 1, 0}, {239, 0, 72, 0}, {240, 3, 5, 0}, {241, 3, 5, 0}, {242, 0, 73, 0},
		{243, 3, 1, 0}, {244, 3, 5, 0}, {245, 3, 5, 0}, {246, 3, 5, 0}, {247, 3, 2, 0},
		{247, 1, 73, 0}, {248, 3, 4, 0}, {249, 3, 3, 0}, {250, 3, 1, 0}, {251, 3, 1, 0},
		{252, 0, 73, 0}, {253, 3, 5, 0}, {254, 3, 5, 0}, {255, 3, 1, 0}, {256, 3, 2, 0},
		{257, 3, 3, 0}, {258, 3, 5, 0}, {259, 3, 5, 0}, {260, 3, 5, 0}, {261, 3, 5, 0},
		{262, 3, 5, 0}, {263, 3, 5, 0}, {264, 3, 5, 0}, {264, 1, 73, 0}, {265, 3, 1, 0},
		{266, 3, 1, 0}, {267, 3, 3, 0}, {268, 3, 2, 0}, {269, 3, 1, 0}, {270, 3, 1, 0},
		{271, 3, 3, 0}, {272, 3, 2, 0}, {273, 3, 2, 0}, {274, 3, 3, 0}, {275, 3, 3, 0},
		{276, 3, 1, 0}, {277, 3, 4, 0}, {278, 3, 1, 0}, {279, 3, 1, 0},
	};


	//事件的内容（日本語）
	public static string[] eventTextJp = new string[]
	{
		// 0
		"？？？ :\nちょっと待ってください！",
		// 1
		"？？？ :\nあなたは勇者様ですね！？",
		// 2
		"エルフ :\n私は王様から勇者様を助けるよう言われてきたエルフなんですが",
		// 3
		"エルフ :\nここに来る途中で大事な弓矢を\nゴブリンたちに盗まれてしまいまして…",
		// 4
		"エルフ :\nいきなりで申し訳ないんですが\nゴブリンたちから私の弓矢を取り返してきてもらえませんか？",
		// 5
		"エルフ :\n本当ですか！\nありがとうございます！",
		// 6
		"エルフ :\n弓矢を盗んだゴブリンたちは\nこの先の集落にいると思います",
		// 7
		"エルフ :\n弓矢を取り返してもらえれば\nきっと勇者様のお力になれます！\nだからよろしくお願いしますね！",
		// 8
		"エルフ :\nゴブリンたちをやっつけてくれたんですね！",
		// 9
		"エルフ :\nで、私の弓矢はありましたか？",
		// 10
		"エルフ :\nえ？なかった？",
		// 11
		"エルフ :\n・・・おかしいですね",
		// 12
		"エルフ :\nん？\nその手に持っているものは\n何かって？",
		// 13
		"エルフ :\nあっ・・・",
		// 14
		"エルフ :\n私の弓矢・・・みたいですね",
		// 15
		"エルフ :\n・・・手に持っていたの忘れてたみたいです\nうっかりうっかり",
		// 16
		"エルフ :\n（最初に会ったときに言ってくれればいいのに…）",
		// 17
		"エルフ :\n私の弓矢も戻ってきましたし\nこれで勇者様のお力になれますね！",
		// 18
		"エルフ :\nじゃあ、あらためて・・・",
		// 19
		"エルフ :\nよろしくお願いしますね\n勇者様！",
		// 20
		"エルフが仲間になった",
		// 21
		"？？？ :\nまて",
		// 22
		"？？？ :\nこの先は不死者の巣窟だぞ",
		// 23
		"？？？ :\nお前たちここに何をしにきた？",
		// 24
		"エルフ :\nこの方は勇者様です。\n私たちは魔王を倒すために魔王城を目指しているんです",
		// 25
		"？？？ :\n魔王を倒すだと？",
		// 26
		"？？？ :\nふっ・・・面白い",
		// 27
		"聖騎士 :\n私はとある王国の聖騎士だ。\nここにいる不死者どもを\n滅しにきたのだが・・・",
		// 28
		"聖騎士 :\nその魔王退治、つき合ってやってもいいぞ",
		// 29
		"エルフ :\nほんとうですか！？",
		// 30
		"聖騎士 :\nお前たちがふさわしい力を\n持っているならな",
		// 31
		"聖騎士 :\nこの洞窟の一番奥に不死者の長、ヴァンパイアがいる",
		// 32
		"聖騎士 :\nやつを倒すことができれば\n力をかしてやろう",
		// 33
		"聖騎士 :\nどうだ？やってみるか？",
		// 34
		"聖騎士 :\nふっ・・・いいだろう",
		// 35
		"聖騎士 :\nお前たちの力、見せてもらうぞ",
		// 36
		"エルフ :\n勇者様、なんか上手く使われた気もしますが・・・",
		// 37
		"エルフ :\nとにかく頑張りましょう！",
		// 38
		"聖騎士 :\nふっ・・・\nほんとうにヴァンパイアを倒したか",
		// 39
		"聖騎士 :\nいいだろう。\n俺も魔王退治に参加してやる",
		// 40
		"聖騎士 :\n（不死者は気持ち悪いからな…\nさらわずにすんで助かった）",
		// 41
		"エルフ :\nありがとうございます！",
		// 42
		"エルフ :\nよかったですね、勇者様。\n頼もしい仲間が増えました！",
		// 43
		"聖騎士 :\nあまり俺の足を引っ張るなよ",
		// 44
		"聖騎士が仲間になった",
		// 45
		"？？？ :\nはい、そこ、ストーーップ！",
		// 46
		"聖騎士 :\nだれだ？",
		// 47
		"？？？ :\nなーに、名乗るほどの者じゃないさ",
		// 48
		"？？？ :\nここを通る気だろ？",
		// 49
		"？？？ :\nだったら通行料10000000G払いな",
		// 50
		"エルフ :\nえっ！\nそんなに持ってないです…",
		// 51
		"聖騎士 :\nそもそもここを通るのに\n通行料などいらないはずだ",
		// 52
		"聖騎士 :\nさては貴様、盗賊だな",
		// 53
		"？？？ :\n盗賊？\nいやぁー、それは人聞き悪いなぁ",
		// 54
		"戦士 :\nあたしはこれでもちったー名の\n知られた戦士でね",
		// 55
		"戦士 :\nここで通行料取っているのは\n言わばバイトってやつ？",
		// 56
		"エルフ :\nバイト・・・",
		// 57
		"戦士 :\nまぁ、運が悪かったと思ってさ\nきっちり払っていくんだね",
		// 58
		"エルフ :\n払うも何もそんな大金持って\nいないんですが・・・",
		// 59
		"戦士 :\nあ？\nったく、しかたねーな",
		// 60
		"戦士 :\nじゃあ、この先の砂漠にいる\nファラオってモンスターを\n退治してきてくれよ",
		// 61
		"戦士 :\n噂じゃあ、あのモンスターは\nすっごい財宝を守っているとか…\nグシシ",
		// 62
		"聖騎士 :\n面倒だな。\nどうするんだ？勇者よ",
		// 63
		"聖騎士 :\nお前もお人好しだな",
		// 64
		"戦士 :\nじゃあ、決まり！",
		// 65
		"戦士 :\nよろしく頼んだぜー",
		// 66
		"エルフ :\nなんか毎度いいように使われますね・・・",
		// 67
		"戦士 :\nおおーー！\nやってくれたか！",
		// 68
		"戦士 :\nどれどれ、どんな財宝が眠っているのかなぁ！？",
		// 69
		"戦士 :\n・・・",
		// 70
		"戦士 :\n・・・・",
		// 71
		"戦士 :\n包帯と・・・",
		// 72
		"戦士 :\n棺桶しかねーじゃん！",
		// 73
		"戦士 :\n・・・・まじか",
		// 74
		"エルフ :\n(どうしましょうか)",
		// 75
		"聖騎士 :\n（ここは俺にまかせろ）",
		// 76
		"聖騎士 :\nおい、戦士\nいいことを教えてやる",
		// 77
		"聖騎士 :\n実はここにいるこいつは勇者でな",
		// 78
		"聖騎士 :\nとある大きな国の王から\n魔王討伐を依頼されている",
		// 79
		"戦士 :\n・・・で？",
		// 80
		"聖騎士 :\nもし魔王を討伐できれば\nその王から思うままの褒美が\n与えられることになっている",
		// 81
		"戦士 :\nなに！？",
		// 82
		"聖騎士 :\nどうだ？\nお前も魔王討伐に参加してみるか？",
		// 83
		"聖騎士 :\nこんな暑いところでバイトをするよりずっと実入りがいいと思うが",
		// 84
		"戦士 :\n・・・",
		// 85
		"戦士 :\nその話・・・",
		// 86
		"戦士 :\nのったぁ！！",
		// 87
		"エルフ :\n（あっさり釣れたぁ！）",
		// 88
		"聖騎士 :\n（ふっ・・・）",
		// 89
		"戦士 :\nよし、そうと決まれば\nこんなところに用はないぜ",
		// 90
		"戦士 :\nおら！\nさっさと魔王討伐にいくぞ！",
		// 91
		"戦士が仲間になった",
		// 92
		"？？？ :\nちょっと待ってください！",
		// 93
		"聖騎士 :\n！！",
		// 94
		"聖騎士 :\nモンスターか！",
		// 95
		"魔導士 :\nち、違います！\n僕は魔導士一族の者で・・・",
		// 96
		"戦士 :\nあ？\nその魔導士一族の者が何のようだ？",
		// 97
		"魔導士 :\nあの、いきなりなんですが・・・",
		// 98
		"魔導士 :\n僕を仲間にしてください！",
		// 99
		"エルフ :\nえっ？\nど、どうしてですか？",
		// 100
		"魔導士 :\nぼ、僕、魔導士なのに\nぜんぜん魔法が使えなくて・・・",
		// 101
		"魔導士 :\nそ、それで一族から追い出されてしまって・・・",
		// 102
		"魔導士 :\nあなたは勇者さんでしょ？",
		// 103
		"魔導士 :\n勇者さんはすごく強いって\n聞きました",
		// 104
		"魔導士 :\nそんな勇者さんと一緒に旅ができれば、ぼくもきっと強くなって",
		// 105
		"魔導士 :\nそれで魔法も使えるようになるって思って・・・",
		// 106
		"戦士 :\nあーだめだめ",
		// 107
		"戦士 :\nお前みたいに弱い奴\n足手まといになるだけだもん",
		// 108
		"聖騎士 :\nだな。\n魔王を討伐する目標がある以上、戦力にならないやつなど連れて行けない",
		// 109
		"聖騎士 :\nすまないが他をあたるんだな",
		// 110
		"魔導士 :\nそ、そんな・・・",
		// 111
		"魔導士 :\n・・・・",
		// 112
		"戦士 :\nよっしゃ、いっちょあがり！",
		// 113
		"エルフ :\nさぁ、先に進みましょう",
		// 114
		"？？？ :\nちょっとまってください！",
		// 115
		"魔導士 :\nぼ・・僕も連れて行ってください！",
		// 116
		"聖騎士 :\nまたお前か",
		// 117
		"戦士 :\nだめだって言ったろ？",
		// 118
		"魔導士 :\n僕・・・強くなりたいんです！",
		// 119
		"聖騎士 :\n・・・・・",
		// 120
		"エルフ :\nあの・・・連れて行ってあげませんか？",
		// 121
		"エルフ :\nこの子、すごく真剣ですし・・・\nもしかしたらすごく強くなるかもしれませんよ",
		// 122
		"戦士 :\nあーもう、めんどくせーな\n勇者、どうすんだ？",
		// 123
		"魔導士 :\nほ、ほんとうですか！？",
		// 124
		"魔導士 :\nありがとうございます！",
		// 125
		"エルフ :\nよかったですね！",
		// 126
		"聖騎士 :\nまったくお人好しな奴だ・・・",
		// 127
		"戦士 :\nあ、言っとくけどお前\n魔王討伐の褒美はなしな",
		// 128
		"魔導士 :\nあ、はい！\nこれからよろしくお願いします！",
		// 129
		"魔導士が仲間になった",
		// 130
		"？？？ :\nお待ちなさい！",
		// 131
		"大地のベルーザ :\n私は大地のベルーザ",
		// 132
		"大地のベルーザ :\n魔王様が四天王の一人！",
		// 133
		"大地のベルーザ :\nこれ以上貴様らを魔王様に\n近づける訳にはいかぬ",
		// 134
		"大地のベルーザ :\n貴様ら一人たりともこの先には\n通さぬぞ！",
		// 135
		"戦士 :\nあー・・・\nこれ、あれだ",
		// 136
		"戦士 :\nこいつ四天王の中で最弱って\nパターンだな",
		// 137
		"エルフ :\n順番的にそうでしょうね",
		// 138
		"大地のベルーザ :\n！！",
		// 139
		"大地のベルーザ :\nき、貴様ら！！",
		// 140
		"大地のベルーザ :\nそ、そんなわけあるわけないでしょう！？",
		// 141
		"大地のベルーザ :\nっていうか、ないから！",
		// 142
		"大地のベルーザ :\nと、とにかくお前ら\nこの先に来んなよ！",
		// 143
		"大地のベルーザ :\nぜったい来んなよ！",
		// 144
		"魔導士 :\nあ・・・行っちゃいましたね",
		// 145
		"聖騎士 :\n図星をつかれて傷ついたのだろう",
		// 146
		"聖騎士 :\n気にせず先を急ぐとしよう",
		// 147
		"大地のベルーザ :\nくぅぅ・・・\n無念！",
		// 148
		"戦士 :\nやっぱ四天王の中でも最弱なだけあるな",
		// 149
		"聖騎士 :\nたいしたことはなかったな",
		// 150
		"エルフ :\nまあまあ",
		// 151
		"エルフ :\n次はきっともう少し強い方が\nでてきますから",
		// 152
		"戦士 :\nだといーけど",
		// 153
		"大地のベルーザ :\nシクシクシク・・・",
		// 154
		"魔導士 :\n（なんかかわいそうだな・・・\nベルーザさん）",
		// 155
		"？？？ :\nそこまでです",
		// 156
		"？？？ :\nここより先・・・いか・・ゴホッゴホッ",
		// 157
		"？？？ :\nここより先は行かせません",
		// 158
		"聖騎士 :\nまたなにか出てきたな",
		// 159
		"？？？ :\n私はしてん・・",
		// 160
		"？？？ :\nゴホッ",
		// 161
		"？？？ :\n四天王のひと・・",
		// 162
		"？？？ :\nゴホッゴホッ",
		// 163
		"？？？ :\nしてんの・・・",
		// 164
		"？？？ :\nゲホッゲホッ！",
		// 165
		"？？？ :\nハァァッックション！！",
		// 166
		"戦士 :\nおいおい！\n大丈夫か？",
		// 167
		"？？？ :\nわた・・ゴホッ！\n私は四天王のひと・・・",
		// 168
		"？？？ :\nハァァッックショイィ！！",
		// 169
		"？？？ :\nヒィアァックショイィィィィ！！",
		// 170
		"？？？ :\nはぁはぁ・・・・",
		// 171
		"エルフ :\nあのぉ・・・\n背中、さすりましょうか？",
		// 172
		"？？？ :\nい、いえ・・・だいじょう・・",
		// 173
		"？？？ :\nゴホッゴホッゴホォァ！",
		// 174
		"？？？ :\nハァァッックショイィィィィ！！",
		// 175
		"？？？ :\nちょ・・",
		// 176
		"？？？ :\nちょっと失礼します！",
		// 177
		"魔導士 :\n・・・・",
		// 178
		"魔導士 :\n・・いったいなんだったんでしょうか",
		// 179
		"エルフ :\nこんな寒いところであんな格好してるから・・・",
		// 180
		"戦士 :\nあたしらも人のこと言えないけどな・・・",
		// 181
		"？？？ :\nよくぞこの私を打ち破りましたね\nさすがです、勇者よ",
		// 182
		"戦士 :\nつーか、お前誰なんだよ",
		// 183
		"？？？ :\n私ですか？",
		// 184
		"？？？ :\n私は四天王がひとり・・ゴホッ",
		// 185
		"？？？ :\n私は四天王がひグホッ！",
		// 186
		"？？？ :\nしてんのゥホァ！ゴホ！ゲホ！",
		// 187
		"？？？ :\nハァァッックショイィィィィ！！",
		// 188
		"エルフ :\nも、もういいですから！\n名前は大丈夫です！",
		// 189
		"？？？ :\nわた、わたしのなワホッ！\nゲホッ！ゴホォァ！",
		// 190
		"？？？ :\nヒィアァックショイィィィィ！！",
		// 191
		"？？？ :\n・・・はぁはぁ",
		// 192
		"？？？ :\nちょ・・",
		// 193
		"？？？ :\nちょっと失礼します！",
		// 194
		"戦士 :\n・・・",
		// 195
		"戦士 :\n結局誰だったんだ・・・あいつ",
		// 196
		"魔導士 :\nお大事に・・・",
		// 197
		"？？？ :\nちょっとまったぁぁぁぁぁ！！！",
		// 198
		"？？？ :\nきゃっほほぉおおううう！！！",
		// 199
		"灼熱のファイラ :\nあたいは灼熱のファイラ！\n四天王の一人さ！",
		// 200
		"灼熱のファイラ :\nあんたが勇者だな！\nうぉぉおおお、燃えるゼェェェェええええ！",
		// 201
		"聖騎士 :\n・・ただでさえ暑いのに\nさらに暑苦しいのが出てきたな",
		// 202
		"灼熱のファイラ :\nさぁ、今すぐここで決着をつけようぜぇぇぇ！！！",
		// 203
		"灼熱のファイラ :\n・・・と言いたいところだが\nあたいだけが楽しんじゃ悪いからさ",
		// 204
		"灼熱のファイラ :\nまずは他の奴らと遊んでやってくれよな！",
		// 205
		"灼熱のファイラ :\nその後にあたいとガチンコファイトといこうゼェェェえええ！！",
		// 206
		"エルフ :\nこ・・・この人あつい・・・",
		// 207
		"灼熱のファイラ :\nじゃ、そういことなんで\nよろしくぅぅぅぅ！！",
		// 208
		"魔導士 :\n言うだけ言って帰っていきましたね",
		// 209
		"戦士 :\nお・・・",
		// 210
		"戦士 :\nおもしれぇぇぇええ！！",
		// 211
		"戦士 :\nやってやろうぜぇぇぇえええ！！",
		// 212
		"聖騎士 :\nこっちにも同じような奴がいたか・・・",
		// 213
		"灼熱のファイラ :\nくぅぅ！\nやるねぇぇ！",
		// 214
		"灼熱のファイラ :\nあたいの負けだ！",
		// 215
		"灼熱のファイラ :\nここは通っていいぜ！",
		// 216
		"戦士 :\nへっ、いい勝負だったぜ！",
		// 217
		"灼熱のファイラ :\nそっちこそな！",
		// 218
		"戦士・灼熱のファイラ :\nへへへ！",
		// 219
		"戦士 :\nまた合おうぜ！\n友（ライバル）よ！",
		// 220
		"灼熱のファイラ :\nおうよ！",
		// 221
		"魔導士 :\n・・・すっかり意気投合してるね",
		// 222
		"聖騎士 :\nめんどくさいからほっておくぞ",
		// 223
		"風のフィーン :\nこれ以上先はこの風のフィーンが行かせません",
		// 224
		"エルフ :\n出ましたね、四天王最後の一人！",
		// 225
		"聖騎士 :\nこいつを倒せばいよいよ魔王だな",
		// 226
		"風のフィーン :\n私を倒す？\n馬鹿なことを",
		// 227
		"風のフィーン :\n四天王の中で最強である私に\nあなたたちが勝てると思っているのですか？",
		// 228
		"風のフィーン :\n今ここで引き返すなら\n命は助けましょう",
		// 229
		"風のフィーン :\nしかしこのまま進むというなら・・・",
		// 230
		"風のフィーン :\n死あるのみ！",
		// 231
		"魔導士 :\nこ、こわい！",
		// 232
		"戦士 :\nようやく強敵っぽいのが\n出てきたな",
		// 233
		"聖騎士 :\nいや、こいつは間違いなく強敵だ",
		// 234
		"聖騎士 :\nここからは本気でいくぞ",
		// 235
		"風のフィーン :\nなるほど・・・\n向かってきますか",
		// 236
		"風のフィーン :\nしかたないですね\nこの先で決着を付けてあげましょう",
		// 237
		"戦士 :\nうーん面白くなってきたぜ！",
		// 238
		"エルフ :\n（聖騎士さん、いままで本気じゃなかったんだ・・・）",
		// 239
		"風のフィーン :\nばかな・・・！",
		// 240
		"風のフィーン :\nこの私が敗れるとは・・・",
		// 241
		"風のフィーン :\n魔王様・・・もうしわけ・・\nございません・・・",
		// 242
		"？？？ :\nもうよい\n風のフィーンよ",
		// 243
		"エルフ :\n魔王！！",
		// 244
		"魔王 :\nここまでくるとはさすがだな\n勇者よ",
		// 245
		"魔王 :\nやはり貴様とは直接決着を付ける必要があるようだ",
		// 246
		"魔王 :\n最後の間に来るがいい！\n決着を付けようではないか！",
		// 247
		"聖騎士 :\nいよいよ決戦だな\n勇者よ",
		// 248
		"魔導士 :\n僕、緊張してきちゃった・・・",
		// 249
		"戦士 :\nようやく褒美にありつけるぜ！",
		// 250
		"エルフ :\nいよいよですね、勇者様！",
		// 251
		"エルフ :\nさぁ、行きましょう！",
		// 252
		"魔王 :\nグオォォオオオ！！",
		// 253
		"魔王 :\nこの私が・・・負けただと・・・・！",
		// 254
		"魔導士 :\nついに魔王を倒しましたね！",
		// 255
		"エルフ :\nこれできっと不況も異常気象も\n就職難もなくなって\n王様をふったあの子も戻ってきますよ！",
		// 256
		"聖騎士 :\n（それはないだろうな）",
		// 257
		"戦士 :\nこれで褒美は思いのままだぜぇ！",
		// 258
		"魔王 :\nふふ・・・せいぜい喜ぶがいい",
		// 259
		"魔王 :\nだが、これで終わりだと思うなよ",
		// 260
		"魔王 :\nこの世界には私よりも\nさらに恐ろしい者たちがいる・・・",
		// 261
		"魔王 :\nそのものたちに滅ぼされるが\nよいわ！",
		// 262
		"魔王 :\nふふふ・・・",
		// 263
		"魔王 :\nははは・・・",
		// 264
		"魔王 :\nあぁあはっはっはっはっ！！",
		// 265
		"エルフ :\n・・・",
		// 266
		"エルフ :\n・・・どっかいっちゃいましたね",
		// 267
		"戦士 :\n一人になりたいんじゃないのか？\nちょっと涙目だったし",
		// 268
		"聖騎士 :\nさて、魔王も倒したことだし\nこれでこの旅も終わりだな",
		// 269
		"エルフ :\nえ？終わりなんですか？",
		// 270
		"エルフ :\nさっき魔王の言っていたやつらは倒さなくていいんでしょうか？",
		// 271
		"戦士 :\nんー・・・\nいいんじゃね？",
		// 272
		"聖騎士 :\n王からは魔王討伐の依頼しか受けていないわけだろ？",
		// 273
		"聖騎士 :\nであれば、その依頼はもう達成したわけだ",
		// 274
		"戦士 :\nだな",
		// 275
		"戦士 :\n裏ボスをどうするかはエンディングの後にでも考えようぜ",
		// 276
		"エルフ :\nうーん、いいのかなぁ・・・",
		// 277
		"魔導士 :\n勇者さん、僕は裏ボスでも\n裏ダンジョンでもどこまでも\nついていきますからね！",
		// 278
		"エルフ :\nじゃあ、勇者様！\n",
		// 279
		"エルフ :\nお城に帰りましょっか！",
	};


	//事件的内容（英語）
	public static string[] eventTextEn = new string[]
	{
		// 0
		"??? :\nHey there, wait a minute!",
		// 1
		"??? :\nYou’re the great Hero, aren’t you?",
		// 2
		"Elf :\nI’m the Elf that’s been tasked with saving the Hero by our King.",
		// 3
		"Elf :\nBut some Goblins stole my precious bow on my way here…",
		// 4
		"Elf :\nSorry for the sudden request, but would you mind helping me get my bow back from the Goblins?",
		// 5
		"Elf :\nReally? \nThank you so much!",
		// 6
		"Elf :\nI think the Goblins that stole my bow are in the village close to here.",
		// 7
		"Elf :\nIf we can get back my bow, I’ll become a powerful ally! \nSo please, help me out!",
		// 8
		"Elf :\nYou really defeated the Goblins for me!",
		// 9
		"Elf :\nSo, did you happen to find my bow?",
		// 10
		"Elf :\nWhat? They didn’t have it?",
		// 11
		"Elf :\n…How strange.",
		// 12
		"Elf :\nHuh?\nYou’re asking me what I’m holding in my hand?",
		// 13
		"Elf :\nWait…",
		// 14
		"Elf :\nThis…looks like my bow!",
		// 15
		"Elf :\n…It looks like I forgot I was holding it.",
		// 16
		"Elf :\n(You should have just told me when we first met…)",
		// 17
		"Elf :\nWell, I’ve got my bow back so I can help the Hero out now!",
		// 18
		"Elf :\nAlright, let’s try this again.",
		// 19
		"Elf :\nLet’s fight together!\nOh great Hero!",
		// 20
		"The Elf joined your party.",
		// 21
		"??? :\nWait there!",
		// 22
		"??? :\nYou’re headed for the Den of the Undead.",
		// 23
		"??? :\nJust why did you come this way?",
		// 24
		"Elf :\nThis is the great Hero.\nWe’re going to the Demon King’s Castle to defeat to the Demon King.",
		// 25
		"??? :\nTo defeat the Demon King?",
		// 26
		"??? :\nFufu… How intriguing.",
		// 27
		"Holy Knight :\nI’m a holy knight from a certain Kingdom. I’ve come to destroy the Undead who dwell in this area.",
		// 28
		"Holy Knight :\nI can join you on your extermination of the Demon King, if you so desire.",
		// 29
		"Elf :\nReally?",
		// 30
		"Holy Knight :\nIf you have the power needed to defeat him, that is.",
		// 31
		"Holy Knight :\nThe Vampire, leader of the Undead, dwells at the very end of this cave.",
		// 32
		"Holy Knight :\nIf you can defeat the Vampire, I’ll join you on your quest.",
		// 33
		"Holy Knight :\nWell then, how about it?",
		// 34
		"Holy Knight :\nFufu… I like your spirit.",
		// 35
		"Holy Knight :\nNow let’s see what you’ve got.",
		// 36
		"Elf :\nI feel like we were just used, but…",
		// 37
		"Elf :\nLet’s try our best anyway!",
		// 38
		"Holy Knight :\nFufu…\nSo you actually defeated the Vampire, did you?",
		// 39
		"Holy Knight :\nWell done.\nI’ll join you in defeating the Evil King.",
		// 40
		"Holy Knight :\n(Those Undead are truly disgusting…\nGlad I didn’t have to lay a finger on them.)",
		// 41
		"Elf :\nThank you!",
		// 42
		"Elf :\nThis is great news, isn’t it?\nWe’ve got a new trustworthy ally!",
		// 43
		"Holy Knight :\nDon’t hold me back. Got it?",
		// 44
		"The Holy Knight joined your party.",
		// 45
		"??? :\nHey, you, stop right there!",
		// 46
		"Holy Knight :\nWho’s this?",
		// 47
		"??? :\nNo one whose name’s worth mentioning.",
		// 48
		"??? :\nYou’re trying to go past this way, right?",
		// 49
		"??? :\nWell, there’s a toll. It’s 10000000G.",
		// 50
		"Elf :\nWhat?\nWe don’t have that much…",
		// 51
		"Holy Knight :\nThere shouldn’t be any toll on this road in the first place.",
		// 52
		"Holy Knight :\nYou must be some sort of thief.",
		// 53
		"??? :\nThief?\nHow rude of you.",
		// 54
		"Soldier :\nI may not look it, but I was once a respected and well-known Soldier.",
		// 55
		"Soldier :\nYou could call this toll collection a little part-time job of mine.",
		// 56
		"Elf :\nPart-time job…",
		// 57
		"Soldier :\nWell, curse your luck, pay the toll and be on your way then.",
		// 58
		"Elf :\nWe just told you there’s no way\nwe’d have that much money.",
		// 59
		"Soldier :\nHuh?\nWhat a pain. Guess there’s no choice.",
		// 60
		"Soldier :\nOkay, then you’ll have to defeat\nthe monster known as Pharaoh that lives in the desert ahead.",
		// 61
		"Soldier :\nRumor has it that the Pharaoh has some amazing treasure.",
		// 62
		"Holy Knight :\nSuch a nuisance.\nSo what will we do, Hero?",
		// 63
		"Holy Knight :\nSo you’re a nice guy, huh?",
		// 64
		"Soldier :\nWell then, it’s decided.",
		// 65
		"Soldier :\nGood luck out there.",
		// 66
		"Elf :\nIt looks like we’re a gullible bunch…",
		// 67
		"Soldier :\nWoah!\nSo you really did it!",
		// 68
		"Soldier :\nWhat amazing treasure slumbered with the Pharaoh?",
		// 69
		"Soldier :\n…",
		// 70
		"Soldier :\n….",
		// 71
		"Soldier :\nThere’s just bandages and…",
		// 72
		"Soldier :\na coffin!",
		// 73
		"Soldier :\n…..Seriously?",
		// 74
		"Elf :\n(What should we do?)",
		// 75
		"Holy Knight :\n(Leave it to me.)",
		// 76
		"Holy Knight :\nHey, Soldier.\nI’ll let you in on a nice secret.",
		// 77
		"Holy Knight :\nThe truth is, this guy here, he’s the Hero.",
		// 78
		"Holy Knight :\nThe King of a great Kingdom has given this Hero the mission to defeat the Demon King.",
		// 79
		"Soldier :\n…So?",
		// 80
		"Holy Knight :\nThis King has said that he’ll pay any reward to the group able to defeat the Demon King.",
		// 81
		"Soldier :\nWhat did you say?!",
		// 82
		"Holy Knight :\nHow’s it sound?\nWill you join us in defeating the Demon King?",
		// 83
		"Holy Knight :\nIt’s sure to be more fruitful than working part-time all day in this heat.",
		// 84
		"Soldier :\n…",
		// 85
		"Soldier :\nThat…",
		// 86
		"Soldier :\nsounds great!",
		// 87
		"Elf :\n(What an easy catch!)",
		// 88
		"Holy Knight :\n(Fufu…)",
		// 89
		"Soldier :\nWell, now that that’s been decided, there’s no reason to stick around here!",
		// 90
		"Soldier :\nCome on!\nLet’s go beat that evil Demon King!",
		// 91
		"The Soldier joined your party.",
		// 92
		"??? :\nWait a minute!",
		// 93
		"Holy Knight :\n!!",
		// 94
		"Holy Knight :\nIt’s a monster!",
		// 95
		"Mage :\nN-no, I’m not.\nI’m a Mage from the Mage Clan.",
		// 96
		"Soldier :\nHuh?\nWhat business does a Mage have with us?",
		// 97
		"Mage :\nOh. Well sorry to surprise you but…",
		// 98
		"Mage :\nLet me join you!",
		// 99
		"Elf :\nWhat?\nWh-why?",
		// 100
		"Mage :\nWell, I’m a mage But I can’t use magic at all…",
		// 101
		"Mage :\nThat’s why I was kicked out of my clan…",
		// 102
		"Mage :\nYou’re the Hero, right?",
		// 103
		"Mage :\nI’ve heard that the Hero is amazingly strong.",
		// 104
		"Mage :\nIf I could travel together with such a Hero, I’m sure you I could become stronger, too.",
		// 105
		"Mage :\nAnd I think I’d also learn to use magic, so…",
		// 106
		"Soldier :\nNo, no way.",
		// 107
		"Soldier :\nA weakling like you would only hold us back.",
		// 108
		"Holy Knight :\nRight.\nOur mission is to defeat the Evil King. We can’t bring people who can’t fight.",
		// 109
		"Holy Knight :\nSorry, but you’ll have to keep looking.",
		// 110
		"Mage :\nNo, please…",
		// 111
		"Mage :\n….",
		// 112
		"Soldier :\nAlright, moving on!",
		// 113
		"Elf :\nLet’s keep on going!",
		// 114
		"??? :\nWait a minute!",
		// 115
		"Mage :\nP-please.. Take me with you!",
		// 116
		"Holy Knight :\nYou again?",
		// 117
		"Soldier :\nWe already told you no, didn’t we?",
		// 118
		"Mage :\nI…want to become strong!",
		// 119
		"Holy Knight :\n…..",
		// 120
		"Elf :\nWell… Can’t we just take him with us?",
		// 121
		"Elf :\nHe seems really serious…\nAnd who knows? She might become really strong one day!",
		// 122
		"Soldier :\nUgh, how annoying.\nSo what are we going to do, Hero?",
		// 123
		"Mage :\nR-really?",
		// 124
		"Mage :\nThank you very much!",
		// 125
		"Elf :\nThat’s great news!",
		// 126
		"Holy Knight :\nAlways so nice to everyone…",
		// 127
		"Soldier :\nBy the way, you’re not getting any of the reward for defeating the Demon King.",
		// 128
		"Mage :\nYes, sure!\nI’ll do my best anyway!",
		// 129
		"The Mage joined your party.",
		// 130
		"??? :\nHalt!",
		// 131
		"Beluza of the Vast Land :\nI am Beluza of the Vast Land.",
		// 132
		"Beluza of the Vast Land :\nOne of the Demon King’s Elite 4!",
		// 133
		"Beluza of the Vast Land :\nI cannot allow your kind to get any closer to the Demon King.",
		// 134
		"Beluza of the Vast Land :\nNot a single one of you will pass through here!",
		// 135
		"Soldier :\nOh …\nI see.",
		// 136
		"Soldier :\nClassic. This one’s got to be the weakest of the Elite 4.",
		// 137
		"Elf :\nThat would be the normal order, yes.",
		// 138
		"Beluza of the Vast Land :\n!!",
		// 139
		"Beluza of the Vast Land :\nYou.. You scoundrels!",
		// 140
		"Beluza of the Vast Land :\nYou actually think there’s a chance that’s true?!",
		// 141
		"Beluza of the Vast Land :\nNo, it not even a matter of chance!",
		// 142
		"Beluza of the Vast Land :\nRegardless, none of you are to take a step closer!",
		// 143
		"Beluza of the Vast Land :\nNot one step!",
		// 144
		"Mage :\nThere she goes…",
		// 145
		"Holy Knight :\nI guess we got her right where it hurts…",
		// 146
		"Holy Knight :\nForget about it. Let’s hurry forward!",
		// 147
		"Beluza of the Vast Land :\nUgh…\nIt can’t be!",
		// 148
		"Soldier :\nLooks like you really were the weakest of the four.",
		// 149
		"Holy Knight :\nThat wasn’t much of a fight.",
		// 150
		"Elf :\nTrue, true.",
		// 151
		"Elf :\nBut remember, a stronger opponent is coming up next for sure.",
		// 152
		"Soldier :\nI sure hope so.",
		// 153
		"Beluza of the Vast Land :\n*Writhing in pain*…",
		// 154
		"Mage :\n(I feel kind of bad for her.)",
		// 155
		"??? :\nStop right where you are.",
		// 156
		"??? :\nYou’re not to go… any farther… *cough* *cough*.",
		// 157
		"??? :\nI won’t let you past here.",
		// 158
		"Holy Knight :\nHere we go again.",
		// 159
		"??? :\nI’m one of the…",
		// 160
		"??? :\n*Cough*",
		// 161
		"??? :\nOne of the Elite 4..",
		// 162
		"??? :\n*Cough* *cough*.",
		// 163
		"??? :\nElite 4…",
		// 164
		"??? :\n*Cough* *wheeze*.",
		// 165
		"??? :\nHaaachoooo!!",
		// 166
		"Soldier :\nHey, hey!\nYou okay?",
		// 167
		"??? :\nI’m.. *cough*.\nOne of the Elite 4…",
		// 168
		"??? :\nHaachooooooey!",
		// 169
		"??? :\nHa-ha-Hachoooooooeeeeey!",
		// 170
		"??? :\n*Huff* *huff*…",
		// 171
		"Elf :\nUm…\nWant me to pat your back?",
		// 172
		"??? :\nN-no… I’m fine…",
		// 173
		"??? :\n*Cough* *cough* *wheeze*.",
		// 174
		"??? :\nHachooooeeyy!",
		// 175
		"??? :\nI’ll…",
		// 176
		"??? :\nI’ll be back!",
		// 177
		"Mage :\n….",
		// 178
		"Mage :\n…Just what on earth was that?",
		// 179
		"Elf :\nProbably caught a cold thanks to that skimpy outfit…",
		// 180
		"Soldier :\nWe’re not ones to talk, either…",
		// 181
		"??? :\nYou did well to defeat me.\nYou truly are a great Hero.",
		// 182
		"Soldier :\nNo, really, who are you?!",
		// 183
		"??? :\nMe?",
		// 184
		"??? :\nI’m one of the Elite 4…*cough*.",
		// 185
		"??? :\nOne of the Elite 4--*wheeze*.",
		// 186
		"??? :\nElite 4!... *Cough* *wheeze*.",
		// 187
		"??? :\nHaaaachooooooey!",
		// 188
		"Elf :\nJeez, enough already!\nWe don’t need to know your name!",
		// 189
		"??? :\nM-my name is.. *cough*!\n*Cough* *wheeze*.",
		// 190
		"??? :\nH-ha-haaaachooooooo!",
		// 191
		"??? :\n…*Huff* *huff*.",
		// 192
		"??? :\nI’ll…",
		// 193
		"??? :\nbe back!",
		// 194
		"Soldier :\n…",
		// 195
		"Soldier :\nWho on earth was that guy…?",
		// 196
		"Mage :\nTake care…",
		// 197
		"??? :\nWait right there!",
		// 198
		"??? :\nHoooooahhhhh!!",
		// 199
		"Blazing Fira :\nI’m the Blazing Fira!\nOne of the Elite 4!",
		// 200
		"Blazing Fira :\nYou’re the Hero!\nWoah, feel that intensity burning!!",
		// 201
		"Holy Knight :\n…Jeez, it’s already hot outside, and now this pyromaniac had to come out.",
		// 202
		"Blazing Fira :\nWell then, let’s light the fuse on this party now!",
		// 203
		"Blazing Fira :\n…Is what I would say,\nbut I can’t hog all the fun for myself.",
		// 204
		"Blazing Fira :\nGo have a little fun with the other guys first!",
		// 205
		"Blazing Fira :\nThen you’ll be ready for the fiery battle with me!",
		// 206
		"Elf :\nThis guy… really has a burning passion…",
		// 207
		"Blazing Fira :\nI said what I had to say so go on out there and have some fun!",
		// 208
		"Mage :\nLooks like he came just to say that.",
		// 209
		"Soldier :\nWell now…",
		// 210
		"Soldier :\nThis looks like fun!",
		// 211
		"Soldier :\nLet’s do it and beat the fire out of him!",
		// 212
		"Holy Knight :\nLooks like we’ve got one like that in our group too…",
		// 213
		"Blazing Fira :\nWooowee!\nYou guys ain’t bad!",
		// 214
		"Blazing Fira :\nI lose this one!",
		// 215
		"Blazing Fira :\nGo on ahead!",
		// 216
		"Soldier :\nYou’re not a bad fight!",
		// 217
		"Blazing Fira :\nThat’s my line!",
		// 218
		"Soldier and Blazing Fira :\nHehehe!",
		// 219
		"Soldier :\nLet’s meet again!\nAs friends (rivals)!",
		// 220
		"Blazing Fira :\nSounds good!",
		// 221
		"Mage :\n… Everyone’s getting along so well.",
		// 222
		"Holy Knight :\nEnough of this. Let’s get moving!",
		// 223
		"Fynn of the Wind :\nFynn of the Wind allows you to pass no more!",
		// 224
		"Elf :\nFinally, the last of the 4 is here!",
		// 225
		"Holy Knight :\nIf we beat this guy, we’ll make it to the Demon King.",
		// 226
		"Fynn of the Wind :\nBeat me?\nNonsense.",
		// 227
		"Fynn of the Wind :\nDo you truly believe the likes of you could defeat Fynn, the strongest of the Elite 4?",
		// 228
		"Fynn of the Wind :\nLeave now, and I may spare your lives.",
		// 229
		"Fynn of the Wind :\nHowever, choose to continue, and I warn you...",
		// 230
		"Fynn of the Wind :\nOnly death awaits!",
		// 231
		"Mage :\nI’m s-scared!",
		// 232
		"Soldier :\nFinally, an enemy that looks worth a fight.",
		// 233
		"Holy Knight :\nNo, this one’s truly powerful.",
		// 234
		"Holy Knight :\nIt’s time to get serious.",
		// 235
		"Fynn of the Wind :\nI see…\nSo you intend to fight me.",
		// 236
		"Fynn of the Wind :\nYou leave me no choice\nLet’s finish this over there.",
		// 237
		"Soldier :\nWoah, I’m starting to get excited!",
		// 238
		"Elf :\n(Was the Holy Knight not serious until now?...)",
		// 239
		"Fynn of the Wind :\nIt can’t be!",
		// 240
		"Fynn of the Wind :\nHow could I be defeated?...",
		// 241
		"Fynn of the Wind :\nOh, great Devil King… Please…\nForgive me…",
		// 242
		"??? :\nThat’s enough,\nFynn of the Wind.",
		// 243
		"Elf :\nThe Devil King!!",
		// 244
		"Devil King :\nIncredible. To think you’d actually make it this far, Hero.",
		// 245
		"Devil King :\nIt seems I should have dealt with you myself from the start.",
		// 246
		"Devil King :\nCome attack me at the last moment!\nLet us settle this once and for all!",
		// 247
		"Holy Knight :\nThe final better has finally come.\nReady, Hero?",
		// 248
		"Mage :\nI’m getting nervous…",
		// 249
		"Soldier :\nSo close to that reward, I can smell it!",
		// 250
		"Elf :\nThe time has come, Hero!",
		// 251
		"Elf :\nLet’s go!",
		// 252
		"Devil King :\nGwaaaarrrrrrr!!!",
		// 253
		"Devil King :\nHow could anyone…possibly…defeat me!",
		// 254
		"Mage :\nWe did it! We defeated the Demon King!",
		// 255
		"Elf :\nThis is sure to solve the depression,\nextreme weather, unemployment, and even bring back that girl the King likes!",
		// 256
		"Holy Knight :\n(Doubt it.)",
		// 257
		"Soldier :\nFinally getting my hands on that reward!",
		// 258
		"Devil King :\nFufu… Enjoy it while it lasts.",
		// 259
		"Devil King :\nBut don’t ever think this is the end.",
		// 260
		"Devil King :\nThere are beings much more powerful and frightening than me in this world…",
		// 261
		"Devil King :\nJust wait. They’ll destroy you all!",
		// 262
		"Devil King :\nFufufu…",
		// 263
		"Devil King :\nHahaha…",
		// 264
		"Devil King :\nAhhhhahahahahaaa!!",
		// 265
		"Elf :\n…",
		// 266
		"Elf :\n…Looks like he left.",
		// 267
		"Soldier :\nGuess he wants to be alone?\nHe was crying a little.",
		// 268
		"Holy Knight :\nWell, now that we’ve defeated the Demon King,\nI suppose this adventure has come to an end.",
		// 269
		"Elf :\nWhat? Over already?",
		// 270
		"Elf :\nDon’t we need to defeat those incredibly strong guys the Demon King was just talking about?",
		// 271
		"Soldier :\nI mean…\nDo we really, though?",
		// 272
		"Holy Knight :\nThe King only ordered us to defeat the Demon King, right?",
		// 273
		"Holy Knight :\nThat means we’ve already fulfilled his request.",
		// 274
		"Soldier :\nRight.",
		// 275
		"Soldier :\nLet’s figure out what to do about those hidden bosses after the ending!",
		// 276
		"Elf :\nUm, are you sure…?",
		// 277
		"Mage :\nWell regardless, I’ll stick with the hero in hidden dungeons, against hidden bosses, or anywhere else!",
		// 278
		"Elf :\nWell then, Hero!",
		// 279
		"Elf :\nLet’s head back to the castle!",
	};


	//No要素の内容（日本語）
	public static string[] NoTextJp = new string[]
	{
		// 0
		"エルフ :\nえっ？よく聞こえなかったです",
		// 1
		"聖騎士 :\nお前の本心はそうじゃないはずだ",
		// 2
		"戦士 :\nあー、だめだめ\nその選択肢はだめなんだなぁ",
		// 3
		"エルフ :\n勇者様は心の優しい方ですよね？",
	};

	//No要素の内容（英語）
	public static string[] NoTextEn = new string[]
	{
		// 0
		"Elf :\nWhat? Not sure I heard you right…",
		// 1
		"Holy Knight :\nI doubt that’s how you truly feel.",
		// 2
		"Soldier :\nOh, no no no.\nThat option is a real no-no.",
		// 3
		"Elf :\nI thought you were a nice guy, Hero?",
	};

	/// <summary>
	/// Unlike the tables above, this is an instance field, so each attached EventData component
	/// keeps its own value. It has no initializer and so starts at 0.
	/// </summary>
	private int m_difficultyMode;




}
