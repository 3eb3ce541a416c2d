using System;
using System.Windows.Forms;
using Xunit;

public class StartTests
{
    [Fact]
    public void MainFormClosesAsItLoadsBecauseTheLicenceCheckRefuses()
    {
        MainForm form = new MainForm();
        form.Show();
        Application.DoEvents();
        Assert.True(form.IsDisposed || !form.Visible);
    }

    [Fact]
    public void IniFileWritesAndReadsBackThroughTheStandIn()
    {
        String key = Guid.NewGuid().ToString("N");
        IniFile.WriteString("Tests", key, "first value");
        IniFile.WriteLong("Tests", key + "n", 42L);
        IniFile.WriteString("Tests", key, "second value");
        Assert.Equal("second value", IniFile.ReadString("Tests", key, "default"));
        Assert.Equal(42L, IniFile.ReadLong("Tests", key + "n", 0L));
        Assert.Equal("default", IniFile.ReadString("Tests", key + "missing", "default"));
        Assert.Equal(7L, IniFile.ReadLong("Missing section", key, 7L));
    }
}
