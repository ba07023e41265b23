/*
 * Drives FrmOpt by setting its NumericUpDown and RadioButton controls through reflection and
 * pressing its buttons. OK must copy every control into the cPropertyBag it shares with frmMain,
 * which ApplyConfigs and FixFormSize then turn into board, score labels and player list. Defaults
 * must reset the five board controls, and Cancel must leave the bag as it was.
 */
using System.Windows.Forms;
using Hexagon_Dots_and_Boxes;
using Xunit;

public class OptionsTests
{
    /// <summary>
    /// NumericUpDown throws ArgumentOutOfRangeException for a value outside its Minimum and
    /// Maximum, so each value used must lie in the control's range.
    /// </summary>
    static void Set(FrmOpt opt, string nud, int value) => Game.Get<NumericUpDown>(opt, nud).Value = value;

    static int Value(FrmOpt opt, string nud) => (int)Game.Get<NumericUpDown>(opt, nud).Value;

    [Fact]
    public void OkStoresTheDialogAndTheGameAppliesIt()
    {
        using (new WorkFolder())
        using (frmMain f = Game.Start())
        using (var opt = new FrmOpt(f.Configs))
        {
            // The dialog is shown because PerformClick only fires on a button that can be
            // selected, which requires it to be visible and enabled.
            opt.Show();
            Set(opt, "nudsr", 30);
            Set(opt, "nuddx", 3);
            Set(opt, "nuddy", 2);
            Set(opt, "nudlw", 4);
            Set(opt, "nuddr", 5);
            Set(opt, "nudnp", 3);
            Game.Get<RadioButton>(opt, "rb1c").Checked = true;
            Game.Get<Button>(opt, "btnOk").PerformClick();

            Assert.Equal(30f, f.Configs.hgR);
            Assert.Equal(3, f.Configs.BnW);
            Assert.Equal(2, f.Configs.BnH);
            Assert.Equal(4, f.Configs.BLineW);
            Assert.Equal(5, f.Configs.BDotR);
            Assert.Equal(3, f.Configs.nPlayers);
            // Players keeps six entries even with three players; checking rb1c makes the second
            // one 1, the CPU kind.
            Assert.Equal(new[] { 0, 1, 0, 0, 0, 0 }, f.Configs.Players);

            Game.Call(f, "ApplyConfigs");
            Game.Call(f, "FixFormSize");
            hgBoard board = Game.Board(f);
            Assert.Equal(3, board.bWidth);
            Assert.Equal(2, board.bHeight);
            Assert.Equal(30f, board.hgR);
            Label[] scores = Game.Get<Label[]>(f, "ScoreBoard");
            // Three players show score labels 0 to 2 and hide the rest.
            Assert.True(scores[2].Visible);
            Assert.False(scores[3].Visible);
            Assert.Equal(3, f.PlayerList.Length);
            Assert.IsType<cCpuPlayer1>(f.PlayerList[1]);
        }
    }

    [Fact]
    public void DefaultsPutBackTheBoardAndCancelKeepsTheSettings()
    {
        // A fresh bag holds BnW 5 and nPlayers 2, as the final asserts rely on.
        var configs = new cPropertyBag();
        using (var opt = new FrmOpt(configs))
        {
            opt.Show();
            foreach (string nud in new[] { "nudsr", "nuddx", "nuddy", "nudlw", "nuddr" })
                Set(opt, nud, 10);
            Game.Get<Button>(opt, "btnDefaults").PerformClick();
            // In order, the defaults are radius 40, width 5, height 4, line width 2 and dot radius
            // 3.
            Assert.Equal(new[] { 40, 5, 4, 2, 3 }, new[] { Value(opt, "nudsr"), Value(opt, "nuddx"), Value(opt, "nuddy"), Value(opt, "nudlw"), Value(opt, "nuddr") });

            Set(opt, "nuddx", 9);
            Set(opt, "nudnp", 4);
            // Neither the Defaults press nor the later edits may reach the bag after Cancel.
            Game.Get<Button>(opt, "btnCancel").PerformClick();
            Assert.Equal(5, configs.BnW);
            Assert.Equal(2, configs.nPlayers);
        }
    }
}
