/*
 * Plays the opening, the story events and the ending by clicking and tapping, checking the English
 * texts, the yes/no question and which scene follows with which flags saved.
 */
using UnityEngine;
using Xunit;

/// <summary>The opening, the story events and the ending.</summary>
public class StoryTests : GameTest
{
    /// <summary>Clicks the screen (a click finishes a text being typed, the next one moves on) until the condition holds.</summary>
    static void ClickUntil(System.Func<bool> condition)
    {
        // At most 300 clicks of 0.3 s each, 90 s in all.
        for (int i = 0; !condition(); i++)
        {
            Assert.True(i < 300, "never reached");
            Cmd("click");
            Wait(0.3f);
        }
    }

    [Fact]
    public void OpeningTextsAdvanceOnClickAndSkipSavesTheFlagAndLoadsMain()
    {
        // Without saved flags, Main redirects to the opening.
        Load("Main");
        Assert.Equal("OpningEvent", Host.loadedLevel);

        Wait(7);
        Assert.Equal(OpningEventData.eventTextEn[0], Text("text"));
        Assert.NotNull(Find("pointer"));
        Cmd("click");
        Assert.Equal(OpningEventData.eventTextEn[1], Text("text"));

        Cmd("tap SkipButton");
        Wait(1);
        Assert.Equal("Main", Host.loadedLevel);
        Assert.Equal("true", PlayerPrefs.GetString("OpningFlg"));
    }

    [Fact]
    public void StoryEventShowsTheNoReplyAsksAgainAndGoesOnAfterYes()
    {
        Saved();
        GlobalParam.storyMissonID = 0;
        Load("Event");
        ClickUntil(() => Find("jugeButton") != null);
        Assert.Equal(EventData.eventTextEn[4], Text("text"));

        // No shows the reply, then the same question returns.
        Cmd("tap NoButton");
        Wait(3);
        Assert.Equal(EventData.NoTextEn[0], Text("text"));
        Assert.Null(Find("jugeButton"));

        ClickUntil(() => Find("jugeButton") != null);
        Assert.Equal(EventData.eventTextEn[4], Text("text"));
        Cmd("tap YesButton");
        Assert.Equal(EventData.eventTextEn[5], Text("text"));
    }

    [Theory]
    [InlineData(0, "Main", true)]
    [InlineData(1, "Main", false)]
    [InlineData(28, "EndingEvent", false)]
    public void StoryEventEndsIntoTheDungeonMainOrTheEnding(int story, string next, bool dungeon)
    {
        // Story 0 leads into the dungeon, story 1 to the field, story 28 to the ending; each saves
        // its EventEnd flag.
        Saved();
        GlobalParam.storyMissonID = story;
        Load("Event");
        Wait(1.5f);

        Cmd("tap SkipButton");
        Wait(1);
        Assert.Equal(next, Host.loadedLevel);
        Assert.Equal(dungeon, GlobalParam.DansionFlg);
        Assert.Equal("true", PlayerPrefs.GetString("EventEnd" + story));
    }

    [Fact]
    public void EndingScrollsThenPlaysTheDialogueToTheEndingWindowAndBackToMain()
    {
        Saved();
        Load("EndingEvent");
        // The scroll ends before 7 s and its text by 9 s; then clicks bring the characters and the
        // question.
        Wait(7);
        Assert.Null(Find("panel"));
        Wait(2);
        Assert.Null(Find("textLabel"));

        ClickUntil(() => Find("chara0") != null);
        ClickUntil(() => Find("jugeButton") != null);
        Cmd("tap NoButton");
        Wait(4);
        Assert.Equal(EndingEventData.NoTextEn, Text("text"));
        ClickUntil(() => Find("jugeButton") != null);
        Cmd("tap YesButton");
        ClickUntil(() => Find("endingWindow") != null);
        Assert.Equal("Congratulations!", Text("endingText"));

        // Finishing saves the opening flag and returns to Main.
        Cmd("tap EventEndButton");
        Wait(1);
        Assert.Equal("Main", Host.loadedLevel);
        Assert.Equal("true", PlayerPrefs.GetString("OpningFlg"));
    }

    [Fact]
    public void EndingSoundSwitchMutesIsSavedAndMusicComesBackAfterAFade()
    {
        Saved();
        Load("EndingEvent");

        Cmd("tap SoundSwich");
        Assert.True(Find("MainCamera").GetComponent<AudioSource>().mute);
        Assert.Equal("Off", PlayerPrefs.GetString("Sound"));
        Cmd("tap SoundSwich");
        Assert.False(Find("MainCamera").GetComponent<AudioSource>().mute);

        EndingSoundController sound = Script<EndingSoundController>("EndingSoundController");
        sound.BGMController(false);
        Wait(0.5f);
        sound.BGMController(true);
        Wait(1);
        Assert.Equal(1f, Find("MainCamera").GetComponent<AudioSource>().volume);
    }
}
