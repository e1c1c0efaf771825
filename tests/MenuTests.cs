/*
 * Saved prefs live in one file and the scene in static fields, so each test resets both, rebuilds
 * through Program and then checks the captured output and the Shown string.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>One test a job of the menu, through the scene the start builds.</summary>
public class MenuTests
{
    StringWriter log;
    string Log => log.ToString();

    /// <summary>
    /// The prefs text becomes the whole file, so "TotalScore=7" makes GetInt("TotalScore") return
    /// 7. Output is captured before Build, so Awake and Start output lands in the log.
    /// </summary>
    void Start(string prefs = "")
    {
        File.WriteAllText("PlayerPrefs.txt", prefs);
        Console.SetOut(log = new StringWriter());
        Program.Build();
    }

    [Fact]
    public void StartUpSeedsAMissingScorePlaysMusicRunsMenuPageAndInitialisesAdsOnce()
    {
        Start();
        Assert.True(PlayerPrefs.HasKey("TotalScore"));
        Assert.Contains("plays: menu music", Log);
        Assert.Contains("runActions: menu 1", Log);
        Assert.True(Advertisement.isInitialized);
        // This frame advances the clock by half a second; PlusButtons stays shown beside Menu.
        Assert.Equal("shown: Menu PlusButtons | score: 0", Program.Frame(""));
        Start("TotalScore=7");
        Assert.EndsWith("score: 7", Program.Frame(""));
        Assert.DoesNotContain("Advertisement", Log);
    }

    [Fact]
    public void ReturningFromACompletedLevelOpensCarSelectionAtOnce()
    {
        Start("IsCameFromLevelComplete=1");
        Assert.StartsWith("shown: CarSelection |", Program.Shown());
    }

    [Fact]
    public void SignInIsAskedHalfASecondAfterTheFirstStartOnly()
    {
        Start();
        Assert.DoesNotContain("authenticate", Log);
        Program.Frame("");
        Assert.Contains("authenticate", Log);
        // Reusing the file the first run wrote makes this a repeat start.
        Start(File.ReadAllText("PlayerPrefs.txt"));
        Program.Frame("");
        Assert.DoesNotContain("authenticate", Log);
    }

    [Fact]
    public void EscapeHidesTheMenuAndShowsTheExitPage()
    {
        Start();
        Assert.Equal("shown: ExitPage PlusButtons | score: 0", Program.Frame("Escape"));
    }

    [Fact]
    public void TheScoreTextFollowsTotalScoreEveryFrame()
    {
        Start();
        Program.Frame("");
        // The score is changed straight in the file; the next frame's Update must pick it up.
        PlayerPrefs.SetInt("TotalScore", 42);
        Assert.EndsWith("score: 42", Program.Frame(""));
    }

    [Theory]
    [InlineData("MenuPlay", "CarSelection")]
    [InlineData("MenuSelectCar", "CarSelection")]
    [InlineData("MenuSelectLevel", "LevelSelection")]
    [InlineData("MenuCoins", "Store")]
    [InlineData("MenuSettings", "Settings")]
    public void ScreenButtonsHidePlusButtonsAtOnceAndSwitchScreenHalfASecondLater(string button, string screen)
    {
        Start();
        // Calling the action directly lets no time pass, so the screen must still be Menu until
        // the following frame.
        Program.Menu.MenuButtonActions(button);
        Assert.StartsWith("shown: Menu |", Program.Shown());
        // Every button but MenuSelectCar is expected to play the click.
        Assert.Equal(button != "MenuSelectCar", Log.Contains("button click"));
        Assert.Equal("shown: " + screen + " | score: 0", Program.Frame(""));
    }

    [Fact]
    public void AchievementsLeaderBoardAndMoreGamesOpenTheirScreens()
    {
        Start();
        Program.Frame("MenuAchievements");
        Program.Frame("MenuLeaderBoard");
        Program.Frame("MenuMoreGames");
        Assert.Contains("showAchievements", Log);
        Assert.Contains("showLeaderboards", Log);
        Assert.Contains("OpenURL: market://search?q=pub:Sample Studio", Log);
    }

    [Theory]
    [InlineData("MenuRate", "Menu")]
    [InlineData("NoSuchButton", "Menu PlusButtons")]
    public void OtherButtonsSwitchNoScreen(string button, string shown)
    {
        Start();
        // MenuRate hides PlusButtons but keeps Menu; an unknown name changes nothing.
        Assert.Equal("shown: " + shown + " | score: 0", Program.Frame(button));
    }
}
