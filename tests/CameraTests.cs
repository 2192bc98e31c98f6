/*
 * Checks what a started round does to the level's followers: the main camera's offset from
 * Camera_Point and its aim at that point, which objects keep their rotation while the player
 * turns, and the forces the player's antiroll bar applies. Each test starts with Game's StartRound
 * and moves time on with Engine.Frame or Engine.Run.
 */
using UnityEngine;
using Xunit;

public class CameraTests : Game
{
    [Fact]
    public void TheCameraFollowsBehindAndAboveAndLooksAtTheRider()
    {
        StartRound();
        Player.accelerating = true;
        Engine.Run(5);
        Vector3 target = Find("Camera_Point").transform.position, camera = Find("Main Camera").transform.position;
        // Precision 0 rounds both sides to whole units, so after 5 s of accelerating the camera
        // must sit about 10 behind and 5 above the point.
        Assert.Equal(target.z - 10, camera.z, 0);
        Assert.Equal(target.y + 5, camera.y, 0);
        Vector3 look = Find("Main Camera").transform.rotation * Vector3.forward;
        Vector3 toTarget = target - camera;
        // Equal y/z slopes mean the camera's forward axis lies along the line to the target in the
        // y-z plane; the x part is not checked.
        Assert.Equal(toTarget.y / toTarget.z, look.y / look.z, 3);
    }

    [Fact]
    public void LockedPartsStayLevelWhileTheRiderTurns()
    {
        var player = StartRound();
        // Player_Shadow starts tilted, so the identity asserted below has to come from the frame
        // rather than from its starting state.
        Find("Player_Shadow").transform.eulerAngles = new Vector3(10, 20, 30);
        player.transform.eulerAngles = new Vector3(0, 30, 15);
        Engine.Frame();
        // A |w| of 1 means the identity rotation; Abs accepts both q and -q, which describe the
        // same rotation.
        Assert.Equal(1, System.Math.Abs(Find("Lights").transform.rotation.w), 4);
        Assert.Equal(1, System.Math.Abs(Find("Player_Shadow").transform.rotation.w), 4);
        Vector3 shadow = Find("Shadow").transform.eulerAngles;
        Assert.Equal(30, shadow.y, 2);
        // Shadow must take only the player's 30° yaw. Its x and z may come back as exactly 360
        // after float rounding, and % 360 turns that into 0.
        Assert.Equal(0, shadow.x % 360, 2);
        Assert.Equal(0, shadow.z % 360, 2);
    }

    [Fact]
    public void TheAntirollBarPushesEachGroundedWheelByTheTravelDifference()
    {
        var player = StartRound();
        var bar = player.GetComponent<Antiroll_Bar>();
        bar.WheelL.grounded = bar.WheelR.grounded = true;
        bar.WheelL.groundPoint = new Vector3(0, -0.52f, 0);
        bar.WheelR.groundPoint = new Vector3(0, -0.56f, 0);
        Engine.Frame();
        var forces = player.GetComponent<Rigidbody>().forces;
        // ^2 and ^1 count from the end of the force list, so only this frame's two pushes are
        // read, whatever earlier frames added.
        Assert.Equal(2000, forces[^2].force.y, 0);
        Assert.Equal(-2000, forces[^1].force.y, 0);

        bar.WheelR.grounded = false;
        int before = forces.Count;
        Engine.Frame();
        Assert.Equal(before + 1, forces.Count);
        // With one wheel in the air, exactly one force must be added, and its y is -(0.2 - 1) *
        // 5000 = 4000.
        Assert.Equal(-(0.2f - 1) * 5000, forces[^1].force.y, 0);
    }
}
