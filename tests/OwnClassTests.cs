using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The rules of the game's own classes that the first commit lacked, on objects built by hand as a scene has them.</summary>
public class OwnClassTests : GameTest
{
    PlayerControoler[] players = new PlayerControoler[5];
    EnemyControoler[] enemies = new EnemyControoler[5];
    SoundController sound;

    /// <summary>The battle part of the Main scene: party and enemy slots, the battle controllers and the sound.</summary>
    void LoadBattle()
    {
        Host.RegisterScene("battle", () =>
        {
            GameObject camera = Go("Camera");
            camera.AddComponent<AudioSource>();
            camera.AddComponent<AudioListener>();
            GameObject soundObj = Go("SoundController");
            soundObj.tag = "SoundController";
            soundObj.AddComponent<AudioSource>();
            sound = soundObj.AddComponent<SoundController>();
            sound.audioSoce = Enumerable.Range(0, 27).Select(i => new AudioClip { name = "se" + i }).ToArray();
            sound.mainCamera = camera;
            sound.mainCameraAudio = camera.GetComponent<AudioSource>();
            sound.soundButton = Go("SoundSwich");
            sound.soundButton.AddComponent<UISprite>();
            sound.soundButton.AddComponent<UIButton>();

            GameObject panel = Go("UIPanel");
            UIAtlas atlas = Go("Atlas").AddComponent<UIAtlas>();
            GameObject hit = Host.Prefab(Go("HitEffect"));
            hit.AddComponent<DellObject>();
            GameObject damageText = Host.Prefab(Go("DamageText"));
            damageText.AddComponent<UILabel>();
            damageText.AddComponent<TweenPosition>().enabled = false;
            damageText.AddComponent<DamageText>();
            GameObject expText = Host.Prefab(Go("ExpText"));
            expText.AddComponent<UILabel>();
            expText.AddComponent<TweenPosition>().enabled = false;
            expText.AddComponent<DamageText>();
            expText.AddComponent<ExpText>();
            GameObject gold = Host.Prefab(Go("GoldCoin"));
            gold.AddComponent<UISprite>();
            gold.AddComponent<GoldCoin>();
            GameObject box = Host.Prefab(Go("TorejyarBox"));
            box.AddComponent<UISprite>();
            box.AddComponent<TweenPosition>().enabled = false;
            box.AddComponent<TorejyarBox>();
            GameObject cutIn = Go("CutInPlate");
            CutInPlate plate = cutIn.AddComponent<CutInPlate>();
            cutIn.AddComponent<TweenPosition>().enabled = false;
            plate.skillName = Go("SkillName", cutIn).AddComponent<UILabel>();
            plate.charaText = Go("CharaText", cutIn).AddComponent<UILabel>();
            cutIn.SetActive(false);

            GameObject battle = Go("BattleController");
            battle.tag = "BattleController";
            BattleViewController view = battle.AddComponent<BattleViewController>();
            BattleController control = battle.AddComponent<BattleController>();
            view.HitEff = Enumerable.Repeat(hit, 16).ToArray();
            view.DamageText = damageText;
            view.gameUIPanel = panel;
            view.soundControoler = sound;
            view.backTexture = Go("BackTexture", panel).AddComponent<UISprite>();
            view.bossCountLabel = Go("BossCount", panel).AddComponent<UILabel>();
            control.soundControoler = sound;
            control.audio = camera.GetComponent<AudioSource>();
            control.WarringText = Go("WarringText", panel);
            control.WarringText.AddComponent<TweenScale>().enabled = false;
            control.WarringText.SetActive(false);
            control.BossHPBar = Go("BossHP", panel);
            control.BossHPBar.AddComponent<UISlider>();
            view.playerSprite = control.playerSprite;
            view.enemySprite = control.EnemySprite;
            view.playerTarget = new GameObject[5];
            view.enemyTarget = new GameObject[5];
            for (int i = 0; i < 5; i++)
            {
                GameObject player = Go("Player" + i, panel);
                control.playerSprite[i] = player.AddComponent<UISprite>();
                control.playerHP[i] = Go("PlayerHP" + i, panel).AddComponent<UISlider>();
                players[i] = player.AddComponent<PlayerControoler>();
                players[i].playerID = i;
                players[i].playerHP = control.playerHP[i];
                players[i].cutInPlate = plate;
                player.SetActive(false);
                control.playerHP[i].gameObject.SetActive(false);
                view.playerTarget[i] = player;

                GameObject enemy = i < 4 ? Go("Enemy" + i, panel) : control.BossHPBar;
                if (i == 4) enemy = Go("Boss", panel);
                control.EnemySprite[i] = enemy.AddComponent<UISprite>();
                control.EnemyHP[i] = i < 4 ? Go("EnemyHP" + i, panel).AddComponent<UISlider>() : control.BossHPBar.GetComponent<UISlider>();
                enemy.AddComponent<TweenPosition>().enabled = false;
                enemies[i] = enemy.AddComponent<EnemyControoler>();
                enemies[i].EnemyPosNum = i;
                enemies[i].atlas = atlas;
                enemies[i].enemySprite = control.EnemySprite[i];
                enemies[i].enemyHP = control.EnemyHP[i];
                enemies[i].soundController = sound;
                enemies[i].ExpText = expText;
                enemies[i].UIPanel = panel;
                enemies[i].TorejarBox = box;
                enemies[i].cutInPlate = Go("EnemyCutIn" + i, panel);
                Go("Label", enemies[i].cutInPlate).AddComponent<UILabel>();
                enemies[i].cutInPlate.SetActive(false);
                GameObject dead = Go("DeadEnemy" + i, panel);
                dead.AddComponent<UISprite>();
                dead.AddComponent<TweenPosition>().enabled = false;
                DeadEnemy deadEnemy = dead.AddComponent<DeadEnemy>();
                deadEnemy.atlas = atlas;
                deadEnemy.deadEnemySprite = dead.GetComponent<UISprite>();
                deadEnemy.defoltEnemySprite = enemy;
                deadEnemy.deadEff = hit;
                deadEnemy.enemyTarget = enemy;
                deadEnemy.Gold = gold;
                deadEnemy.soundController = sound;
                enemies[i].deadEnemyTexture = dead;
                dead.SetActive(false);
                enemy.SetActive(false);
                control.EnemyHP[i].gameObject.SetActive(false);
                view.enemyTarget[i] = enemy;
            }
            control.BossSprite = control.EnemySprite[4];
        });
        GlobalParam.nowStep = GlobalParam.STEP.GAME;
        GetState.GetPlayerState();
        Host.LoadScene("battle");
        Host.Step();
    }

    [Fact]
    public void HeroAttackHitsItsTargetByTheFormulaAndKillsAtZeroHP()
    {
        LoadBattle();
        PlayerControoler hero = players[0];
        EnemyControoler enemy = enemies[0];
        GlobalParam.LiveEnemyObj[1] = null;
        long hpBefore = enemy.HP;
        double a = hero.ATK, d = enemy.DEF;
        double plain = a / (a * a + d * d) * (a * a);

        hero.AttackButton();

        long damage = hpBefore - enemy.HP;
        Assert.InRange(damage, (long)System.Math.Max(1, plain * 0.95), (long)System.Math.Max(1, plain * 1.05));
        Assert.Equal(damage, GlobalParam.EnemyHPDamage[0]);

        enemy.HP = 1;
        hero.AttackButton();
        Assert.True(GlobalParam.HaveExp > 0);
        Host.Step();
        Assert.True(enemy.gameObject.activeSelf);
        Assert.Equal(enemy.HPMax, enemy.HP);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void PartyWipedOutEndsTheGame()
    {
        GlobalParam.partyNum = 2;
        LoadBattle();

        players[1].SendMessage("Damage", players[1].HP);
        Assert.Null(GlobalParam.LivePlayerObj[1]);
        Assert.NotEqual(GlobalParam.STEP.GAMEOVER, GlobalParam.nextStep);

        players[0].SendMessage("Damage", players[0].HP + 5);
        Assert.Equal(0, players[0].HP);
        Assert.Equal(0f, players[0].playerHP.value);
        Assert.Equal(2, GlobalParam.PlayerDeadNum);
        Assert.Equal(GlobalParam.STEP.GAMEOVER, GlobalParam.nextStep);
    }

    [Fact]
    public void ChangeStateRaisesAtkDefOrBothAndWearsOff()
    {
        GlobalParam.PlayerLV[0] = 20;
        LoadBattle();
        PlayerControoler hero = players[0];

        hero.ChangeState(50, 0);
        Assert.Equal(new[] { (int)(hero.ATK * 0.5f), 0, 0 }, hero.upState);
        hero.ChangeState(50, 1);
        Assert.Equal((int)(hero.DEF * 0.5f), hero.upState[1]);
        hero.upState = new int[3];
        hero.ChangeState(20, 2);
        Assert.Equal(new[] { (int)(hero.ATK * 0.2f), (int)(hero.DEF * 0.2f), 0 }, hero.upState);

        GlobalParam.nowStep = GlobalParam.STEP.GAMESTOP;
        Wait(8.1f);
        Assert.Equal(new[] { 0, 0, 0 }, hero.upState);
    }

    [Fact]
    public void GoldCoinAddsItsTiersWorthAndGoes()
    {
        LoadBattle();
        GlobalParam.haveGold = 100;
        GameObject coin = (GameObject)Object.Instantiate(enemies[0].deadEnemyTexture.GetComponent<DeadEnemy>().Gold);
        coin.GetComponent<GoldCoin>().soundController = sound;

        coin.SendMessage("GetGolgType", 7);

        Assert.Equal(115, GlobalParam.haveGold);
        Assert.Equal("Gold_7", coin.GetComponent<UISprite>().spriteName);
        Wait(0.6f);
        Assert.True(coin == null);
    }

    [Fact]
    public void GetItemPlateHidesForNothingAndTellsOfGold()
    {
        GetItemPlate plate = null;
        Host.RegisterScene("plate", () =>
        {
            GameObject go = Go("GetItemPlate");
            plate = go.AddComponent<GetItemPlate>();
            plate.itemName = Go("ItemName", go).AddComponent<UILabel>();
            plate.goldText = Go("GoldText", go).AddComponent<UILabel>();
            plate.itemIconSprite = Go("Icon", go).AddComponent<UISprite>();
            plate.atlas = go.AddComponent<UIAtlas>();
        });
        Host.LoadScene("plate");
        GlobalParam.langage = 1;

        plate.GetITemId(10000, false);
        Assert.False(plate.gameObject.activeSelf);

        plate.gameObject.SetActive(true);
        plate.GetITemId(5, true);
        Assert.Equal(DropItemData.ItemNameEn[5], plate.itemName.text);
        Assert.Contains(DropItemData.ItemState[5, 2] + "G", plate.goldText.text);
        Assert.Equal("item_5", plate.itemIconSprite.spriteName);
        Wait(1.6f);
        Assert.False(plate.gameObject.activeSelf);
    }
}
