/*
 * Battle tests that drive the game through the GameTest helpers, then check field state, on-screen
 * text and saved PlayerPrefs. Most tests begin with Saved and Battle. The SkillMaster tests go
 * through HeldParty, which sets GlobalParam.nowStep to GAMESTOP, then call SkillMaster.DoSkill
 * directly and check HP, upState and ComboCount right after. Damage checks compare against Hit,
 * the formula the tests expect, within five percent. Chest tests read the item number from the
 * icon sprite's name and compare it with DropItemData and the HaveItem keys.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The field battle, the hero's manual attack, skills, gold coins and treasure chests.</summary>
public class BattleTests : GameTest
{
    static PlayerControoler Player(int i) { return Script<PlayerControoler>("Player" + i); }
    static EnemyControoler Enemy(int i) { return Script<EnemyControoler>("Enemy" + i); }

    /// <summary>
    /// Expected damage before any spread is a³/(a²+d²), written as a/(a²+d²)·a². For a = 100 and d
    /// = 100 it gives 1,000,000/20,000 = 50, which is half the attack when attack and defence are
    /// equal.
    /// </summary>
    static double Hit(double a, double d) { return a / (a * a + d * d) * (a * a); }

    [Fact]
    public void PartyAndEnemiesFightByThemselvesAndAKillBringsExpGoldAndANewEnemy()
    {
        Saved(("PlayerLevel0", 10));
        Battle();

        Until(() => GlobalParam.HaveExp > 0, 30);
        Assert.True(GlobalParam.haveGold > 0);
        // Either enemy may die first. Whichever slot shows its DeadEnemy marker is the one checked
        // for a refilled enemy at full HP that LiveEnemyObj points to.
        int slot = Find("DeadEnemy0") != null ? 0 : 1;
        Assert.NotNull(Find("DeadEnemy" + slot));
        Assert.Equal(Enemy(slot).HPMax, Enemy(slot).HP);
        Assert.Same(Enemy(slot).gameObject, GlobalParam.LiveEnemyObj[slot]);
        Until(() => Text("expText") == GlobalParam.HaveExp.ToString(), 2);
        Until(() => Player(0).HP < Player(0).MaxHP, 5);
    }

    [Fact]
    public void AttackButtonMakesTheHeroHitAtOnceByTheFormulaAndKillOnceAtZeroHP()
    {
        Saved();
        Battle();
        PlayerControoler hero = Player(0);
        hero.AttackAddTime = -1000;
        // The test expects the tap to hit enemy 0 alone once slot 1 of LiveEnemyObj is cleared.
        GlobalParam.LiveEnemyObj[1] = null;
        EnemyControoler enemy = Enemy(0);
        long hp = enemy.HP;

        Cmd("tap AttackButton");
        double plain = Hit(hero.ATK, enemy.DEF);
        // The loss must lie within 5% of Hit, truncated, and be at least 1. For Hit = 50 that
        // range is 47 to 52.
        Assert.InRange(hp - enemy.HP, (long)System.Math.Max(1, plain * 0.95), (long)System.Math.Max(1, plain * 1.05));

        // At 1 HP the next tap kills: exp is gained, the popup shows it followed by "EXP", and the
        // enemy is back at HPMax.
        enemy.HP = 1;
        Cmd("tap AttackButton");
        Assert.True(GlobalParam.HaveExp > 0);
        Assert.Equal(GlobalParam.HaveExp + "EXP", Text("ExpText(Clone)"));
        Assert.Equal(enemy.HPMax, enemy.HP);

        enemy.HP = 1;
        enemy.gameObject.SendMessage("Damage", 1L);
        // A second Damage right after a kill must not add exp again, so each kill is counted once.
        long exp = GlobalParam.HaveExp;
        enemy.gameObject.SendMessage("Damage", 1L);
        Assert.Equal(exp, GlobalParam.HaveExp);
    }

    [Fact]
    public void PartyAndEnemySkillsFireWithTheirCutInsThroughSkillMaster()
    {
        Saved(("PlayerLevel0", 30));
        Battle();
        PlayerControoler hero = Player(0);
        // Raising skillParUp[0] to 10000 is expected to bring the cut-in with skill 0's English
        // name. It should then give a boost of a quarter of ATK, truncated, in upState[0].
        GlobalParam.skillParUp[0] = 10000;
        Until(() => Find("CutInPlate") != null, 5);
        Assert.Equal(PlayerData.SkillNameEn[0], Text("skillName"));
        Until(() => hero.upState[0] > 0, 1);
        Assert.Equal((int)(hero.ATK * 0.25f), hero.upState[0]);

        GlobalParam.skillParUp[0] = 0;
        hero.AttackAddTime = -1000;
        // With skillParUp[0] back at 0, the test expects enemy 0, after ChoiceSprite 5, to use
        // skill 15 with its cut-in within 120 and then to show HitEffect13.
        Find("Enemy0").SendMessage("ChoiceSprite", 5);
        Until(() => Find("EnemyCutInPlate") != null, 120);
        Assert.Equal(PlayerData.SkillNameEn[15], Find("EnemyCutInPlate").GetComponentInChildren<UILabel>().text);
        Until(() => Find("HitEffect13(Clone)") != null, 1);
    }

    /// <summary>A party of five at level 20, the fight held so that only SkillMaster acts.</summary>
    void HeldParty()
    {
        Saved(("PartyNum", 5), ("PlayerLevel0", 20), ("PlayerLevel1", 20), ("PlayerLevel2", 20), ("PlayerLevel3", 20), ("PlayerLevel4", 20));
        Battle();
        // GAMESTOP is expected to hold the automatic fight, so HP and buffs change only through
        // the SkillMaster calls.
        GlobalParam.nowStep = GlobalParam.STEP.GAMESTOP;
    }

    [Theory]
    [InlineData(9, 3, 1)]
    [InlineData(12, 4, 4)]
    public void AttackSkillsHitOneOrEveryEnemyByTheSkillsPower(int skill, int user, int hits)
    {
        HeldParty();
        long[] before = Enumerable.Range(0, 4).Select(i => Enemy(i).HP).ToArray();

        SkillMaster.DoSkill(skill, user);

        int[] hit = Enumerable.Range(0, 4).Where(i => Enemy(i).HP < before[i]).ToArray();
        Assert.Equal(hits, hit.Length);
        int power = PlayerData.SkillState[skill, 1];
        double a = GlobalParam.FixState[user, 0], d = Enemy(hit[0]).DEF;
        // The first enemy hit must lose Hit(a, d) × power/100 within 5%, plus 1 for truncation.
        // For a = 200, d = 100 and power 150, Hit is 8,000,000/50,000 = 160 and the range is 228
        // to 253.
        Assert.InRange(before[hit[0]] - Enemy(hit[0]).HP, (long)(Hit(a, d) * 0.95 * power / 100), (long)(Hit(a, d) * 1.05 * power / 100) + 1);
    }

    [Fact]
    public void EnemyAttackSkillHitsAMemberByTheSkillsPowerOnce()
    {
        HeldParty();
        // ATK is fixed at 400 so that the expected damage is known.
        Enemy(0).ATK = 400;
        long[] before = Enumerable.Range(0, 5).Select(i => Player(i).HP).ToArray();

        SkillMaster.DoSkill(15, 0);

        // Single fails unless exactly one member is hurt. That member must lose Hit × 1.55 within
        // 5%; for defence 200, Hit is 320 and the range is 471 to 521.
        int hit = Enumerable.Range(0, 5).Single(i => Player(i).HP < before[i]);
        double a = Enemy(0).ATK, d = GlobalParam.FixState[hit, 1];
        Assert.InRange(before[hit] - Player(hit).HP, (long)(Hit(a, d) * 0.95 * 1.55), (long)(Hit(a, d) * 1.05 * 1.55) + 1);
    }

    [Fact]
    public void HealSkillHealsTheMostHurtMemberUpToMaxHP()
    {
        HeldParty();
        PlayerControoler hurt = Player(3);
        hurt.gameObject.SendMessage("Damage", 30L);
        Player(1).gameObject.SendMessage("Damage", 5L);

        // Skill 7 used by member 2 must fully heal member 3, who is hurt by 30, and leave member
        // 1, who is hurt by only 5, as it is. After one Step the healed member's HP bar reads 1.
        SkillMaster.DoSkill(7, 2);

        Assert.Equal(hurt.MaxHP, hurt.HP);
        Assert.Equal(Player(1).MaxHP - 5, Player(1).HP);
        Host.Step();
        Assert.Equal(1f, hurt.playerHP.value);
    }

    [Fact]
    public void BuffSkillsRaiseAtkDefOrBothForTheWholePartyAndWearOff()
    {
        HeldParty();
        PlayerControoler elf = Player(1);

        // Member 0 casts the buffs and member 1's upState is checked, so each buff must reach the
        // party and not only the user. Skill 0 adds a quarter of ATK, skill 1 a quarter of DEF,
        // and skill 2 a fifth of both.
        SkillMaster.DoSkill(0, 0);
        Assert.Equal(new[] { (int)(elf.ATK * 0.25f), 0, 0 }, elf.upState);
        SkillMaster.DoSkill(1, 0);
        Assert.Equal((int)(elf.DEF * 0.25f), elf.upState[1]);
        // upState is cleared before skill 2 so that the check sees only its values and not what
        // skills 0 and 1 left.
        elf.upState = new int[3];
        SkillMaster.DoSkill(2, 0);
        Assert.Equal(new[] { (int)(elf.ATK * 0.2f), (int)(elf.DEF * 0.2f), 0 }, elf.upState);
        Assert.NotNull(elf.stateEffect);

        // After 8.1 seconds every buff must be back to 0.
        Wait(8.1f);
        Assert.Equal(new[] { 0, 0, 0 }, elf.upState);
    }

    [Fact]
    public void ComboSkillMakesTheMembersNextAttackComeAgainAtOnce()
    {
        HeldParty();
        PlayerControoler elf = Player(1);

        // Skill 3 used by member 1 sets its ComboCount to 1. One frame in GAME with AttackAddTime
        // at 5 must use that count up and leave AttackAddTime above 1.
        SkillMaster.DoSkill(3, 1);
        Assert.Equal(1, elf.ComboCount);

        elf.AttackAddTime = 5;
        GlobalParam.nowStep = GlobalParam.STEP.GAME;
        Host.Step();
        Assert.Equal(0, elf.ComboCount);
        Assert.True(elf.AttackAddTime > 1);
    }

    [Fact]
    public void DefeatedEnemysGoldComesAsCoinsOfTheSplitTiers()
    {
        Saved();
        Battle();
        GlobalParam.nowStep = GlobalParam.STEP.GAMESTOP;
        // The dead-enemy texture is shown by hand. ChoiceSprite 13 must add enemyParam[13, 6] gold
        // and spawn two coins, Gold_6 then Gold_2, which are gone after 0.6 seconds.
        GameObject dead = Enemy(0).deadEnemyTexture;
        dead.SetActive(true);

        dead.SendMessage("ChoiceSprite", 13);

        Assert.Equal(GameData.enemyParam[13, 6], GlobalParam.haveGold);
        Assert.Equal(new[] { "Gold_6", "Gold_2" }, Host.SceneObjects.Where(o => o.name == "GoldCoin(Clone)").Select(o => o.GetComponent<UISprite>().spriteName));
        Wait(0.6f);
        Assert.DoesNotContain(Host.SceneObjects, o => o.name == "GoldCoin(Clone)");
    }

    /// <summary>Every kill drops a chest; waits for one that holds an item and returns the item.</summary>
    static int ChestWithAnItem()
    {
        Saved(("PlayerLevel0", 30));
        Battle();
        // dropParUp is raised, and Until is given 60 to reach a plate whose itemName is not empty.
        // The item number is the icon sprite's name after its first five characters.
        GlobalParam.dropParUp = 10000;
        Until(() => Find("GetItemPlate") != null && Text("itemName") != "", 60);
        return int.Parse(Find("itemIconSprite").GetComponent<UISprite>().spriteName.Substring(5));
    }

    [Fact]
    public void TreasureChestSavesItsItemAndThePlateShowsIt()
    {
        int item = ChestWithAnItem();

        Assert.Equal(DropItemData.ItemNameEn[item], Text("itemName"));
        Assert.Equal("", Text("goldText"));
        Assert.Equal(1, PlayerPrefs.GetInt("HaveItem" + item));
        Assert.Equal(1, GlobalParam.HaveItem[item]);
        Wait(1.6f);
        Assert.Null(Find("GetItemPlate"));
    }

    [Fact]
    public void TenthOfAnItemTurnsIntoGold()
    {
        // Items 0, 1, 25 and 50 start at 9. The test expects the chest to give one of them; it is
        // then turned into gold, shown as "Turned into …G", and its count stays at 9.
        foreach (int id in new[] { 0, 1, 25, 50 }) PlayerPrefs.SetInt("HaveItem" + id, 9);

        int item = ChestWithAnItem();

        Assert.Equal("Turned into " + DropItemData.ItemState[item, 2] + "G", Text("goldText"));
        Assert.Equal(9, PlayerPrefs.GetInt("HaveItem" + item));
        Assert.True(GlobalParam.haveGold >= DropItemData.ItemState[item, 2]);
    }

    [Fact]
    public void AnEmptyChestShowsNoPlate()
    {
        Saved();
        Battle();

        // The test expects GetItemShow with these arguments to show no GetItemPlate.
        Script<BattleViewController>("BattleController").GetItemShow(10000, false);

        Assert.Null(Find("GetItemPlate"));
    }
}
