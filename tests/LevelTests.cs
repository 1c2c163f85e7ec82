/*
 * Each test builds a fresh Level, drives it with Frame(x, keys), then checks the mechanism's
 * Activated flag, shadow, button position, readout text or quit event. Each Level registers a new
 * "Player"-tagged object, and FindGameObjectWithTag returns the newest one, so earlier tests'
 * players are never found.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One class, so the tests that share the stand-in's static state never run in parallel.
public class LevelTests
{
    private static bool Activated(Level level) {
        return level.Mechanism.GetComponent<ActivationController>().Activated;
    }

    [Fact]
    public void LeverFlipsOnlyWithinReach() {
        Level level = new Level();
        // The lever sits at x 2, so x 5 is 3 away, beyond InteractableController's default range
        // of 1, and E does nothing.
        level.Frame(5, KeyCode.E);
        Assert.False(Activated(level));
        Assert.False(level.Shadow.activeSelf);
        // At x 2.5 the player is 0.5 from the lever, within reach.
        level.Frame(2.5f, KeyCode.E);
        Assert.True(Activated(level));
        Assert.True(level.Shadow.activeSelf);
        Assert.Equal(Level.PositionB, level.Button.transform.localPosition);
        level.Frame(2.5f, KeyCode.E);
        Assert.False(Activated(level));
        Assert.Equal(Level.PositionA, level.Button.transform.localPosition);
    }

    [Fact]
    public void WalkingBackUndoesAndForwardRedoes() {
        Level level = new Level();
        level.Frame(2, KeyCode.E);
        // Moving to 1.5, left of the flip made at 2, is expected to undo it.
        level.Frame(1.5f);
        Assert.False(Activated(level));
        level.Frame(2.2f);
        Assert.True(Activated(level));
        level.Frame(3, KeyCode.E);
        level.Frame(1.5f);
        level.Frame(1.5f);
        Assert.False(Activated(level));
        // A new flip drops the old future flip at 3.
        level.Frame(1.8f, KeyCode.E);
        level.Frame(3.5f);
        Assert.True(Activated(level));
    }

    [Fact]
    public void ReadoutShowsXWithOneDecimal() {
        Level level = new Level();
        level.Frame(3);
        Assert.Equal("T = 3.0", level.Readout.GetComponent<Text>().text);
        // 2.46 is expected to round to one decimal, giving 2.5.
        level.Frame(2.46f);
        Assert.Equal("T = 2.5", level.Readout.GetComponent<Text>().text);
    }

    [Fact]
    public void EscapeQuits() {
        Level level = new Level();
        bool quit = false;
        Application.quitting += () => quit = true;
        level.Frame(0, KeyCode.E);
        Assert.False(quit);
        // Escape is expected to reach Application.Quit, which raises the quitting event.
        level.Frame(0, KeyCode.Escape);
        Assert.True(quit);
    }
}
