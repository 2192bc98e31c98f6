/*
 * Tests how a round runs, from loading the level through riding, jumping, crashing, timing out,
 * pausing and finishing. Most facts call StartRound, then set static input flags on Player or
 * Player_Handle or press keys. They advance time with Engine.Run or Engine.Frame and check
 * Controller's static state along with the objects found by name. Static flags outlive a scene, so
 * some facts set stale values first to prove that loading resets them.
 */
using UnityEngine;
using Xunit;

public class RoundTests : Game
{
    [Fact]
    public void TheRoundStartsOnTheFirstTapAfterSixSeconds()
    {
        // Stale values from an earlier round, used to prove that loading the level clears them.
        Controller.crashed = Controller.timesUp = Controller.paused = true;
        Controller.score = Controller.overtakes = 99;
        Controller.Player = 4;
        Load("Level");
        Assert.False(Controller.crashed || Controller.timesUp || Controller.paused);
        Assert.Equal(0, Controller.score + Controller.overtakes);
        Assert.Equal(60, Controller.time);
        Assert.Equal(-20, Physics.gravity.y);
        Assert.Same(Find("Player").transform, Find("Player_Object").transform.parent);
        var rider = Get<Player_Texture>("Rider");
        // For Player 4, the rider's material slots 0, 5 and 6 are expected to carry the tee, cap
        // and pants textures of that set.
        Assert.Same(rider.tee_04, rider.renderer.materials[0].mainTexture);
        Assert.Same(rider.cap_04, rider.renderer.materials[5].mainTexture);
        Assert.Same(rider.pants_04, rider.renderer.materials[6].mainTexture);

        Engine.Run(5.5f);
        // A tap at 5.5 seconds is ignored; the same tap at 6.0 seconds starts the round.
        Engine.Tap(960, 540);
        Assert.False(Controller.canPlay);
        Engine.Run(0.5f);
        Engine.Tap(960, 540);
        Assert.True(Controller.canPlay);
        Assert.True(Get<AudioSource>("Player").isPlaying);
        Engine.Frame();
        Assert.NotNull(Find("GUI(Clone)"));
        // Once play begins, the gameplay GUI is expected to appear and the GamePlayController
        // object to be gone.
        Assert.Null(Find("GamePlayController"));

        // The other rig spawns the chosen bike under itself and keeps it level.
        Load("Empty");
        var rig = (GameObject)Object.Instantiate(Scenes.rig);
        rig.transform.eulerAngles = new Vector3(0, 30, 20);
        Engine.Frame();
        Assert.Same(rig.transform, Find("Player_Object").transform.parent);
        // The rig is expected to keep its 30 degree yaw while its 20 degree roll is cleared to 0.
        Assert.Equal(30, rig.transform.eulerAngles.y, 2);
        Assert.Equal(0, rig.transform.eulerAngles.z, 2);
    }

    [Fact]
    public void ThePlayerSpeedsUpCoastsBrakesAndDrivesTheCounters()
    {
        var player = StartRound();
        float z = player.transform.position.z;
        Player.accelerating = true;
        Engine.Run(2);
        // Two seconds of acceleration are expected to reach between 40 and 42.
        Assert.InRange(Controller.speed, 40, 42);
        Assert.True(player.transform.position.z > z + 40);
        Assert.InRange(Controller.distance, 40, 70);
        Assert.Equal(Controller.speed, Controller.highSpeed, 1);
        // Engine pitch follows speed divided by 26; at a speed of 40, that is about 1.54.
        Assert.Equal(Controller.speed / 26, player.GetComponent<AudioSource>().pitch, 1);
        Assert.True(Get<Camera>("Main Camera").fieldOfView > 61);

        Player.accelerating = false;
        Engine.Run(1);
        // One second of coasting is expected to lose no more than about 2 of speed.
        Assert.InRange(Controller.speed, 38, 40);
        Assert.False(Get<Renderer>("Brake_Light").enabled);
        Player.braking = true;
        Engine.Run(1);
        // One second of braking is expected to bring the speed from about 39 down to between 1 and
        // 3.
        Assert.InRange(Controller.speed, 1, 3);
        Assert.True(Get<Renderer>("Brake_Light").enabled);
        // highSpeed keeps the peak of about 41 after braking.
        Assert.True(Controller.highSpeed > 40);

        Controller.crashed = true;
        Engine.Frame();
        Assert.False(player.GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void CoastingStopsNearTen()
    {
        StartRound();
        Player.accelerating = true;
        Engine.Run(0.5f);
        Player.accelerating = false;
        Engine.Run(10);
        // After a short burst, ten seconds of coasting are expected to settle the speed at 10.
        Assert.InRange(Controller.speed, 9.9f, 10.1f);

        // Coasting up a slope of 5 degrees, the limit drops from 40 to 10.
        Assert.Equal(40, Get<Player_Handle>("Player").maxSpeed);
        Find("Player").transform.eulerAngles = new Vector3(-5, 0, 0);
        Engine.Frame();
        Assert.Equal(10, Get<Player_Handle>("Player").maxSpeed);
    }

    [Fact]
    public void TheRiderLeansAndTurnsWithinTheLimitAndRecentres()
    {
        var player = StartRound();
        var rotation = player.GetComponent<Player_Rotation>();
        Player.turnRight = true;
        Engine.Run(2);
        Assert.InRange(rotation.rotateAngle, 12, 13);
        Assert.InRange(player.transform.eulerAngles.y, 12, 13);
        // An euler z of 335 to 337 is a lean of 23 to 25 degrees toward the turn.
        Assert.InRange(player.transform.eulerAngles.z, 335, 337);
        Player.turnRight = false;
        Engine.Run(2);
        // Two seconds after the turn is released, the rotate angle is expected back within 1
        // degree of zero.
        Assert.InRange(rotation.rotateAngle, -1, 1);
        Player.braking = true;
        Engine.Run(2);
        // Braking is expected to pitch the bike forward by 23 to 26 degrees.
        Assert.InRange(player.transform.eulerAngles.x, 23, 26);
    }

    [Fact]
    public void TheHandleSteersAndDrivesOrBrakesTheWheels()
    {
        var player = StartRound();
        var handle = player.GetComponent<Player_Handle>();
        // A sideways tilt of 0.5 is expected to steer the front wheel 10 degrees and drive it with
        // 80 torque, with the rear wheels not braking.
        Input.acceleration = new Vector3(0.5f, 0, 0);
        Engine.Frame();
        Assert.Equal(10, handle.rightWheel.transform.eulerAngles.y, 1);
        Assert.Equal(80, handle.rightWheel.motorTorque);
        Assert.Equal(0, handle.Wheel_RR.brakeTorque);

        // Over the speed limit (squared speed), the rear wheels brake.
        player.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 6);
        Player.accelerating = true;
        Engine.Frame();
        // At speed 6, the squared value of 36 is expected to be over the limit, so the rear wheels
        // brake at 80 and the motor torque drops to 0.
        Assert.Equal(80, handle.Wheel_RL.brakeTorque);
        Assert.Equal(0, handle.rightWheel.motorTorque);

        handle.mouse = true;
        Input.SetAxis("Mouse X", 1);
        Engine.Frame();
        // In mouse mode, a Mouse X axis of 1 is expected to give the same 10 degree steer as the
        // tilt did.
        Assert.Equal(10, handle.rightWheel.transform.eulerAngles.y, 1);

        Controller.canPlay = false;
        player.GetComponent<Rigidbody>().velocity = default;
        Engine.Frame();
        // With play off and the bike stopped, the rear wheels are expected to hold 80 brake
        // torque.
        Assert.Equal(80, handle.Wheel_RR.brakeTorque);
    }

    [Fact]
    public void JumpScoresPlaysATrickAndLandsAfterSixTenthsOfASecond()
    {
        var player = StartRound();
        var bike = Find("Player_Object").GetComponent<Animation>();
        Engine.Press(KeyCode.A);
        Assert.True(Player_Handle.jumping);
        Assert.Equal(100, Controller.score);
        Assert.StartsWith("Player_Jump_0", bike.clip);
        Assert.True(Get<Animation>("Player_Shadow").isPlaying);
        // A second jump press while still airborne is expected to add no score.
        Engine.Press(KeyCode.A);
        Assert.Equal(100, Controller.score);
        // The jump is expected to end after 0.6 seconds, with the bike back on its run clip.
        Engine.Run(0.6f);
        Assert.False(Player_Handle.jumping);
        Assert.Equal("Player_Run", bike.clip);

        // An upward swipe and the jump button jump too; a downward swipe crouches.
        Swipe(100, 400);
        Assert.True(Player_Handle.jumping);
        // Each 0.7 second wait lets the previous jump or crouch end before the next input.
        Engine.Run(0.7f);
        Scenes.TapOn("Button_Jump");
        Assert.True(Player_Handle.jumping);
        Engine.Run(0.7f);
        Swipe(400, 100);
        Assert.True(Player_Handle.crouching);
        Assert.Equal("Player_Crouch", bike.clip);
        Engine.Run(0.7f);
        Assert.False(Player_Handle.crouching);
        Engine.Press(KeyCode.S);
        Assert.True(Player_Handle.crouching);
    }

    [Fact]
    public void AJumpIsRefusedAfterACrashOrWithPlayOff()
    {
        StartRound();
        Controller.canPlay = false;
        Find("Player").SendMessage("Jump");
        Assert.False(Player_Handle.jumping);
        Controller.canPlay = true;
        Player_Handle.crashed = true;
        Find("Player").SendMessage("Jump");
        Find("Player").SendMessage("Crouch");
        Assert.False(Player_Handle.jumping || Player_Handle.crouching);
        // Refused jumps and crouches are expected to score nothing.
        Assert.Equal(0, Controller.score);
    }

    [Fact]
    public void AnObstacleCrashesThePlayerAndBringsTheRestartTable()
    {
        var player = StartRound();
        var handle = player.GetComponent<Player_Handle>();
        var camera = Find("Camera_Point").transform;
        Touch("Block_Down");
        Assert.False(Controller.canPlay);
        Assert.True(Controller.crashed && Player_Handle.crashed);
        Assert.Same(handle.audio_crash, player.GetComponent<AudioSource>().oneShot);
        Assert.Equal("Player_Crash", Find("Player_Object").GetComponent<Animation>().clip);
        Engine.Frame();
        Assert.Null(Find("Player_Shadow"));
        Assert.Null(Find("ScoreTable_Restart(Clone)"));
        // The restart table is expected only after a one-second delay, and by then the camera has
        // pulled back.
        Engine.Run(1);
        Assert.NotNull(Find("ScoreTable_Restart(Clone)"));
        Assert.True(camera.localPosition.z > 3);
        Assert.True(Find("ViewPoint").transform.localPosition.z > 5);
    }

    [Fact]
    public void EachObstacleSparesTheStanceItIsMadeFor()
    {
        StartRound();
        // Jumping is expected to clear Block_Down, the bomb and the hole, and crouching to clear
        // Block_Up, with no crash and no object removed.
        Player_Handle.jumping = true;
        Touch("Block_Down");
        Touch("Bomb");
        Touch("Hole", "OnTriggerStay");
        Player_Handle.jumping = false;
        Player_Handle.crouching = true;
        Touch("Block_Up");
        Engine.Frame();
        Assert.True(Controller.canPlay);
        Assert.NotNull(Find("Bomb"));
        Assert.NotNull(Find("Hole"));

        // Standing, the hole goes; the bomb goes and crashes.
        Player_Handle.crouching = false;
        Touch("Hole", "OnTriggerStay");
        Touch("Bomb");
        Engine.Frame();
        Assert.Null(Find("Hole"));
        Assert.Null(Find("Bomb"));
        Assert.True(Controller.crashed);
    }

    [Fact]
    public void NoStanceAvoidsTheFallAndObstaclesTurnIntoTriggers()
    {
        var player = StartRound();
        Player_Handle.jumping = true;
        // Block_UpDown is expected to crash the player even while jumping, and to play the fall
        // sound instead of the crash sound.
        Touch("Block_UpDown");
        Assert.True(Controller.crashed && Player_Handle.crashed);
        Assert.False(Controller.canPlay);
        Assert.Same(player.GetComponent<Player_Handle>().audio_fall, player.GetComponent<AudioSource>().oneShot);
        Engine.Run(1.1f);
        Assert.NotNull(Find("ScoreTable_Restart(Clone)"));

        // Nothing crashes twice: a second fall adds no table.
        Find("ScoreTable_Restart(Clone)").name = "first";
        Touch("Block_UpDown");
        Engine.Run(1.1f);
        Assert.Null(Find("ScoreTable_Restart(Clone)"));

        // Every obstacle and the coin are expected to use trigger colliders with no rigidbody.
        foreach (var name in new[] { "Block_Down", "Bomb", "Block_Up", "Block_UpDown", "Coin" })
        {
            Assert.True(Get<Collider>(name).isTrigger);
            Assert.Null(Get<Rigidbody>(name));
        }
    }

    [Fact]
    public void TheTimerCountsDownAndTimesUpBringsTheMessageAndTheTable()
    {
        StartRound();
        Engine.Frame();
        Assert.Contains("59.90", GUI.texts);
        Engine.Run(1);
        // After one more second the timer is expected between 58.8 and 59.1.
        Assert.InRange(Timer.time, 58.8f, 59.1f);

        // One second of acceleration gives enough speed to show the slowdown after time's up.
        Player.accelerating = true;
        Engine.Run(1);
        Player.accelerating = false;
        // At 0.2, the 0.4-second run crosses zero, so time's up comes about 0.2 seconds into it.
        Timer.time = 0.2f;
        Engine.Run(0.4f);
        Assert.True(Controller.timesUp);
        Assert.False(Controller.canPlay);
        Assert.NotNull(Find("Message_TimesUp(Clone)"));
        Assert.Contains("Time's up!", GUI.texts);
        Assert.True(Get<TimesUp>("TimesUp").xPositionLandScape < 0);
        float speed = Controller.speed;
        Engine.Run(1);
        // After time's up, the player is expected to lose more than 10 of speed in one second.
        Assert.True(Controller.speed < speed - 10);
        Engine.Run(1.7f);
        // Counted from zero at about 0.2 seconds in, the next table is still absent at about 2.9
        // seconds and present at about 3.2.
        Assert.Null(Find("ScoreTable_Next(Clone)"));
        Engine.Run(0.3f);
        Assert.NotNull(Find("ScoreTable_Next(Clone)"));
        Assert.Null(Find("Panel"));
        Assert.NotNull(Find("Message_TimesUp(Clone)"));
        Engine.Run(1);
        // The message is expected to stay after the table appears and to be gone about 4.2 seconds
        // after time's up.
        Assert.Null(Find("Message_TimesUp(Clone)"));
    }

    [Fact]
    public void TheTimerStandsStillWithPlayOffAfterACrashOrWithNoCriminals()
    {
        StartRound();
        Engine.Frame();
        // Each of the three stop conditions is tested alone, and the tuple assignment after it
        // puts play back on before the next one.
        foreach (System.Action stop in new System.Action[] { () => Controller.canPlay = false, () => Controller.crashed = true, () => Controller.criminals = 0 })
        {
            stop();
            float time = Timer.time;
            Engine.Run(1);
            Assert.Equal(time, Timer.time);
            (Controller.canPlay, Controller.crashed, Controller.criminals) = (true, false, 10);
        }

        // A crashed round's time's up shows no message and no table; a complete round has none.
        Controller.crashed = true;
        // With the timer already at zero, four seconds allow time for both the message and the
        // table, yet neither is expected.
        Timer.time = 0;
        Engine.Run(4);
        Assert.True(Controller.timesUp);
        Assert.Null(Find("Message_TimesUp(Clone)"));
        Assert.Null(Find("ScoreTable_Next(Clone)"));

        StartRound();
        Controller.complete = true;
        Timer.time = 0;
        Engine.Run(4);
        // A completed round is expected never to reach time's up, and play stays on.
        Assert.False(Controller.timesUp);
        Assert.True(Controller.canPlay);
    }

    [Fact]
    public void EscapePausesAndTheMenuResumesOrLeaves()
    {
        StartRound();
        Engine.Press(KeyCode.Escape);
        Assert.NotNull(Find("PauseMenu(Clone)"));
        // Pausing is expected to silence audio, turn play off and freeze time scale, so the timer
        // does not move during a one-second run.
        Assert.Equal(0, AudioListener.volume);
        Assert.False(Controller.canPlay);
        Assert.True(Controller.paused);
        Assert.Equal(0, Time.timeScale);
        float time = Timer.time;
        Engine.Run(1);
        Assert.Equal(time, Timer.time);

        Scenes.TapOn("Pause_Play");
        Engine.Frame();
        Assert.Null(Find("PauseMenu(Clone)"));
        Assert.True(Controller.canPlay && !Controller.paused);
        Assert.Equal(1, AudioListener.volume);
        Assert.Equal(1, Time.timeScale);

        // Home from the pause menu unpauses and loads.
        Engine.Press(KeyCode.Escape);
        Scenes.TapOn("Pause_Home");
        Assert.False(Controller.paused);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(1, AudioListener.volume);
        Assert.NotNull(Find("Loading(Clone)"));
    }

    [Fact]
    public void EscapeFromThePauseMenuLeavesForTheMainMenuAndTheNextRoundRuns()
    {
        StartRound();
        Engine.Press(KeyCode.Escape);
        // A second Escape, with the pause menu open, is expected to go straight to the main menu
        // and undo the pause effects.
        Engine.Press(KeyCode.Escape);
        Assert.Equal("MainMenu", Application.loadedLevelName);
        Assert.False(Controller.paused);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(1, AudioListener.volume);
        // After leaving a paused round, a new round is expected to run at normal time scale.
        StartRound();
        Assert.True(Controller.canPlay);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void EscapeDoesNotPauseWithPlayOffNorOpenASecondMenu()
    {
        Load("Level");
        // Before the first tap, play is off, so Escape is expected to open no menu.
        Engine.Press(KeyCode.Escape);
        Assert.Null(Find("PauseMenu(Clone)"));
        Assert.False(Controller.paused);

        StartRound();
        Engine.Press(KeyCode.Escape);
        Find("PauseMenu(Clone)").name = "first";
        // Play is forced back on, so only the menu that is already open can stop a second one.
        Controller.canPlay = true;
        Engine.Press(KeyCode.Escape);
        Assert.Null(Find("PauseMenu(Clone)"));
    }

    [Fact]
    public void FinishStopsPlayAndBringsTheNextTable()
    {
        var player = StartRound();
        player.SendMessage("Finish");
        Assert.False(Controller.canPlay);
        Assert.Same(player.GetComponent<Player_Handle>().audio_finish, player.GetComponent<AudioSource>().oneShot);
        // The next table is expected between 0.9 and 1.1 seconds after the finish.
        Engine.Run(0.9f);
        Assert.Null(Find("ScoreTable_Next(Clone)"));
        Engine.Run(0.2f);
        Assert.NotNull(Find("ScoreTable_Next(Clone)"));
    }
}
