/*
 * Checks start-up and the settings store. The main window must be closed or hidden after one round
 * of message handling, because its licence check fails. IniFile must return the last value written
 * for each key, and the given default for a missing key or section.
 */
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
        // Handles pending messages so the form's load work has run before the check.
        Application.DoEvents();
        Assert.True(form.IsDisposed || !form.Visible);
    }

    [Fact]
    public void IniFileWritesAndReadsBackThroughTheStandIn()
    {
        IniFile.WriteString("Tests", "Text", "first value");
        IniFile.WriteLong("Tests", "Number", 42L);
        IniFile.WriteString("Tests", "Text", "second value");
        Assert.Equal("second value", IniFile.ReadString("Tests", "Text", "default"));
        Assert.Equal(42L, IniFile.ReadLong("Tests", "Number", 0L));
        Assert.Equal("default", IniFile.ReadString("Tests", "Missing", "default"));
        Assert.Equal(7L, IniFile.ReadLong("Missing section", "Number", 7L));
    }
}
