/*
 * Builds a fresh race for each test, since xUnit constructs the class anew per test, and routes
 * all console output, Debug.Log included, into log. Tests drive the scene through Program.Play,
 * then check the car, the panels, Time and the logged text.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The jobs, through the example's race scene and its typed lines.
public class JobTests
{
    readonly StringWriter log = new StringWriter();
    readonly Transform canvas;
    readonly RCC_CarControllerV3 car;

    public JobTests()
    {
        Console.SetOut(log);
        Program.LoadRace();
        canvas = GameObject.Find("RCCCanvas").transform;
        car = GameObject.Find("Car").GetComponent<RCC_CarControllerV3>();
    }

    bool Shown(int child)
    {
        return canvas.GetChild(child).gameObject.activeSelf;
    }

    [Fact]
    public void CountdownStartsThePlayersCarOnceAtItsHalfAndShowsTheScorePanel()
    {
        // Half of 7.8 s is 3.9 s, between the 3.8 s and 4.0 s checked.
        Program.Play("3.8");
        Assert.False(car.engineRunning || Shown(5));
        Program.Play("0.2");
        Assert.True(car.engineRunning && Shown(5));
        Program.Play("10");
        // A second engine toggle would log "Engine killed", so its absence means one start.
        Assert.DoesNotContain("Engine killed", log.ToString());
    }

    [Fact]
    public void CountdownLeavesAnAiCarAlone()
    {
        car.AIController = true;
        Program.Play("5");
        Assert.False(car.engineRunning);
    }

    [Fact]
    public void TimerShowsTheRaceTimeWithTwoDigitSeconds()
    {
        Program.Play("65.5");
        // 1:01.60 equals the 65.5 s played less 3.9 s.
        Assert.Equal("1:01.60", canvas.GetChild(5).gameObject.GetComponent<Text>().text);
    }

    [Fact]
    public void CameraMovesBothWaysEachWithAnInterstitial()
    {
        Animator camera = GameObject.Find("MenuCamera").GetComponent<Animator>();
        Program.Play("canim");
        Assert.Equal("MenutoSelection", camera.state);
        Program.Play("canim1");
        Assert.Equal("SelectiontoMenu", camera.state);
        // Split yields one more part than matches, so 3 means exactly two interstitials.
        Assert.Equal(3, log.ToString().Split("interstitial shown").Length);
    }

    [Fact]
    public void PauseStopsTimeAndSwapsThePanelsUntilResume()
    {
        Program.Play("1");
        Program.Play("PausePanel");
        Assert.True(Shown(8) && !Shown(9) && !Shown(11));
        Assert.Contains("interstitial shown", log.ToString());
        Program.Play("2");
        // Frame advances time by seconds times timeScale, so no advance means pause set timeScale
        // to 0.
        Assert.Equal(1f, Time.time, 0.01f);
        Program.Play("resume");
        Assert.True(!Shown(8) && Shown(9) && Shown(11));
        Program.Play("2");
        Assert.Equal(3f, Time.time, 0.01f);
    }

    [Fact]
    public void VungleAdPlaysOnceReadyThenIsNotReady()
    {
        Program.LoadRace();
        // Vungle answers init on a later frame, so frames must run before the placement is
        // playable.
        Program.Play("0.2");
        Program.Play("onPlayPlacement1");
        Assert.Contains("Ad DEFAULT52538 is starting!", log.ToString());
        Assert.Equal(2, log.ToString().Split("Ad finished - placementID").Length);
        Program.Play("onPlayPlacement1");
        // playAd removes the placement on use, so a second play finds none.
        Assert.Contains("Log: No ad is ready for placement DEFAULT52538", log.ToString());
    }
}
