/*
 * Tests the end-of-round score tables in the level scene. Table creates the next or restart table
 * from the player's prefab fields and runs one frame so it can start. The facts then check the
 * totals, the saved values, the counters and the buttons.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class ScoreTests : Game
{
    /// <summary>The level's next or restart score table, brought up as the round ends.</summary>
    static void Table(bool next)
    {
        var handle = Get<Player_Handle>("Player");
        UnityEngine.Object.Instantiate(next ? handle.scoretable_next : handle.scoretable_restart);
        Engine.Frame();
    }

    [Fact]
    public void TheTableAddsTheTotalToTheCoinsSavesAndCountsUp()
    {
        Load("Level");
        (Controller.score, Controller.distance, Controller.highSpeed, Controller.overtakes) = (5000, 300, 41, 2);
        Controller.totalAmount = 100;
        Table(true);
        Assert.Equal(5343, Controller.total);
        // The total is added to the 100 already held, giving 5443, which is also expected in
        // PlayerPrefs.
        Assert.Equal(5443, Controller.totalAmount);
        Assert.Equal(5443, PlayerPrefs.GetInt("totalAmount"));
        Assert.Contains("4210", GUI.texts);
        Assert.Contains("2", GUI.texts);
        Assert.Contains("Packages", GUI.texts);
        Assert.True(Get<AudioSource>("Total").isPlaying);

        Engine.Run(3);
        Assert.Contains("5000", GUI.texts);
        Assert.Contains("5343", GUI.texts);
        Assert.Equal("300", Get<ScoreTable_Info_Distance>("Distance").text);
        Assert.Equal("41", Get<ScoreTable_Info_HighSpeed>("HighSpeed").text);
        // After three seconds, the counters are expected at their targets and the counting sound
        // has stopped.
        Assert.False(Get<AudioSource>("Total").isPlaying);
    }

    [Fact]
    public void CountersJumpToEightHundredBelowWhenFarBehindAndStopOnTheirTargets()
    {
        Load("Level");
        (Controller.score, Controller.distance) = (950, 1500);
        Table(true);
        // A distance of 1500 is far enough behind to jump, so after the first frame the counter is
        // expected at 710, well within 800 of its target. The score of 950 is not far behind and
        // counts up from near zero.
        Assert.Equal(710, Get<ScoreTable_Info_Distance>("Distance").textCount, 0);
        Assert.InRange(Get<ScoreTable_Info_Score>("Score").textCount, 9, 11);
        // The second argument runs at 25 frames per second for 3.2 seconds, long enough for both
        // counters to reach their targets.
        Engine.Run(3.2f, 1 / 25f);
        Assert.Equal(950, Get<ScoreTable_Info_Score>("Score").textCount);
        Assert.Equal(1500, Get<ScoreTable_Info_Distance>("Distance").textCount);
    }

    [Fact]
    public void NextRaisesTheLevelUnlocksItSavesAndLoads()
    {
        Controller.level = 0;
        Load("Level");
        Table(true);
        Scenes.TapOn("Next");
        // With the level at 0 before loading, Next is expected to give level 2 and to unlock and
        // save level02.
        Assert.Equal(2, Controller.level);
        Assert.Equal(1, Controller.level02);
        Assert.Equal(1, PlayerPrefs.GetInt("level02"));
        Assert.True(Get<AudioSource>("Next").isPlaying);
        Assert.NotNull(Find("Loading(Clone)"));
    }

    [Fact]
    public void RestartHomeAndRankingDoTheirPart()
    {
        Load("Level");
        Table(false);
        Scenes.TapOn("Restart");
        Assert.True(Get<AudioSource>("Restart").isPlaying);
        Assert.NotNull(Find("Loading(Clone)"));

        // Home and Ranking on the next table, which holds buttons of the same names.
        Load("Level");
        Table(true);
        Controller.canPlay = true;
        Scenes.TapOn("ScoreHome");
        Assert.False(Controller.canPlay);
        Assert.NotNull(Find("Loading(Clone)"));
        Controller.total = 1234;
        var output = new StringWriter();
        // The console is captured so the ranking output can be checked, then it is put back on
        // standard output.
        Console.SetOut(output);
        Scenes.TapOn("Ranking");
        Console.SetOut(new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true });
        Assert.Contains("LEADERBOARD_ID: best 1234", output.ToString());

        Load("Level");
        Table(false);
        // The mouse-down message is sent directly, so the restart table's ScoreHome is expected to
        // load too.
        Find("ScoreHome").SendMessage("OnMouseDown");
        Assert.NotNull(Find("Loading(Clone)"));
    }
}
