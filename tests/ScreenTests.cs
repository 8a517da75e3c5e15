/*
 * Checks the screens around the battle: the two tutorials, sound, speed and effect switches, ad
 * and share behaviour, the back and space keys, the Controls scene's slider and switch helpers,
 * and language choice from LANG. Most tests start from a save past the tutorial, tap named objects
 * and read sprites, labels, PlayerPrefs and the printed output.
 */
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>Tutorials, sound, speed and effects, ads and sharing, and the widget helpers.</summary>
public class ScreenTests : GameTest
{
    [Fact]
    public void StepByStepTutorialMovesOnWithItsButtonAndConditions()
    {
        // Only the opening flag is saved, so the tutorial starts and disables the map and boss
        // buttons.
        PlayerPrefs.SetString("OpningFlg", "true");
        Load("Main");
        Until(() => Find("tyutorealWindow") != null, 5);
        Assert.Equal("About the Game", Text("titleLabel"));
        Assert.False(Script<UIButton>("MapButton").isEnabled);
        Assert.False(Script<UIButton>("StartDansion").isEnabled);

        // The first tap leaves the title unchanged; after 0.6 s further taps reach Manual Attacks
        // and then close the window.
        Cmd("tap TyutorealButton");
        Assert.Equal("About the Game", Text("titleLabel"));
        Wait(0.6f);
        Cmd("tap TyutorealButton");
        Assert.Equal("Manual Attacks", Text("titleLabel"));
        Wait(0.6f);
        Cmd("tap TyutorealButton");
        Assert.Null(Find("tyutorealWindow"));
        Assert.NotNull(Find("AttackHand"));

        // Reaching 5 EXP, the level-1 cost, opens the levelling tutorial within 60 frames, whose
        // hands lead to a real level-up.
        GlobalParam.HaveExp = 5;
        Until(() => Find("tyutorealWindow") != null, 1);
        Assert.Equal("Raising Your Level 1", Text("titleLabel"));
        Assert.Null(Find("AttackHand"));
        Wait(0.6f);
        Cmd("tap TyutorealButton");
        Assert.NotNull(Find("PlayerStateHand"));
        Cmd("tap PlayerStateWindowOpen");
        Assert.Null(Find("PlayerStateHand"));
        Assert.NotNull(Find("LevelUpHand"));
        Cmd("tap LevelUPButton1");
        Assert.Equal("Raising Your Level 2", Text("titleLabel"));
        Assert.Equal(1, PlayerPrefs.GetInt("PlayerLevel0"));
    }

    [Fact]
    public void ImageTutorialPagesBackAndForthToItsStartButton()
    {
        Saved();
        Battle();
        Cmd("tap ShowTexture");
        Assert.Equal("TE0", Find("texture").GetComponent<UISprite>().spriteName);
        Assert.Null(Find("BackPage"));

        // Four pages, TE0 to TE3: no BackPage on the first, no NextPage on the last.
        Cmd("tap NextPage");
        Cmd("tap NextPage");
        Cmd("tap NextPage");
        Assert.Equal("TE3", Find("texture").GetComponent<UISprite>().spriteName);
        Assert.Null(Find("NextPage"));
        Cmd("tap BackPage");
        Assert.Equal("TE2", Find("texture").GetComponent<UISprite>().spriteName);
        Assert.NotNull(Find("NextPage"));

        Cmd("tap NextPage");
        Cmd("tap GameStart");
        Assert.Null(Find("texture"));
    }

    [Fact]
    public void SoundSwitchMutesIsSavedTheMusicChangesForTheBossAndComesBackAfterAFade()
    {
        Saved();
        Battle();
        Cmd("tap SoundSwich");
        Assert.True(Find("MainCamera").GetComponent<AudioSource>().mute);
        Assert.Equal("Buttons_Mute", Find("SoundSwich").GetComponent<UISprite>().spriteName);
        Assert.Equal("Off", PlayerPrefs.GetString("Sound"));

        // The mute survives a reload into the dungeon; setting enemyNum to the mission's first
        // MissionData entry brings boss music within 3 s, playing though muted.
        GlobalParam.DansionFlg = true;
        Battle();
        AudioSource music = Find("MainCamera").GetComponent<AudioSource>();
        Assert.True(music.mute);
        Assert.Equal("bgm_dansion", music.clip.name);
        GlobalParam.enemyNum = GameData.MissionData[0, 0];
        Until(() => music.clip.name == "bgm_boss", 3);
        Assert.True(music.isPlaying);
        Assert.NotNull(Find("WarringText"));

        SoundController sound = Script<SoundController>("SoundController");
        // Fading out and back in restores full volume within one second.
        sound.BGMController(false);
        Wait(0.5f);
        sound.BGMController(true);
        Wait(1);
        Assert.Equal(1f, music.volume);
    }

    [Fact]
    public void SpeedAndEffectsSwitchesToggle()
    {
        Saved();
        Battle();
        // Fast speed is 1.75; the label names the speed a tap would switch to.
        Cmd("tap GameSpeedChange");
        Assert.Equal(1.75f, Time.timeScale);
        Assert.Equal("Play", Text("gameSpeedText"));
        Cmd("tap GameSpeedChange");
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal("Fast-Foward", Text("gameSpeedText"));

        Cmd("tap EffectButton");
        Assert.Null(Find("effectCamera"));
        Assert.Equal("Effects\nOff", Text("effectButtonLabel"));
        // Effects stay off across a reload.
        Battle();
        Assert.Null(Find("effectCamera"));
        Cmd("tap EffectButton");
        Assert.NotNull(Find("effectCamera"));
    }

    [Fact]
    public void EveryNinthStartShowsAnInterstitial()
    {
        // A saved count of 8 shows an interstitial on this start and saves 1 back.
        Saved(("ADCount", 8));
        Load("Main");
        Assert.Contains("[admob] interstitial shown", output.ToString());
        Assert.Equal(1, PlayerPrefs.GetInt("ADCount"));
    }

    [Fact]
    public void ShareWindowAtFourMembersPostsOpensTheReviewAndLetsTheGameStart()
    {
        // At four members the share window stops the game and takes this start instead of the
        // interstitial.
        Saved(("PartyNum", 4), ("ADCount", 8));
        Load("Main");
        Wait(3);
        Assert.NotNull(Find("ShareWindow"));
        Assert.Equal(GlobalParam.STEP.GAMESTOP, GlobalParam.nowStep);
        Assert.DoesNotContain("interstitial shown", output.ToString());

        Cmd("tap PostTwitter");
        Assert.Matches(@"\[share\] Twitter: .+ #\S+ +https://promo\.example/site-en/", output.ToString());
        Cmd("tap PostLine");
        Assert.Contains("[share] Line: ", output.ToString());
        Cmd("tap ReviewWebJump");
        Assert.Contains("[open url] https://playstore.example/app/details?id=com.example.game", output.ToString());

        Cmd("tap CloseWindow");
        Assert.Null(Find("ShareWindow"));
        Until(() => GlobalParam.nowStep == GlobalParam.STEP.GAME, 5);
        Assert.Equal("true", PlayerPrefs.GetString("SosialButtonShow"));
    }

    [Fact]
    public void BackKeyQuitsAndTakesTheAdsDown()
    {
        Saved();
        Battle();
        Cmd("key Escape");
        Assert.True(Host.quitRequested);
        Assert.Null(Find("Nend"));
        Assert.Null(Find("AdMob"));
    }

    [Fact]
    public void WidgetHelpersFollowTheirSlidersAndSwitch()
    {
        Load("Controls");
        Assert.Equal(568, Script<UIRoot>("UIRoot").manualHeight);

        Cmd("slide PercentSlider 0.456");
        // 0.456 rounds to 46%; 0.5 becomes 128/255 because 0.5 × 255 = 127.5 rounds up.
        Assert.Equal("46%", Text("GetSliderValue"));

        Cmd("slide SliderR 0.5");
        Cmd("slide SliderG 0");
        Cmd("slide SliderB 1");
        Color color = Find("GetThemeColor").GetComponent<UISprite>().color;
        Assert.Equal(new[] { 128 / 255f, 0f, 1f }, new[] { color.r, color.g, color.b });

        Assert.Null(Find("target"));
        Assert.Equal("Off", Text("lbl_left"));
        Cmd("tap thumb");
        Assert.True(Script<ext_Switch>("ext_Switch").state);
        Assert.Equal("Shown by the switch", Text("target"));
        Assert.Equal("On", Text("lbl_right"));
        Assert.Null(Find("lbl_left"));
        Cmd("tap thumb");
        Assert.Null(Find("target"));
    }

    [Fact]
    public void JapaneseLocaleKeepsTheJapaneseTextsAndDebugLangageForcesEnglish()
    {
        // A Japanese LANG gives langage 0 and Japanese labels; the Controls scene resets langage
        // to 1 every frame.
        System.Environment.SetEnvironmentVariable("LANG", "ja_JP.UTF-8");
        Saved();
        Battle();
        Assert.Equal(0, GlobalParam.langage);
        Assert.Equal("マップ", Text("MapButtonLabel"));
        Assert.Equal("演出on", Text("effectButtonLabel"));

        Load("Controls");
        Assert.Equal(1, GlobalParam.langage);
        GlobalParam.langage = 0;
        Host.Step();
        Assert.Equal(1, GlobalParam.langage);
    }

    [Fact]
    public void SpaceKeySavesAScreenshotInTheDataFolder()
    {
        Saved();
        Battle();
        Cmd("key Space");
        Assert.Single(Directory.GetFiles(Host.DataDir, "*.png"));
    }
}
