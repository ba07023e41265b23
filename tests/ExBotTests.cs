using System;
using Hexagon_Dots_and_Boxes;
using Hexagon_Dots_and_Boxes.BaseClasses;
using Xunit;

public class ExBotTests
{
    static readonly string BotDll = typeof(ExBot.cCpuPlayerT).Assembly.Location;

    [Fact]
    public void ThePickedBotPlaysAGameAgainstTheBuiltInCpu()
    {
        using (new WorkFolder())
        using (frmMain f = Game.Start())
        {
            f.Configs.SetExBot(0, BotDll);
            Game.SmallGameOf(f, 2, 1);
            Assert.IsType<cExCpu>(f.PlayerList[0]);

            hgBoard board = Game.Board(f);
            Game.PlayOut(board, f.PlayerList, 0);
            Assert.Contains(board.vList, lv => lv.lValue == 0);
            Assert.Contains(board.vList, lv => lv.lValue == 1);
        }
    }

    [Fact]
    public void ADllWithoutTheBotIsRefused()
    {
        var e = Assert.Throws<Exception>(() => new cExCpu(typeof(Assert).Assembly.Location, 0));
        Assert.Equal("Bad Assembly.", e.Message);
    }
}
