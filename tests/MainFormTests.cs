/*
 * Drives frmMain through reflection on its private fields and handlers, each test in a fresh
 * working folder so start-up reads only the test's Config.xml or the defaults. Covers the start-up
 * board size, New Game resetting board and scores, New Game clicked during a CPU turn, and how a
 * human click is scored and passes the turn.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Hexagon_Dots_and_Boxes;
using Hexagon_Dots_and_Boxes.BaseClasses;
using Xunit;

public class MainFormTests
{
    [Fact]
    public void StartsWithTheBoardOfTheSavedSettings()
    {
        using (var dir = new WorkFolder())
        {
            new cPropertyBag { BnW = 3, BnH = 2, hgR = 30f }.SaveConfig(dir.Path);
            using (frmMain f = Game.Start())
            {
                hgBoard board = Game.Board(f);
                Assert.NotNull(f.Icon);
                Assert.Equal(3, board.bWidth);
                Assert.Equal(2, board.bHeight);
                // With radius 30: 4·30·√3 ≈ 207.8 truncates to 207, so the board is expected to be
                // 4 + 207 + 20 = 231 wide.
                Assert.Equal(4 + (int)(4 * 30f * Math.Sqrt(3)) + 20, board.Width);
            }
        }
    }

    [Fact]
    public void NewGameResetsTheBoardAndTheScores()
    {
        using (new WorkFolder())
        using (frmMain f = Game.Start())
        {
            hgBoard board = Game.Board(f);
            board.AddVector(new sVector(0, 0, 0), 0);
            // A nonzero score is planted so the reset of the label is visible.
            Game.Get<Label[]>(f, "ScoreBoard")[1].Text = "4";

            Game.Call(f, "btnNewGame_Click", null, EventArgs.Empty);

            Assert.Empty(board.vList);
            Assert.Empty(board.sList);
            Assert.Equal("0", Game.Get<Label[]>(f, "ScoreBoard")[1].Text);
            Assert.Contains(Game.Get<Label>(f, "lblctp").Text, new[] { "Blue", "Red" });
        }
    }

    [Fact]
    public void NewGameWhileTheCpuPlaysEndsTheOldGamesTurn()
    {
        using (new WorkFolder())
        using (frmMain f = Game.Start())
        {
            Game.SmallGameOf(f, 0, 1);
            typeof(frmMain).GetField("nTurn", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(f, 1);
            // BeginInvoke queues the click, so it cannot run before the synchronous Play call
            // below has started the CPU's turn.
            f.BeginInvoke(new Action(() => Game.Get<Button>(f, "btnNewGame").PerformClick()));

            Game.Call(f, "Play", (object)null);

            // Lines left afterwards may only be the CPU's, and the turn must end at 0.
            Assert.All(Game.Board(f).vList, lv => Assert.Equal(1, lv.lValue));
            Assert.Equal(0, Game.Get<int>(f, "nTurn"));
        }
    }

    [Fact]
    public void AHumanMoveDrawsTheSideScoresTheSixthAndIgnoresADrawnSide()
    {
        using (new WorkFolder())
        using (frmMain f = Game.Start())
        {
            Game.Call(f, "btnNewGame_Click", null, EventArgs.Empty);
            hgBoard board = Game.Board(f);
            // Invoking the board's handler directly has the form process a click on a given side
            // without mouse coordinates.
            var click = Game.Get<hgBoard.hgClickedDelegate>(board, "hgClickedHandlers");
            Func<int> turn = () => Game.Get<int>(f, "nTurn");

            int first = turn();
            click(new sVector(0, 0, 0));
            Assert.Equal(first, board.vList[0].lValue);
            // Drawing a side that closes nothing hands the turn to the other of the two players.
            Assert.Equal(1 - first, turn());

            for (int l = 1; l < 5; l++) click(new sVector(0, 0, l));
            int p = turn();
            // The sixth side closes hexagon (0,0), so player p scores 1 and keeps the turn.
            click(new sVector(0, 0, 5));
            Assert.Equal(p, board.sList[0].l);
            Assert.Equal("1", Game.Get<Label[]>(f, "ScoreBoard")[p].Text);
            Assert.Equal(p, turn());

            // This is the line already drawn as side 1 of (0,0); nothing is added and the turn
            // stays with p.
            click(new sVector(1, 0, 4));
            Assert.Equal(6, board.vList.Count);
            Assert.Equal(p, turn());
            Assert.Equal(new[] { "Blue", "Red" }[p], Game.Get<Label>(f, "lblctp").Text);
        }
    }
}
