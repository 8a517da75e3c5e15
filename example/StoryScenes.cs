/*
 * The three story scenes: the opening (OpningEvent), the story events between missions (Event) and
 * the ending (EndingEvent). Their text is typed by a TypewriterEffect whose onFinished calls the
 * controller's TextFinish; a click on the screen advances it.
 */
using UnityEngine;

public static partial class Scenes
{
    /// <summary>
    /// Builds the opening scene's objects under one root and hands them to OpningEventController
    /// through its public fields. The method only creates and wires objects; it starts nothing
    /// itself.
    /// </summary>
    static void OpningEvent()
    {
        GameObject root = Root();
        OpningEventController opning = Add<OpningEventController>("OpningEventController", root);
        opning.BackTexture = Sprite("BackTexture", root, "back-opning");
        // Two character sprites here, against five in the story events and the ending.
        opning.chara = Charas(root, 2);
        opning.text = StoryText(root, opning, true);
        opning.pointer = Sprite("pointer", root, "Pointer", false).gameObject;
        opning.skipButton = Button("SkipButton", root, "スキップ", "Skip", On(opning, "SkipButton")).gameObject;
        opning.charaAtlas = atlas;
        opning.blackTexture = Sprite("blackTexture", root, "Black").gameObject;
        // The black cover fades its alpha over one second, from 0 up to the tween's target, which
        // is left at TweenAlpha's default of 1.
        Tween<TweenAlpha>(opning.blackTexture, 1f).from = 0f;
        opning.enFont = enFont;
        opning.blackFade = Sprite("blackFade", root, "Black", false).gameObject;
        Tween<TweenAlpha>(opning.blackFade, 0.5f, true).from = 0f;
    }

    /// <summary>
    /// Builds the story scene between missions. Unlike the opening, it has a main camera with its
    /// own music, and the controller's object gets a second AudioSource besides the camera's.
    /// </summary>
    static void Event()
    {
        GameObject camera = MainCamera("bgm_event");
        GameObject root = Root();
        EventController story = Add<EventController>("EventController", root);
        story.mainCamera = camera;
        // This is null if the object that MainCamera returns carries no AudioSource, since
        // GetComponent gives null for a missing component.
        story.mainCameraAudio = camera.GetComponent<AudioSource>();
        story.audio = story.gameObject.AddComponent<AudioSource>();
        story.lastBattle = Clip("bgm_lastbattle");
        story.frendAudio = Clip("se_frend");
        story.backTexture = Sprite("backTexture", root, "back-0");
        story.chara = Charas(root, 5);
        story.Enemy = Sprite("Enemy", root, "", false);
        story.Enemy.gameObject.AddComponent<Animation>();
        // The enemy slides in over half a second, from x=1 to x=0, keeping y at 0.3.
        TweenPosition enemyIn = Tween<TweenPosition>(story.Enemy.gameObject, 0.5f);
        enemyIn.from = new Vector3(1, 0.3f, 0);
        enemyIn.to = new Vector3(0, 0.3f, 0);
        story.text = StoryText(root, story, false);
        story.pointer = Sprite("pointer", root, "Pointer", false).gameObject;
        story.SkipButtonObj = Button("SkipButton", root, "スキップ", "Skip", On(story, "SkipButton")).gameObject;
        story.jugeButton = Obj("jugeButton", root, false);
        // YesButton and NoButton are children of jugeButton, so making that one object active or
        // inactive shows or hides both answers together.
        Button("YesButton", story.jugeButton, "はい", "Yes", On(story, "YesButton"));
        Button("NoButton", story.jugeButton, "いいえ", "No", On(story, "NoButton"));
        story.charaAtlas = atlas;
        story.enFont = enFont;
        story.blackFade = BlackFade(root);
    }

    /// <summary>
    /// Builds the ending in this order: a sound controller with its own switch button, then the
    /// ending controller. The controller's characters, text and buttons sit under one panel, so
    /// activating the panel shows them together; the black fade and the closing window stay outside
    /// that panel.
    /// </summary>
    static void EndingEvent()
    {
        GameObject camera = MainCamera("bgm_ending");
        GameObject root = Root();
        GameObject soundObj = Obj("EndingSoundController", root);
        soundObj.AddComponent<AudioSource>();
        EndingSoundController sound = soundObj.AddComponent<EndingSoundController>();
        sound.mainCamera = camera;
        sound.audioSoce = Clips("se", 27);
        Button("SoundSwich", root, null, null, On(sound, "SoundSwich"));

        EndingEventController ending = Add<EndingEventController>("EndingEventController", root);
        ending.mainCamera = camera;
        ending.mainCameraAudio = camera.GetComponent<AudioSource>();
        ending.charaAtlas = atlas;
        ending.enFont = enFont;
        // The count comes from the length of the Japanese text array, whichever language is set.
        ending.eventEndTextNum = EndingEventData.eventTextJp.Length;
        ending.enTextPos = new Vector3(0, 2.2f, 0);
        ending.textLabel = Label("textLabel", root, "そして、勇者たちの旅は終わった……", "And so the heroes' journey came to an end...").gameObject;
        // The opening line scrolls for eight seconds, from y=-1.5 up to y=1.5. When the tween
        // finishes, its onFinished calls EndSclool on the controller.
        TweenPosition scroll = Tween<TweenPosition>(ending.textLabel, 8f, true);
        scroll.from = new Vector3(0, -1.5f, 0);
        scroll.to = new Vector3(0, 1.5f, 0);
        scroll.onFinished.Add(On(ending, "EndSclool"));
        ending.panel = Obj("panel", root, false);
        ending.chara = Charas(ending.panel, 5);
        // Every character is hidden right after creation, including chara[0], which the walk-in
        // tween below moves.
        foreach (UISprite chara in ending.chara) chara.gameObject.SetActive(false);
        // Only from is set, so chara[0] moves from x=-1 to the tween's default target, the origin,
        // in 1.5 s. YuusyaOK then runs on the controller.
        TweenPosition walkIn = Tween<TweenPosition>(ending.chara[0].gameObject, 1.5f, true);
        walkIn.from = new Vector3(-1, 0, 0);
        walkIn.onFinished.Add(On(ending, "YuusyaOK"));
        ending.text = StoryText(ending.panel, ending, true);
        ending.pointer = Sprite("pointer", ending.panel, "Pointer", false).gameObject;
        ending.skipButton = Button("SkipButton", ending.panel, "スキップ", "Skip", On(ending, "SkipButton")).gameObject;
        ending.jugeButton = Obj("jugeButton", ending.panel, false);
        Button("YesButton", ending.jugeButton, "はい", "Yes", On(ending, "YesButton"));
        Button("NoButton", ending.jugeButton, "いいえ", "No", On(ending, "NoButton"));
        // blackFade and endingWindow hang from root, not from the panel, so hiding the panel
        // leaves them as they are.
        ending.blackFade = BlackFade(root);
        ending.endingWindow = Sprite("endingWindow", root, "Window", false).gameObject;
        Label("endingText", ending.endingWindow, "クリアおめでとう！", "Congratulations!");
        Button("EventEndButton", ending.endingWindow, "タイトルへ", "To the title", On(ending, "EventEndButton"));
    }
}
