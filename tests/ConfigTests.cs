/*
 * Round-trips cPropertyBag through Config.xml. SaveConfig writes to the given folder but
 * LoadConfig reads the current one, so both tests depend on WorkFolder making its folder current.
 */
using System.IO;
using Hexagon_Dots_and_Boxes;
using Xunit;

public class ConfigTests
{
    [Fact]
    public void SavedSettingsComeBackFromTheWorkingFolder()
    {
        using (var dir = new WorkFolder())
        {
            var saved = new cPropertyBag { BnH = 7, nPlayers = 3 };
            saved.SetPlayer(2, 2);
            saved.SetExBot(2, "/bots/cCPU.dll");
            saved.SaveConfig(dir.Path);

            cPropertyBag loaded = cPropertyBag.LoadConfig();

            Assert.Equal(7, loaded.BnH);
            Assert.Equal(3, loaded.nPlayers);
            Assert.Equal(2, loaded.GetPlayer(2));
            Assert.Equal("/bots/cCPU.dll", loaded.GetExBot(2));
        }
    }

    [Fact]
    public void AnUnreadableFileGivesTheDefaults()
    {
        using (new WorkFolder())
        {
            File.WriteAllText("Config.xml", "not settings");
            // Content that cannot be read as settings yields the defaults, where BnH is 4.
            Assert.Equal(4, cPropertyBag.LoadConfig().BnH);
        }
    }
}
