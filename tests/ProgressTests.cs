/*
 * Drives the Main and Shop scenes from prepared saves to check EXP and gold earned while away,
 * buying levels, the item and skill windows, the boss button's wall-clock wait, boss dungeons won
 * and lost, the map's unlocking, the shop and the infinite dungeon. Each test seeds PlayerPrefs,
 * enters a scene, taps named objects and advances frames at 60 per second before reading labels,
 * GlobalParam fields and saved keys.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>EXP and gold, levels, items, the boss dungeons, the map, the shop and the infinite dungeon.</summary>
public class ProgressTests : GameTest
{
    /// <summary>
    /// A DateTime tick stamp for the given seconds before now, as the string the game saves; 3600 s
    /// is 36,000,000,000 ticks back.
    /// </summary>
    static string TicksAgo(double seconds) { return (DateTime.Now.Ticks - (long)(seconds * TimeSpan.TicksPerSecond)).ToString(); }

    static string Clip() { return Find("MainCamera").GetComponent<AudioSource>().clip.name; }

    [Fact]
    public void CountersCountUpAndAnHourAwayBringsItsExpAndGold()
    {
        // One hour away at stored level 10 pays 44 EXP and 22 gold, checked once the load-time
        // debug label is gone within 2.1 s (126 frames).
        Saved(("ExpAddTime", TicksAgo(3600)), ("PlayerLevel0", 10));
        Load("Main");
        Assert.NotNull(Find("debuglabel"));
        Until(() => Find("debuglabel") == null, 2.1f);
        Assert.Equal(44, GlobalParam.HaveExp);
        Assert.Equal(22, GlobalParam.haveGold);
        Assert.Equal("44", Text("expText"));
        // The stamp is rewritten at load to within the last five seconds, so a later load measures
        // from now.
        Assert.True(long.Parse(PlayerPrefs.GetString("ExpAddTime")) > long.Parse(TicksAgo(5)));

        // One frame after adding 1000, the label shows 544, halfway from 44, so it counts up
        // instead of jumping, and must reach 1044 within 60 frames.
        GlobalParam.HaveExp += 1000;
        Host.Step();
        Assert.Equal("544", Text("expText"));
        Until(() => Text("expText") == "1044", 1);
    }

    [Fact]
    public void TimeAwayBeyondTwelveHoursCountsAtOneTwoThousandth()
    {
        // Thirteen hours give 540, less than thirteen times one hour's 44 (572).
        Saved(("ExpAddTime", TicksAgo(13 * 3600)), ("PlayerLevel0", 10));
        Load("Main");
        Assert.Equal(540, GlobalParam.HaveExp);
    }

    [Fact]
    public void ExpBuysALevelAtTheShownCostAndTooLittleIsRefused()
    {
        // No PlayerLevel0 key means stored level 0, shown as Lvl.1; the display is always the
        // stored level plus one.
        Saved(("HaveExp", "100"));
        Battle();
        Cmd("tap PlayerStateWindowOpen");
        Assert.Equal("Lvl.1", Text("level1"));
        Assert.Equal("5", Text("levelUPNeedExp1"));

        // Buying deducts the shown 5 (100 → 95), saves level 1 and shows the next cost, 12; then
        // 11 EXP against 12 changes nothing.
        Cmd("tap LevelUPButton1");
        Assert.Equal(95, GlobalParam.HaveExp);
        Assert.Equal("Lvl.2", Text("level1"));
        Assert.Equal(1, PlayerPrefs.GetInt("PlayerLevel0"));
        Assert.Equal("12", Text("levelUPNeedExp1"));
        Assert.NotNull(Find("LevelUPObj1"));

        GlobalParam.HaveExp = 11;
        Cmd("tap LevelUPButton1");
        Assert.Equal(11, GlobalParam.HaveExp);
        Assert.Equal(1, GlobalParam.PlayerLV[0]);
    }

    [Fact]
    public void SkillWindowShowsLearnedAndLockedSkills()
    {
        Saved(("PlayerLevel0", 5));
        Battle();
        Cmd("tap PlayerStateWindowOpen");

        Cmd("tap OpenSkillDetealWindow1");
        Assert.Equal(PlayerData.SkillNameEn[0], Text("skillNameLabel1"));
        Assert.Equal(PlayerData.SkillTextEn[0], Text("skillDetealTextLabel1"));
        Assert.Equal(PlayerData.SkillNameEn[1], Text("skillNameLabel2"));
        Assert.Equal("This skill is unlocked at level 35", Text("skillDetealTextLabel2"));
        Cmd("tap SkillWindowClose");
        Assert.Null(Find("skillDetealWindow"));
    }

    [Fact]
    public void ItemWindowShowsOwnedItemsWithCountsLockedOnesAndTheDetailOfAnOwnedOne()
    {
        // The icon found as "#4" belongs to item 3, owned twice; the unsuffixed first icon is
        // locked and opens no detail window.
        Saved(("HaveItem3", 2));
        Battle();
        Cmd("tap ItemButton");
        Assert.Equal(" x 2", Text("haveNumLabel#4"));
        Assert.Equal("item_3", Find("itenIcon#4").GetComponent<UISprite>().spriteName);
        Assert.Equal("ButtonIcons_Lock", Find("itenIcon").GetComponent<UISprite>().spriteName);

        Cmd("tap ItemIcon(Clone)");
        Assert.Null(Find("ItemDetealWindow"));
        Cmd("tap ItemIcon(Clone)#4");
        Assert.Equal(DropItemData.ItemNameEn[3], Text("itemName"));
        Cmd("tap CloseItemDetealWindow");
        // Closing the detail window takes a few frames.
        Wait(0.2f);
        Assert.Null(Find("ItemDetealWindow"));
        Cmd("tap CloseMissonWindow");
        Assert.Null(Find("ItemWindowPanel"));
    }

    [Fact]
    public void BossButtonWaitsThirtySecondsWithItsCountdownAndTheAlert()
    {
        // Used 29.5 s ago by the wall clock, so 0.5 s of the thirty remain: 00:00 or 00:01
        // depending on rounding.
        Saved(("AttaclEnable", "false"), ("AttackTime", TicksAgo(29.5)));
        Battle();
        Assert.Matches(new Regex("^in preparation\n00:0[01]$"), Text("attackTime"));

        Cmd("tap StartDansion");
        Assert.NotNull(Find("arratWindow"));
        Cmd("tap ArratWindowClose");
        Assert.Null(Find("arratWindow"));

        // The wait is measured in saved ticks, not frames, so real sleep is needed: 29.5 + 1.6 =
        // 31.1 s passes thirty.
        System.Threading.Thread.Sleep(1600);
        Host.Step();
        Assert.Equal("BOSS", Text("attackTime"));
        Assert.Equal("true", PlayerPrefs.GetString("AttaclEnable"));
    }

    [Fact]
    public void BossDungeonFromItsButtonToTheClearWithNextMissionNewMemberAndArea()
    {
        Saved(("CarrentMisson", 1), ("MissonCler", 0), ("PlayerLevel0", 30));
        Battle();
        Cmd("tap StartDansion");
        Wait(0.6f);
        Assert.True(GlobalParam.DansionFlg);
        Assert.Equal("Challenge\nthe boss!", Text("GameTextLabel"));
        Assert.Equal("false", PlayerPrefs.GetString("AttaclEnable"));
        Until(() => GlobalParam.nowStep == GlobalParam.STEP.GAME, 5);
        // Seven enemies before the boss; each Until allows 60 s, 3600 frames.
        Assert.Equal("7 more to get the boss", Text("bossCountLabel"));
        Assert.Equal("bgm_dansion", Clip());

        Until(() => Find("Boss") != null, 60);
        Assert.Equal("bgm_boss", Clip());
        Until(() => GlobalParam.nowStep == GlobalParam.STEP.GAMECLEAR, 60);
        // Clearing mission 1 selects mission 2, grows the party to two, opens area 1 and saves one
        // cleared mission; the end button then leads to story 1.
        Assert.Equal(2, GlobalParam.MissionID);
        Assert.Equal(2, PlayerPrefs.GetInt("PartyNum"));
        Assert.Equal(1, PlayerPrefs.GetInt("currentArea"));
        Assert.Equal(1, PlayerPrefs.GetInt("MissonCler"));
        Wait(4.1f);
        Assert.Equal("Boss Defeated!", Text("GameTextLabel"));
        Assert.Contains("[nend] ad shown", output.ToString());

        Until(() => Find("BossBattleEndButton") != null, 3);
        Cmd("tap BossBattleEndButton");
        Wait(0.6f);
        Assert.Equal("Event", Host.loadedLevel);
        Assert.Equal(1, GlobalParam.storyMissonID);
    }

    [Fact]
    public void PartyWipedOutLosesTheBossBattleWithAHint()
    {
        Saved(("PartyNum", 2));
        GlobalParam.DansionFlg = true;
        Battle();
        PlayerControoler elf = Script<PlayerControoler>("Player1");

        // Killing the second member empties its LivePlayerObj slot, but the battle goes on while
        // the leader lives.
        elf.gameObject.SendMessage("Damage", elf.HP);
        Assert.Null(GlobalParam.LivePlayerObj[1]);
        Host.Step();
        Assert.Equal(GlobalParam.STEP.GAME, GlobalParam.nowStep);
        Find("Player0").SendMessage("Damage", 100000L);
        Wait(1.1f);
        Assert.Equal(GlobalParam.STEP.GAMEOVER, GlobalParam.nowStep);
        Assert.Equal("You Defeated…", Text("GameTextLabel"));
        Assert.NotNull(Find("loseWindow"));
        Assert.NotEqual("", Text("hintText"));
        Assert.Null(Find("DansionWindow"));

        Until(() => Find("BossBattleEndButton") != null, 3);
        Cmd("tap BossBattleEndButton");
        Wait(0.6f);
        // Leaving the lost battle clears DansionFlg and returns to the first field.
        Assert.False(GlobalParam.DansionFlg);
        Assert.Equal("Goblin Forest #1", Text("GameTextLabel"));
    }

    [Fact]
    public void MapShowsWorldsByAreaLocksMissionsAndStartsOne()
    {
        Saved(("currentArea", 1), ("MissonCler", 2));
        Battle();
        Cmd("tap MapButton");
        Assert.Contains("[admob] banner hidden", output.ToString());
        Assert.Equal("Goblin Forest", Text("WorlcButton1Label"));
        Assert.Equal("Cave of the Undead", Text("WorlcButton2Label"));
        Assert.Equal("????", Text("WorlcButton3Label"));
        Assert.Null(Find("WorlcButton9"));
        Assert.Null(Find("SPDansionStart"));

        // World 2's first button carries mission 2's name, so its second button starts mission 3;
        // locked world 3 and mission button 3 do nothing.
        Cmd("tap WorlcButton3");
        Assert.Null(Find("missionDetealWinow"));
        Cmd("tap WorlcButton2");
        Assert.Equal("Cave of the Undead", Text("titleText"));
        Assert.Equal(GameData.MissionNameEn[2], Text("StartMission1Label"));
        Assert.Equal("????", Text("StartMission3Label"));
        Assert.Null(Find("StartMission4"));
        Cmd("tap StartMission3");
        Wait(0.6f);
        Assert.Equal(0, GlobalParam.MissionID);

        Cmd("tap StartMission2");
        Wait(0.6f);
        Assert.Equal(3, GlobalParam.MissionID);
        Assert.Equal(3, PlayerPrefs.GetInt("CarrentMisson"));
        Assert.Null(Find("MapPanel"));
    }

    [Fact]
    public void MapCloseBringsTheBannerBack()
    {
        Saved();
        Battle();
        Cmd("tap MapButton");
        Cmd("tap MapWindowClose");
        Wait(0.5f);
        Assert.Null(Find("MapPanel"));
        Assert.Contains("[admob] banner shown", output.ToString());
    }

    [Fact]
    public void ShopSellsTheTiersItemsRaisesThePriceSavesRefusesShortGoldAndGoesBack()
    {
        Saved(("HaveGold", "1000"));
        Battle();
        Cmd("tap MapButton");
        Cmd("tap GoToShop");
        Wait(1);
        Assert.Equal("Shop", Host.loadedLevel);
        Assert.Equal(7, Host.SceneObjects.Count(o => o.name == "ShopItemPlate(Clone)"));
        Assert.Equal(DropItemData.ItemNameEn[4], Text("itemName"));
        // First of seven plates is item 4 at 500G; after one purchase the price is 1125G, more
        // than the 500 left, so the second tap is refused.
        Assert.Equal("500G", Text("price"));

        Cmd("tap BuyItem");
        Assert.Equal(500, GlobalParam.haveGold);
        Assert.Equal(1, PlayerPrefs.GetInt("HaveItem4"));
        Assert.Equal("500", PlayerPrefs.GetString("HaveGold"));
        Assert.Equal("Thank you as always!", Text("trarderText"));
        Assert.Equal("1125G", Text("price"));
        Assert.Equal("500G", Text("haveGoldNum"));

        Cmd("tap BuyItem");
        Assert.Equal(500, GlobalParam.haveGold);
        Assert.Equal("It's not enough money.", Text("trarderText"));

        Cmd("tap CloseShop");
        Wait(0.6f);
        Assert.Equal("Main", Host.loadedLevel);
    }

    [Fact]
    public void InfiniteDungeonFloorsTheDemonKingAndTheLeaderboard()
    {
        Saved(("MissonCler", 32), ("currentArea", 8), ("PlayerLevel0", 2000));
        Battle();
        Cmd("tap MapButton");
        Cmd("tap SPDansionStart");
        Wait(0.6f);
        Assert.True(GlobalParam.SPDansionFlg);
        Assert.Equal("bgm_spfield", Clip());
        Assert.Equal("Infinite Dungeon 1F", Text("GameTextLabel"));
        Until(() => GlobalParam.nowStep == GlobalParam.STEP.GAME, 5);
        Cmd("tap StartDansion");
        Wait(0.6f);
        Assert.Equal("bgm_spdansion", Clip());
        Until(() => GlobalParam.nowStep == GlobalParam.STEP.GAME, 5);
        Assert.Equal("25 more to get the boss", Text("bossCountLabel"));

        // Waits up to 7200 frames for the floor boss, then leaves it 1 HP so the next attack kills
        // it.
        Until(() => Find("Boss") != null && GlobalParam.SPDansionBossFlg, 120);
        PlayerControoler hero = Script<PlayerControoler>("Player0");
        EnemyControoler boss = Script<EnemyControoler>("Boss");
        hero.AttackAddTime = -1000;
        boss.HP = 1;
        // The killing blow draws the hit's spread, the boss's death draws three burst offsets and its
        // coins, then the one-in-ten roll for the demon king: a seed whose roll comes out 0.
        int seed = Enumerable.Range(0, 1000).First(s =>
        {
            // Replays the draws with each candidate seed; First throws if no seed below 1000 rolls
            // 0.
            System.Random r = new System.Random(s);
            for (int i = 0; i < 4; i++) r.NextDouble();
            r.Next(20, 25);
            return r.Next(0, 10) == 0;
        });
        UnityEngine.Random.InitState(seed);
        hero.AttackButton();
        Assert.True(GlobalParam.demonKingFlg);

        // The next frame saves floor 1 and posts a score of 1.
        Host.Step();
        Assert.Equal(1, PlayerPrefs.GetInt("SPDansionFloor"));
        Assert.Contains("[leaderboard] score 1", output.ToString());
        Wait(4.1f);
        Assert.Equal("Demon king\nin sight!", Text("bossApperLabel"));
        // About two seconds after the warning, the same Boss object takes the demon king's sprite
        // and the battle resumes.
        Wait(2.1f);
        Assert.Equal("SPMonsterBoss_11", boss.enemySprite.spriteName);
        Assert.Equal(GlobalParam.STEP.GAME, GlobalParam.nowStep);
        Assert.Contains("[nend] ad hidden", output.ToString());
        Until(() => Clip() == "bgm_demonking", 3);
    }
}
