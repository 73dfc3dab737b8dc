using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Each job of the game, played through the player's own commands, scenes and prefabs.</summary>
public class GameTests
{
    /// <summary>
    /// Start settles the menu's frames, and each Command settles its own, so the returned screen
    /// shows the state after every started behaviour has run.
    /// </summary>
    private static string Play(params string[] commands)
    {
        Player.Start();
        foreach (string command in commands)
        {
            Player.Command(command);
        }
        return Player.Screen();
    }

    private static char At(string screen, int x, int y) => screen.Split('\n')[6 - y][x];

    /// <summary>
    /// Only the first seven lines are board rows; Take(7) keeps letters of the score text, such as
    /// the 'o' in "Yon Won!!!", out of the count.
    /// </summary>
    private static int Count(string screen, params char[] marks) => screen.Split('\n').Take(7).Sum(line => line.Count(marks.Contains));

    /// <summary>
    /// The finally block restores the real console even when the action throws, so later output
    /// still reaches it.
    /// </summary>
    private static string Output(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    [Theory]
    [InlineData("standardGame", 32)]
    [InlineData("crossGame", 6)]
    [InlineData("arrowGame", 17)]
    [InlineData("diamondGame", 24)]
    [InlineData("fireplaceGame", 11)]
    [InlineData("plusGame", 9)]
    [InlineData("pyramidGame", 16)]
    public void EachButtonStartsItsBoardWithTheCountItSet(string button, int pawns)
    {
        string screen = Play(button);

        Assert.Equal(pawns, Count(screen, 'o'));
        // The expected score text has two spaces before the count.
        Assert.EndsWith("Pawn Left :  " + pawns, screen);
    }

    [Fact]
    public void UpdateScoreWritesTheCountUntilTheNextFrame()
    {
        Play("crossGame");
        ScoreHandler score = UnityEngine.Object.FindObjectOfType<ScoreHandler>();

        score.updateScore(3);
        Assert.Equal("pawn left : 3", score.scoreText.text);
        // The next frame overwrites the value that updateScore wrote with the board's actual count
        // of 6.
        MonoBehaviour.RunFrame();
        Assert.Equal("Pawn Left :  6", score.scoreText.text);
    }

    [Fact]
    public void SelectingMarksTheLandingHolesAndAPawnClickCancels()
    {
        string screen = Play("crossGame", "click 2 3");

        Assert.Equal('@', At(screen, 2, 3));
        Assert.Equal(new[] { '*', '*', '*' }, new[] { At(screen, 2, 5), At(screen, 2, 1), At(screen, 0, 3) });
        Assert.Equal(3, Count(screen, '*'));

        // Clicking a different pawn clears the selection; the later click on 2 5, a hole that was
        // marked, then moves nothing, so the count stays 6.
        Player.Command("click 3 3");
        screen = Player.Screen();
        Assert.Equal(0, Count(screen, '@', '*'));
        Player.Command("click 2 5");
        Assert.EndsWith("Pawn Left :  6", Player.Screen());
    }

    [Fact]
    public void AClickOnAHoleThatIsNotMarkedOnlyCancels()
    {
        string screen = Play("crossGame", "click 2 3", "click 6 3");

        Assert.Equal(0, Count(screen, '@', '*'));
        Assert.Equal(6, Count(screen, 'o'));
        Assert.EndsWith("Pawn Left :  6", screen);
    }

    [Fact]
    public void AJumpMovesThePawnTakesTheOneJumpedOverAndPlaysTheSound()
    {
        string screen = null;
        // The screen is assigned inside the lambda, so the whole Play runs while the console is
        // captured.
        string sounds = Output(() => screen = Play("standardGame", "click 3 1", "click 3 3"));

        Assert.Equal(new[] { '.', '.', 'o' }, new[] { At(screen, 3, 1), At(screen, 3, 2), At(screen, 3, 3) });
        Assert.EndsWith("Pawn Left :  31", screen);
        Assert.Equal("(sound: pawnTaken)" + Environment.NewLine, sounds);
    }

    [Fact]
    public void TheCrossLineJumpsInAllFourDirectionsAndWins()
    {
        // right, up, right, left, down: {from x, from y, over x, over y, to x, to y}
        int[][] jumps =
        {
            new[] { 2, 3, 2, 4, 2, 5 }, new[] { 4, 3, 3, 3, 2, 3 }, new[] { 2, 2, 2, 3, 2, 4 },
            new[] { 2, 5, 2, 4, 2, 3 }, new[] { 1, 3, 2, 3, 3, 3 },
        };
        Play("crossGame");
        foreach (int[] jump in jumps)
        {
            Player.Command("click " + jump[0] + " " + jump[1]);
            Player.Command("click " + jump[4] + " " + jump[5]);
            string screen = Player.Screen();
            Assert.Equal(new[] { '.', '.', 'o' }, new[] { At(screen, jump[0], jump[1]), At(screen, jump[2], jump[3]), At(screen, jump[4], jump[5]) });
        }

        Assert.EndsWith("GAME OVER\nYon Won!!!", Player.Screen());
    }

    [Fact]
    public void NoJumpLeftWithPawnsToSpareLosesAndSelectsNothing()
    {
        string screen = Play("crossGame", "click 2 3", "click 2 5", "click 3 3", "click 5 3");

        Assert.EndsWith("GAME OVER\nYon loose", screen);
        Player.Command("click 1 3");
        Assert.Equal(0, Count(Player.Screen(), '@', '*'));
    }

    [Fact]
    public void BackLeadsToTheMenuWhereANewGameStartsAfresh()
    {
        string screen = Play("crossGame", "click 2 3", "click 2 5", "click 3 3", "click 5 3", "goBack");
        Assert.StartsWith("buttons: standardGame", screen);

        Player.Command("crossGame");
        screen = Player.Screen();
        Assert.Equal(6, Count(screen, 'o'));
        Assert.EndsWith("Pawn Left :  6", screen);
    }

    [Fact]
    public void ExitQuitsThePlayer()
    {
        // Main reads "exitGame" first; the quitting event sets quit, so the loop stops before it
        // reads "crossGame", and no game screen is printed.
        Console.SetIn(new StringReader("exitGame\ncrossGame\n"));

        string output = Output(Player.Main);

        Assert.True(Player.quit);
        Assert.DoesNotContain("Pawn Left", output);
    }

    [Fact]
    public void ValidCordinatesReadsAsPositionAndDirection()
    {
        Assert.Equal("x: 1 y: 2 dir: right", new ValidCordinates(1, 2, Direction.right).ToString());
    }
}
