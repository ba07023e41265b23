using System;
using System.IO;
using System.Reflection;
using Hexagon_Dots_and_Boxes;
using Hexagon_Dots_and_Boxes.BaseClasses;
using Xunit;

// One game window at a time, and LoadConfig reads the working folder.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Game
{
    /// <summary>
    /// Reaches private members too.
    /// </summary>
    const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    public static T Get<T>(object o, string field) => (T)o.GetType().GetField(field, Any).GetValue(o);

    public static void Call(object o, string method, params object[] args) => o.GetType().GetMethod(method, Any).Invoke(o, args);

    public static frmMain Start()
    {
        var f = new frmMain();
        f.Show();
        return f;
    }

    public static hgBoard Board(frmMain f) => Get<hgBoard>(f, "GameBoard");

    // Two players of the given kinds on a small board, applied as after the Options dialog.
    public static void SmallGameOf(frmMain f, int first, int second)
    {
        f.Configs.BnW = 2;
        f.Configs.BnH = 2;
        // Player kinds: 1 is the built-in CPU and 2 is an external bot. There are six entries, one
        // per colour.
        f.Configs.Players = new[] { first, second, 0, 0, 0, 0 };
        Call(f, "ApplyConfigs");
    }

    // frmMain.Play's loop for players that are not human, without its pauses and the Game Over box.
    public static void PlayOut(hgBoard board, object[] players, int turn)
    {
        // moves counts the whole game, not one turn.
        for (int moves = 0; board.notPlayedVectors > 0; turn = (turn + 1) % players.Length)
        {
            bool again = true;
            while (again)
            {
                // Each move draws a line unless the player returns null, so this cap can only be
                // exceeded by a loop.
                Assert.True(++moves <= 2 * board.maxVectorsNum, "the game does not end");
                sVector sv = ((ICpuPlayer)players[turn]).Play(board);
                if (sv != null)
                    Assert.False(board.vList.Contains(board.GethgqVector(sv)), "a side already drawn");
                // A null move, or one that closes nothing, passes the turn.
                again = sv != null && board.AddVector(sv, ((cPlayer)players[turn]).pColor);
            }
        }
        Assert.Equal(board.maxVectorsNum, board.vList.Count);
        Assert.Equal(board.maxHexagonNum, board.sList.Count);
        // Each hexagon is owned by a player index, since pColor is used as the colour.
        Assert.All(board.sList, hg => Assert.InRange(hg.l, 0, players.Length - 1));
    }
}

// A fresh working folder, so that no Config.xml but the test's own is read.
sealed class WorkFolder : IDisposable
{
    readonly string old = Environment.CurrentDirectory;
    public readonly string Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName());

    public WorkFolder()
    {
        Directory.CreateDirectory(Path);
        Environment.CurrentDirectory = Path;
    }

    public void Dispose()
    {
        // Leave the folder before deleting it; Windows refuses to delete a process's current
        // directory.
        Environment.CurrentDirectory = old;
        Directory.Delete(Path, true);
    }
}
