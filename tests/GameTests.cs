/*
 * Runs the built game as a child process, writes command lines to its standard input and checks
 * what it printed. Closing input ends the game's read loop, so ReadToEnd returns once the game
 * exits. Each case checks only how the output ends.
 */
using System.Diagnostics;
using Xunit;

public class GameTests
{
    static string Run(string lines)
    {
        var game = Process.Start(new ProcessStartInfo("dotnet", [AppContext.BaseDirectory + "Game.dll"]) { RedirectStandardInput = true, RedirectStandardOutput = true });
        game.StandardInput.Write(lines);
        game.StandardInput.Close();
        return game.StandardOutput.ReadToEnd();
    }

    [Theory]
    [InlineData("join 2\njoin 2\njoin 0\n", "Player1 joined\nAdded Rewired Player id 0:2\nPlayer2 joined\nAdded Rewired Player id 1:0\n")]
    [InlineData("assign off\njoin 1\nassign on\njoin 3\n", "OnStartAuthority\nPlayer1 joined\nAdded Rewired Player id 0:3\n")]
    [InlineData("join 2\nassign on\njoin 2\n", "Player1 joined\nAdded Rewired Player id 0:2\n")]
    [InlineData("add\nadd\nremove\nremove\nremove\n", "Pós Add\nDEBUG - PlayerManager - CmdRemovePlayer 1\nDEBUG - PlayerManager - CmdRemovePlayer 0\n")]
    public void LogEndsWith(string lines, string end) => Assert.EndsWith(end, Run(lines));

    [Fact]
    public void QuestionLogsOneOfTheQuestions()
    {
        // The last log line is second from the end, because output ends in a newline and Split
        // leaves an empty final entry.
        string question = Run("question\n").Split('\n')[^2];
        Assert.Contains($"\"{question}\"", File.ReadAllText(AppContext.BaseDirectory + "Resources/Questions.json"));
    }
}
