using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as the game does on a fresh install: GlobalParam as first loaded, the save data
/// in a new temporary folder, Random seeded.
/// </summary>
public abstract class GameTest : IDisposable
{
    static readonly Dictionary<FieldInfo, object> initial = typeof(GlobalParam)
        .GetFields(BindingFlags.Static | BindingFlags.Public).ToDictionary(f => f, f => Copy(f.GetValue(null)));

    readonly string dataDir = Directory.CreateTempSubdirectory().FullName;

    protected GameTest()
    {
        foreach (KeyValuePair<FieldInfo, object> field in initial) field.Key.SetValue(null, Copy(field.Value));
        Host.DataDir = dataDir;
        UnityEngine.Random.InitState(1);
        Time.timeScale = 1;
        Host.errors.Clear();
    }

    public void Dispose()
    {
        Directory.Delete(dataDir, true);
    }

    static object Copy(object value)
    {
        return value is Array array ? array.Clone() : value;
    }

    protected static void Wait(float seconds)
    {
        for (int i = 0; i < seconds * 60; i++) Host.Step();
    }

    protected static GameObject Go(string name, GameObject parent = null)
    {
        GameObject go = new GameObject(name);
        if (parent != null) go.transform.parent = parent.transform;
        return go;
    }
}
