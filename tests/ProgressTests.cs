using UnityEngine;
using Xunit;

public class ProgressTests : Game
{
    [Fact]
    public void SavedCoinsAndUnlocksAreReadByTheNextRun()
    {
        Load("MainMenu");
        Controller.totalAmount = 2500;
        Controller.level03 = 1;
        Scenes.TapOn("Quit");

        // A new run: memory starts from the defaults, and the first Controller reads the file.
        Controller.loaded = false;
        Controller.totalAmount = 0;
        Controller.level03 = 0;
        Load("MainMenu");
        Assert.Equal(2500, Controller.totalAmount);
        Assert.Equal(1, Controller.level03);
        Assert.Contains("2500", GUI.texts);

        // Later scenes keep what is in memory.
        Controller.totalAmount = 100;
        Load("Selection");
        Assert.Equal(100, Controller.totalAmount);
    }
}
