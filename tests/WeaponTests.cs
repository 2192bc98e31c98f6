/*
 * Tests the weapon and the siren buttons in a running round. Holding fire is expected to spawn
 * bullets, sound and show the aim and flare, and releasing stops them. The giro flag set by
 * Button_Giro is expected to change what the shoot button does. Each fact waits 0.5 seconds after
 * the start before any input.
 */
using UnityEngine;
using Xunit;

public class WeaponTests : Game
{
    [Fact]
    public void HoldingFireShootsEveryTenthOfASecondAndReleasingSilences()
    {
        StartRound();
        Engine.Run(0.5f);
        Scenes.Hold("Weapon");
        Engine.Frame();
        var weapon = Get<Weapon>("Weapon");
        Assert.True(weapon.audio.isPlaying);
        Assert.False(Weapon.canShoot);
        var bullet = Find("Bullet(Clone)").transform;
        Assert.Equal(weapon.transform.position.z, bullet.position.z, 1);
        Engine.Frame();
        Assert.True(Get<Renderer>("Aim").enabled);
        Assert.True(Get<Renderer>("Weapon_Flare").enabled);
        Assert.Equal(Find("Player").transform.position.z + 10, Find("Aim").transform.position.z, 1);
        Engine.Run(0.3f);
        // Moving at 80 per second for 0.3 seconds plus one frame of 1/30, the bullet is expected
        // near z 26.7.
        Assert.Equal(80 * (0.3f + 1 / 30f), bullet.position.z, 0);

        Input.SetMouse(false);
        Engine.Frame();
        Assert.False(weapon.audio.isPlaying);
        Assert.True(Weapon.canShoot);
        Engine.Frame();
        Assert.False(Get<Renderer>("Weapon_Flare").enabled);
        Engine.Run(0.5f);
        // The bullet is expected to be destroyed within 0.5 seconds.
        Assert.False(bullet);
    }

    [Fact]
    public void TheSirenButtonsSoundAndHoldTheLock()
    {
        Controller.Player = 3;
        StartRound();
        Engine.Run(0.5f);
        var shoot = Get<Button_Shoot>("Button_Shoot");
        Assert.Same(shoot.customMoto, shoot.audio.clip);
        shoot.audio.Stop();

        Scenes.TapOn("Button_Giro");
        Assert.True(Controller.giro);
        Assert.True(Get<AudioSource>("Button_Giro").isPlaying);
        Engine.Frame();
        Assert.True(Get<Renderer>("Siren").enabled);
        Scenes.Hold("Button_Shoot");
        Engine.Frame();
        Input.SetMouse(false);
        // With giro on, a hold and release is expected to leave the shoot sound silent.
        Assert.False(shoot.audio.isPlaying);
        Engine.Run(0.6f);
        // Giro is expected to end within 0.6 seconds, and the siren goes dark with it.
        Assert.False(Controller.giro);
        Assert.False(Get<Renderer>("Siren").enabled);

        Scenes.Hold("Button_Shoot");
        Engine.Frame();
        Input.SetMouse(false);
        // With giro off, a shoot hold is expected to turn it on again and play the sound.
        Assert.True(Controller.giro);
        Assert.True(shoot.audio.isPlaying);
    }
}
