/*
 * The host's part, which the Unity player plays for the game: loads the first scene (Main, or the
 * one named on the command line), then takes typed commands until EOF or `quit`. 60 frames make a
 * game second, unpaced. After each command it prints the labels whose text changed, and
 * "== scene NAME" on each scene load.
 *
 *   wait SECONDS    let the game run
 *   tap NAME        press on the named object, then release (OnClick); NAME#2 is the second of that name
 *   click           press on nothing (the story scenes advance on it)
 *   key NAME        press a key (Escape, Space)
 *   slide NAME V    set the slider on the named object to V (0 to 1)
 *   show            print every active label, sprite, button and slider
 *   quit
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
    static readonly Dictionary<UILabel, string> shown = new Dictionary<UILabel, string>();
    static bool loaded;

    public static void Main(string[] args)
    {
        Scenes.RegisterAll();
        Host.sceneLoaded += name =>
        {
            shown.Clear();
            loaded = true;
            Console.WriteLine("== scene " + name);
        };
        Host.LoadScene(args.Length > 0 ? args[0] : "Main");
        Frames(1);
        PrintChanges();
        string line;
        while (!Host.quitRequested && (line = Console.ReadLine()) != null)
        {
            if (line.Trim() == "quit") break;
            try { Command(line); }
            catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException)
            {
                Console.WriteLine("? " + e.Message);
            }
        }
        PlayerPrefs.Save();
    }

    /// <summary>Runs one typed command.</summary>
    public static void Command(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        switch (words[0])
        {
            case "wait":
                Frames((int)Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) * 60));
                break;
            case "tap":
                GameObject target = Find(words[1]);
                if (target == null) throw new ArgumentException("no active object " + words[1]);
                Host.Press(target);
                Frames(1);
                Host.Release();
                Frames(1);
                break;
            case "click":
                Host.Press(null);
                Frames(1);
                Host.Release();
                Frames(1);
                break;
            case "key":
                Host.Key(Enum.Parse<KeyCode>(words[1], true));
                Frames(1);
                Host.Key(null);
                Frames(1);
                break;
            case "slide":
                UIProgressBar bar = Find(words[1])?.GetComponent<UIProgressBar>();
                if (bar == null) throw new ArgumentException("no slider " + words[1]);
                bar.value = float.Parse(words[2], CultureInfo.InvariantCulture);
                Frames(1);
                break;
            case "show":
                Show();
                return;
            default:
                throw new ArgumentException("commands: wait SECONDS, tap NAME, click, key NAME, slide NAME VALUE, show, quit");
        }
        PrintChanges();
    }

    /// <summary>Runs the frames; a scene loaded by the last one gets its first frame too, so its Start has run.</summary>
    static void Frames(int count)
    {
        for (int i = 0; (i < count || loaded) && !Host.quitRequested; i++)
        {
            loaded = false;
            Host.Step();
        }
    }

    /// <summary>Active objects in the order of the scene's hierarchy, each with its name, #2, #3... on repeats.</summary>
    static List<(string name, GameObject go)> Active()
    {
        List<GameObject> order = new List<GameObject>();
        foreach (GameObject go in Host.SceneObjects.Where(g => g.transform.parent == null)) Walk(go, order);
        Dictionary<string, int> seen = new Dictionary<string, int>();
        return order.Select(go =>
        {
            seen[go.name] = seen.TryGetValue(go.name, out int n) ? n + 1 : 1;
            return (seen[go.name] == 1 ? go.name : go.name + "#" + seen[go.name], go);
        }).ToList();
    }

    static void Walk(GameObject go, List<GameObject> order)
    {
        if (!go.activeInHierarchy) return;
        order.Add(go);
        foreach (Transform child in go.transform) Walk(child.gameObject, order);
    }

    /// <summary>The active object of that name (NAME#2: the second), in the order of the hierarchy.</summary>
    public static GameObject Find(string name)
    {
        return Active().FirstOrDefault(a => a.name == name).go;
    }

    static string OneLine(string text)
    {
        return text.Replace("\n", " ");
    }

    static void PrintChanges()
    {
        foreach ((string name, GameObject go) in Active())
        {
            UILabel label = go.GetComponent<UILabel>();
            if (label == null || (shown.TryGetValue(label, out string text) && text == label.text)) continue;
            shown[label] = label.text;
            Console.WriteLine(name + ": " + OneLine(label.text));
        }
    }

    static void Show()
    {
        foreach ((string name, GameObject go) in Active())
        {
            UILabel label = go.GetComponent<UILabel>();
            UISprite sprite = go.GetComponent<UISprite>();
            UIButton button = go.GetComponent<UIButton>();
            UIProgressBar bar = go.GetComponent<UIProgressBar>();
            if (bar != null) Console.WriteLine(name + " [" + bar.value.ToString("0.00", CultureInfo.InvariantCulture) + "]");
            else if (button != null) Console.WriteLine("[" + name + "]" + (button.isEnabled ? "" : " (disabled)"));
            else if (label != null) Console.WriteLine(name + ": " + OneLine(label.text));
            else if (sprite != null) Console.WriteLine(name + " <" + sprite.spriteName + ">");
        }
    }
}
