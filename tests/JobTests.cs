/*
 * Drives scene 0 through Scene.Run commands and checks the returned status line or a component's
 * fields. The constructor clears prefs and reloads before each test, and tests that seed BestScore
 * load again after setting it. Run returns only the last command's status, and 'frames 0' reads
 * the status without advancing.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class: the stand-ins' static state needs the tests one at a time, each on a fresh scene 0.
public class JobTests {
    const string start = "ui mouseUp startBtn";

    public JobTests()
    {
        PlayerPrefs.DeleteAll();
        Scene.Load();
    }

    static string Run(params string[] commands)
    {
        string status = null;
        foreach (string command in commands)
        {
            status = Scene.Run(command);
        }
        return status;
    }

    [Fact]
    public void MenuShowsSavedBestAndHoldsCharacter()
    {
        PlayerPrefs.SetInt("BestScore", 7);
        Scene.Load();
        // Before a run, the score text shows the saved best, and the camera sits 2 to the right of
        // x 0.
        Assert.Equal("score=7M menu=True title=True cover=True button=1.00 hint=False/1.00 x=0.00 vy=0.00 camera=2.00 game=False lose=False spin=0.00 free=False best=7", Run("frames 1"));
    }

    [Fact]
    public void StartButtonGrowsOnEnterAndPressAndShrinksOnLeaveAndRelease()
    {
        Assert.Contains("button=1.20", Run("ui mouseEnter startBtn"));
        Assert.Contains("button=1.00", Run("ui mouseLeave startBtn"));
        Assert.Contains("button=1.20", Run("ui mouseDown startBtn"));
        Assert.Contains("button=1.00", Run("ui mouseUp startBtn"));
    }

    [Fact]
    public void StartButtonReleaseStartsRun()
    {
        Assert.StartsWith("score=0M menu=False title=False cover=False", Run(start));
        Assert.Contains("game=True", Run("frames 0"));
    }

    [Fact]
    public void CharacterRunsRightEachFixedStep()
    {
        // Ten frames reach x 1.00, so 0.10 per frame.
        Assert.Contains(" x=1.00 ", Run(start, "frames 10"));
    }

    [Fact]
    public void CameraFollowsCharacterAlongX()
    {
        // At 15 frames x is 1.50 and the camera 3.50, the same 2 ahead as in the menu.
        Assert.Contains("x=1.50 vy=0.00 camera=3.50", Run(start, "frames 15"));
    }

    [Fact]
    public void ClickJumpsFromGroundAndOnceMoreInAir()
    {
        Assert.Contains("vy=10.00", Run(start, "enter footCollider Platform", "click"));
        // The stub's AddForce adds straight to velocity and nothing slows it, so the air jump
        // stacks 10 on 10.
        Assert.Contains("vy=20.00", Run("exit footCollider Platform", "click"));
    }

    [Fact]
    public void TapJumpsFromGround()
    {
        Assert.Contains("vy=10.00", Run(start, "enter footCollider Platform", "tap"));
    }

    [Fact]
    public void OnlyPlatformGroundsFootOrLosesRun()
    {
        footCollide foot = GameObject.Find("footCollider").GetComponent<footCollide>();
        Run("enter footCollider Char");
        Assert.False(foot.isGround);
        Run("enter footCollider Platform");
        Assert.True(foot.isGround);
        Run("exit footCollider Char");
        Assert.True(foot.isGround);
        Run("exit footCollider Platform");
        Assert.False(foot.isGround);
        Assert.Contains("lose=False", Run(start, "enter loseTrigger Char"));
    }

    [Fact]
    public void FrontHitLosesSpinsAndStopsRunAndScore()
    {
        // Over 20 frames after the front hit, x and the score stay 0 while spin is -200 and
        // rotation is free.
        Assert.Contains("score=0M menu=False title=False cover=False button=1.00 hint=False/1.00 x=0.00 vy=0.00 camera=2.00 game=True lose=True spin=-200.00 free=True", Run(start, "enter loseTrigger Platform", "frames 20"));
    }

    [Fact]
    public void ScoreCountsOneMetreEvery11Frames()
    {
        Assert.StartsWith("score=0M", Run(start, "frames 10"));
        Assert.StartsWith("score=1M", Run("frames 1"));
        // Metres tick at frames 11 and 22 (11 + 11).
        Assert.StartsWith("score=2M", Run("frames 11"));
    }

    [Fact]
    public void HintShowsAt30FadesInAndOutAndHidesAfter180()
    {
        Assert.Contains("hint=False/1.00", Run(start, "frames 29"));
        Assert.Contains("hint=True/0.00", Run("frames 1"));
        // Shown at frame 30 with alpha 0, alpha is 1.38 at frame 99 (30 + 69) and -2.10 at frame
        // 180 (99 + 81), outside 0 to 1.
        Assert.Contains("hint=True/1.38", Run("frames 69"));
        Assert.Contains("hint=True/-2.10", Run("frames 81"));
        Assert.Contains("hint=False/-2.10", Run("frames 1"));
    }

    [Fact]
    public void GameOverSavesBestAndReloadsMenu()
    {
        // 33 frames give 3M; the reload happens after the frame's messages, so the fresh camera
        // has had no Update yet and reads 0.
        Assert.StartsWith("score=3M menu=True title=True cover=True button=1.00 hint=False/1.00 x=0.00 vy=0.00 camera=0.00 game=False lose=False spin=0.00 free=False best=3", Run(start, "frames 33", "enter gameOverTrig Char", "frames 1"));
    }

    [Fact]
    public void InterstitialShowsAtEachSceneStart()
    {
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        Scene.Load();
        Scene.Load();
        // Two loads are expected to print MainMenu twice, counted as the split pieces minus one.
        Assert.Equal(2, output.ToString().Split("MainMenu").Length - 1);
    }

    [Fact]
    public void NothingMovesJumpsOrScoresBeforeStart()
    {
        // Before the start, grounding, frames, a click and a tap leave score, x and vy at rest.
        Assert.Contains("score=0M menu=True", Run("enter footCollider Platform", "frames 20", "click", "tap"));
        Assert.Contains("x=0.00 vy=0.00", Run("frames 0"));
    }

    [Fact]
    public void NoThirdJumpInAirAndLandingGivesJumpsBack()
    {
        Run(start, "enter footCollider Platform", "click", "exit footCollider Platform", "click");
        // Zeroing velocity makes a third jump visible; vy staying 0 shows that none happened.
        GameObject.Find("Char").GetComponent<Rigidbody>().velocity = new Vector3();
        Assert.Contains("vy=0.00", Run("click"));
        Run("enter footCollider Platform", "click", "exit footCollider Platform");
        // Landing again allows two jumps: vy goes from 0 to 10, then to 20.
        Assert.Contains("vy=20.00", Run("click"));
    }

    [Fact]
    public void LowerScoreKeepsSavedBest()
    {
        PlayerPrefs.SetInt("BestScore", 5);
        Scene.Load();
        // 11 frames give 1M, below the saved 5, so the reloaded menu still shows 5M and best stays
        // 5.
        Assert.StartsWith("score=5M", Run(start, "frames 11", "enter gameOverTrig Char", "frames 1"));
        Assert.Contains("best=5", Run("frames 0"));
    }
}
