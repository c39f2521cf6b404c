/*
 * Drives the console player with scripted command lines and checks its captured output: the "scene
 * N loaded" lines, the URL, ad and quit messages, and the look reports of drawn textures, buttons,
 * objects and audio state. Run redirects Console to a writer and feeds the commands to Player.Run,
 * and Looks cuts the output into one block per look command. Player, GUI, GameObject and
 * PlayerPrefs all keep static state, so parallel test runs are switched off, and the constructor
 * clears preferences and the quit flag before each test. Preferences also persist between Run
 * calls inside one test, which some tests use to set up locked or set levels.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    /// <summary>
    /// Tap scripts reused as starting points: the first tap leaves the splash for the menu, the
    /// next opens level select, and Level loads scene 2 and waits one frame so its scripts get
    /// Start and Update.
    /// </summary>
    const string Menu = "tap 400 240";
    const string Levels = "tap 400 240\ntap 100 115";
    const string Level = "tap 400 240\ntap 100 115\ntap 200 200\nwait 1";

    /// <summary>
    /// xUnit builds a new instance for each test, so this runs before every test. DeleteAll leaves
    /// an empty in-memory table that is not null, so the PlayerPrefs file from an earlier test is
    /// never read back in.
    /// </summary>
    public GameTests()
    {
        PlayerPrefs.DeleteAll();
        menu_all.isQuit = false;
    }

    static string Run(params string[] commands)
    {
        var output = new StringWriter();
        Console.SetOut(output);
        // Each Run starts over at the splash scene because Player.Run resets the level request and
        // loads scene 0.
        Player.Run(new StringReader(string.Join("\n", commands)));
        return output.ToString();
    }

    static string[] Looks(string output)
    {
        // Splits before each "scene N, " at the start of a line, which only look prints; "scene N
        // loaded" has no comma and does not split. The first piece is the output before the first
        // look and is dropped. For example, "scene 0 loaded\nscene 0, volume 1\n" gives ["volume
        // 1\n"]. \d matches a single digit, so scene indexes stay below 10.
        return Regex.Split(output, @"^scene \d, ", RegexOptions.Multiline).Skip(1).ToArray();
    }

    [Fact]
    public void SplashBlinksItsPromptAndATapLoadsTheMenu()
    {
        var output = Run("wait 40", "look", "wait 20", "look", "wait 50", "look", "tap 400 240");
        var looks = Looks(output);
        Assert.DoesNotContain("splashTexture", looks[0]);
        Assert.Contains("splashTexture", looks[1]);
        Assert.DoesNotContain("splashTexture", looks[2]);
        Assert.EndsWith("activity indicator started (Small)\nscene 1 loaded\n", output.Replace("\r", ""));
    }

    [Fact]
    public void SettingsToggleSoundAndMusicAndSaveAtOnce()
    {
        var looks = Looks(Run(Menu, "tap 100 320", "look", "tap 480 180", "tap 480 350", "look", "tap 700 300", "look"));
        Assert.Contains("texSoundOn", looks[0]);
        Assert.Contains("musicOnText", looks[0]);
        // The split removed the "scene 1, " prefix, so the block starts at the volume; Replace
        // drops carriage returns so the newlines compare on any platform.
        Assert.StartsWith("volume 0\naudio music off", looks[1].Replace("\r", ""));
        Assert.Contains("texSoundOff", looks[1]);
        Assert.Contains("musicOffText", looks[1]);
        Assert.Contains("texture BG", looks[2]);
        Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
        // The file holds what Player.Run saved when its input ran out.
        Assert.Contains("MusicOn=False", File.ReadAllLines("PlayerPrefs.txt"));
    }

    [Fact]
    public void StoredSettingsApplyOnEnteringTheMenuAndUnsetCountsAsOn()
    {
        PlayerPrefs.SetString("SoundOn", "False");
        Assert.StartsWith("volume 0\naudio music on", Looks(Run(Menu, "look"))[0].Replace("\r", ""));
        Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
    }

    [Fact]
    public void PlayShowsTheLevelSelectScreen()
    {
        Assert.Contains("texture levelbg", Looks(Run(Levels, "look"))[0]);
    }

    [Fact]
    public void MoreAndShareOpenTheirUrls()
    {
        var output = Run(Menu, "tap 100 250", "tap 100 175");
        Assert.Contains("open URL https://play.google.com/store/apps/developer?id=Sample+Developer", output);
        Assert.Contains("open URL http://www.facebook.com/sharer.php?u=", output);
    }

    [Fact]
    public void HelpShowsUntilTheNextPress()
    {
        var looks = Looks(Run(Menu, "tap 700 400", "look", "tap 400 50", "look"));
        Assert.Contains("button 16 (0, 0, 800, 480)", looks[0]);
        Assert.DoesNotContain("button 16", looks[1]);
    }

    [Fact]
    public void QuitDialogNoReturnsAndYesQuits()
    {
        var output = Run(Menu, "key Escape", "look", "key Escape", "look", "key Escape", "tap 380 185", "look", "key Escape", "tap 380 295", "look");
        var looks = Looks(output);
        // Rect prints with at most one decimal place, so a width of 144 prints as "144" and 315.2
        // stays as it is.
        Assert.Contains("button texNo (315.2, 168, 144, 38.4)", looks[0]);
        Assert.Contains("button texYes (315.2, 278.4, 144, 38.4)", looks[0]);
        Assert.DoesNotContain("texQuit", looks[1]);
        Assert.Contains("texture BG", looks[2]);
        // Yes quits before the last look is read, so only three look blocks exist.
        Assert.Equal(3, looks.Length);
        Assert.Contains("application quits", output);
    }

    [Fact]
    public void HoverDrawsTheHoverTextureOverEachButton()
    {
        var looks = Looks(Run(Menu, "hover 100 115", "look", "hover 100 320", "look", "hover 100 250", "look", "hover 100 175", "look"));
        Assert.Contains("button play_hover", looks[0]);
        Assert.Contains("button setting_hover", looks[1]);
        Assert.Contains("button more_hover", looks[2]);
        Assert.Contains("button share_hover", looks[3]);
    }

    [Fact]
    public void LevelSelectArrowsMenuAndFirstLevel()
    {
        var output = Run(Levels, "tap 740 230", "tap 80 230", "tap 700 60", "tap 100 115", "tap 200 200");
        Assert.Contains("levelthree load\nThis is level 1: \nscene 1 loaded\nactivity indicator started (Small)\nscene 2 loaded\n", output.Replace("\r", ""));
    }

    [Fact]
    public void LockedLevelDrawsItsLockAndLoadsNothing()
    {
        var output = Run(Levels, "tap 400 200", "look");
        Assert.Contains("texture LockTex (312, 163.2, 176, 91.2)", output);
        Assert.DoesNotContain("scene 3 loaded", output);
        // Set between the two runs, this stays in memory into the second Run, where the locked
        // level now loads.
        PlayerPrefs.SetInt("Level1", 1);
        Assert.Contains("scene 3 loaded", Run(Levels, "tap 400 200"));
    }

    [Fact]
    public void SetLevelFlagShowsItsBannerInsteadOfTheButton()
    {
        PlayerPrefs.SetInt("leveltwo", 1);
        var look = Looks(Run(Levels, "look"))[0];
        Assert.Contains("texture leveltex2", look);
        Assert.DoesNotContain("button 11", look);
    }

    [Fact]
    public void GameControllerSetsItsAdFlags()
    {
        Run(Level);
        var lines = File.ReadAllLines("PlayerPrefs.txt");
        Assert.Contains("Pause=1", lines);
        Assert.Contains("GameOver=1", lines);
        Assert.Contains("LevelClear=1", lines);
    }

    [Fact]
    public void EnemyRespawnsAtTheFirstPointAfterItIsDestroyed()
    {
        // destroy removes the clone from live at once, so the next look has no clone; after one
        // more frame a new clone is expected back at (3, 0, 5).
        var looks = Looks(Run(Level, "look", "destroy enemy(Clone)", "look", "wait 1", "look"));
        Assert.Contains("object enemy(Clone) (3, 0, 5)", looks[0]);
        Assert.DoesNotContain("enemy(Clone)", looks[1]);
        Assert.Contains("object enemy(Clone) (3, 0, 5)", looks[2]);
    }

    [Fact]
    public void LevelRequestsTheDisplayAd()
    {
        Assert.Contains("scene 2 loaded\nLeadbolt display ad requested", Run(Level).Replace("\r", ""));
    }
}
