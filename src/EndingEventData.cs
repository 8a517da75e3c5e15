/*
 * Holds static ending-sequence data for a Unity component: an event table and the dialogue lines
 * shown in the ending, in Japanese and English. exEventNum is a two-dimensional table with four
 * ints per row; its own comment names the first three columns, and the fourth is 0 in every row.
 * eventTextJp and eventTextEn each hold 43 entries, and their section markers line up, so one
 * index picks the same line in either language. Everything readable is public static, so callers
 * reach it through the type name without a component instance.
 */
using UnityEngine;

/// <summary>
/// The class derives from MonoBehaviour, but its shared tables are static, not per-instance. Every
/// copy of the component therefore sees the same arrays. These are mutable arrays, so a write to an
/// element from anywhere changes it for every reader in the running game. In exEventNum the first
/// column is not unique: 30 and 41 each start two rows. That column alone therefore cannot pick out
/// a single row.
/// </summary>
public class EndingEventData : MonoBehaviour {

    /// <summary>
    /// Static, so one reference is shared by every EndingEventData component. It starts as null,
    /// and nothing in this class sets it, so any code reading it here must handle null.
    /// </summary>
    static GlobalParam m_instance = null;

    /// <summary>
    /// Per-instance, unlike the static tables: each attached component keeps its own value. The
    /// language's default for an unset int field is 0.
    /// </summary>
    private int m_difficultyMode;

    //発生させるEX-Event:新イベント（EVID)、次イベント（EVID）、人物（string）
    public static int[,] exEventNum = new int[,]    
    {

        {2, 1, 0, 0},       //プロローグ（初回）LOCK
        {2, 2, 5, 0},       //負け確後  LOCK


        {6, 0, 4, 0},       //凡庸  モブ
        {7, 3, 4, 0},       //凡庸  戦士
        {8, 3, 4, 0},       //凡庸  モブ
        {10, 0, 3, 0},      //失敗確後LOCK（聖騎士と戦士居る場合）
        {11, 3, 4, 0},      //失敗確後  戦士
        {12, 3, 3, 0},      //失敗確後  魔導
        {13, 3, 3, 0},      //失敗確後  エルフ
        {14, 3, 3, 0},      //凡庸  エルフ
        {15, 3, 3, 0},      //失敗確後  聖騎士

        {17, 0, 2, 0},      //滅亡後LOCK（聖騎士と戦士居無い場合）
        {18, 3, 3, 0},      //滅亡後  戦士
        {19, 3, 3, 0},      //滅亡後  魔導
        {20, 3, 2, 0},      //滅亡後  エルフ
        {21, 3, 3, 0},      //滅亡後  聖騎士

        {22, 3, 3, 0},      //凡庸  聖騎士
        {23, 3, 2, 0},      //凡庸  エルフ


        {24, 3, 3, 0},      //成功後　戦士
        {25, 3, 2, 0},      //成功後  魔導
        {26, 3, 4, 0},      //成功後  エルフ
        {27, 3, 2, 0},      //成功後  聖騎士


        {28, 3, 2, 0},      //滅亡直前  魔導
        {30, 3, 4, 0},      //滅亡直前  戦士
        {30, 0, 1, 0},      //滅亡直前  LOCK(エルフ・聖騎士戦士居無い場合）

        {31, 3, 1, 0},      //怠慢  戦士
        {32, 3, 2, 0},      //怠慢  魔導
        {33, 3, 1, 0},      //怠慢  エルフ
        {34, 3, 1, 0},      //怠慢  聖騎士

        {35, 3, 1, 0},      //段取り０エルフ
        {36, 3, 1, 0},      //段取り１戦士
        {37, 3, 3, 0},      //段取り２戦士
        {38, 3, 2, 0},      //段取り３聖騎士
        {39, 3, 4, 0},      //段取り４魔導

        {40, 3, 1, 0},      //邂逅 戦士
        {41, 3, 1, 0},      //再邂逅 戦士
        {41, 4, 0, 0},      //聖騎士のNG
        {42, 3, 1, 0},      //再邂逅 魔導

    };
	
    //各Event説明文（日本語）
    public static string[] eventTextJp = new string[]
    {

        //3-2
        "\n魔王討伐を終えた勇者は\n一躍有名人となる",
        "\nしかし時が経つにつれ\n人々の記憶からその存在は\n忘れ去られていった・・・",
        "\nそんな中、勇者は\n王様から与えられた\n裕福な生活を捨て\n一人、放浪の旅に出ていた\n",

        "？？？ :\n・・・あ！",
        "？？？ :\nああ！！",
        "？？？ :\nゆ、勇者さん！",

        //6.ハッピー平ⅰ魔導士
        "魔導士 :\n勇者さん！\nやっと見つけましたよ！",
        "魔導士 :\n勇者さん、また旅にご一緒させてください！",
        "魔導士 :\n一族のみんなには認めてもらえたけど、僕、まだ勇者さんと\n旅をしたくって・・・！",
        "？？？ :\nちょっとまった！",
        //7.バッド平ⅰ距離感ⅰ戦士
        "戦士 :\nあたしもまぜてくれよ",
        "魔導士 :\n戦士さん！？\n砂漠に戻っていたんじゃないんですか？",
        "戦士 :\nあー\nまぁ、そうなんだけどさ",
        "戦士 :\n暑いし通行料払う奴はいないし\nやってらんない",
        "戦士 :\nもっとでっかく稼げることが\nしたいからさ",
        "戦士 :\nあたしと一発当てようぜ！\n勇者！",
        //10.ハッピー平ⅰ聖騎士
        "？？？ :\nやれやれ・・・",
        "聖騎士 :\nまだ懲りてなかったか",
        "戦士 :\nあ！\n聖騎士、テメー！！",
        //11.バッド平ⅰ距離感ⅰ戦士
        "戦士 :\nあたしをだましただろ！",
        "聖騎士 :\nふっ・・・\nだまされるお前が悪いんだ",
        "戦士 :\nんだとぉ！",
        "戦士 :\nっていうか\nお前なにしにきたんだよ？",
        "聖騎士 :\n偶然通りがかっただけだ",
        "戦士 :\nは？",
        "聖騎士 :\nさらに偶然にも勇者\nお前と行く方向も同じようだ",
        "魔導士 :\nじゃあ、また一緒に旅ができますね！",
        "聖騎士 :\nしかたあるまい",
        "聖騎士 :\n（アンデット討伐がいやで\n逃げてきたとは言えないな）",
        //14.ハッピー平ⅰ距離感ⅰエルフ
        "？？？ :\nあれ？\nみなさん集まってどうしたんですか？",
        "魔導士 :\nエルフさん！\nどうしてここに？",
        "エルフ :\n私は勇者様に会いにきたんですよ",
        "聖騎士 :\nなにかあったのか？",
        "エルフ :\nなにかあったというか",
        "エルフ :\nむしろなにもない生活が\n面白くなくて・・・",
        "エルフ :\nお城を抜け出してきちゃいました",
        "エルフ :\n勇者様やみなさんと\n旅をしていたころが楽しくって",
        "戦士 :\nなんだよ、結局みんな戻って\nきちまったってわけかよ",
        "聖騎士 :\nしかたないやつらだ",
        "魔導士 :\nこれでまたみんなで\n旅ができますね！",
        //13.バッド平ⅰ距離感ⅰ魔導士
        "エルフ :\nと、いうことなので・・・",
        "エルフ :\n勇者様！\nまた一緒に旅をしてもらえますか？",
        "エルフ :\n勇者様！！\nこれからもよろしく\nお願いしますね！"

    };

    //各Event説明文（英語）
    public static string[] eventTextEn = new string[]
    {

        //3-2
        "Having defeated the Demon King, the hero skyrocketed to fame.",
        "However, as time passed,\npeople gradually forgot the Hero,\nuntil the Hero’s existence completed vanished.",
        "Once forgotten,\nthe hero left the comfortable life provided to him by the King, and went off on a journey alone.",

        "Mage :\n…Oh!",
        "Mage :\nHey!!",
        "Mage :\nH-hero!",

        //6.ハッピー平ⅰ魔導士
        "Mage :\nHero!\nI finally found you!",
        "Mage :\nHero, let me join you on your travels again!",
        "Mage :\nMy clan recognized me as a true Mage, but I was hoping if I could still join you on your journey…",
        "Soldier :\nWait up!",
        //7.バッド平ⅰ距離感ⅰ戦士
        "Soldier :\nLet me in, too.",
        "Mage :\nSoldier?!\nDidn’t you go back to the desert?",
        "Soldier :\nWell…\nYeah, so what?",
        "Soldier :\nIt’s hot and there’s no one to pay my toll.\nNo more. I’m done with it.",
        "Soldier :\nI need to find me something where I can get that big treasure.",
        "Soldier :\nSo what do you say?\nHow about it, Hero?",
        //10.ハッピー平ⅰ聖騎士
        "Holy Knight :\nNot this again…",
        "Holy Knight :\nLooks like you haven’t changed much.",
        "Soldier :\nOh!\nWell if it isn’t the Holy Knight! You jerk!",
        //11.バッド平ⅰ距離感ⅰ戦士
        "Soldier :\nYou tricked me!",
        "Holy Knight :\nFufu…\nGuess you were too dumb to figure it out.",
        "Soldier :\nWhat did you say?!",
        "Soldier :\nWhat did you even come here for, anyways?",
        "Holy Knight :\nI just happened to be passing by.",
        "Soldier :\nWhat?",
        "Holy Knight :\nAnd I also happen to be going the same way as the Hero.",
        "Mage :\nThen I guess you’ll be joining us, too!",
        "Holy Knight :\nIt appears so.",
        "Holy Knight :\n(I can’t tell them I really came to escape that pesky Undead clearing.)",
        //14.ハッピー平ⅰ距離感ⅰエルフ
        "Elf :\nHuh?\nWhat are you all here for?",
        "Mage :\nElf!\nWhat about you?",
        "Elf :\nI came to see the Hero.",
        "Holy Knight :\nDid something happen?",
        "Elf :\nWell, not exactly.",
        "Elf :\nI guess you could say I’m bored of my uneventful life…",
        "Elf :\nSo I escaped from the castle and came here.",
        "Elf :\nIt’s just too much fun to journey with the Hero and all of you.",
        "Soldier :\nWell, well.\nLooks like everyone’s back after all.",
        "Holy Knight :\nWe’re a hopeless bunch.",
        "Mage :\nWe can all go on adventures together again!",
        //13.バッド平ⅰ距離感ⅰ魔導士
        "Elf :\nSpeaking of which…",
        "Elf :\nHero!\nWill you journey with all of us again?",
        "Elf :\nHero!!\nI can’t wait to have new adventures together!"

    };

    /// <summary>
    /// Japanese reply from the Elf to a "no" answer. It sits outside eventTextJp, so it is read by
    /// name rather than by index, and adding lines to the array does not shift it.
    /// </summary>
    public static string NoTextJp = "エルフ :\nこの状況でもNoが言える\n勇者様はさすがですね！";
    /// <summary>
    /// English counterpart of NoTextJp. Keep the two paired when editing, the same way eventTextJp
    /// and eventTextEn stay matched entry for entry.
    /// </summary>
    public static string NoTextEn = "Elf :\nHow amazing a Hero you are to be able to say no right now!";

}
