/*
 * Plays the bot assembly built by 001_cCPU, loaded through cExCpu, against the built-in CPU, and
 * checks that an assembly without the bot type is refused.
 */
using System;
using System.IO;
using Hexagon_Dots_and_Boxes;
using Hexagon_Dots_and_Boxes.BaseClasses;
using Xunit;

public class ExBotTests
{
    // cCPU.dll where 001_cCPU builds it, as a player picks it: tests/bin/<configuration>/net48 -> 001_cCPU/bin/<configuration>/net48
    static readonly string BotDll = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
        "../../../../001_cCPU/bin", new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory).Parent.Name, "net48/cCPU.dll"));

    [Fact]
    public void ThePickedBotPlaysAGameAgainstTheBuiltInCpu()
    {
        using (new WorkFolder())
        using (frmMain f = Game.Start())
        {
            Assert.NotNull(new cExCpu(BotDll, 0)); // fails here rather than at frmMain's warning box
            // The path must be set before SmallGameOf, because ApplyConfigs builds player 0 of
            // kind 2 from it.
            f.Configs.SetExBot(0, BotDll);
            Game.SmallGameOf(f, 2, 1);
            Assert.IsType<cExCpu>(f.PlayerList[0]);

            hgBoard board = Game.Board(f);
            Game.PlayOut(board, f.PlayerList, 0);
            // A line with each color shows that both players got turns.
            Assert.Contains(board.vList, lv => lv.lValue == 0);
            Assert.Contains(board.vList, lv => lv.lValue == 1);
        }
    }

    [Fact]
    public void ADllWithoutTheBotIsRefused()
    {
        // Xunit's own assembly is a real DLL with no bot in it, and Assert.Throws needs exactly
        // Exception, not a subclass.
        var e = Assert.Throws<Exception>(() => new cExCpu(typeof(Assert).Assembly.Location, 0));
        Assert.Equal("Bad Assembly.", e.Message);
    }
}
