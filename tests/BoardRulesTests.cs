/*
 * Checks hgBoard's geometry and scoring without a window. The first test requires each side to
 * name the same line from both hexagons that share it, and the distinct lines to number
 * maxVectorsNum. The second leaves two hexagons one shared side short of closing.
 */
using Hexagon_Dots_and_Boxes;
using Hexagon_Dots_and_Boxes.BaseClasses;
using Xunit;

public class BoardRulesTests
{
    [Fact]
    public void EverySideIsOneLineThatItsTwoHexagonsShare()
    {
        int w = 3, h = 2;
        var board = new hgBoard { bWidth = w, bHeight = h };
        var lines = new VectorList(0);
        // Row y runs from x = 0, or y-h+1 in the lower half, up to its bound; for w=3, h=2 that
        // gives rows of 3, 4 and 3 hexagons.
        for (int y = 0; y < 2 * h - 1; y++)
            for (int x = y < h ? 0 : y - h + 1; x < (y < h ? w + y : w + h - 1); x++)
                for (int l = 0; l < 6; l++)
                {
                    var sv = new sVector(x, y, l);
                    lVector line = board.GethgqVector(sv);
                    sVector other = cHexagons.GetOthersVector(sv);
                    // Outer edge sides have a neighbor outside these bounds, so they have no
                    // second hexagon to compare.
                    if (other.y >= 0 && other.y < 2 * h - 1 && other.x >= (other.y < h ? 0 : other.y - h + 1) && other.x < (other.y < h ? w + other.y : w + h - 1))
                        Assert.True(lVector.Equals(line, board.GethgqVector(other)), $"({x},{y}) side {l}");
                    if (!lines.Contains(line)) lines.Add(line);
                }
        Assert.Equal(board.maxVectorsNum, lines.Count);
    }

    [Fact]
    public void ASideThatClosesTwoHexagonsFillsBothForThePlayer()
    {
        var board = new hgBoard { bWidth = 2, bHeight = 1 };
        for (int l = 0; l < 6; l++)
        {
            if (l != 1) Assert.False(board.AddVector(new sVector(0, 0, l), 0));
            if (l != 4) Assert.False(board.AddVector(new sVector(1, 0, l), 0));
        }
        // The eleventh line is the shared one, so it closes both hexagons at once and is the last
        // unplayed line.
        Assert.True(board.AddVector(new sVector(1, 0, 4), 1));
        Assert.Equal(2, board.sList.CountC(1));
        Assert.Equal(0, board.notPlayedVectors);
    }
}
