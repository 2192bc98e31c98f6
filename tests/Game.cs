using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a clean engine, no saved values, the game's static state as it was when the
/// program started, and the example's scenes registered.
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
        Scenes.Register();
        Random.InitState(1);
    }

    protected static GameObject Find(string name) => GameObject.Find(name);
    protected static T Get<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();

    protected static void Load(string scene)
    {
        Application.LoadLevel(scene);
        Engine.Frame();
    }

    /// <summary>The level loaded, its 6 s passed and the first tap given: the round is on.</summary>
    protected static GameObject StartRound()
    {
        Load("Level");
        Engine.Run(6.1f);
        Engine.Tap(960, 540);
        Engine.Frame();
        return Find("Player");
    }

    /// <summary>The player's collider touches the named object.</summary>
    protected static void Touch(string name, string message = "OnTriggerEnter") =>
        Find(name).SendMessage(message, Find("Player").GetComponent<Collider>());

    protected static void Swipe(float fromY, float toY)
    {
        Input.touches = new[] { new Touch { phase = TouchPhase.Began, position = new Vector2(500, fromY) } };
        Engine.Frame();
        Input.touches = new[] { new Touch { phase = TouchPhase.Ended, position = new Vector2(500, toY) } };
        Engine.Frame();
        Input.touches = new Touch[0];
    }
}
