/*
 * Drives the game end to end through command strings given to Host.Run, then checks scenes,
 * objects, saved settings and statics. The constructor resets one shared settings file and
 * restarts the host before each test. Small helpers wrap object lookup so that assertions stay
 * short. Later Host.Start calls inside a test leave that file in place, which is how tests check
 * that values are kept across runs.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the game afresh from the start's scenes, with its own saved settings, and plays it
// with the start's commands.
public class GameTests
{
    /// <summary>
    /// xUnit builds a new instance for every test, so each test gets its own writer, and every
    /// Host.Run call writes into it.
    /// </summary>
    readonly StringWriter output = new StringWriter();

    public GameTests()
    {
        // Every test uses this same path. Deleting it before Host.Start gives each test empty
        // saved settings, and that only holds because parallel runs are turned off for the
        // assembly.
        string prefs = Path.Combine(Path.GetTempPath(), "game-tests-prefs.txt");
        Environment.SetEnvironmentVariable("GAME_PREFS", prefs);
        File.Delete(prefs);
        Host.Start();
    }

    void Play(params string[] lines)
    {
        // Commands run one at a time in the order given; a later "wait" lets time pass for what
        // the earlier presses or touches started.
        foreach (string line in lines) Host.Run(line, output);
    }

    static void Open(string scene)
    {
        SceneManager.LoadScene(scene);
        // Two frames are stepped after the load, so callers can query or press the new scene's
        // objects straight away.
        Engine.Frame();
        Engine.Frame();
    }

    /// <summary>A fishing level with its intro dismissed.</summary>
    void OpenLevel()
    {
        Open("Le1");
        Play("press Controlrun _Nointro");
    }

    /// <summary>Scores the level's maxScore through the animation events, then the win panel's next-level button.</summary>
    void WinAndGoOn()
    {
        // The 0.04 s wait matches the pause FishingMovesCastsHooksScoresAndWins takes before it
        // finds the win panel active.
        Play("press player _scorecavang", "press player _scorecavang", "press player _scorecavang", "press player _scorecavang", "wait 0.04");
        Play("press win ButtonNextLevel", "wait 0.02");
    }

    static string Scene() { return SceneManager.GetActiveScene().name; }
    /// <summary>
    /// Tests rely on this returning null for an object that is gone, as the many Assert.Null checks
    /// show.
    /// </summary>
    static GameObject Find(string name) { return Engine.Find(name); }
    static T Get<T>(string name) where T : Component { return Find(name).GetComponent<T>(); }
    static string Text(string name) { return Get<Text>(name).text; }
    static float X(string name) { return Find(name).transform.position.x; }
    /// <summary>
    /// Joins the animator's recorded triggers in order, so "OK,pican" means two triggers with OK
    /// first, and "" means none.
    /// </summary>
    static string Triggers(string name) { return string.Join(",", Get<Animator>(name).triggers); }
    /// <summary>
    /// Counts every object whose name matches exactly; clones have to be asked for with their
    /// "(Clone)" suffix.
    /// </summary>
    static int Count(string name) { return Engine.Objects.Count(o => o.name == name); }

    [Fact]
    public void IntroThenLoadingBarThenMenu()
    {
        Play("wait 2.9");
        Assert.Equal("Intro", Scene());
        Play("wait 0.2");
        Assert.Equal("Loading", Scene());
        Play("wait 1");
        // The precision argument rounds both values to one decimal place, so about one second into
        // Loading the bar must read 0.45 to 0.55.
        Assert.Equal(0.5f, Get<Slider>("loading").value, 1);
        Play("wait 1.1");
        Assert.Equal("Menu", Scene());
    }

    [Fact]
    public void MenusMoveBetweenScenesAndPauseTheLevel()
    {
        Open("Menu");
        Play("press control _start", "wait 0.02");
        Assert.Equal("Selectgame", Scene());
        Play("press control _gamecauca", "wait 0.02");
        Assert.Equal("Select", Scene());
        Open("Selectgame");
        Play("press control _gamerun", "wait 0.02");
        Assert.Equal("Menurun", Scene());
        Open("Selectgame");
        Play("press control _loadintro", "wait 0.02");
        Assert.Equal("Loading", Scene());

        OpenLevel();
        Play("press control _pause");
        // Pausing stops game time, and the check is exact: 0, then 1 after _nopause.
        Assert.Equal(0, Time.timeScale);
        Assert.True(Find("pause").activeSelf);
        Play("press control _nopause");
        Assert.Equal(1, Time.timeScale);
        // From Le1, _nextlevel loads Le2. _choilai then reloads the scene it is in, which leaves
        // Le2 active.
        Play("press control _nextlevel", "wait 0.02");
        Assert.Equal("Le2", Scene());
        Play("press control _choilai", "wait 0.02");
        Assert.Equal("Le2", Scene());
        Play("press control QuitGame");
        Assert.True(Engine.Quitted);
    }

    [Fact]
    public void LevelSelectRemembersPlaysAndUnlocks()
    {
        // Progress starts at 1 so the test can watch it rise to 2 after a win.
        PlayerPrefs.SetInt("do", 1);
        Open("Select");
        Play("press pages SwitchAToB");
        Assert.NotNull(Find("PanelB"));
        Assert.Null(Find("PanelA"));
        Play("press pages SwitchBToC", "press pages SwitchCToB", "press pages SwitchBToA");
        Assert.NotNull(Find("PanelA"));
        Assert.Null(Find("PanelB") ?? Find("PanelC"));
        Play("press Le2 LoadLevel", "wait 0.02");
        Assert.Equal("Le2", Scene());
        Open("Select");
        // BTPLAY follows the level picked last, here Le2, rather than the saved progress.
        Play("press BTPLAY PlayLevel", "wait 0.02");
        Assert.Equal("Le2", Scene());

        OpenLevel();
        WinAndGoOn();
        Assert.Equal("Le2", Scene());
        // Winning Le1 with do at 1 raises it to 2. ButtonNextLevelNeverLowersProgress shows that a
        // saved 3 is left at 3.
        Assert.Equal(2, PlayerPrefs.GetInt("do", 0));
        Open("Select");
        Play("press BTPLAY _delet");
        // _delet clears both the progress key and the level key.
        Assert.False(PlayerPrefs.HasKey("do") || PlayerPrefs.HasKey("LV"));
    }

    [Fact]
    public void BtplayPlaysLe1WithNothingSavedAndTheSavedLevelAfterARestart()
    {
        Open("Select");
        Play("press BTPLAY PlayLevel", "wait 0.02");
        Assert.Equal("Le1", Scene());
        Open("Select");
        Play("press Le2 LoadLevel", "wait 0.02");
        // Host.Start runs again without deleting the settings file, so the pick of Le2 is still
        // saved afterwards.
        Host.Start();
        Open("Select");
        Play("press BTPLAY PlayLevel", "wait 0.02");
        Assert.Equal("Le2", Scene());
    }

    [Fact]
    public void ButtonNextLevelNeverLowersProgress()
    {
        PlayerPrefs.SetInt("do", 3);
        OpenLevel();
        WinAndGoOn();
        Assert.Equal(3, PlayerPrefs.GetInt("do", 0));
    }

    [Fact]
    public void FishingMovesCastsHooksScoresAndWins()
    {
        OpenLevel();
        Play("press player _MOVE 1", "wait 1");
        // After one second of moving right, the player's x must land between 2.9 and 3.
        Assert.InRange(X("player"), 2.9f, 3);
        Play("press player _MOVE -1", "wait 0.1");
        Assert.Equal(-1, Find("player").transform.localScale.x);
        // The 3.1 s wait after the cast lets the hook be out before the touch. The catch fires
        // "pican" and removes the piranha.
        Play("press player _MOVE 0", "press player _Thacau", "wait 3.1", "touch player piranha(Clone)", "wait 0.02");
        Assert.Equal("OK,pican", Triggers("player"));
        Assert.Null(Find("piranha(Clone)"));
        Play("press player _scorepi", "wait 0.02");
        Assert.Equal("1", Text("Score"));
        // One _scorepi and three _scorecavang are enough here to show the win panel and stop game
        // time.
        Play("press player _scorecavang", "press player _scorecavang", "press player _scorecavang", "wait 0.04");
        Assert.True(Find("win").activeSelf);
        Assert.Equal(0, Time.timeScale);
        Play("press player _rebin");
        Assert.Equal("", Triggers("player"));
    }

    [Fact]
    public void ACastIsRateLimitedAndTheHookTakesOneCatchUntilRearmed()
    {
        OpenLevel();
        // Two casts with no time between them give a single "OK". After 1.1 s a third cast is
        // accepted.
        Play("wait 0.1", "press player _Thacau", "press player _Thacau");
        Assert.Equal("OK", Triggers("player"));
        Play("wait 1.1", "press player _Thacau");
        Assert.Equal("OK,OK", Triggers("player"));
        // Once the piranha is caught, the hook ignores the canho, so no trigger fires and it
        // stays. _dinhcau rearms the hook for the next catch.
        Play("wait 2", "touch player piranha(Clone)", "touch player canho(Clone)", "wait 0.02");
        Assert.Equal("OK,OK,pican", Triggers("player"));
        Assert.NotNull(Find("canho(Clone)"));
        Play("press player _dinhcau", "touch player canho(Clone)");
        Assert.Equal("OK,OK,pican,canhocan", Triggers("player"));
    }

    [Fact]
    public void TheBombExplodesAndEndsTheGame()
    {
        OpenLevel();
        // The 7.1 s wait gives the bomb time to spawn before it is touched.
        Play("wait 7.1", "touch player boom(Clone)");
        Assert.EndsWith("CauBoom", Triggers("player"));
        Play("press player boomno_");
        Assert.True(Find("boomno").activeSelf);
        Play("press player _gameover", "wait 0.04");
        Assert.True(Find("gameover").activeSelf);
        // Game over also removes the music object, freezes time, marks the player dead and stops
        // the background at speed 0.
        Assert.Null(Find("nhacnen"));
        Assert.Equal(0, Time.timeScale);
        Assert.True(player.instan.IsDead);
        Assert.Equal(0, Get<BackgroundScroller>("nen").speed);
    }

    [Fact]
    public void SpawnersPutInFishAndTrashThatSwimTheirWayUntilAWall()
    {
        OpenLevel();
        // After 5.1 s, each spawned kind sits within its own band of heights. Piranha and lon are
        // left of x 10, and the others right of x -10.
        Play("wait 5.1");
        Assert.InRange(Find("piranha(Clone)").transform.position.y, -5.8f, -4.8f);
        Assert.InRange(Find("canho(Clone)").transform.position.y, -3.17f, -2.4f);
        Assert.InRange(Find("lon(Clone)").transform.position.y, -4.23f, -4.19f);
        Assert.InRange(Find("rac(Clone)").transform.position.y, -0.91f, -0.9f);
        Assert.True(X("piranha(Clone)") < 10 && X("lon(Clone)") < 10);
        Assert.True(X("canho(Clone)") > -10 && X("rac(Clone)") > -10 && X("caqua(Clone)") > -10);
        // Exactly one fish from these four kinds exists, whichever was spawned.
        Assert.Equal(1, new[] { "cavang", "cagai", "camap", "canho1" }.Sum(n => Count(n + "(Clone)")));
        Play("touch wallL piranha(Clone)", "wait 0.02");
        Assert.Null(Find("piranha(Clone)"));
    }

    [Fact]
    public void TheClockCountsDownTurnsRedGainsTimeForAnAdAndEndsTheGame()
    {
        OpenLevel();
        Play("wait 50.5");
        // After 50.5 s the clock text has turned red.
        Assert.Equal(Color.red, Get<Text>("Time").color);
        Play("press BTADS ShowRewardBasedAd", "wait 0.02");
        Assert.Equal(39.5f, CountdownTimer.maxtime, 1);
        Play("wait 2");
        Assert.Null(Find("BTADS"));
        // The 42 s waited after the ad is more than the 39.5 asserted on maxtime, so the clock
        // reaches 0 and game over shows.
        Play("wait 40");
        Assert.True(Find("gameover").activeSelf);
        Assert.Null(Find("nhacnen"));
        Assert.Equal("0", Text("Time"));
    }

    [Fact]
    public void WithNoAdReadyTheErrorPanelShowsAndNoTimeIsGiven()
    {
        OpenLevel();
        // With no ad ready, pressing twice only shows the error panel; maxtime must still round to
        // 90 at zero decimal places.
        Play("press BTADS ShowRewardBasedAd", "wait 0.02", "press BTADS ShowRewardBasedAd", "wait 0.02");
        Assert.True(Find("ErrorCV").activeSelf);
        Assert.Equal(90f, CountdownTimer.maxtime, 0);
    }

    [Fact]
    public void SceneryScrollsSpawnsDriftsPatrolsAndWaitsForTheIntro()
    {
        Open("Le1");
        // Until the intro is dismissed, the background stays at the same x through a full second.
        float frozen = X("nen");
        Play("wait 1");
        Assert.Equal(frozen, X("nen"));
        Play("press Controlrun _Nointro", "wait 1");
        Assert.Null(Find("intro"));
        // One second after the intro closes, the background is at -2, the smoke at 0.5 and the
        // enemy at 1, each to one decimal place.
        Assert.Equal(-2, X("nen"), 1);
        Assert.Equal(0.5f, X("smoke"), 1);
        Assert.Equal(1, X("enemy"), 1);
        float start = X("enemy");
        // Touching phai sends the enemy left by 0.9 to 1 in a second. Touching trai brings it back
        // to within 0.1 of where it started.
        Play("touch enemy phai", "wait 1");
        Assert.InRange(X("enemy"), start - 1, start - 0.9f);
        Play("touch enemy trai", "wait 1");
        Assert.InRange(X("enemy"), start - 0.1f, start + 0.1f);
        // Touching desnen removes the first background, and at least one nen1 or nen2 clone must
        // then exist.
        Play("touch nen desnen", "wait 0.02");
        Assert.Null(Find("nen"));
        Assert.True(Count("nen1(Clone)") + Count("nen2(Clone)") > 0);
        Play("wait 18");
        Assert.Null(Find("InstanNen"));
        Assert.NotNull(Find("vedich(Clone)"));
        // _choilai reloads the scene, which brings the original nen back.
        Play("press Controlrun _choilai", "wait 0.02");
        Assert.NotNull(Find("nen"));
        Play("press Controlrun GoToMenu", "wait 0.02");
        Assert.Equal("Selectgame", Scene());
    }

    [Fact]
    public void ACoinTouchedByThePlayerAddsItsValueKeptAcrossRuns()
    {
        OpenLevel();
        // The coin object is removed, and its value of 1 still shows in Menurun after a host
        // restart.
        Play("touch player coin", "wait 0.02");
        Assert.Null(Find("coin"));
        Assert.Equal("1", Text("Coins"));
        Host.Start();
        Open("Menurun");
        Assert.Equal("1", Text("Coins"));
    }

    [Fact]
    public void TheShopSellsShieldsAndShotsKeptAcrossRuns()
    {
        PlayerPrefs.SetInt("coin", 80);
        Open("Menurun");
        // Starting from 80 coins, one purchase of each leaves 10, so the two cost 70 together, and
        // both counts survive a restart.
        Play("press Coins _addscbaove", "press Coins _addscSHOT", "wait 0.02");
        Assert.Equal("10", Text("Coins"));
        Host.Start();
        Open("Menurun");
        Assert.Equal(new[] { "10", "1", "1" }, new[] { Text("Coins"), Text("Baove"), Text("Den") });
        Play("press Btmanager ShowAddCoinPanel");
        Assert.True(Find("CVaddcoin").activeSelf);
        Play("press Btmanager _NOADDCOIN", "press Btmanager LoadFirstLevel", "wait 0.02");
        Assert.Null(Find("CVaddcoin"));
        Assert.Equal("Le1", Scene());
    }

    [Fact]
    public void TooFewCoinsShowsTheNoteAndSpendsNothing()
    {
        // 10 coins buy neither item: the note panel shows, the coins stay at 10 and both counts
        // stay at 0.
        PlayerPrefs.SetInt("coin", 10);
        Open("Menurun");
        Play("press Coins _addscbaove", "press Coins _addscSHOT", "wait 0.02");
        Assert.True(Find("note").activeSelf);
        Assert.Equal(new[] { "10", "0", "0" }, new[] { Text("Coins"), Text("Baove"), Text("Den") });
    }

    [Fact]
    public void ARewardedAdAddsCoinsAndTheNextOneIsLoadedOnClose()
    {
        Open("Menurun");
        // Starting with no saved coins, the two presses with frames between them end at 200 coins,
        // with no error panel.
        Play("press AdsRewards ShowRewardBasedAd", "wait 0.02", "press AdsRewards ShowRewardBasedAd", "wait 0.04");
        Assert.Equal("200", Text("Coins"));
        Assert.Null(Find("CVError"));

        Open("Select");
        // adsfull keeps its interstitial in a non-public instance field, so the test reads it
        // through reflection. It is loaded on entering Select and no longer loaded once shown.
        InterstitialAd ad = (InterstitialAd)typeof(adsfull).GetField("interstitial", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Get<adsfull>("adsfull"));
        Assert.True(ad.IsLoaded());
        Play("press adsfull showInterstitialAd");
        Assert.False(ad.IsLoaded());
    }

    [Fact]
    public void WhackAMoleDropsHammersKillsMolesScoresAndWins()
    {
        PlayerPrefs.SetInt("ledap1", 3);
        Open("dapthu");
        // The saved ledap1 value of 3 appears as the level number.
        Assert.Equal("3", Text("Level"));
        Play("click 800 480", "wait 0.02");
        // A click at screen 800,480 drops a hammer at x 8.33, compared to two decimal places.
        Assert.Equal(new Vector3(8.33f, 5, 0).x, X("bua(Clone)"), 2);
        // The second hit kills the mole, adding "die" after two "bidap". A third touch makes no
        // new hit effect, so the count stays at 2.
        Play("touch bua(Clone) mole", "touch bua(Clone) mole", "wait 0.02");
        Assert.Equal("bidap,bidap,die", Triggers("mole"));
        Play("touch bua(Clone) mole");
        Assert.Equal(2, Count("hit(Clone)"));
        Play("press mole Die", "wait 0.02");
        Assert.Equal("1", Text("Score"));
        Assert.NotNull(Find("bam(Clone)"));
        // Four more mole clone deaths after the first reach the win panel.
        for (int i = 0; i < 4; i++) Play("press mole(Clone) Die", "wait 0.02");
        Assert.True(Find("wincv").activeSelf);
        Play("press controldapthu _nextlev", "wait 0.04");
        Assert.Equal("dapthu", Scene());
        Assert.Equal("4", Text("Level"));
        // With Level set to 10, _nextlev still reloads dapthu and shows 11, unlike the
        // level-select route, which picks the scene from the saved level.
        leveldapthu.Level = 10;
        Play("press controldapthu _nextlev", "wait 0.04");
        Assert.Equal(new[] { "dapthu", "11" }, new[] { Scene(), Text("Level") });
    }

    [Theory]
    [InlineData(10, "dapthu")]
    [InlineData(11, "dapthu1")]
    [InlineData(30, "dapthu1")]
    [InlineData(31, "dapthu2")]
    public void TheWhackAMoleSceneFollowsTheSavedLevel(int level, string scene)
    {
        // 10 and below open dapthu, 11 to 30 open dapthu1, and 31 opens dapthu2; the rows sit on
        // both sides of each boundary.
        PlayerPrefs.SetInt("ledap1", level);
        Open("Selectgame");
        Play("press control _gamedapthu", "wait 0.02");
        Assert.Equal(scene, Scene());
    }

    [Theory]
    [InlineData("press mole Die", "wincv")]
    [InlineData("wait 60.1", "over")]
    public void TapsAreIgnoredAfterAWinOrATimeOut(string end, string panel)
    {
        Open("dapthu");
        // MAXSC of 1 lets a single Die win. The other row lets the 60 s clock run out, and after
        // either ending a click drops no hammer.
        Get<SCORETHU>("Score").MAXSC = 1;
        Play(end, "wait 0.04", "click 400 240", "wait 0.02");
        Assert.True(Find(panel).activeSelf);
        Assert.Null(Find("bua(Clone)"));
    }

    [Fact]
    public void ARestartHandsTheSingletonsToTheNewScene()
    {
        Open("dapthu");
        // After a restart the statics must point at the new scene's components, and clicks must
        // still drop hammers.
        Play("press controldapthu _choilai", "wait 0.04", "click 400 240", "wait 0.02");
        Assert.Same(Get<SCORETHU>("Score"), SCORETHU.inst);
        Assert.Same(Get<Timedapthu>("Time"), Timedapthu.inst);
        Assert.NotNull(Find("bua(Clone)"));
        OpenLevel();
        Play("press Controlrun _choilai", "wait 0.04");
        Assert.Same(Get<player>("player"), player.instan);
    }

    [Fact]
    public void EffectsHideAndLifetimesEnd()
    {
        OpenLevel();
        // Counting from the flower touch, the coin effect is gone by 1.1 s and Ruadie by 2.1 s.
        // The timebar is about half full at 5.1 s and gone by 10.2 s.
        Play("touch player flower", "wait 1.1");
        Assert.Equal("can", Triggers("flower"));
        Assert.Null(Find("EFFECTCOIN"));
        Play("wait 1");
        Assert.Null(Find("Ruadie"));
        Play("wait 3");
        Assert.Equal(0.5f, Get<Image>("timebar").fillAmount, 1);
        Play("wait 5.1");
        Assert.Null(Find("timebar"));

        Open("dapthu");
        // A hit effect disappears within 0.6 s and a hammer within a further second.
        Play("click 400 240", "wait 0.02", "touch bua(Clone) mole", "wait 0.6");
        Assert.Null(Find("hit(Clone)"));
        Play("wait 1");
        Assert.Null(Find("bua(Clone)"));
    }
}
