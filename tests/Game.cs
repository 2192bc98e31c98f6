using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a clean engine, no saved values and the game's static state as it was
/// when the program started.
/// </summary>
public abstract class Game
{
    static readonly List<(FieldInfo, object)> statics = typeof(Controller).Assembly.GetTypes()
        .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .Where(f => !f.IsLiteral && !f.IsInitOnly).Select(f => (f, f.GetValue(null))).ToList();

    protected Game()
    {
        foreach (var (field, value) in statics) field.SetValue(null, value);
        Engine.Reset();
        PlayerPrefs.DeleteAll();
        Physics.gravity = new Vector3(0, -9.81f, 0);
        AudioListener.volume = 1;
    }
}
