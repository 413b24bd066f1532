/*
 * Checks the game scripts through the Player host: each test builds a scene with Scene, drives it
 * with Player.Do commands, and reads either the status text Do returns or the engine's static
 * state. Every Scene call rebuilds the scene, but statics such as Score, InterstitialAds.requests
 * and the zoom flag outlive it. So tests run one at a time, and each either resets what it changes
 * or compares with a value read first.
 */
using UnityEngine;
using Xunit;

// The scripts share the engine's static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    // Builds the scene on a screen of that size and returns what a player sees before its first frame.
    static string Scene(int level, int width = 800, int height = 480)
    {
        // The screen is set before Load because Load already sends Awake and Start.
        Screen.SetResolution(width, height, true);
        Player.Load(level);
        // A wait of 0 rounds to zero frames, so this only reads the status.
        return Player.Do("wait 0");
    }

    // Runs one command in a fresh scene and checks the scene that it loads.
    static void Loads(int scene, string command, int level)
    {
        Scene(scene);
        Player.Do(command);
        // Frame reloads the scene when loadedLevel changes, so the level read here is the one the
        // command loaded.
        Assert.Equal(level, Application.loadedLevel);
    }

    [Fact]
    public void MainMenuShowsButtonsAndEachButtonDoesItsJob()
    {
        Assert.Contains("Play_game off, Buttons on", Scene(0));
        Loads(0, "tap 230 145", 1);
        Loads(0, "tap 230 230", 6);
        Scene(0);
        Assert.Contains("url https://play.google.com/store/search?q=sampledeveloper&c=apps,", Player.Do("tap 225 305"));
        Assert.Contains("quit", Player.Do("tap 205 380"));
    }

    [Fact]
    public void MissionButtonsLoadScenesTwoToFiveAndEscapeTheMenu()
    {
        int[] x = { 105, 310, 500, 695 };
        for (int i = 0; i < 4; i++)
            Loads(1, "tap " + x[i] + " 235", i + 2);
        Loads(1, "key Escape", 0);
    }

    [Fact]
    public void ButtonsScaleEachAxisToTheScreen()
    {
        // GUI.Button divides a tap by the matrix scale, so with scales 2 and 1.5 the tap at (1390,
        // 352) lands at (695, about 234.7), the fourth mission button's tap point on an 800 by 480
        // screen.
        Scene(1, 1600, 720);
        Player.Do("tap 1390 352");
        Assert.Equal(5, Application.loadedLevel);
    }

    [Fact]
    public void TrainingButtonsLoadScenesSevenAndEightAndEscapeTheMenu()
    {
        Loads(6, "tap 210 235", 7);
        Loads(6, "tap 590 235", 8);
        Loads(6, "key Escape", 0);
    }

    [Fact]
    public void BloodOverlayCoversTheScreenCentred()
    {
        // An odd width of 801 still gives an x of -400 rather than -400.5.
        Assert.Contains("pixelInset (x:-400, y:-240, width:801, height:480)", Scene(2, 801));
    }

    [Fact]
    public void HudShowsScoreKillsTimeAndControlsAndHidesSwitchWhileZoomed()
    {
        Score.currScore = 12;
        Score.currKills = 3;
        // Score's statics are set before the scene is built, and its first frame shows 12 and 3.
        Scene(3);
        Assert.Contains("drawn: scoreTexture | 12 | killTexture | 3 | timeTexture | 00 : 00 | shootStyle | zoomTexture | switchTexture\n", Player.Do("wait 0.02"));
        FPSInputControllerMobile.isZoom = true;
        Assert.Contains("| shootStyle | zoomTexture\n", Player.Do("wait 0.02"));
        // isZoom is static, so it is reset for the tests that follow.
        FPSInputControllerMobile.isZoom = false;
    }

    [Fact]
    public void MinuteLastsSixtySecondsAndTurnsTheSpawnerAndBloodOn()
    {
        Assert.Contains("roof spawner 1 off, roof spawner 2 off, roof spawner 3 off, blood sheet off", Scene(4));
        float start = Score.currSec;
        // 59.5 s is 2975 frames of 0.02 s, and 2 s more makes 3075 frames, or 61.5 s, in all; the
        // range leaves room for rounding in the float sum.
        string seen = Player.Do("wait 59.5");
        Assert.Contains("| 00 : 59 |", seen);
        Assert.Contains("roof spawner 1 off", seen);
        seen = Player.Do("wait 2");
        Assert.Contains("| 01 : 01 |", seen);
        Assert.Contains("roof spawner 1 on, roof spawner 2 off, roof spawner 3 off, blood sheet on", seen);
        Assert.Contains("timeSpawn 8.5", seen);
        Assert.InRange(Score.currSec - start, 61.4f, 61.6f);
    }

    [Fact]
    public void TimerPadsOnlyTheSecondsOnceMinutesReachTen()
    {
        Scene(5);
        // 605.5 s of frames reads 10 : 05, and 7 s more makes 612.5 s, which reads 10 : 12.
        Assert.Contains("| 10 : 05 |", Player.Do("wait 605.5"));
        Assert.Contains("| 10 : 12 |", Player.Do("wait 7"));
    }

    [Fact]
    public void SpawnerRunsInMultiplesOfSpawnerTimeAndItsIntervalShrinksToAFloor()
    {
        Scene(7);
        ((UI)GameObject.Find("UI").GetComponent(typeof(UI))).spawnerTime = 2;
        Assert.Contains("roof spawner 1 off", Player.Do("wait 90"));
        // Each 60 s turns the spawner on with a timeSpawn 1.5 lower, down to 1.5, and the next 60
        // s turns it off again.
        foreach (float interval in new[] { 8.5f, 7, 5.5f, 4, 2.5f, 1.5f, 1.5f })
        {
            string seen = Player.Do("wait 60");
            Assert.Contains("roof spawner 1 on, roof spawner 2 off, roof spawner 3 off, blood sheet on", seen);
            Assert.Contains("timeSpawn " + interval + "\n", seen);
            Assert.Contains("roof spawner 1 off, roof spawner 2 off, roof spawner 3 off, blood sheet off", Player.Do("wait 60"));
        }
    }

    [Fact]
    public void EscapePausesAndResumesAndMenuRequestsAnAdThenLoadsTheMenu()
    {
        Scene(8);
        string seen = Player.Do("key Escape");
        Assert.Contains("gun view off, joystick off", seen);
        Assert.Contains("| timeTexture | 00 : 00 | pauseTexture | menuStyle | resumeStyle\n", seen);
        Assert.Contains("gun view on, joystick on", Player.Do("key Escape"));
        Player.Do("key Escape");
        // A third Escape pauses again, and the tap at (605, 325) resumes the game.
        Assert.Contains("gun view on, joystick on", Player.Do("tap 605 325"));
        // requests is static and counts across tests, so the count is read before the menu tap.
        int requests = InterstitialAds.requests;
        Player.Do("key Escape");
        Player.Do("tap 245 325");
        Assert.Equal(requests + 1, InterstitialAds.requests);
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void QualityFollowsSystemMemory()
    {
        foreach (var (megabytes, level) in new[] { (1023, 0), (1024, 2), (2048, 5) })
        {
            // Scene runs no frame, so the quality level must be chosen in Awake or Start from this
            // field.
            SystemInfo.systemMemorySize = megabytes;
            Scene(2);
            Assert.Equal(level, QualitySettings.GetQualityLevel());
        }
    }
}
