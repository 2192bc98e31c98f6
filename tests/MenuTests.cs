/*
 * Drives the MainMenu, Selection and Location scenes through taps, key presses and direct
 * messages. It checks quitting and the question dialog, stepping the bike choice within 1 to 10,
 * the turning bike holder, and the Home button. The Controller fields the tests read and set hold
 * the shared state: showingQuestion must block the buttons, Player is the chosen bike, and
 * totalAmount must reach PlayerPrefs on quit. Engine.Frame runs wherever an effect only shows a
 * frame later, such as a destroyed or spawned object.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Game
{
    [Fact]
    public void QuitSavesAndQuitsButADialogIsClosedFirst()
    {
        Load("MainMenu");
        // Instantiating the Question prefab opens the dialog, and one frame runs before
        // showingQuestion is read.
        Object.Instantiate(Scenes.Question());
        Engine.Frame();
        Assert.True(Controller.showingQuestion);

        // Escape: its key-down is the quit's, blocked by the dialog; its key-up closes the dialog.
        Controller.totalAmount = 700;
        Engine.Press(KeyCode.Escape);
        Assert.False(Application.quit);
        Assert.False(Controller.showingQuestion);
        Assert.Null(Find("Question(Clone)"));

        Engine.Press(KeyCode.Escape);
        Assert.True(Application.quit);
        // The -1 default makes a missing key fail, so reading 700 proves the value was written
        // during the quit.
        Assert.Equal(700, PlayerPrefs.GetInt("totalAmount", -1));
    }

    [Fact]
    public void TheQuitButtonPlaysItsSoundAndTheExitButtonClosesTheDialog()
    {
        Load("MainMenu");
        Object.Instantiate(Scenes.Question());
        Engine.Frame();
        // The dialog opened above is still showing, so this Quit tap must be ignored.
        Scenes.TapOn("Quit");
        Assert.False(Application.quit);

        Scenes.TapOn("Question_Exit");
        // The frame is needed because Destroy only removes objects at the end of a frame, and the
        // clone would otherwise still be found.
        Engine.Frame();
        Assert.False(Controller.showingQuestion);
        Assert.Null(Find("Question(Clone)"));
        Scenes.TapOn("Quit");
        Assert.True(Application.quit);
        Assert.True(Find("Quit").GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void RightAndLeftStepTheBikeAndSpawnIt()
    {
        Load("Selection");
        Engine.Frame();
        GameObject first = Find("Player_Object_Selection");
        // Assert.Same on the transforms requires the shown bike to be a direct child of the
        // holder, the object that later turns.
        Assert.Same(Find("Player_Object_Holder").transform, first.transform.parent);

        Scenes.TapOn("Right");
        Engine.Frame();
        Assert.Equal(2, Controller.Player);
        Assert.True(Find("Right").GetComponent<AudioSource>().isPlaying);
        // first reads false through Object's bool operator once it is destroyed, so a step
        // replaces the model rather than adding a second one.
        Assert.False(first);
        GameObject second = Find("Player_Object_Selection");
        Assert.Same(Find("Player_Object_Holder").transform, second.transform.parent);
        Assert.NotNull(Find("Moto"));

        Scenes.TapOn("Left");
        Engine.Frame();
        Assert.Equal(1, Controller.Player);
        Assert.False(second);

        Scenes.TapOn("Play");
        // No frame runs between the tap and the check, so the level name must change on the tap
        // itself.
        Assert.Equal("Location", Application.loadedLevelName);
    }

    [Fact]
    public void BikeChoiceStaysWithinOneToTenAndRightHidesAtTen()
    {
        Load("Selection");
        Scenes.TapOn("Left");
        Assert.Equal(1, Controller.Player);
        Controller.Player = 9;
        Scenes.TapOn("Right");
        Assert.Equal(10, Controller.Player);
        Engine.Frame();
        Assert.False(Get<Selection_Button_Right_GUI>("Right").buttonActive);
        // Sending Button directly skips any hiding of the button, so the upper limit of 10 must
        // also hold inside the handler.
        Find("Right").SendMessage("Button");
        Assert.Equal(10, Controller.Player);
    }

    [Fact]
    public void SelectionButtonsDoNothingWhileADialogShows()
    {
        Load("Selection");
        // The flag is set by hand and no Question object exists, so the buttons must go by the
        // flag alone.
        Controller.showingQuestion = true;
        Scenes.TapOn("Right");
        Scenes.TapOn("Left");
        Scenes.TapOn("Play");
        Assert.Equal(1, Controller.Player);
        Assert.Equal("Selection", Application.loadedLevelName);

        // The flag set above is expected to still be true after this load, so Play on Location
        // must not spawn Loading; the frame gives a delayed spawn time to show.
        Load("Location");
        Scenes.TapOn("Play");
        Engine.Frame();
        Assert.Null(Find("Loading(Clone)"));
    }

    [Fact]
    public void TheBikeTurnsSlowlyAndWithAOneFingerDrag()
    {
        Load("Selection");
        var holder = Find("Player_Object_Holder");
        Engine.Run(1);
        // 9..11 after 1 s means the idle turn runs at about 10° per second.
        Assert.InRange(holder.transform.eulerAngles.y, 9, 11);

        // A drag to the right turns it back, once the drag has lasted about 0.1 s.
        Input.touches = new[] { new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2(5, 0) } };
        Engine.Run(0.5f);
        Assert.True(holder.GetComponent<AudioSource>().isPlaying);
        // 250..350 is -110..-10 once wrapped, so from about 10° the drag must have turned the
        // holder back past 0.
        Assert.InRange(holder.transform.eulerAngles.y, 250, 350);
        Input.touches = new[] { new Touch { phase = TouchPhase.Ended } };
        Engine.Frame();
        Assert.False(holder.GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void HomeLeavesForTheMainMenuOnATapOrAClick()
    {
        Load("Selection");
        Scenes.TapOn("Home");
        Assert.Equal("MainMenu", Application.loadedLevelName);
        Load("Selection");
        Find("Home").SendMessage("OnMouseDown");
        Engine.Frame();
        Assert.Equal("MainMenu", Application.loadedLevelName);
        // Quit is a MainMenu object, so finding it shows that the menu scene actually loaded, not
        // only that the level name changed.
        Assert.NotNull(Find("Quit"));
    }
}
