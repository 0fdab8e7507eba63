/*
 * Each test builds a fresh scene through Play, feeds it frame and touch lines, and checks the
 * returned state line or the audio flags. The tests cover mouse turning, walking, jumping,
 * collecting gold and losing to the enemy. xUnit creates a new class instance for every test, so
 * the field initializer gives each test its own Play.
 */
using UnityEngine;
using Xunit;

public class GameTests
{
    readonly Play play = new();

    static bool Playing(string name) => GameObject.Find(name).GetComponent<AudioSource>().isPlaying;

    [Fact]
    public void MouseTurnsBodyAndTiltsOnlyCamera()
    {
        play.Line("0 0 10 10");
        // 18° in the first frame, then 20% of it carried: 21.6°, so sin(10.8°) = 0.187
        Assert.StartsWith("(0.00, 190.00, 0.00) (0.000, 0.187, 0.000, 0.982) (-0.187,", play.Line("0 0 0 0"));
    }

    [Fact]
    public void AxesWalkAlongTheFacing()
    {
        play.Line("0 0 50 0");
        Assert.StartsWith("(0.20, 190.00, 0.00)", play.Line("0 1 0 0"));
    }

    [Fact]
    public void SpaceRisesUntil191Point6()
    {
        Assert.StartsWith("(0.00, 190.10, 0.00)", play.Line("0 0 0 0 space"));
        // Thirty idle frames follow the one with space before the height is checked.
        for (int i = 0; i < 30; i++) play.Line("0 0 0 0");
        Assert.InRange(play.player.transform.position.y, 191.6f, 191.7f);
    }

    [Fact]
    public void ThirdGoldWins()
    {
        Assert.EndsWith("Collected Gold Amount: 1", play.Line("touch Gold1"));
        Assert.True(Playing("Coin"));
        Assert.Null(GameObject.Find("Gold1"));
        Assert.EndsWith("Collected Gold Amount: 1", play.Line("touch Ground"));
        play.Line("touch Gold2");
        Assert.EndsWith("You won!", play.Line("touch Gold3"));
        Assert.False(Playing("GameMusic"));
        Assert.True(Playing("YouWin"));
    }

    [Fact]
    public void EnemyLosesOnceAndInputStops()
    {
        play.Line("0 0 0 0 space");
        var ended = play.Line("touch Enemy");
        Assert.EndsWith("You lost!", ended);
        Assert.False(Playing("GameMusic"));
        Assert.True(Playing("GameOver"));
        // Stopping it by hand lets the next assertion show that a second enemy touch does not
        // start it again.
        GameObject.Find("GameOver").GetComponent<AudioSource>().Stop();
        play.Line("touch Enemy");
        Assert.False(Playing("GameOver"));
        // After the loss, neither a frame with every axis and space nor a gold touch changes the
        // reported line.
        Assert.Equal(ended, play.Line("1 1 1 1 space"));
        Assert.Equal(ended, play.Line("touch Gold1"));
    }
}
