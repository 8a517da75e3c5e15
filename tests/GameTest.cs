using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as the game does on a fresh install, in English: GlobalParam as first loaded
/// (with the language that the first scene sets for scenes loaded directly),
/// the save data in a new temporary folder, Random seeded. It drives the scenes that the example
/// builds with the commands a player types, and fails if a script threw.
/// </summary>
public abstract class GameTest : IDisposable
{
    static readonly Dictionary<FieldInfo, object> initial = typeof(GlobalParam)
        .GetFields(BindingFlags.Static | BindingFlags.Public).ToDictionary(f => f, f => Copy(f.GetValue(null)));

    readonly string dataDir = Directory.CreateTempSubdirectory().FullName;
    /// <summary>What the game and the stand-ins printed.</summary>
    protected readonly StringWriter output = new StringWriter();

    protected GameTest()
    {
        foreach (KeyValuePair<FieldInfo, object> field in initial) field.Key.SetValue(null, Copy(field.Value));
        GlobalParam.langage = 1;
        Host.DataDir = dataDir;
        Host.errors.Clear();
        Host.quitRequested = false;
        UnityEngine.Random.InitState(1);
        Time.timeScale = 1;
        Environment.SetEnvironmentVariable("LANG", "en_US.UTF-8");
        Console.SetOut(output);
        Console.SetError(TextWriter.Null);
        Scenes.RegisterAll();
    }

    public void Dispose()
    {
        Directory.Delete(dataDir, true);
        Assert.Empty(Host.errors);
    }

    static object Copy(object value)
    {
        return value is Array array ? array.Clone() : value;
    }

    /// <summary>A save past the opening and the tutorial, with the given keys as well.</summary>
    protected static void Saved(params (string key, object value)[] prefs)
    {
        PlayerPrefs.SetString("OpningFlg", "true");
        PlayerPrefs.SetString("TyutorealFlg", "true");
        foreach ((string key, object value) in prefs)
        {
            if (value is int i) PlayerPrefs.SetInt(key, i);
            else PlayerPrefs.SetString(key, value.ToString());
        }
    }

    protected static void Load(string scene)
    {
        Host.LoadScene(scene);
        Host.Step();
    }

    /// <summary>Loads Main and waits for the battle to start (STEP.GAME).</summary>
    protected static void Battle()
    {
        Load("Main");
        Until(() => GlobalParam.nowStep == GlobalParam.STEP.GAME, 5);
    }

    protected static void Cmd(string line)
    {
        Program.Command(line);
    }

    protected static GameObject Find(string name)
    {
        return Program.Find(name);
    }

    protected static string Text(string name)
    {
        return Find(name).GetComponent<UILabel>().text;
    }

    protected static T Script<T>(string name)
    {
        return Find(name).GetComponent<T>();
    }

    protected static void Wait(float seconds)
    {
        for (int i = 0; i < seconds * 60; i++) Host.Step();
    }

    /// <summary>Runs frames until the condition holds; fails after the given game seconds.</summary>
    protected static void Until(Func<bool> condition, float seconds)
    {
        for (int i = 0; !condition(); i++)
        {
            Assert.True(i < seconds * 60, "timed out");
            Host.Step();
        }
    }
}
