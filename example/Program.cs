/*
 * Plays a session by hand: each Application.LoadLevel is built on the next Engine.Frame, and taps,
 * keys, a held button and direct SendMessage calls stand in for a player. Show prints the last
 * frame's GUI texts and each public static Controller field whose value differs from what it last
 * recorded. The first run deletes saved preferences, plays through, then starts this program
 * again, so the second process reads the coins and unlocks the first one saved to disk.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Plays the main path through the game's scenes on the engine stand-in, printing after each step
/// what the screen shows and the Controller values that changed. Run with "again" for a new run
/// that only opens the main menu.
/// </summary>
static class Program
{
    /// <summary>
    /// All public static fields of Controller, read by reflection, so a field added there is
    /// reported with no change here.
    /// </summary>
    static readonly FieldInfo[] shared = typeof(Controller).GetFields(BindingFlags.Public | BindingFlags.Static);
    static readonly Dictionary<string, object> seen = new Dictionary<string, object>();

    static void Show(string step)
    {
        Console.WriteLine("== " + step);
        Console.WriteLine("   screen: " + string.Join(" | ", GUI.texts));
        // Equals on boxed values compares by value, so a field set again to the same number is not
        // listed.
        var changed = shared.Where(f => !Equals(seen.GetValueOrDefault(f.Name), f.GetValue(null))).ToList();
        foreach (var f in changed) seen[f.Name] = f.GetValue(null);
        Console.WriteLine("   changed: " + string.Join(", ", changed.Select(f => f.Name + "=" + f.GetValue(null))));
    }

    static void Main(string[] args)
    {
        Scenes.Register();
        foreach (var f in shared) seen[f.Name] = f.GetValue(null);
        // Only the first run, with no arguments, starts from empty preferences; the second run
        // keeps the file the first one wrote.
        if (args.Length == 0) PlayerPrefs.DeleteAll();
        Application.LoadLevel("MainMenu");
        Engine.Frame();
        Show(args.Length == 0 ? "MainMenu (saved coins)" : "A new run: MainMenu (saved coins)");
        if (args.Length > 0) return;

        // The main menu's play button belongs to the engine's scene, not to a script.
        Application.LoadLevel("Selection");
        Engine.Frame();
        Scenes.TapOn("Right");
        Scenes.TapOn("Right");
        Show("Selection: Right twice");
        Scenes.TapOn("Play");
        Engine.Frame();
        Show("Play -> " + Application.loadedLevelName);

        Scenes.TapOn("Buy_2");
        Engine.Frame();
        Show("Buy level 2 with too few coins: the question opens");
        Scenes.TapOn("Question_Yes");
        Engine.Run(2.1f);
        Show("Yes: the ad, then the reward 2 s later");
        Scenes.TapOn("Buy_2");
        Engine.Run(0.7f);
        Show("Buy level 2");
        Scenes.TapOn("Select_2");
        Engine.Frame();
        Show("Select level 2: the loading screen");

        // The loading screen hands over to the level, as the engine's scene does.
        Application.LoadLevel("Level");
        // This 1 s, the tap's two frames and the 5.5 s below add up to about 6.57 s, past the 6 s
        // in which taps are ignored.
        Engine.Run(1);
        Engine.Tap(960, 540);
        Show("Level: a tap in the first 6 s is ignored");
        Engine.Run(5.5f);
        Engine.Tap(960, 540);
        Engine.Frame();
        Show("A tap starts the round");
        Player.accelerating = true;
        Engine.Run(5);
        Show("Accelerating for 5 s");
        var player = GameObject.Find("Player");
        Input.SetKey(KeyCode.A, true);
        Engine.Frame();
        Input.SetKey(KeyCode.A, false);
        // No physics runs, so the coin's trigger method is called directly with the player's
        // collider.
        GameObject.Find("Coin").SendMessage("OnTriggerEnter", player.GetComponent<Collider>());
        Engine.Run(1);
        Show("Jump with key A and touch a coin mid-jump");
        player.SendMessage("OverTake");
        Engine.Frame();
        Show("An overtake");
        Scenes.Hold("Weapon");
        Engine.Run(0.5f);
        Show("Fire held: aim shown " + GameObject.Find("Aim").GetComponent<Renderer>().enabled + ", a bullet flies " + (bool)GameObject.Find("Bullet(Clone)"));
        Input.SetMouse(false);
        Engine.Frame();
        Player.accelerating = false;
        while (!Controller.timesUp) Engine.Frame();
        // The loop above runs single frames until a script sets Controller.timesUp; this frame
        // comes one after that.
        Engine.Frame();
        Show("Time's up");
        Engine.Run(6);
        Show("The score table counts up; the total is added to the coins and saved");
        Scenes.TapOn("Next");
        Engine.Frame();
        Show("Next: level 3 unlocked and saved, loading");

        Application.LoadLevel("MainMenu");
        Engine.Frame();
        Show("MainMenu");
        // TapOn already runs the press frame and the release frame, so Application.quit can be
        // read without another frame.
        Scenes.TapOn("Quit");
        Show("Quit: " + (Application.quit ? "the game quit" : "still running"));

        // Starts this program again with the argument "again": under the dotnet host the assembly
        // path must come first, while a native executable takes the argument alone. Waiting keeps
        // the second run's output after the first.
        var again = Process.Start(new ProcessStartInfo(Environment.ProcessPath,
            Environment.ProcessPath.EndsWith("dotnet") ? "\"" + typeof(Program).Assembly.Location + "\" again" : "again"));
        again.WaitForExit();
    }
}
