/*
 * Tests UICtrl's prepare, in-game and game-over flow, driven through the stub engine. xUnit makes
 * a new UICtrlTests for each test, so each test gets a fresh scene from Program.Scene. The
 * constructor then runs 0.1 s of frames so that GameManager's Start has shown the prepare UI.
 * Tests call UICtrl and GameManager directly and advance time with Program.Run.
 */
using System;
using Xunit;

public class UICtrlTests
{
    UICtrl ui = Program.Scene();

    public UICtrlTests()
    {
        Program.Run(0.1f);
    }

    [Fact]
    public void StartShowsTheIdleMachine()
    {
        Assert.True(ui.PrepareUI.activeSelf);
        Assert.True(ui.machineText.activeSelf);
        Assert.False(ui.machineDisp.gameObject.activeSelf);
        Assert.Same(ui.machineState[0], ui.machine.sprite);
    }

    [Fact]
    public void ClickSpinsOnceAndStartsTheDrawnMode()
    {
        // The stub's PlayOneShot writes to the console, so redirecting it records every sound
        // played.
        System.IO.StringWriter sound = new System.IO.StringWriter();
        Console.SetOut(sound);
        ui.PrepareActive();
        Assert.Same(ui.machineState[1], ui.machine.sprite);
        Program.Run(0.5f);
        // This is a second click during the spin, and the single lever line asserted below shows
        // that it plays no extra sound.
        ui.PrepareActive();
        Program.Run(2.2f);
        // The drawn mode is read back from the content sprite the display shows.
        int mode = Array.IndexOf(ui.machineContent, ui.machineDisp.sprite);
        Program.Run(3f);
        Assert.False(ui.PrepareUI.activeSelf);
        // The words follow the order of machineContent: comets, jet, shoot.
        Assert.Contains(new[] { "COMET", "JET", "SHOOT" }[mode], ui.ingameTutorial.text);
        Assert.Equal("sound lever at volume 1", sound.ToString().Trim());
    }

    [Fact]
    public void HudShowsTheScoreAndHidesTheHintAfter8Seconds()
    {
        GameManager.instance.StartGameMode(2);
        Assert.Equal("CLICK to SHOOT", ui.ingameTutorial.text);
        GameManager.instance.score = 7;
        // 8.1 s is past the hint's 8 s limit, and after these frames the score text must match the
        // score set above.
        Program.Run(8.1f);
        Assert.Equal("7", ui.ingameScore.text);
        Assert.False(ui.ingameTutorial.enabled);
    }

    [Fact]
    public void NewRoundRestartsTheHintAndOtherModesKeepItsText()
    {
        ui.EnableInGameUI(1);
        Program.Run(5f);
        // 7 is outside the three modes, so the hint keeps mode 1's text. The enabled check 5 s
        // later, 10 s after mode 1 began, shows that the hint timer restarted.
        ui.EnableInGameUI(7);
        Assert.Equal("CLICK to use your JET", ui.ingameTutorial.text);
        Program.Run(5f);
        Assert.True(ui.ingameTutorial.enabled);
    }

    [Fact]
    public void GameOverShowsTheScoreThenANewRoundPrepares()
    {
        ui.PrepareActive();
        Program.Run(6f);
        ui.EnableGameOverUI(42);
        Assert.Equal("42", ui.endgameScore.text);
        Assert.False(ui.InGameUI.activeSelf);
        Assert.True(ui.EndGameUI.activeSelf);
        ui.CloseGameOverUI();
        Assert.False(ui.EndGameUI.activeSelf);
        ui.DisplayPrepareUI();
        Assert.True(ui.machineText.activeSelf);
        Assert.Same(ui.machineState[0], ui.machine.sprite);
    }
}
