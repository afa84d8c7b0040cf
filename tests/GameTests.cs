/*
 * Drives Game through Play with scripted lines and checks the scene, the countdown objects, the
 * position, the velocity and the poppers. xUnit makes a new instance for each test, so each test
 * starts from a freshly built Game in MainMenu.
 */
using Xunit;

public class GameTests : Game
{
    [Fact]
    public void MenuLoadsLevel1()
    {
        Play("play");
        Assert.Equal("Level1", Scene);
    }

    [Fact]
    public void CountdownReleasesPlayer()
    {
        // "play" loads Level1 and runs its first frame; each empty line adds one more 0.5 s frame.
        Play("play", "");
        Assert.True(startGame.countdown2.activeSelf && !startGame.countdown3.activeSelf);
        Play("", "");
        Assert.True(startGame.countdown1.activeSelf && !startGame.countdown2.activeSelf);
        Play("", "");
        Assert.True(startGame.countdownGo.activeSelf && !startGame.countdown1.activeSelf && move.legsAfter.activeSelf);
        Play("", "");
        Assert.False(startGame.countdownGo.activeSelf || startGame.enabled);
    }

    [Fact]
    public void RunsBetweenThreeLanes()
    {
        // The five empty lines let the countdown run out before the two "a" presses.
        Play("play", "", "", "", "", "", "a", "a");
        Assert.Equal(-1.5f, move.transform.position.x);
        Assert.Equal(0.8f, move.transform.position.z);
        // Three "d" presses from 0.8 end at -0.8, so the asserts expect sideways movement to stop
        // at the outer lane.
        Play("d", "d", "d");
        Assert.Equal(-0.8f, move.transform.position.z);
        Play("a");
        Assert.Equal(0f, move.transform.position.z);
    }

    [Fact]
    public void JumpsOnlyOnGround()
    {
        // "air" comes before "space", so the jump is tried while the player is not grounded.
        Play("play", "", "", "", "", "", "air", "space");
        Assert.Equal(0f, body.velocity.y);
        Play("ground", "space");
        Assert.Equal(1f, body.velocity.y);
    }

    [Fact]
    public void DeathPlaneLoadsMainMenu()
    {
        Play("play", "deathplane");
        Assert.Equal("MainMenu", Scene);
    }

    [Fact]
    public void FinishLoadsLevel2()
    {
        // With the tag cleared, the finish trigger is expected to do nothing.
        finishLine.gameObject.tag = null;
        Play("play", "finish");
        Assert.False(finish.popperParticlesOne.activeSelf);
        finishLine.gameObject.tag = "Finish";
        Play("finish");
        Assert.True(finish.popperParticlesOne.activeSelf && finish.popperParticlesTwo.activeSelf);
        // Five more 0.5 s frames still leave Level1 active, and the next frame loads Level2.
        Play("", "", "", "", "");
        Assert.Equal("Level1", Scene);
        Play("");
        Assert.Equal("Level2", Scene);
    }
}
