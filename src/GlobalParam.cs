/*
 * Holds static state shared across scenes: game step, party stats, inventory, mission and mode
 * flags. Other scripts read and write these fields directly, and nothing in this class resets
 * them.
 */
using UnityEngine;

public class GlobalParam : MonoBehaviour{
    /// <summary>
    /// Game phases; NONE is -1, so TITLE starts at 0 and NUM equals the count of real steps, 11.
    /// </summary>
    public enum STEP
    {
        NONE   = -1,
        TITLE,
        GAMESTANDBY,
        GAME,
        GAMEOVER,
        GAMEEND,
        GAMECLEAR,
        ENEMYDEFET,
        TURTREAL,
        ENDING,
        SKILLPLAY,
        GAMESTOP,
        NUM,
    };


    public static STEP      nowStep;
    public static STEP      nextStep;

    //Player
    public static long[,]   playerState = new long[5,4];    //Max,Attack,Deffence,Score
    public static int[]     playerSkillState = new int[5]; 
    /// <summary>
    /// FixState is playerState after the item bonuses from GetState.ItemStateAdd; both have one row
    /// per party slot.
    /// </summary>
    public static long[,]   FixState    = new long[5,4];    //Max,Attack,Deffence,Score
    public static int[]     eqierItem   = new int[3];       //所持アイテム

    /// <summary>
    /// The five slots match the party rows; partyNum says how many are in use, starting at 1.
    /// </summary>
    public static int[]     PlayerLV    = new int[5];
    public static int[]     skillPowerUp = new int[5];
    public static int[]     skillParUp  = new int[5];
    public static int       partyNum = 1;



    public static long      haveGold;
    public static long      HaveExp;
    /// <summary>
    /// Null until GetState.ItemStateAdd allocates it from the item table.
    /// </summary>
    public static int[]     HaveItem;

    public static int       langage;

    public static bool      audioFlg;

    public static GameObject[]  LiveEnemyObj    = new GameObject[5];
    public static long[]        EnemyHPDamage   = new long[5];
    public static GameObject[]  LivePlayerObj   = new GameObject[5];

    public static bool      DansionFlg;
    public static int       MissionID;

    public static bool      windowOpenFlg;
    public static bool      AttaclEnableFlg;

    public static bool      PlayerStateWindowShowFlg;

    public static bool      ShopReroadFlg;

    public static bool      tyutorealFlg;
    public static int       tyutrealNum;

    public static bool      expTimeCheckFlg;

    /// <summary>
    /// Selects which slice of story text and event rows EventController plays.
    /// </summary>
    public static int       storyMissonID;

    public static bool      LastDansionFlg;

    public static bool      LastDropFlg;

    public static bool      SPDansionFlg;
    public static int       SPDansionFloor;


    public static bool      singInFlg;

    /// <summary>
    /// Item bonuses written by GetState.AddItemState; ItemStateAdd does not clear them when no such
    /// item is held.
    /// </summary>
    public static int       dropParUp;
    public static int       expUp;
    public static int       goldUp;

    public static bool      effectOffFlg;
    public static bool      demonKingFlg;

    public static int       Score;

    public static int       enemyNum;

    public static bool      TitleButtonFlg;

    public static bool      BossApperFlg;

    public static int       PlayerDeadNum;

    public static bool      SPDansionBossFlg;

}
