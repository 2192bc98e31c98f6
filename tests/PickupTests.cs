/*
 * Tests pickups, scoring, emitters and moving scenery in a running round. Each fact starts a
 * round, then drives it by touching objects, sending messages or running frames. It asserts on
 * static state in Controller, Timer and Player_Handle, and on objects looked up by name. The Count
 * helper renames every object it finds, so later lookups by the old name miss those objects.
 */
using UnityEngine;
using Xunit;

public class PickupTests : Game
{
    [Fact]
    public void PickupsScoreAndTheirEffectsCome()
    {
        var player = StartRound();
        // A coin touched while the player is not jumping is expected to stay in place.
        Touch("Coin");
        Engine.Frame();
        Assert.NotNull(Find("Coin"));
        Player_Handle.jumping = true;
        Touch("Coin");
        Engine.Frame();
        Assert.Null(Find("Coin"));
        // Only the jumping touch collects the coin, and that one pickup is worth 1000.
        Assert.Equal(1000, Controller.score);

        player.SendMessage("Coins");
        player.SendMessage("Coins_G");
        player.SendMessage("OverTake");
        player.SendMessage("CriminalKilled");
        // Coins add 10, Coins_G and OverTake add 100 each, and CriminalKilled adds 1000, on top of
        // the 1000 already scored: 2210 in all.
        Assert.Equal(1000 + 10 + 100 + 100 + 1000, Controller.score);
        Assert.Equal(1, Controller.overtakes);
        float time = Timer.time;
        player.SendMessage("TimeAdd");
        Assert.Equal(time + 1, Timer.time, 3);

        player.SendMessage("CriminalPassed");
        var criminal = Find("Criminal(Clone)").transform.position;
        // A passed criminal is expected again 120 ahead of the player, in the player's lane.
        Assert.Equal(player.transform.position.z + 120, criminal.z, 1);
        Assert.Equal(player.transform.position.x, criminal.x, 1);

        var star = Find("Star(Clone)");
        Engine.Frame();
        // After one frame the star is expected to be growing, and 0.2 seconds later it is gone.
        Assert.True(star.transform.localScale.x > 1);
        Engine.Run(0.2f);
        Assert.False(star);
    }

    [Fact]
    public void CoinScoresFollowTheMultiplier()
    {
        var player = StartRound();
        Controller.times = 3;
        player.SendMessage("Coins");
        player.SendMessage("Coins_G");
        player.SendMessage("OverTake");
        player.SendMessage("CriminalKilled");
        // With the multiplier at 3, the same four messages give 3 × 1210 = 3630.
        Assert.Equal(3 * (10 + 100 + 100 + 1000), Controller.score);
    }

    [Fact]
    public void TheMagnetCountsTenSecondsDownThenGoes()
    {
        var player = StartRound();
        player.SendMessage("Magnet");
        Engine.Frame();
        Assert.True(Controller.magnet);
        Assert.Equal("10", Get<GUIText>("MagnetText").text);
        Assert.NotNull(Find("MagnetStar"));
        Engine.Run(0.2f);
        Assert.Null(Find("MagnetStar"));
        Engine.Run(1);
        // The magnet text counts down one step per second of running, from 10 to 9.
        Assert.Equal("9", Get<GUIText>("MagnetText").text);
        Engine.Run(9);
        Assert.False(Controller.magnet);
        Assert.Null(Find("MagnetGUI(Clone)"));
    }

    static int Count(string name)
    {
        int n = 0;
        // Each found object is renamed to "counted" so the next Find moves on to another one. The
        // loop ends when none is left, and those objects keep the new name.
        for (var g = Find(name); g; g = Find(name), n++) g.name = "counted";
        return n;
    }

    [Fact]
    public void EmittersSpawnAtTheirPlaceAndStopAsTheModeOrACrashSays()
    {
        var player = StartRound();
        var coin = Find("Coin_Prefab(Clone)") ?? Find("Coins_Together(Clone)");
        Assert.Equal(Find("Coins_Emitter").transform.position.z, coin.transform.position.z);
        Assert.NotNull(Find("Time_Pickup(Clone)"));
        var holder = Find("ObjectsEmitterHolder").transform;
        // The holder is expected 150 ahead of the player, at one of the four lane positions.
        Assert.Equal(player.transform.position.z + 150, holder.position.z, 1);
        Assert.Contains(holder.position.x, new float[] { -3, -1, 1, 3 });

        // Road blocks move forward at 10 per second; emission stops for good after a crash.
        var block = Find("RoadBlock(Clone)").transform;
        float z = block.position.z;
        Engine.Run(1);
        Assert.Equal(z + 10, block.position.z, 1);
        Assert.True(Count("RoadBlock(Clone)") > 0);
        Controller.crashed = true;
        Engine.Run(3);
        // Three seconds after the crash, no block under the old name is expected to remain.
        Assert.Equal(0, Count("RoadBlock(Clone)"));

        // Mode 4 is expected to remove the coin and time emitter holders.
        Controller.gameMode = 4;
        Engine.Run(0.1f);
        Assert.Null(Find("Coins_Emitter_Holder"));
        Assert.Null(Find("TimeEmitter_Holder"));
    }

    [Fact]
    public void RoadBlockEmittersPlaceABlockThatAppearsSevenTimesInNine()
    {
        Load("Level");
        var emitter = Find("RoadBlock_Emitter");
        // Running 90 copies of the emitter at about seven in nine gives near 70 blocks, so the
        // range 55 to 85 allows for chance.
        for (int i = 0; i < 90; i++) Object.Instantiate(emitter);
        Engine.Frame();
        Assert.InRange(Find("RoadBlock(Clone)").transform.position.z, 250, 251);
        Assert.InRange(Count("RoadBlock(Clone)"), 55, 85);
    }

    [Fact]
    public void SceneryMovesSpinsAndGoesBehindThePlayer()
    {
        var player = StartRound();
        var emitter = Find("SkidEmitter");
        emitter.SendMessage("SkidMark");
        var mark = Find("SkidMark(Clone)").transform;
        Assert.Same(emitter.transform, mark.parent);
        float z = mark.position.z - player.transform.position.z;
        Engine.Run(1);
        Assert.Equal(z - 10, mark.position.z - player.transform.position.z, 1);

        Assert.InRange(Find("Wheel").transform.eulerAngles.x, 299, 313);
        var coin = (Find("Coin_Prefab(Clone)") ?? Find("Coins_Together(Clone)")).transform;
        float y = coin.eulerAngles.y;
        Engine.Frame();
        // One frame is expected to turn the coin by 160/30, about 5.33 degrees.
        Assert.Equal(y + 160 / 30f, coin.eulerAngles.y, 1);

        Touch("Level_Destructor", "OnTriggerExit");
        // The road is expected to go between 0.9 and 1.1 seconds after the player leaves the
        // destructor's trigger.
        Engine.Run(0.9f);
        Assert.NotNull(Find("Road_01"));
        Engine.Run(0.2f);
        Assert.Null(Find("Road_01"));
    }
}
