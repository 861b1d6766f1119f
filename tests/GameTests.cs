/*
 * Each test calls Program.Main with an argument list and checks the captured console text, plus
 * any PlayerPrefs the run leaves behind. Main starts with Host.Reset, so objects from one run
 * never reach the next, but prefs stay readable after Main returns. Ad lines are matched by unit
 * id, and NoFill switches off every ad load for a run. All of this state is static, so the tests
 * must run one at a time.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

// The engine stand-in's state is static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    /// <summary>
    /// Slots one to three add "_1", "_2" and "_3" to this line, so a Contains on it also matches
    /// those slots' lines.
    /// </summary>
    const string Unit = "ad shown: YOUR_INTERSTITIAL_AD_UNIT_ID";

    static string Run(params string[] args)
    {
        return Capture(() => Program.Main(args));
    }

    /// <summary>
    /// Console.Out is put back in finally, so an action that throws does not swallow every later
    /// test's output. CRLF becomes "\n", so the expected strings hold on any platform.
    /// </summary>
    static string Capture(Action action)
    {
        StringWriter output = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(output);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString().Replace("\r\n", "\n");
    }

    /// <summary>
    /// NoFill is static and is read by every LoadAd. Clearing it in finally keeps later tests from
    /// running with no ads.
    /// </summary>
    static string RunWithoutAds(params string[] args)
    {
        InterstitialAd.NoFill = true;
        try
        {
            return Run(args);
        }
        finally
        {
            InterstitialAd.NoFill = false;
        }
    }

    [Fact]
    public void LevelButtonsUnlockBySavedProgress()
    {
        // With 3 levels completed, buttons 0–2 are expected white and clickable. Button 3 is grey
        // yet clickable, and buttons 4–40 are grey and locked.
        string output = Run("completedLevel=3");
        Assert.Contains("button 0: white, clickable\nbutton 1: white, clickable\nbutton 2: white, clickable\n"
            + "button 3: grey, clickable\nbutton 4: grey, locked\n", output);
        Assert.Contains("button 40: grey, locked\n", output);
    }

    [Fact]
    public void ClickingALevelButtonRecordsItsOwnIndex()
    {
        // Button 2 is clicked, then button 0, and each click must leave its own index in
        // currentLevel.
        Assert.Contains("currentLevel 2\nSelecting level : 0\ncurrentLevel 0\n", Run("completedLevel=3", "2", "0"));
    }

    [Fact]
    public void EachLevelLoadsItsSceneAndAsksItsSlotInTurn()
    {
        string[] slots = { "", "_1", "_2", "_3" };
        // The slot is level % 4. For example, level 5 gives 1 and so "_1", while level 4 gives 0
        // and so "". The editor notices are cut out first, so only the scene line and the ad line
        // end the output.
        for (int level = 1; level <= 41; level++)
        {
            string output = Run("Adcount=1", "Level" + level);
            Assert.EndsWith("scene level" + level + " loaded\n" + Unit + slots[level % 4] + "\n",
                Regex.Replace(output, "not (shown 3|4 shown) in editor\n", ""));
        }
        Assert.EndsWith("scene reset loaded\n" + Unit + "\n", Run("loadreset"));
        // A shown ad is requested again, so each slot shows its next one too.
        string twice = Run("Adcount=1", "Level1", "Level1", "Level2", "Level2", "Level2", "Level3", "Level3", "Level4", "Level4");
        foreach (string slot in slots)
            Assert.Equal(2, Regex.Matches(twice, "ID" + slot + "\n").Count);
    }

    [Fact]
    public void Show2ShowsOnEveryOtherCallAndResetsEvenWithoutAnAd()
    {
        // One Level2 leaves Adcount at 0 with no ad. Two leave it at 1. A third shows slot "_2"
        // and returns it to 0. With no fill, an Adcount of 1 still drops back to 0.
        Assert.DoesNotContain(Unit, Run("Level2"));
        Assert.True(PlayerPrefs.HasKey("Adcount"));
        Assert.Equal(0, PlayerPrefs.GetInt("Adcount"));

        Assert.DoesNotContain(Unit, Run("Level2", "Level2"));
        Assert.Equal(1, PlayerPrefs.GetInt("Adcount"));

        Assert.Contains(Unit + "_2\nnot shown 3 in editor\n", Run("Level2", "Level2", "Level2"));
        Assert.Equal(0, PlayerPrefs.GetInt("Adcount"));

        Assert.DoesNotContain(Unit, RunWithoutAds("Adcount=1", "Level2"));
        Assert.Equal(0, PlayerPrefs.GetInt("Adcount"));
    }

    [Fact]
    public void SlotsSkipSilentlyWhenNoAdCame()
    {
        // When no ad has loaded, no editor notice is expected either, only the four scene loads.
        string output = RunWithoutAds("Level1", "Level3", "Level4", "exitScene");
        Assert.DoesNotContain("ad shown", output);
        Assert.DoesNotContain("in editor", output);
        Assert.EndsWith("scene level1 loaded\nscene level3 loaded\nscene level4 loaded\nscene MainMenu loaded\n", output);
    }

    [Fact]
    public void Level2ImageSlidesInAndOut()
    {
        Assert.EndsWith("Imagelevel2 shown\nImagelevel2 plays SlideIn\nImagelevel2 plays SlideOut\nImagelevel2 hidden\n",
            Run("activelevel2", "Deactivelevel2"));
    }

    [Fact]
    public void QuitReachesTheApplication()
    {
        Assert.EndsWith("quit\n", Run("Quit"));
    }

    [Fact]
    public void ClearButtonsShowTheirOwnPanel()
    {
        Assert.EndsWith("clear panel 1 shown\nclear panel 1 plays SlideIn\nclear panel 2 shown\nclear panel 2 plays SlideIn\n"
            + "clear panel 3 shown\nclear panel 3 plays SlideIn\n", Run("clear1", "clear2", "clear3"));
    }

    [Fact]
    public void ExitSceneAsksThreeSlotsThenLoadsTheMainMenu()
    {
        // Starting from Adcount 0, slots "" and "_1" each show one ad before the main menu loads,
        // and Adcount ends at 1.
        Assert.EndsWith(Unit + "\n" + Unit + "_1\nscene MainMenu loaded\n", Run("Adcount=0", "exitScene"));
        Assert.Equal(1, PlayerPrefs.GetInt("Adcount"));
    }

    [Fact]
    public void MainMenuWithoutLevelPanelLogsAndStarts()
    {
        // MainMenu is built alone, with no levelPanel assigned, and its Awake and Start must print
        // only the log line.
        string output = Capture(() =>
        {
            Host.Reset();
            new GameObject("MainMenu").AddComponent<MainMenu>();
            Host.StartAll();
        });
        Assert.Equal("nothing Asign the color panel in the inspector\n", output);
    }
}
