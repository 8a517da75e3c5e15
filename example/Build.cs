/*
 * Small helpers with which the scene builders make and wire objects, in place of Unity's scene
 * files: objects, labels (Japanese text, with ChangeLangage for English), sprites, buttons with
 * their onClick lists, tweens, placeholder clips and fonts. Each object is named after the field or
 * handler it serves, so that `show` tells a player what can be tapped.
 */
using System.Linq;
using UnityEngine;

public static partial class Scenes
{
    static readonly Font font = new Font { name = "font-ja" };
    static readonly Font enFont = new Font { name = "font-en" };
    static UIAtlas atlas;

    public static void RegisterAll()
    {
        Host.RegisterScene("Main", MainScene);
        Host.RegisterScene("OpningEvent", OpningEvent);
        Host.RegisterScene("Event", Event);
        Host.RegisterScene("EndingEvent", EndingEvent);
        Host.RegisterScene("Shop", Shop);
        Host.RegisterScene("Controls", Controls);
    }

    static GameObject Obj(string name, GameObject parent = null, bool active = true)
    {
        GameObject go = new GameObject(name);
        if (parent != null) go.transform.parent = parent.transform;
        go.SetActive(active);
        return go;
    }

    static T Add<T>(string name, GameObject parent = null, bool active = true) where T : Component, new()
    {
        return Obj(name, parent, active).AddComponent<T>();
    }

    /// <summary>A label with a fixed text: Japanese in the scene, English through ChangeLangage.</summary>
    static UILabel Label(string name, GameObject parent, string jp, string en = null, bool active = true)
    {
        UILabel label = Add<UILabel>(name, parent, active);
        label.text = jp;
        label.trueTypeFont = font;
        if (en != null)
        {
            ChangeLangage change = label.gameObject.AddComponent<ChangeLangage>();
            change.text = en;
            change.fontChangeFlg = true;
            change.enFont = enFont;
        }
        return label;
    }

    static UISprite Sprite(string name, GameObject parent, string spriteName = "", bool active = true)
    {
        UISprite sprite = Add<UISprite>(name, parent, active);
        sprite.spriteName = spriteName;
        return sprite;
    }

    /// <summary>A button: sprite, UIButton calling the handlers, press animation, and a caption when one is given.</summary>
    static UIButton Button(string name, GameObject parent, string jp, string en, params EventDelegate[] onClick)
    {
        UIButton button = Sprite(name, parent, "Button").gameObject.AddComponent<UIButton>();
        button.onClick.AddRange(onClick);
        button.gameObject.AddComponent<Animation>();
        if (jp != null) Label(name + "Label", button.gameObject, jp, en);
        return button;
    }

    static EventDelegate On(MonoBehaviour target, string method, params object[] args)
    {
        return new EventDelegate(target, method, args);
    }

    /// <summary>A tween that waits to be played, unless it plays at once.</summary>
    static T Tween<T>(GameObject go, float duration, bool playing = false) where T : UITweener, new()
    {
        T tween = go.AddComponent<T>();
        tween.duration = duration;
        tween.enabled = playing;
        return tween;
    }

    static AudioClip Clip(string name)
    {
        return new AudioClip { name = name };
    }

    static AudioClip[] Clips(string prefix, int count)
    {
        return Enumerable.Range(0, count).Select(i => Clip(prefix + i)).ToArray();
    }

    /// <summary>The scene's UI root, with UIRoot_Custom as every scene has it, and the placeholder atlas.</summary>
    static GameObject Root()
    {
        GameObject root = Obj("UIRoot");
        root.AddComponent<UIRoot>();
        root.AddComponent<UIRoot_Custom>();
        atlas = Add<UIAtlas>("Atlas", root);
        return root;
    }

    /// <summary>The camera with the scene's music and its listener.</summary>
    static GameObject MainCamera(string bgm)
    {
        GameObject camera = Obj("MainCamera");
        camera.AddComponent<Camera>();
        camera.AddComponent<AudioSource>().clip = Clip(bgm);
        camera.AddComponent<AudioListener>();
        return camera;
    }

    /// <summary>A black sprite that fades in from black when it is shown; the scripts turn it into a fade out.</summary>
    static GameObject BlackFade(GameObject root, bool active = false)
    {
        GameObject fade = Sprite("blackFade", root, "Black", active).gameObject;
        TweenAlpha alpha = Tween<TweenAlpha>(fade, 0.5f, true);
        alpha.from = 1f;
        alpha.to = 0f;
        return fade;
    }

    /// <summary>The story scenes' text: a label typed by a TypewriterEffect that calls TextFinish.</summary>
    static UILabel StoryText(GameObject parent, MonoBehaviour controller, bool typing)
    {
        UILabel text = Label("text", parent, "");
        TypewriterEffect typewriter = text.gameObject.AddComponent<TypewriterEffect>();
        typewriter.enabled = typing;
        typewriter.onFinished.Add(On(controller, "TextFinish"));
        return text;
    }

    static UISprite[] Charas(GameObject parent, int count)
    {
        return Enumerable.Range(0, count).Select(i =>
        {
            UISprite chara = Sprite("chara" + i, parent, "player_" + i);
            chara.gameObject.AddComponent<Animation>();
            return chara;
        }).ToArray();
    }
}
