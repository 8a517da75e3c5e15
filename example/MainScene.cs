/*
 * The Main scene: the battle (party, enemy slots, boss, the dead-enemy plays, cut-ins, drops), the
 * game state and its texts, the bottom buttons, the map, the party status window, the item window,
 * both tutorials, the ads and the share window, with the prefabs the scripts instantiate.
 */
using System.Linq;
using UnityEngine;

public static partial class Scenes
{
    /// <summary>
    /// Builds the Main scene in one pass, so order matters wherever a later line reads an earlier
    /// one: `sound`, `effectCamera`, `state.blackFade` and `main.ButtonWindow` must exist before
    /// the map, status and item windows copy them, and the tutorial reads main's boss and map
    /// buttons, so it comes after them.
    /// </summary>
    static void MainScene()
    {
        // The camera's AudioSource carries the field music; SoundController and BattleController
        // take this same source, and the item window takes this camera's Camera, all through
        // GetComponent on this object.
        GameObject camera = MainCamera("bgm_field");
        // StateController lives on the camera object itself, next to ScreenShot, rather than on an
        // object of its own.
        StateController state = camera.AddComponent<StateController>();
        camera.AddComponent<ScreenShot>();
        // A bare second camera; the bottom buttons, map, party window and item window all receive
        // this one reference.
        GameObject effectCamera = Obj("effectCamera");
        effectCamera.AddComponent<Camera>();
        // Root also replaces the static `atlas`, so every script given `atlas` below gets the
        // atlas made here; Root must run before those assignments.
        GameObject root = Root();
        // All visible UI goes under this panel, while controller-only objects such as sound, ads
        // and ranking hang directly under root.
        GameObject ui = Obj("UIPanel", root);

        // 音
        GameObject soundObj = Obj("SoundController", root);
        soundObj.tag = "SoundController";
        // This object gets its own AudioSource, separate from the camera's music source, which
        // SoundController is also given.
        soundObj.AddComponent<AudioSource>();
        SoundController sound = soundObj.AddComponent<SoundController>();
        // Clips builds names from a zero-based range: Clips("se", 27) gives "se0" through "se26".
        sound.audioSoce = Clips("se", 27);
        sound.mainCamera = camera;
        sound.mainCameraAudio = camera.GetComponent<AudioSource>();
        sound.lastBattleBGM = Clip("bgm_last");
        // jp is null, so Button adds no caption; this one sound toggle GameObject is then shared
        // by main, the map, the party window and the item window.
        sound.soundButton = Button("SoundSwich", ui, null, null, On(sound, "SoundSwich")).gameObject;

        // 広告・共有
        GameObject admob = Obj("AdMob", root);
        admob.AddComponent<AdMobReceiver>();
        GameObject nend = Obj("Nend", root);
        nend.AddComponent<NendAdInterstitial>();
        // ADController holds both ad objects and the share window; the window's four buttons call
        // ADController back by method name.
        ADController ad = Add<ADController>("ADController", root);
        ad.adMob = admob;
        ad.nend = nend;
        ad.nendInterStacialKey = "nend-key";
        ad.nendInterStacialSpot = "nend-spot";
        // The share window starts inactive, so its text and buttons stay hidden, and out of
        // `show`, until something activates it.
        ad.sosialButton = Obj("ShareWindow", ui, false);
        Label("ShareText", ad.sosialButton, "仲間が4人そろった！\n友だちにシェアしよう", "Four in the party!\nShare the game with your friends");
        // The LINE and Twitter captions pass no English text, so Label adds no ChangeLangage and
        // they read the same in both languages.
        Button("PostLine", ad.sosialButton, "LINE", null, On(ad, "PostLine"));
        Button("PostTwitter", ad.sosialButton, "Twitter", null, On(ad, "PostTwitter"));
        Button("ReviewWebJump", ad.sosialButton, "レビュー", "Review", On(ad, "ReviewWebJump"));
        Button("CloseWindow", ad.sosialButton, "閉じる", "Close", On(ad, "CloseWindow"));

        // 戦闘
        GameObject battleObj = Obj("BattleController", root);
        // The view and the battle logic share this one tagged object; both receive the sound
        // controller separately.
        battleObj.tag = "BattleController";
        BattleViewController view = battleObj.AddComponent<BattleViewController>();
        BattleController battle = battleObj.AddComponent<BattleController>();
        view.backTexture = Sprite("backTexture", ui, "back-0");
        GameObject battlePanel = Obj("BattlePanel", ui);
        view.gameUIPanel = battlePanel;
        view.soundControoler = sound;
        view.textColor = new Color(0.3f, 1f, 0.3f);
        // Sixteen hit effects, effect_0 to effect_15, each built with no parent, passed to
        // Host.Prefab and given a DellEffect with a 0.5 second dellTime.
        view.HitEff = Enumerable.Range(0, 16).Select(i =>
        {
            GameObject hit = Host.Prefab(Sprite("HitEffect" + i, null, "effect_" + i).gameObject);
            hit.AddComponent<DellEffect>().dellTime = 0.5f;
            return hit;
        }).ToArray();
        // The damage number is a label prefab with a one-second TweenPosition left disabled, plus
        // a DamageText script.
        view.DamageText = Host.Prefab(Label("DamageText", null, "").gameObject);
        Tween<TweenPosition>(view.DamageText, 1f);
        view.DamageText.AddComponent<DamageText>();
        view.bossCountLabel = Label("bossCountLabel", battlePanel, "", null, false);
        battle.soundControoler = sound;
        battle.audio = camera.GetComponent<AudioSource>();
        battle.BGM2 = Clip("bgm_boss");
        battle.BGM3 = Clip("bgm_spboss");
        battle.BGM4 = Clip("bgm_demonking");

        // One warning plate serves twice: BattleController holds it as WarringText, and
        // StateController holds it as bossWarringObj and, as a sprite, bossApperPlate.
        UISprite warring = Sprite("WarringText", battlePanel, "WarringPlate", false);
        // The scale tween is enabled at once and starts from zero x and y, but the plate itself
        // starts inactive.
        Tween<TweenScale>(warring.gameObject, 0.3f, true).from = new Vector3(0, 0, 1);
        battle.WarringText = warring.gameObject;
        state.bossWarringObj = warring.gameObject;
        state.bossApperPlate = warring;
        state.bossApperLabel = Label("bossApperLabel", warring.gameObject, "ボス出現!!", "Boss\nin sight!!");
        state.bossApperColor = new Color(0.5f, 0, 0.5f);

        // Every PlayerControoler below is given this one CutInPlate, which also holds the English
        // font for its two labels.
        GameObject cutInObj = Sprite("CutInPlate", battlePanel, "CutInPlate", false).gameObject;
        Tween<TweenPosition>(cutInObj, 0.2f);
        CutInPlate cutIn = cutInObj.AddComponent<CutInPlate>();
        cutIn.skillName = Label("skillName", cutInObj, "");
        cutIn.charaText = Label("charaText", cutInObj, "");
        cutIn.enFont = enFont;
        // The enemy cut-in is a separate inactive plate with only a skillName label; enemies
        // receive its GameObject, not a component.
        GameObject enemyCutIn = Sprite("EnemyCutInPlate", battlePanel, "CutInPlate", false).gameObject;
        Label("skillName", enemyCutIn, "");

        // The drop window starts inactive; view.getItemPlate takes its GameObject, while the
        // component keeps its labels, icon, atlas and English font.
        GetItemPlate itemPlate = Sprite("GetItemPlate", battlePanel, "ItemPlate", false).gameObject.AddComponent<GetItemPlate>();
        itemPlate.itemName = Label("itemName", itemPlate.gameObject, "");
        itemPlate.goldText = Label("goldText", itemPlate.gameObject, "");
        itemPlate.itemIconSprite = Sprite("itemIconSprite", itemPlate.gameObject);
        itemPlate.atlas = atlas;
        itemPlate.enFont = enFont;
        view.getItemPlate = itemPlate.gameObject;

        // The dead effect, EXP text, gold coin and treasure box prefabs are built once here and
        // shared by all five enemy slots in the loop.
        GameObject deadEff = Host.Prefab(Sprite("DeadEffect", null, "effect_dead").gameObject);
        deadEff.AddComponent<DellObject>();
        GameObject expText = Host.Prefab(Label("ExpText", null, "").gameObject);
        Tween<TweenPosition>(expText, 1f);
        expText.AddComponent<DamageText>();
        // The EXP text carries both DamageText and ExpText, with its own one-second disabled
        // TweenPosition.
        expText.AddComponent<ExpText>();
        GameObject gold = Host.Prefab(Sprite("GoldCoin", null, "Gold_1").gameObject);
        gold.AddComponent<GoldCoin>();
        GameObject box = Host.Prefab(Sprite("TorejyarBox", null, "TorejyarBox-0").gameObject);
        Tween<TweenPosition>(box, 0.5f);
        box.AddComponent<TorejyarBox>();

        view.playerTarget = new GameObject[5];
        view.enemyTarget = new GameObject[5];
        view.playerSprite = battle.playerSprite;
        view.enemySprite = battle.EnemySprite;
        // Slot i builds player i, enemy i and dead enemy i together; enemy slot 4 is the boss.
        for (int i = 0; i < 5; i++)
        {
            UISprite player = Sprite("Player" + i, battlePanel, "player_" + i, false);
            // Players sit 0.3 apart at y -0.3: i=0 gives x -0.6, i=4 gives x 0.6.
            player.transform.position = new Vector3(-0.6f + 0.3f * i, -0.3f, 0);
            battle.playerSprite[i] = player;
            battle.playerHP[i] = Add<UISlider>("PlayerHP" + i, battlePanel, false);
            PlayerControoler member = player.gameObject.AddComponent<PlayerControoler>();
            // playerID is the slot index 0 to 4, the same index used in battle.playerSprite and
            // battle.playerHP.
            member.playerID = i;
            member.playerHP = battle.playerHP[i];
            member.cutInPlate = cutIn;
            view.playerTarget[i] = player.gameObject;

            // Slot 4 becomes the boss: it is named Boss, sits at (0, 0.5), and its HP slider is
            // named BossHPBar.
            bool boss = i == 4;
            UISprite enemy = Sprite(boss ? "Boss" : "Enemy" + i, battlePanel, "", false);
            // Regular enemies sit 0.4 apart at y 0.4: slot 0 gives x -0.6, slot 3 gives x 0.6.
            enemy.transform.position = boss ? new Vector3(0, 0.5f, 0) : new Vector3(-0.6f + 0.4f * i, 0.4f, 0);
            TweenPosition slideIn = Tween<TweenPosition>(enemy.gameObject, 0.3f);
            // The slide-in reads the position set just above, so the two lines must stay in this
            // order; slot 0 slides from (-0.1, 0.4) to (-0.6, 0.4).
            slideIn.from = new Vector3(enemy.transform.position.x + 0.5f, enemy.transform.position.y, 0);
            slideIn.to = enemy.transform.position;
            battle.EnemySprite[i] = enemy;
            battle.EnemyHP[i] = Add<UISlider>(boss ? "BossHPBar" : "EnemyHP" + i, battlePanel, false);
            // Each enemy gets its slot index, its own sprite and HP slider, and the shared sound,
            // EXP text, cut-in plate and treasure box.
            EnemyControoler control = enemy.gameObject.AddComponent<EnemyControoler>();
            control.EnemyPosNum = i;
            control.atlas = atlas;
            control.enemySprite = enemy;
            control.enemyHP = battle.EnemyHP[i];
            control.soundController = sound;
            control.ExpText = expText;
            control.UIPanel = battlePanel;
            control.cutInPlate = enemyCutIn;
            control.TorejarBox = box;
            control.extraColor = new Color(1f, 0.85f, 0f);
            view.enemyTarget[i] = enemy.gameObject;

            // Each slot's dead-enemy sprite starts inactive with a one-second disabled tween; it
            // points back to the live enemy, and the enemy points to it through deadEnemyTexture.
            UISprite deadSprite = Sprite("DeadEnemy" + i, battlePanel, "", false);
            Tween<TweenPosition>(deadSprite.gameObject, 1f);
            DeadEnemy dead = deadSprite.gameObject.AddComponent<DeadEnemy>();
            dead.atlas = atlas;
            dead.deadEnemySprite = deadSprite;
            dead.defoltEnemySprite = enemy.gameObject;
            dead.deadEff = deadEff;
            dead.enemyTarget = enemy.gameObject;
            dead.Gold = gold;
            dead.soundController = sound;
            dead.deadAudioNum = 19;
            control.deadEnemyTexture = deadSprite.gameObject;
        }
        // After the loop, slot 4's sprite and HP bar are exposed again as the boss fields, so the
        // boss is reachable by index and by name.
        battle.BossSprite = battle.EnemySprite[4];
        battle.BossHPBar = battle.EnemyHP[4].gameObject;

        // 経験値・ゴールド
        EXPBar expBar = Add<EXPBar>("EXPBar", ui);
        // The EXP and gold readouts start at "0" and "0G"; the debuglabel fills in its GameObject,
        // not the label.
        expBar.expText = Label("expText", expBar.gameObject, "0");
        expBar.goldText = Label("goldText", expBar.gameObject, "0G");
        expBar.debuglabel = Label("debuglabel", expBar.gameObject, "放置中の経験値を加算", "EXP earned while away added").gameObject;

        // ゲームの状態と文字
        state.GameText = Obj("GameText", ui, false);
        // GameText starts inactive; its label has an Animation and a disabled scale tween from
        // zero.
        UILabel gameText = Label("GameTextLabel", state.GameText, "");
        gameText.gameObject.AddComponent<Animation>();
        Tween<TweenScale>(gameText.gameObject, 0.5f).from = new Vector3(0, 0, 1);
        // The one black fade made here starts inactive; main and the map copy it from state below.
        state.blackFade = BlackFade(root);
        // Nine colours blend from blue to red as i grows: i=0 gives (0, 0.5, 1), i=8 gives about
        // (0.89, 0.5, 0.11).
        state.textColor = Enumerable.Range(0, 9).Select(i => new Color(i / 9f, 0.5f, 1f - i / 9f)).ToArray();
        // The lose window starts inactive, with a fixed hint title and an empty hintText that
        // state holds.
        state.loseWindow = Sprite("loseWindow", ui, "Window", false).gameObject;
        Label("HintTitle", state.loseWindow, "ヒント", "Hint");
        state.hintText = Label("hintText", state.loseWindow, "");
        GameObject ranking = Obj("RankingController", root);
        ranking.AddComponent<RankingController>();
        state.rankingController = ranking;
        state.soundController = sound;
        state.dansionBGM = Clip("bgm_dansion");
        state.lastDansionBGM = Clip("bgm_lastdansion");
        state.spDansionBGM = Clip("bgm_spdansion");
        state.spFealdBGM = Clip("bgm_spfield");
        state.tapPleaseText = Label("tapPleaseText", ui, "タップしてください", "Tap to continue", false).gameObject;
        state.enFont = enFont;
        state.SPDansionResultButton = Label("SPDansionResultButton", ui, "ランキングに記録しました", "Your floor is on the leaderboard", false).gameObject;
        // Button has no active parameter, so the boss-battle-end button is built active and turned
        // off on the next line.
        state.tapButton = Button("BossBattleEndButton", ui, null, null, On(state, "BossBattleEndButton")).gameObject;
        state.tapButton.SetActive(false);

        // 下部のボタン
        MainButtonController main = Add<MainButtonController>("MainButtonController", root);
        state.mainController = main;
        // ButtonWindow is active from the start and holds the bottom buttons; the map, party
        // window and item window receive it as their home object.
        main.ButtonWindow = Obj("ButtonWindow", ui);
        main.DansionWindow = Obj("DansionWindow", ui, false);
        // state.dansionButton and main.DansionWindow are the same inactive object, and dansionText
        // is shared the same way.
        state.dansionButton = main.DansionWindow;
        Label("DansionWindowLabel", main.DansionWindow, "ボスバトル中", "Boss battle");
        main.dansionText = Label("dansionText", ui, "勝利を信じて見守ろう", "Watch and believe in victory", false).gameObject;
        state.dansionText = main.dansionText;
        main.effectCamera = effectCamera;
        main.soundController = sound;
        main.soundButton = sound.soundButton;
        main.admob = admob;
        main.blackFade = state.blackFade;
        main.enableColor = new Color(0.5f, 0.5f, 0.5f);
        main.mapUIButton = Button("MapButton", main.ButtonWindow, "マップ", "Map", On(main, "MapButton"));
        main.MapButtonButton = main.mapUIButton.gameObject;
        // GetComponentInChildren finds the caption that Button made as a child, since the button
        // object itself carries a sprite, not a label.
        main.mapLabel = main.mapUIButton.GetComponentInChildren<UILabel>();
        Button("ItemButton", main.ButtonWindow, "アイテム", "Items", On(main, "ItemButton"));
        Button("PlayerStateWindowOpen", main.ButtonWindow, "編成", "Party", On(main, "PlayerStateWindowOpen"));
        main.GameSpeedChangeButton = Button("GameSpeedChange", main.ButtonWindow, null, null, On(main, "GameSpeedChange")).gameObject;
        // The speed button has no caption from Button; its label is added separately so that main
        // can hold it.
        main.gameSpeedText = Label("gameSpeedText", main.GameSpeedChangeButton, "早送り", "Fast-Foward");
        main.bossUIButton = Button("StartDansion", main.ButtonWindow, null, null, On(main, "StartDansion"));
        main.bossButton = main.bossUIButton.gameObject;
        // attackTime and bossLabel are the same label on the boss button, which the tutorial later
        // takes as bossLabel.
        main.attackTime = Label("attackTime", main.bossButton, "ボス", "BOSS");
        main.bossLabel = main.attackTime;
        // The effect button itself is not stored; only its empty label reaches main.
        main.effectButtonLabel = Label("effectButtonLabel", Button("EffectButton", main.ButtonWindow, null, null, On(main, "EffectButton")).gameObject, "");
        main.arratWindow = Sprite("arratWindow", ui, "Window", false).gameObject;
        Label("ArratText", main.arratWindow, "ボスに挑戦できるまで\nもう少し待ってね", "Wait a little before\nyou challenge the boss");
        Button("ArratWindowClose", main.arratWindow, "閉じる", "Close", On(main, "ArratWindowClose"));

        // マップ
        GameObject mapPanel = Obj("MapPanel", ui, false);
        // main.MapPanel and map.MapPlanel are the same panel, inactive until opened.
        MapControoler map = mapPanel.AddComponent<MapControoler>();
        main.MapPanel = mapPanel;
        map.MapPlanel = mapPanel;
        map.mapTexture = Sprite("mapTexture", mapPanel, "Map").gameObject;
        Tween<TweenPosition>(map.mapTexture, 0.4f).from = new Vector3(0, -1, 0);
        main.mapTexture = map.mapTexture;
        // Range(1, 9) gives 1 to 9: nine buttons, WorlcButton1 to WorlcButton9, each calling the
        // map method of the same name, with empty captions.
        map.worldMissionButton = Enumerable.Range(1, 9).Select(n => Button("WorlcButton" + n, map.mapTexture, "", null, On(map, "WorlcButton" + n))).ToArray();
        map.SPDansionButton = Button("SPDansionStart", map.mapTexture, "無限ダンジョン", "Infinite Dungeon", On(map, "SPDansionStart")).gameObject;
        // The infinite dungeon button is built active and switched off here, as Button takes no
        // active flag.
        map.SPDansionButton.SetActive(false);
        map.shopButton = Button("GoToShop", map.mapTexture, "ショップ", "Shop", On(map, "GoToShop")).gameObject;
        map.backButton = Button("MapWindowClose", map.mapTexture, "戻る", "Back", On(map, "MapWindowClose")).gameObject;
        map.missionDetealWinow = Sprite("missionDetealWinow", mapPanel, "Window", false).gameObject;
        Tween<TweenScale>(map.missionDetealWinow, 0.2f).from = new Vector3(0, 0, 1);
        map.titleText = Label("titleText", map.missionDetealWinow, "");
        // Range(1, 4) gives four mission buttons, StartMission1 to StartMission4, inside the
        // inactive detail window.
        map.missionStartButton = Enumerable.Range(1, 4).Select(n => Button("StartMission" + n, map.missionDetealWinow, "", null, On(map, "StartMission" + n)).gameObject).ToArray();
        Button("WorldCloseButton", map.missionDetealWinow, "閉じる", "Close", On(map, "WorldCloseButton"));
        map.soundControoler = sound;
        map.soundButton = sound.soundButton;
        map.admob = admob;
        map.effectCamera = effectCamera;
        map.ButtonWindow = main.ButtonWindow;
        map.blackFade = state.blackFade;

        // パーティの状態
        GameObject statePanel = Obj("PlayerStatePlanel", ui, false);
        PlayerStateWindow stateWindow = statePanel.AddComponent<PlayerStateWindow>();
        main.PlayerStatePlanel = statePanel;
        stateWindow.PlayerStatePlanel = statePanel;
        stateWindow.soundController = sound;
        stateWindow.soundButton = sound.soundButton;
        stateWindow.admob = admob;
        stateWindow.enFont = enFont;
        stateWindow.effectCamera = effectCamera;
        stateWindow.ButtonWindow = main.ButtonWindow;
        stateWindow.tyutorealHand = Sprite("LevelUpHand", statePanel, "Hand", false).gameObject;
        stateWindow.PlayerPlate = new GameObject[5];
        stateWindow.skillButton = new GameObject[5];
        // plate.label follows this order, so label[2] is levelUPNeedExp, the one given an
        // Animation below.
        string[] rows = { "name", "level", "levelUPNeedExp", "ATK", "ATKItem", "DEF", "DEFItem", "HP", "HPItem" };
        for (int i = 0; i < 5; i++)
        {
            // Object and handler names use n = i + 1 (PlayerPlate1 to PlayerPlate5), while
            // playerID and the array slots use i (0 to 4).
            int n = i + 1;
            GameObject plateObj = Obj("PlayerPlate" + n, statePanel, false);
            PlayerStatePlate plate = plateObj.AddComponent<PlayerStatePlate>();
            plate.playerID = i;
            plate.label = rows.Select(row => Label(row + n, plateObj, "")).ToArray();
            plate.label[2].gameObject.AddComponent<Animation>();
            plate.playerSplite = Sprite("playerSplite" + n, plateObj);
            plate.LevelUPObj = Label("LevelUPObj" + n, plateObj, "レベルアップ！", "Level up!", false).gameObject;
            Tween<TweenScale>(plate.LevelUPObj, 0.3f).from = new Vector3(0, 0, 1);
            plate.getNewSkillText = Label("getNewSkillText" + n, plateObj, "スキル習得！", "New skill!", false).gameObject;
            plate.LevelUPButton = Button("LevelUPButton" + n, plateObj, "レベルアップ", "Level up", On(stateWindow, "LevelUPButton" + n)).gameObject;
            stateWindow.skillButton[i] = Button("OpenSkillDetealWindow" + n, plateObj, "スキル", "Skills", On(stateWindow, "OpenSkillDetealWindow" + n)).gameObject;
            stateWindow.PlayerPlate[i] = plateObj;
        }
        stateWindow.skillDetealWindow = Sprite("skillDetealWindow", statePanel, "Window", false).gameObject;
        Tween<TweenScale>(stateWindow.skillDetealWindow, 0.2f).from = new Vector3(0, 0, 1);
        // Three skill name labels and three detail labels, numbered 1 to 3, filled later.
        stateWindow.skillNameLabel = Enumerable.Range(1, 3).Select(n => Label("skillNameLabel" + n, stateWindow.skillDetealWindow, "")).ToArray();
        stateWindow.skillDetealTextLabel = Enumerable.Range(1, 3).Select(n => Label("skillDetealTextLabel" + n, stateWindow.skillDetealWindow, "")).ToArray();
        Button("SkillWindowClose", stateWindow.skillDetealWindow, "閉じる", "Close", On(stateWindow, "SkillWindowClose"));
        Button("PlayerStateWindowClose", statePanel, "戻る", "Back", On(stateWindow, "PlayerStateWindowClose"));

        // アイテム
        GameObject itemPanel = Obj("ItemWindowPanel", ui, false);
        main.ItemWindowPanel = itemPanel;
        ItemWindowControler items = Add<ItemWindowControler>("ItemWindow", itemPanel);
        main.itemWindowObj = items.gameObject;
        items.ItemWindowPanel = itemPanel;
        // The item window keeps the background's BoxCollider, not the sprite.
        items.BackBraundCollider = Sprite("BackBraund", itemPanel, "Window").gameObject.AddComponent<BoxCollider>();
        items.Grid = Obj("Grid", itemPanel);
        items.Grid.AddComponent<UIGrid>();
        items.cam = camera.GetComponent<Camera>();
        items.homeObj = main.ButtonWindow;
        items.soundController = sound;
        items.EffectCamera = effectCamera;
        items.soundButton = sound.soundButton;
        Button("CloseMissonWindow", itemPanel, "戻る", "Back", On(items, "CloseMissonWindow"));
        // The item icon prefab is a bare tagged object with a collider, an Animation, and sprite
        // and count labels as children.
        GameObject icon = Host.Prefab(Obj("ItemIcon"));
        icon.tag = "ItemIcon";
        icon.AddComponent<BoxCollider>();
        icon.AddComponent<Animation>();
        ItemIcon itemIcon = icon.AddComponent<ItemIcon>();
        itemIcon.itenIcon = Sprite("itenIcon", icon);
        itemIcon.haveNumLabel = Label("haveNumLabel", icon, "");
        itemIcon.atlas = atlas;
        items.ItemObj = icon;
        // The detail window starts inactive; its close button calls the item window, not the
        // detail component.
        ItemDetealWindow detail = Sprite("ItemDetealWindow", itemPanel, "Window", false).gameObject.AddComponent<ItemDetealWindow>();
        Tween<TweenScale>(detail.gameObject, 0.2f).from = new Vector3(0, 0, 1);
        detail.itemName = Label("itemName", detail.gameObject, "");
        detail.itemText = Label("itemText", detail.gameObject, "");
        detail.itemIconSprite = Sprite("itemIconSprite", detail.gameObject);
        detail.enFont = enFont;
        detail.atlas = atlas;
        items.ItemDetealWindow = detail.gameObject;
        Button("CloseItemDetealWindow", detail.gameObject, "閉じる", "Close", On(items, "CloseItemDetealWindow"));

        // チュートリアル
        GameObject[] hands = new[] { "AttackHand", "PlayerStateHand", "BossHand" }.Select(h => Sprite(h, ui, "Hand", false).gameObject).ToArray();
        // hands[1], the PlayerStateHand, goes to main, and the tutorial takes all three in this
        // order; the party window's LevelUpHand is a separate sprite.
        main.tyutorealHand = hands[1];
        state.tyutorealPanel = Obj("tyutorealPanel", ui, false);
        // The tutorial reuses main's boss and map buttons and labels, so those must be built
        // before these lines.
        tyutorealController tutorial = state.tyutorealPanel.AddComponent<tyutorealController>();
        tutorial.tyutorealWindow = Sprite("tyutorealWindow", state.tyutorealPanel, "Window", false).gameObject;
        Tween<TweenScale>(tutorial.tyutorealWindow, 0.2f).from = new Vector3(0, 0, 1);
        tutorial.titleLabel = Label("titleLabel", tutorial.tyutorealWindow, "");
        tutorial.textLabel = Label("textLabel", tutorial.tyutorealWindow, "");
        Button("TyutorealButton", tutorial.tyutorealWindow, "次へ", "Next", On(tutorial, "TyutorealButton"));
        tutorial.bossLabel = main.bossLabel;
        tutorial.mapLabel = main.mapLabel;
        tutorial.bossButton = main.bossUIButton;
        tutorial.mapButton = main.mapUIButton;
        tutorial.nomalColor = Color.white;
        tutorial.hand = hands;
        tutorial.enFont = enFont;

        TurtorealController howTo = Add<TurtorealController>("TurtorealController", ui);
        // The how-to-play button lives in the bottom ButtonWindow and passes 0 as ShowTexture's
        // argument.
        howTo.howtoplatButton = Button("ShowTexture", main.ButtonWindow, "遊び方", "How to play", On(howTo, "ShowTexture", 0)).gameObject;
        howTo.texture = Sprite("texture", howTo.gameObject, "T0", false).gameObject;
        howTo.texture.AddComponent<Animation>();
        howTo.sprite = howTo.texture.GetComponent<UISprite>();
        // The page buttons sit under an inactive buttonObj, so they stay hidden together.
        howTo.buttonObj = Obj("buttonObj", howTo.gameObject, false);
        howTo.backButton = Button("BackPage", howTo.buttonObj, "戻る", "Back", On(howTo, "BackPage")).gameObject;
        howTo.nextButton = Button("NextPage", howTo.buttonObj, "次へ", "Next", On(howTo, "NextPage")).gameObject;
        howTo.GameStartButton = Button("GameStart", howTo.buttonObj, "はじめる", "Start", On(howTo, "GameStart")).gameObject;
        howTo.trutorealSize = new[] { 4, 4, 4, 4, 4 };

        // 攻撃ボタン：アニメーションと勇者の攻撃
        main.attackButton = Button("AttackButton", main.ButtonWindow, "攻撃", "Attack",
            On(main, "AttackButtonAnimation"), On(battle.playerSprite[0].GetComponent<PlayerControoler>(), "AttackButton")).gameObject;
    }
}
