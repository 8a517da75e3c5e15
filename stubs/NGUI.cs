/*
 * Stand-in for NGUI (global namespace, as NGUI has it): widgets, labels, sprites, a placeholder
 * atlas (every sprite is a blank 32x32: the art is missing), progress bar and slider, button,
 * EventDelegate, grid, root, the three tweens and TypewriterEffect. Only the members that the
 * game's scripts and the example's host part call. A tween plays while enabled, applies its value,
 * then disables itself and runs onFinished; a typewriter types its label's text at charsPerSecond
 * and runs onFinished when it is done or finished early.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public class EventDelegate
{
    public MonoBehaviour target;
    public string methodName;
    public object[] parameters;

    public EventDelegate(MonoBehaviour target, string methodName, params object[] parameters)
    {
        this.target = target;
        this.methodName = methodName;
        this.parameters = parameters;
    }

    public void Execute()
    {
        if (!target) return;
        MethodInfo m = target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
            null, parameters.Select(p => p.GetType()).ToArray(), null);
        m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, parameters, null);
    }

    public static void Execute(List<EventDelegate> list)
    {
        foreach (EventDelegate d in list.ToArray()) d.Execute();
    }
}

public class UIWidget : MonoBehaviour
{
    public enum Pivot { Top, Bottom }

    public Color color = Color.white;
    public int width = 100;
    public int height = 100;
    public int depth;
    public Pivot pivot;
}

public class UILabel : UIWidget
{
    public string text = "";
    public Font trueTypeFont;
    public Color gradientTop = Color.white;
    public Color gradientBottom = Color.white;
    public Color effectColor;
    public Vector2 effectDistance;
}

public class UISprite : UIWidget
{
    public string spriteName = "";
}

public class UISpriteData
{
    public int width = 32;
    public int height = 32;
}

public class UIAtlas : MonoBehaviour
{
    /// <summary>
    /// In this stub every name, even one missing from the atlas, gives a new 32x32 UISpriteData.
    /// NGUI instead returns null for an unknown name and the sprite's own size otherwise. Here
    /// GetItemPlate's 4.5 scale always gives a 144x144 icon.
    /// </summary>
    public UISpriteData GetSprite(string name)
    {
        return new UISpriteData();
    }
}

public class UIProgressBar : MonoBehaviour
{
    /// <summary>The bar whose onChange is running.</summary>
    public static UIProgressBar current;
    public List<EventDelegate> onChange = new List<EventDelegate>();
    float barValue = 1f;

    public float value
    {
        get { return barValue; }
        set
        {
            float v = Mathf.Clamp01(value);
            if (v == barValue) return;
            barValue = v;
            Changed();
        }
    }

    protected virtual void Changed()
    {
        UIProgressBar before = current;
        current = this;
        EventDelegate.Execute(onChange);
        current = before;
    }
}

public class UISlider : UIProgressBar
{
    public GameObject eventReceiver;

    protected override void Changed()
    {
        base.Changed();
        if (eventReceiver != null) eventReceiver.SendMessage("OnSliderChange", value);
    }
}

public class UIButton : MonoBehaviour
{
    public List<EventDelegate> onClick = new List<EventDelegate>();
    bool clickable = true;

    public bool isEnabled
    {
        get { return enabled && clickable; }
        set { clickable = value; }
    }

    /// <summary>The sprite shown while the button rests; it shows on the button's own sprite.</summary>
    public string normalSprite
    {
        set { UISprite sprite = GetComponent<UISprite>(); if (sprite != null) sprite.spriteName = value; }
    }

    void OnClick()
    {
        if (isEnabled) EventDelegate.Execute(onClick);
    }
}

public class UIGrid : MonoBehaviour { }

public class UIRoot : MonoBehaviour
{
    public int manualHeight = 720;
}

public static class NGUITools
{
    public static void SetActive(GameObject go, bool state)
    {
        go.SetActive(state);
    }
}

public abstract class UITweener : MonoBehaviour
{
    public float duration = 1f;
    public List<EventDelegate> onFinished = new List<EventDelegate>();
    float factor;
    int direction = 1;

    public void Play() { PlayForward(); }

    public void PlayForward()
    {
        direction = 1;
        enabled = true;
    }

    public void PlayReverse()
    {
        direction = -1;
        enabled = true;
    }

    public void ResetToBeginning()
    {
        factor = direction > 0 ? 0f : 1f;
        Apply(factor);
    }

    protected abstract void Apply(float f);

    void Update()
    {
        factor = Mathf.Clamp01(factor + direction * Time.unscaledDeltaTime / (duration > 0 ? duration : 0.0001f));
        Apply(factor);
        if (direction > 0 ? factor >= 1f : factor <= 0f)
        {
            enabled = false;
            EventDelegate.Execute(onFinished);
        }
    }
}

public class TweenPosition : UITweener
{
    public Vector3 from;
    public Vector3 to;

    public void SetStartToCurrentValue() { from = transform.position; }

    public void SetEndToCurrentValue() { to = transform.position; }

    protected override void Apply(float f) { transform.position = Vector3.Lerp(from, to, f); }
}

public class TweenScale : UITweener
{
    public Vector3 from = new Vector3(1, 1, 1);
    public Vector3 to = new Vector3(1, 1, 1);

    protected override void Apply(float f) { transform.localScale = Vector3.Lerp(from, to, f); }
}

public class TweenAlpha : UITweener
{
    public float from = 1f;
    public float to = 1f;

    protected override void Apply(float f)
    {
        UIWidget widget = GetComponent<UIWidget>();
        if (widget != null) widget.color.a = Mathf.Lerp(from, to, f);
    }
}

/// <summary>
/// This stub never cuts the label's text: it all shows at once, and only the moment of finishing is
/// timed at charsPerSecond. NGUI's TypewriterEffect instead reveals the text a few characters at a
/// time.
/// </summary>
public class TypewriterEffect : MonoBehaviour
{
    public int charsPerSecond = 20;
    public List<EventDelegate> onFinished = new List<EventDelegate>();
    float typed;
    bool typing;

    public bool isActive { get { return typing; } }

    void OnEnable()
    {
        typed = 0;
        typing = true;
    }

    /// <summary>Finishes a running one first (its onFinished runs), then types the label's text again.</summary>
    public void ResetToBeginning()
    {
        Finish();
        typed = 0;
        typing = true;
    }

    public void Finish()
    {
        if (!typing) return;
        typing = false;
        EventDelegate.Execute(onFinished);
    }

    void Update()
    {
        if (!typing) return;
        typed += charsPerSecond * Time.unscaledDeltaTime;
        if (typed >= GetComponent<UILabel>().text.Length) Finish();
    }
}
