using UnityEngine;
using Xunit;

public class ProgressTests : Game
{
    [Fact]
    public void SavedCoinsAndUnlocksAreReadByTheNextRun()
    {
        var controller = new GameObject("Controller").AddComponent<Controller>();
        Assert.Equal(0, Controller.totalAmount);
        Controller.totalAmount = 2500;
        Controller.level03 = 1;
        controller.SendMessage("SetInt", SendMessageOptions.DontRequireReceiver);

        // A new run: memory starts from the defaults, and the first Controller reads the file.
        Controller.loaded = false;
        Controller.totalAmount = 0;
        Controller.level03 = 0;
        Application.LoadLevel("none");
        new GameObject("Controller").AddComponent<Controller>();
        Assert.Equal(2500, Controller.totalAmount);
        Assert.Equal(1, Controller.level03);

        // Later scenes keep what is in memory.
        Controller.totalAmount = 100;
        new GameObject("Controller").AddComponent<Controller>();
        Assert.Equal(100, Controller.totalAmount);
    }
}
