/*
 * Drives the whole program as a player would. Play feeds commands to Program.Main as standard
 * input and returns everything it wrote. Screens cuts that output into one map per "show", holding
 * the scene and each object's position, and the small helpers read names, coordinates and counts
 * of whole lines from it. Each Play boots scene 0 anew through Main, so each test starts from the
 * menu scene.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Xunit;

// The engine stand-in keeps its state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test types commands into the start, as a player would, and reads what comes back: the
/// logged lines and the screens that "show" prints.
/// </summary>
public class JobTests
{
    /// <summary>
    /// Input lines are joined by newlines. Main returns when they run out or the game quits, and
    /// the console stays redirected afterwards.
    /// </summary>
    static string Play(params string[] commands)
    {
        var output = new StringWriter();
        Console.SetIn(new StringReader(string.Join("\n", commands)));
        Console.SetOut(output);
        Program.Main();
        return output.ToString();
    }

    /// <summary>Each screen that "show" printed: "scene" gives the scene, each object shown gives its position.</summary>
    static List<Dictionary<string, string>> Screens(string output)
    {
        var screens = new List<Dictionary<string, string>>();
        // "Player 0.00 0.50" splits into Player and "0.00 0.50" and is kept, while "scene 1 Game"
        // opens a new screen. Logged lines such as "Take damage" fail the two-number check and are
        // dropped, as is anything before the first scene line.
        foreach (var words in output.Split('\n').Select(l => l.Split(' ', 2)))
            if (words[0] == "scene") screens.Add(new Dictionary<string, string> { ["scene"] = words[1] });
            else if (screens.Count > 0 && words.Length == 2 && words[1].Split(' ').Length == 2 && words[1].Split(' ').All(n => float.TryParse(n, NumberStyles.Float, CultureInfo.InvariantCulture, out _)))
                screens[^1][words[0]] = words[1];
        return screens;
    }

    /// <summary>
    /// Skips the scene entry and joins the object names, e.g. "Menu SplashScreen".
    /// </summary>
    static string Shown(Dictionary<string, string> screen) => string.Join(" ", screen.Keys.Skip(1));

    static float X(Dictionary<string, string> screen, string name) => float.Parse(screen[name].Split(' ')[0], CultureInfo.InvariantCulture);

    static float Y(Dictionary<string, string> screen, string name) => float.Parse(screen[name].Split(' ')[1], CultureInfo.InvariantCulture);

    /// <summary>
    /// Counts only lines equal to the whole text, so "1" does not match "Mob +1".
    /// </summary>
    static int Lines(string output, string line) => output.Split('\n').Count(l => l == line);

    [Fact]
    public void MenuButtonsShowTheirPanelAlone()
    {
        var buttons = new[] { "MenuSkip", "MenuPlayGame", "MenuFakeTuto", "MenuContinue", "MenuOptions", "MenuTeam", "MenuBack" };
        // The leading show gives the screen before any button; after that, one screen follows each
        // of the seven buttons.
        var screens = Screens(Play(buttons.SelectMany(b => new[] { "send Menu MainButtons_" + b, "show" }).Prepend("show").ToArray()));
        Assert.Equal(new[] { "Menu SplashScreen", "Menu MainMenu", "Menu PlayGame", "Menu FakeTuto", "Menu Continue", "Menu Options", "Menu Team CreditClic", "Menu MainMenu" }, screens.Select(Shown));
    }

    [Fact]
    public void ReleasingFire2GoesBackOnlyWhileCreditClicShows()
    {
        // Fire2 is held one frame and released on the next. While Options shows, the release
        // changes nothing. With CreditClic shown, the release on the empty line goes back to
        // MainMenu, which appears only at the third show, since show plays no frame.
        var screens = Screens(Play("send Menu MainButtons_MenuOptions", "Fire2", "", "show", "send Menu MainButtons_MenuTeam", "Fire2", "show", "", "show"));
        Assert.Equal(new[] { "Menu SplashScreen Options", "Menu SplashScreen Team CreditClic", "Menu SplashScreen MainMenu" }, screens.Select(Shown));
    }

    [Fact]
    public void SplashEventPlaysMenuMusicAndInGameSwitchesIt()
    {
        var screens = Screens(Play("show", "send Menu AnimScript_MainMenuMusicPlay", "show", "send Menu PlayMusic_InGame", "show"));
        Assert.Equal(new[] { "Menu SplashScreen", "Menu SplashScreen MainMenuMusic", "Menu SplashScreen InGameMusic" }, screens.Select(Shown));
    }

    [Fact]
    public void PlayLoadsTheGameScene()
    {
        // The frame after the send loads scene 1, so the first show sees Game with the frog
        // standing at y 0.5.
        var screen = Screens(Play("send Menu MainButtons_Play", "show"))[0];
        Assert.Equal("1 Game", screen["scene"]);
        Assert.Equal("0.00 0.50", screen["Player"]);
    }

    [Fact]
    public void QuitLogsAndEndsTheRun()
    {
        // The show never runs: quitting ends the loop, so the logged line is the only output.
        Assert.Equal("Quit\n", Play("send Menu MainButtons_MenuQuit", "show"));
    }

    [Fact]
    public void DebugKeysAndSceneButtonsLoadTheirScene()
    {
        // "d 0" is one frame holding d and 0, not a count, since d is not a number.
        var output = Play("send Menu MainButtons_MenuSkip", "d 0", "show", "send Menu MainButtons_MenuSkip", "send Menu StartMainMenu", "show", "send Menu Credits", "d 1", "show");
        var screens = Screens(output);
        Assert.Equal(new[] { "0 Main_Menu", "0 Main_Menu", "1 Game" }, screens.Select(s => s["scene"]));
        Assert.Equal(new[] { "Menu SplashScreen", "Menu SplashScreen" }, screens.Take(2).Select(Shown));
        Assert.Contains("Debug menu\n", output);
        Assert.Contains("Credits\nDebug scene 1\n", output);
    }

    [Fact]
    public void DebugSceneNotInTheBuildLogsAndLoadsNothing()
    {
        // Indexes 2 and 3 lie beyond the two scenes, so only the log lines come and MainMenu stays
        // shown.
        var output = Play("send Menu MainButtons_MenuSkip", "d 2", "d 3", "show");
        Assert.Contains("Debug scene 2\nScene with build index 2 couldn't be loaded because it is not in the build\nDebug scene 3\nScene with build index 3", output);
        Assert.Equal("Menu MainMenu", Shown(Screens(output)[0]));
    }

    [Fact]
    public void SendToAnObjectTheSceneLacksIsSaidAndTheRunGoesOn()
    {
        var output = Play("send Nobody MainButtons_MenuSkip", "send Menu MainButtons_MenuSkip", "show");
        Assert.StartsWith("No object named Nobody\n", output);
        Assert.Equal("Menu MainMenu", Shown(Screens(output)[0]));
    }

    [Fact]
    public void FrogWalksTurnsJumpsAndLands()
    {
        var screens = Screens(Play("send Menu MainButtons_Play", "10 right", "show", "10 left", "Fire2", "show", "send Player TongueBack", "Jump", "20", "show", "100", "show"));
        Assert.Equal(0.9f, X(screens[0], "Player"), 3);
        Assert.Equal(X(screens[1], "Player") - 0.75f, X(screens[1], "Langue"), 3);
        Assert.True(Y(screens[2], "Player") > 2);
        Assert.Equal(0.5f, Y(screens[3], "Player"), 3);
    }

    [Fact]
    public void JumpInTheAirAddsNothing()
    {
        // Both runs play 42 frames after the load, 1 + 20 + 1 + 20 against 1 + 41, so equal
        // positions mean the second Jump, in the air, added nothing.
        var twice = Screens(Play("send Menu MainButtons_Play", "Jump", "20", "Jump", "20", "show"))[0];
        var once = Screens(Play("send Menu MainButtons_Play", "Jump", "41", "show"))[0];
        Assert.Equal(once["Player"], twice["Player"]);
    }

    [Fact]
    public void TongueShowsHidesMirrorsAndHitsEnemies()
    {
        // The tongue should show 0.75 to the right, hide on TongueBack, show at -0.75 on Fire3 and
        // sit 0.75 right of the frog after it turns right. The last 60 frames should log Hited.
        var output = Play("send Menu MainButtons_Play", "Fire2", "show", "send Player TongueBack", "show", "Fire3", "show", "10 right", "show", "", "Fire3", "60 right");
        var screens = Screens(output);
        Assert.Equal("0.75 0.50", screens[0]["Langue"]);
        Assert.False(screens[1].ContainsKey("Langue"));
        Assert.Equal("-0.75 0.50", screens[2]["Langue"]);
        Assert.Equal(X(screens[3], "Player") + 0.75f, X(screens[3], "Langue"), 3);
        Assert.Contains("Flip\n", output);
        Assert.Contains("Hited\n", output);
    }

    [Fact]
    public void ThreeMushroomsWinAndTheMenuLoadsFiveSecondsLater()
    {
        // Enemy names are filtered out. 240 frames of 0.02 s are 4.8 s, still in Game, and 20 more
        // pass five seconds, so the menu is loaded by the last show.
        var screens = Screens(Play("send Menu MainButtons_Play", "50 left", "show", "20 left", "show", "240", "show", "20", "show"));
        Assert.Equal("Game_Manager UI_Manager Champ1 Champ2 Player GroundCheck Ground Mushroom3", string.Join(" ", Shown(screens[0]).Split(' ').Where(n => !n.StartsWith("Enemy"))));
        Assert.Equal("Game_Manager UI_Manager VictoryPH Champ1 Champ2 Champ3 Ground", string.Join(" ", Shown(screens[1]).Split(' ').Where(n => !n.StartsWith("Enemy"))));
        Assert.Equal("1 Game", screens[2]["scene"]);
        Assert.Equal("0 Main_Menu", screens[3]["scene"]);
    }

    [Fact]
    public void FiveEnemyHitsLoseAndTheMenuLoadsLater()
    {
        // Walking right meets all five enemies. The frog and the enemies are gone by the first
        // show, and 260 more frames reach the menu.
        var output = Play("send Menu MainButtons_Play", "200 right", "show", "260", "show");
        var screens = Screens(output);
        Assert.Equal(5, Lines(output, "Take damage"));
        Assert.Equal(5, Lines(output, "Mob +1"));
        Assert.True(Lines(output, "1") + Lines(output, "-1") >= 5);
        Assert.Contains("GameOverPH", Shown(screens[0]));
        Assert.Contains("Life1 Life2 Life3 Life4 Life5", Shown(screens[0]));
        Assert.DoesNotContain("Player", Shown(screens[0]));
        Assert.DoesNotContain("Enemy", Shown(screens[0]));
        Assert.Equal("0 Main_Menu", screens[1]["scene"]);
    }

    [Fact]
    public void MushroomBetweenHitsClearsTheCount()
    {
        // The mushroom taken between hits clears the lives shown, so five hits in all end without
        // GameOverPH.
        var output = Play("send Menu MainButtons_Play", "60 right", "90 left", "show", "350 right", "show");
        Assert.Equal(5, Lines(output, "Take damage"));
        Assert.Contains("Champ1", Shown(Screens(output)[0]));
        Assert.DoesNotContain("Life", Shown(Screens(output)[0]));
        Assert.DoesNotContain("GameOverPH", Shown(Screens(output)[1]));
        Assert.Contains("Player", Shown(Screens(output)[1]));
    }

    [Fact]
    public void KeyTReturnsToTheMenu()
    {
        // The key t, held one frame, logs Game and loads scene 0.
        var output = Play("send Menu MainButtons_Play", "t", "show");
        Assert.Contains("Game\n", output);
        Assert.Equal("0 Main_Menu", Screens(output)[0]["scene"]);
    }
}
