/*
 * Each test rebuilds the example level and drives it through Program's helpers, checking wheel
 * spin, checkpoints, the level's end, pausing, level loads and the saved control choice. Build
 * clears only objects and pending invokes, so Time and PlayerPrefs carry over from one test to the
 * next.
 */
using UnityEngine;
using Xunit;
using static Program;
using static UnityEngine.GameObject;

// The stand-in's scene is static: one class, whose tests run in turn.
public class LevelTests
{
    [Fact]
    public void WheelTurnsWithItsRpm()
    {
        Build();
        Play(0.9f);
        // Build already played 5 frames, so with these 45 the wheel has run 50 frames of 0.02 s,
        // which is one second; at 120 rpm that is two turns, or 720°.
        Assert.Equal(720f, Find("Wheel").transform.eulerAngles.x, 1);
    }

    [Fact]
    public void CheckpointCountsThePlayerOnceAndTurnsTheArrow()
    {
        Build();
        Enter("Checkpoint1", "Player");
        Enter("Checkpoint2", "Rock");
        Play(0.02f);
        // The Rock leaves the count at 1 and Checkpoint1 is gone; one frame re-aims the arrow at
        // Checkpoint2 at (-10, 20), and atan2(-10, 20) is about -26.6°, which truncates to -26.
        Assert.Equal((1, null, -26), (PlayerPrefs.GetInt("CheckPointCount"), Find("Checkpoint1"), (int)Find("Arrow").transform.eulerAngles.y));
    }

    [Fact]
    public void ReachingTheEndFreezesTheCarAndShowsLevelComplete()
    {
        Build();
        Enter("PassengerEnd", "Player");
        Assert.Equal((true, null), (Find("Car").GetComponent<Rigidbody>().isKinematic, Find("GameButtons")));
        Play(2);
        Assert.Equal(160f, Find("CoM").transform.eulerAngles.y, 1.6f);
        Play(2.1f);
        Assert.Equal((true, null), (Find("GameComplete") != null, Find("PassengerEnd")));
    }

    [Fact]
    public void PauseStopsTimeAndShowsTheMenuUntilResumed()
    {
        var menu = Build();
        menu.pauseButtonClicked();
        Assert.Equal((0f, true), (Time.timeScale, menu.gameObject.activeSelf));
        menu.resumeButonClicked();
        Assert.Equal((1f, false), (Time.timeScale, menu.gameObject.activeSelf));
    }

    [Fact]
    public void RestartAndHomeLoadTheirLevelWithTimeRunning()
    {
        var menu = Build();
        menu.pauseButtonClicked();
        menu.restartButtonClicked();
        Assert.Equal(("0", 1f), (Application.loadedLevelName, Time.timeScale));
        menu.homebuttonclicked();
        Assert.Equal("MainMenu", Application.loadedLevelName);
    }

    [Fact]
    public void ControlsFollowTheSavedChoice()
    {
        var menu = Build();
        Assert.NotNull(Find("Steer"));
        menu.buttonoptionCLicked();
        menu = Build();
        Assert.Equal((null, true), (Find("Steer"), Find("LeftButton") != null));
        menu.steerOptionCLicked();
        Assert.NotNull(Find("Steer"));
    }
}
