/*
 * Checks restoring and saved paths: ProfileUpdater and ProfileInserter applied to a database file
 * saved earlier, ConfigForm's restore copy and its saved restore path, NoteForm's notes path, and
 * the About box. BackupWithModel installs a new database, adds one model and returns the file's
 * path. Each Install gives a new file, so calling it twice yields an older file holding one model
 * and an active database holding another.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

public class RestoreTests
{
    private static String BackupWithModel(String name)
    {
        String backup = TestDatabase.Install();
        ProfileRecord model = new ProfileRecord();
        model.SetName(name);
        model.Save(0);
        return backup;
    }

    [Fact]
    public void UpdaterCopiesTheBackupOverTheDatabase()
    {
        String backup = BackupWithModel("from backup");
        BackupWithModel("to replace");
        // The updater's effect is read back through the connection, which points at the second
        // file.
        new ProfileUpdater(backup, 0);
        Assert.Equal("from backup", new ProfileRecord().QueryAll().Tables[0].Rows[0]["UserName"]);
    }

    [Fact]
    public void InserterReplacesEachTablesRowsWithTheFilesRows()
    {
        String backup = BackupWithModel("from backup");
        String database = BackupWithModel("to replace");
        Record card = new Record();
        card.SetChange("card");
        card.Save(0);
        new ProfileInserter(backup, 0);
        // After the insert, the connection still points at the active database file, and its
        // tables now hold the older file's rows: one model, named from that file, and no cards
        // under model 0.
        Assert.Equal(database, Path.GetFullPath(new Mono.Data.Sqlite.SqliteConnectionStringBuilder(new Record().ConnectionString()).DataSource));
        Assert.Equal(1, new ProfileRecord().QueryAll().Tables[0].Rows.Count);
        Assert.Equal("from backup", new ProfileRecord().QueryAll().Tables[0].Rows[0]["UserName"]);
        Assert.Equal(0, new Record().SelectByModel(0).Tables[0].Rows.Count);
    }

    [Fact]
    public void ExpressRestoreCopiesTheProgramsFilesBesideTheChosenFileAndRecordsItsName()
    {
        // The form builds its paths with "\", which is a plain character of a file name here.
        String folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")) + @"\";
        String[] names = { "TestPlan_default.mdf", "TestPlan_default_log.ldf", "TestPlan_default_log.LDF", "Database.mdf" };
        // Writes one file per name beside the program, each holding its own name as text, so every
        // copy can be matched to its source.
        foreach (String name in names) File.WriteAllText(Application.StartupPath + @"\" + name, name);
        ConfigForm config = new ConfigForm();
        ((Label)TestDatabase.Field(config, "restorePathLabel")).Text = folder + "backup.mdf";
        ((CheckBox)TestDatabase.Field(config, "removeAttachmentPathCheckBox")).Checked = true;
        // With the check box ticked, the call copies all four files into the folder of the chosen
        // file and stores only that file's name.
        TestDatabase.Call(config, "RemoveAttachmentPath");
        foreach (String name in names)
        {
            Assert.Equal(name, File.ReadAllText(folder + name));
            File.Delete(folder + name);
            File.Delete(Application.StartupPath + @"\" + name);
        }
        Assert.Equal("backup.mdf", IniFile.ReadString("TestPlan", "Restore", ""));
    }

    [Fact]
    public void RestorePathAndNotesPathComeBackOnTheNextLoad()
    {
        // A path written under Restore and Path must reappear in the label after the load handler
        // runs.
        IniFile.WriteString("Restore", "Path", "/tmp/backup.bak");
        ConfigForm config = new ConfigForm();
        TestDatabase.Click(config, "ConfigForm_Load");
        Assert.Equal("/tmp/backup.bak", ((Label)TestDatabase.Field(config, "restorePathLabel")).Text);

        String notes = Path.GetTempFileName();
        // SetNote is called on one form and read back by a second, new form, so the notes path
        // must be kept outside the form instance.
        TestDatabase.Call(new NoteForm(), "SetNote", notes);
        NoteForm form = new NoteForm();
        TestDatabase.Click(form, "OnFormLoad");
        Assert.Equal(notes, ((Label)TestDatabase.Field(form, "label1")).Text);
    }

    [Fact]
    public void AboutBoxShowsTheAssemblyAttributes()
    {
        // The labels are read without calling any load handler, so they are filled while the form
        // is constructed.
        AboutForm about = new AboutForm();
        Assert.Equal("TestPlan", ((Label)TestDatabase.Field(about, "labelProductName")).Text);
        Assert.Equal("1.0.0.0", TestDatabase.Call(about, "GetAssemblyVersion"));
        Assert.StartsWith("Copyright", ((Label)TestDatabase.Field(about, "labelCopyright")).Text);
        Assert.Equal("TestPlan Developers", ((Label)TestDatabase.Field(about, "labelCompanyName")).Text);
        Assert.StartsWith("Test-plan editor", ((TextBox)TestDatabase.Field(about, "textBoxDescription")).Text);
    }
}
