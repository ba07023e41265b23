/*
 * Checks cCpuPlayer1 on a single hexagon and in a whole game against itself.
 */
using Hexagon_Dots_and_Boxes;
using Hexagon_Dots_and_Boxes.BaseClasses;
using Xunit;

public class CpuTests
{
    [Fact]
    public void TakesTheSixthSideOfAHexagon()
    {
        var board = new hgBoard { bWidth = 3, bHeight = 3 };
        foreach (int l in new[] { 0, 2, 3, 4, 5 })
            board.AddVector(new sVector(1, 1, l), 0);

        sVector move = new cCpuPlayer1("cpu", 1).Play(board);

        // Both moves go through GethgqVector, so the CPU may name the missing line from either
        // hexagon that holds it.
        Assert.True(lVector.Equals(board.GethgqVector(new sVector(1, 1, 1)), board.GethgqVector(move)));
    }

    [Fact]
    public void CpuAgainstCpuPlaysToTheEnd()
    {
        using (new WorkFolder())
        using (frmMain f = Game.Start())
        {
            Game.SmallGameOf(f, 1, 1);
            Assert.All(f.PlayerList, p => Assert.IsType<cCpuPlayer1>(p));

            Game.PlayOut(Game.Board(f), f.PlayerList, 0);
        }
    }
}
