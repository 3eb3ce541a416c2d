/*
 * Lets the user restore a project database from a file chosen on disk, and holds two classes that
 * read and write single rows through SQL. The form shows the connection string of the record whose
 * id was set through SetRecordId. It keeps the last chosen file path and the attachment option in
 * the INI file through IniFile. On restore it passes the path and record id to ProfileUpdater for
 * the express format or to ProfileInserter for the server format. For the express format it can
 * also replace the database files in the chosen folder with copies from the startup folder.
 * ProfileRecord and AccountRecord each load one row from a view by id, insert or update it with
 * escaped values, and delete it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;

/// <summary>
/// Dialog for restoring the project database.
/// </summary>
sealed class ConfigForm : Form
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;

    private System.Windows.Forms.MenuStrip menuStrip;

    private System.Windows.Forms.ToolStripMenuItem fileMenuItem;

    private System.Windows.Forms.ToolStripMenuItem restoreMenuItem;

    private System.Windows.Forms.ToolStripMenuItem closeMenuItem;

    private System.Windows.Forms.ToolStripMenuItem helpMenuItem;

    private System.Windows.Forms.GroupBox formatGroupBox;

    private System.Windows.Forms.RadioButton serverRadioButton;

    private System.Windows.Forms.RadioButton expressRadioButton;

    private System.Windows.Forms.GroupBox restoreGroupBox;

    private System.Windows.Forms.Label restorePathLabel;

    private System.Windows.Forms.Button browseButton;

    private System.Windows.Forms.GroupBox projectGroupBox;

    private System.Windows.Forms.Label projectLabel;

    private System.Windows.Forms.Button closeButton;

    private System.Windows.Forms.Button restoreButton;

    private System.Windows.Forms.ToolStripMenuItem browseMenuItem;

    private System.Windows.Forms.ToolStripSeparator fileSeparator;
    /// <summary>
    /// Enabled only while the express format is selected; its checked state is stored under
    /// Project/Restore as "1" or "0".
    /// </summary>
    private CheckBox removeAttachmentPathCheckBox;

    /// <summary>
    /// SetRecordId must be called before the form is shown, because ConfigForm_Load reads recordId
    /// to build the project label.
    /// </summary>
    public ConfigForm()
    {
        this.InitializeComponent();
    }
    
    /// <summary>
    /// Writes val under item in the named section of the INI file at filePath; this form's own INI
    /// writes go through IniFile.WriteString instead.
    /// </summary>
    [DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
    private static extern long WritePrivateProfileString(
        string section, 
        string item, 
        string val, 
        string filePath);

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // components is only created when the designer adds container-owned components; when
        // disposing is false, managed objects are left alone and only the base cleanup runs.
        if(disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }


    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigForm));
        this.menuStrip = new System.Windows.Forms.MenuStrip();
        this.fileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.browseMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.fileSeparator = new System.Windows.Forms.ToolStripSeparator();
        this.restoreMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.closeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.helpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.formatGroupBox = new System.Windows.Forms.GroupBox();
        this.serverRadioButton = new System.Windows.Forms.RadioButton();
        this.expressRadioButton = new System.Windows.Forms.RadioButton();
        this.restoreGroupBox = new System.Windows.Forms.GroupBox();
        this.browseButton = new System.Windows.Forms.Button();
        this.restorePathLabel = new System.Windows.Forms.Label();
        this.projectGroupBox = new System.Windows.Forms.GroupBox();
        this.projectLabel = new System.Windows.Forms.Label();
        this.closeButton = new System.Windows.Forms.Button();
        this.restoreButton = new System.Windows.Forms.Button();
        this.removeAttachmentPathCheckBox = new System.Windows.Forms.CheckBox();
        this.menuStrip.SuspendLayout();
        this.formatGroupBox.SuspendLayout();
        this.restoreGroupBox.SuspendLayout();
        this.projectGroupBox.SuspendLayout();
        this.SuspendLayout();
        // 
        // menuStrip
        // 
        this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.fileMenuItem,
        this.helpMenuItem});
        this.menuStrip.Location = new System.Drawing.Point(0, 0);
        this.menuStrip.Name = "menuStrip";
        this.menuStrip.Size = new System.Drawing.Size(474, 24);
        this.menuStrip.TabIndex = 1;
        this.menuStrip.Text = "menuStrip1";
        // 
        // fileMenuItem
        // 
        this.fileMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.browseMenuItem,
        this.fileSeparator,
        this.restoreMenuItem,
        this.closeMenuItem});
        this.fileMenuItem.Name = "fileMenuItem";
        this.fileMenuItem.Size = new System.Drawing.Size(35, 20);
        this.fileMenuItem.Text = "&File";
        // 
        // browseMenuItem
        // 
        this.browseMenuItem.Name = "browseMenuItem";
        this.browseMenuItem.Size = new System.Drawing.Size(147, 22);
        this.browseMenuItem.Text = "&Browse...";
        this.browseMenuItem.Click += new System.EventHandler(this.browseMenuItem_Click);
        // 
        // fileSeparator
        // 
        this.fileSeparator.Name = "fileSeparator";
        this.fileSeparator.Size = new System.Drawing.Size(144, 6);
        // 
        // restoreMenuItem
        // 
        this.restoreMenuItem.Name = "restoreMenuItem";
        this.restoreMenuItem.Size = new System.Drawing.Size(147, 22);
        this.restoreMenuItem.Text = "&Restore Database";
        this.restoreMenuItem.Click += new System.EventHandler(this.restoreMenuItem_Click);
        // 
        // closeMenuItem
        // 
        this.closeMenuItem.Name = "closeMenuItem";
        this.closeMenuItem.Size = new System.Drawing.Size(147, 22);
        this.closeMenuItem.Text = "&Close";
        this.closeMenuItem.Click += new System.EventHandler(this.closeMenuItem_Click);
        // 
        // helpMenuItem
        // 
        this.helpMenuItem.Name = "helpMenuItem";
        this.helpMenuItem.Size = new System.Drawing.Size(40, 20);
        this.helpMenuItem.Text = "&Help";
        this.helpMenuItem.Click += new System.EventHandler(this.helpMenuItem_Click);
        // 
        // formatGroupBox
        // 
        this.formatGroupBox.Controls.Add(this.serverRadioButton);
        this.formatGroupBox.Controls.Add(this.expressRadioButton);
        this.formatGroupBox.Location = new System.Drawing.Point(12, 77);
        this.formatGroupBox.Name = "formatGroupBox";
        this.formatGroupBox.Size = new System.Drawing.Size(450, 44);
        this.formatGroupBox.TabIndex = 2;
        this.formatGroupBox.TabStop = false;
        this.formatGroupBox.Text = "Format";
        // 
        // serverRadioButton
        // 
        this.serverRadioButton.AutoSize = true;
        this.serverRadioButton.Location = new System.Drawing.Point(225, 16);
        this.serverRadioButton.Name = "serverRadioButton";
        this.serverRadioButton.Size = new System.Drawing.Size(107, 17);
        this.serverRadioButton.TabIndex = 1;
        this.serverRadioButton.TabStop = true;
        this.serverRadioButton.Text = "SQL Server 2005";
        this.serverRadioButton.UseVisualStyleBackColor = true;
        this.serverRadioButton.CheckedChanged += new System.EventHandler(this.serverRadioButton_CheckedChanged);
        // 
        // expressRadioButton
        // 
        this.expressRadioButton.AutoSize = true;
        this.expressRadioButton.Location = new System.Drawing.Point(16, 16);
        this.expressRadioButton.Name = "expressRadioButton";
        this.expressRadioButton.Size = new System.Drawing.Size(108, 17);
        this.expressRadioButton.TabIndex = 0;
        this.expressRadioButton.TabStop = true;
        this.expressRadioButton.Text = "SQL Server Express";
        this.expressRadioButton.UseVisualStyleBackColor = true;
        this.expressRadioButton.CheckedChanged += new System.EventHandler(this.expressRadioButton_CheckedChanged);
        // 
        // restoreGroupBox
        // 
        this.restoreGroupBox.Controls.Add(this.browseButton);
        this.restoreGroupBox.Controls.Add(this.restorePathLabel);
        this.restoreGroupBox.Location = new System.Drawing.Point(12, 127);
        this.restoreGroupBox.Name = "restoreGroupBox";
        this.restoreGroupBox.Size = new System.Drawing.Size(450, 44);
        this.restoreGroupBox.TabIndex = 3;
        this.restoreGroupBox.TabStop = false;
        this.restoreGroupBox.Text = "Restore";
        // 
        // browseButton
        // 
        this.browseButton.Location = new System.Drawing.Point(413, 14);
        this.browseButton.Name = "browseButton";
        this.browseButton.Size = new System.Drawing.Size(31, 23);
        this.browseButton.TabIndex = 1;
        this.browseButton.Text = "...";
        this.browseButton.UseVisualStyleBackColor = true;
        this.browseButton.Click += new System.EventHandler(this.browseButton_Click);
        // 
        // restorePathLabel
        // 
        this.restorePathLabel.AutoEllipsis = true;
        this.restorePathLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.restorePathLabel.Location = new System.Drawing.Point(13, 19);
        this.restorePathLabel.Name = "restorePathLabel";
        this.restorePathLabel.Size = new System.Drawing.Size(394, 22);
        this.restorePathLabel.TabIndex = 0;
        this.restorePathLabel.Text = "restorePathLabel";
        // 
        // projectGroupBox
        // 
        this.projectGroupBox.Controls.Add(this.projectLabel);
        this.projectGroupBox.Location = new System.Drawing.Point(12, 27);
        this.projectGroupBox.Name = "projectGroupBox";
        this.projectGroupBox.Size = new System.Drawing.Size(450, 44);
        this.projectGroupBox.TabIndex = 4;
        this.projectGroupBox.TabStop = false;
        this.projectGroupBox.Text = "Project";
        // 
        // projectLabel
        // 
        this.projectLabel.AutoEllipsis = true;
        this.projectLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.projectLabel.Location = new System.Drawing.Point(13, 19);
        this.projectLabel.Name = "projectLabel";
        this.projectLabel.Size = new System.Drawing.Size(431, 22);
        this.projectLabel.TabIndex = 0;
        this.projectLabel.Text = "projectLabel";
        // 
        // closeButton
        // 
        this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.closeButton.Location = new System.Drawing.Point(245, 203);
        this.closeButton.Name = "closeButton";
        this.closeButton.Size = new System.Drawing.Size(126, 23);
        this.closeButton.TabIndex = 6;
        this.closeButton.Text = "Close";
        this.closeButton.UseVisualStyleBackColor = true;
        this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
        // 
        // restoreButton
        // 
        this.restoreButton.Location = new System.Drawing.Point(103, 203);
        this.restoreButton.Name = "restoreButton";
        this.restoreButton.Size = new System.Drawing.Size(126, 23);
        this.restoreButton.TabIndex = 5;
        this.restoreButton.Text = "Restore";
        this.restoreButton.UseVisualStyleBackColor = true;
        this.restoreButton.Click += new System.EventHandler(this.restoreButton_Click);
        // 
        // removeAttachmentPathCheckBox
        // 
        this.removeAttachmentPathCheckBox.AutoSize = true;
        this.removeAttachmentPathCheckBox.Location = new System.Drawing.Point(166, 177);
        this.removeAttachmentPathCheckBox.Name = "removeAttachmentPathCheckBox";
        this.removeAttachmentPathCheckBox.Size = new System.Drawing.Size(155, 17);
        this.removeAttachmentPathCheckBox.TabIndex = 7;
        this.removeAttachmentPathCheckBox.Text = "Remove Attachment Path";
        this.removeAttachmentPathCheckBox.UseVisualStyleBackColor = true;
        // 
        // ConfigForm
        // 
        this.AcceptButton = this.restoreButton;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.closeButton;
        this.ClientSize = new System.Drawing.Size(474, 237);
        this.ControlBox = false;
        this.Controls.Add(this.removeAttachmentPathCheckBox);
        this.Controls.Add(this.closeButton);
        this.Controls.Add(this.restoreButton);
        this.Controls.Add(this.projectGroupBox);
        this.Controls.Add(this.restoreGroupBox);
        this.Controls.Add(this.formatGroupBox);
        this.Controls.Add(this.menuStrip);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "ConfigForm";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Restore";
        this.Load += new System.EventHandler(this.ConfigForm_Load);
        this.menuStrip.ResumeLayout(false);
        this.menuStrip.PerformLayout();
        this.formatGroupBox.ResumeLayout(false);
        this.formatGroupBox.PerformLayout();
        this.restoreGroupBox.ResumeLayout(false);
        this.projectGroupBox.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();

    }
    #endregion

    /// <summary>
    /// Defaults to 0 until SetRecordId is called; it is passed unchanged to Record, ProfileUpdater
    /// and ProfileInserter.
    /// </summary>
    private int recordId;
    public int GetRecordId()
    {
        return recordId;
    }
    public void SetRecordId(int value)
    {
        recordId = value;
    }

    /// <summary>
    /// Handles the form load event
    /// </summary>
    /// <param name="Sender">System Object</param>
    /// <param name="es">EventArgs</param>
    private void ConfigForm_Load(object Sender, System.EventArgs es)
    {
        // The stored restore path defaults to "...", which the browse handler treats as "no file
        // chosen yet". The attachment option defaults to "1", so it starts checked on first use.
        Record oRecord = new Record(this.recordId);
        this.projectLabel.Text = oRecord.ConnectionString();
        this.restorePathLabel.Text = IniFile.ReadString("Restore", "Path", "...");
        // Setting Checked raises expressRadioButton_CheckedChanged, which enables the attachment
        // check box, so the express format is always the starting state.
        this.expressRadioButton.Checked = true;
        this.removeAttachmentPathCheckBox.Checked = 
            IniFile.ReadString("Project", "Restore", "1") == "1";
    }

    /// <summary>
    /// Handles the menubar file browse click event
    /// </summary>
    /// <param name="Sender">System Object</param>
    /// <param name="es">EventArgs</param>
    private void browseMenuItem_Click(object Sender, System.EventArgs es)
    {
        System.Windows.Forms.OpenFileDialog oDialog = 
            new System.Windows.Forms.OpenFileDialog();

        // Makes sure the Backup folder under the startup folder exists so it can serve as
        // InitialDirectory; CreateDirectory does nothing if the folder is already there.
        Directory.CreateDirectory(
            Application.StartupPath + @"\Backup");

        oDialog.CheckPathExists = true;
        // The user may type a file name that does not exist yet; only the folder part must exist,
        // because CheckPathExists is on.
        oDialog.CheckFileExists = false;
        oDialog.AddExtension = false;
        oDialog.InitialDirectory = 
            Application.StartupPath + @"\Backup";

        // "..." is the placeholder for no selection, so it is not put into the dialog as a file
        // name.
        if (this.restorePathLabel.Text == "...")
        {
            oDialog.FileName = string.Empty;
        }
        else
        {
            oDialog.FileName = this.restorePathLabel.Text;
        }

        // The filter follows the format selected at browse time. Changing the format afterwards
        // does not check the stored path again.
        if (this.serverRadioButton.Checked)
        {
            oDialog.Title = "TestPlan SQL Server 2005 Database File";
            oDialog.Filter = "Database files (*.bak)|*.bak";
        }
        else
        {
            oDialog.Title = "TestPlan SQL Server Express Database File";
            oDialog.Filter = "Data files (*.mdf)|*.mdf";
        }
        
        System.Windows.Forms.DialogResult oDialogResult = 
            oDialog.ShowDialog();

        // Only OK updates the label and the INI value, so Cancel keeps the previous path in both
        // places.
        if (oDialogResult == System.Windows.Forms.DialogResult.OK)
        {
            this.restorePathLabel.Text = oDialog.FileName;
            IniFile.WriteString("Restore", "Path", this.restorePathLabel.Text);
        }
    }

    /// <summary>
    /// Handles the menubar restore database click event
    /// </summary>
    /// <param name="Sender">System Object</param>
    /// <param name="es">EventArgs</param>
    private void restoreMenuItem_Click(object Sender, System.EventArgs es)
    {
        // Express path: save the check box choice, run ProfileUpdater, then RemoveAttachmentPath.
        // Server path: run ProfileInserter only, and the check box choice is not saved. The
        // success message appears only if these calls return without throwing.
        if (this.expressRadioButton.Checked)
        {
            // Stored as "1" or "0", the same encoding ConfigForm_Load compares against "1".
            IniFile.WriteString("Project", "Restore", 
                this.removeAttachmentPathCheckBox.Checked ? "1" : "0");
            new ProfileUpdater(this.restorePathLabel.Text, this.recordId);
            RemoveAttachmentPath();
        }
        else
        {
            new ProfileInserter(this.restorePathLabel.Text, this.recordId);
        }
        MessageBox.Show("Database successfully restored.", "", 
            MessageBoxButtons.OK, MessageBoxIcon.Information);
    }
    /// <summary>
    /// Handles the menubar close click event
    /// </summary>
    /// <param name="Sender">System Object</param>
    /// <param name="es">EventArgs</param>
    private void closeMenuItem_Click(object Sender, System.EventArgs es)
    {
        this.Close();
    }

    /// <summary>
    /// Handles the menubar help click event
    /// </summary>
    /// <param name="Sender">System Object</param>
    /// <param name="es">EventArgs</param>
    private void helpMenuItem_Click(object Sender, System.EventArgs es)
    {
        // The help file path is read from the INI file, with section and key taken from
        // StringTable and an empty default. The page "RestoreForm.htm" is passed as the topic.
        Help.ShowHelp(this, 
            IniFile.ReadString(
            StringTable.Get(-1169752889), StringTable.Get(-1169753030), string.Empty), 
            HelpNavigator.TopicId, 
            "RestoreForm.htm");
    }

    /// <summary>
    /// Enables the attachment option for the express format only
    /// </summary>
    /// <param name="Sender">System Object</param>
    /// <param name="es">EventArgs</param>
    private void expressRadioButton_CheckedChanged(object Sender, System.EventArgs es)
    {
        // Both radio buttons sit in one group box, so a switch raises both handlers. Each computes
        // the same expression, so the check box ends up enabled exactly when express is checked.
        this.removeAttachmentPathCheckBox.Enabled = this.expressRadioButton.Checked;
    }
    /// <summary>
    /// Enables the attachment option for the express format only
    /// </summary>
    /// <param name="Sender">System Object</param>
    /// <param name="es">EventArgs</param>
    private void serverRadioButton_CheckedChanged(object Sender, System.EventArgs es)
    {
        // Same rule as the express handler; it reads expressRadioButton rather than this button.
        this.removeAttachmentPathCheckBox.Enabled = this.expressRadioButton.Checked;
    }

    /// <summary>
    /// Handles the control click event
    /// </summary>
    /// <param name="Sender">System Object</param>
    /// <param name="es">EventArgs</param>
    private void browseButton_Click(object Sender, System.EventArgs es)
    {
        // The button and the menu item share one handler, so browsing behaves the same from
        // either.
        browseMenuItem_Click(Sender, es);
    }
    /// <summary>
    /// Handles the control click event
    /// </summary>
    /// <param name="Sender">System Object</param>
    /// <param name="es">EventArgs</param>
    private void restoreButton_Click(object Sender, System.EventArgs es)
    {
        // The Restore button is also the AcceptButton, so Enter runs the same restore as the menu
        // item.
        restoreMenuItem_Click(Sender, es);
    }
    /// <summary>
    /// Handles the control click event
    /// </summary>
    /// <param name="Sender">System Object</param>
    /// <param name="es">EventArgs</param>
    private void closeButton_Click(object Sender, System.EventArgs es)
    {
        // closeButton also carries DialogResult.Cancel and is the CancelButton, so Escape reaches
        // this path as well.
        closeMenuItem_Click(Sender, es);
    }

    /// <summary>
    /// Replaces the database files in the folder of the selected file
    /// and records the selected file name
    /// </summary>
    private void RemoveAttachmentPath()
    {
        // Runs only for the express format and only when the user asked for it.
        if (!this.removeAttachmentPathCheckBox.Checked)
        {
            return;
        }

        string folder = this.restorePathLabel.Text;
        string startupFolder = Application.StartupPath + @"\";

        // Keeps everything up to and including the last backslash. For example,
        // "C:\Data\Backup\proj.mdf" becomes "C:\Data\Backup\".
        if (folder.IndexOf(@"\") >= 0)
        {
            folder = folder.Substring(0, folder.LastIndexOf(@"\") + 1);
        }

        // Attributes are reset to Normal first so the deletes below are not refused because a file
        // is read-only. Each file is checked for existence before its attributes are touched.
        if (File.Exists(string.Format(@"{0}TestPlan_default.mdf", folder))) File.SetAttributes(string.Format(@"{0}TestPlan_default.mdf", folder), FileAttributes.Normal);
        if (File.Exists(string.Format(@"{0}TestPlan_default_log.ldf", folder))) File.SetAttributes(string.Format(@"{0}TestPlan_default_log.ldf", folder), FileAttributes.Normal);
        if (File.Exists(string.Format(@"{0}TestPlan_default_log.LDF", folder))) File.SetAttributes(string.Format(@"{0}TestPlan_default_log.LDF", folder), FileAttributes.Normal);
        
        if (File.Exists(string.Format(@"{0}Database.mdf", folder))) File.SetAttributes(string.Format(@"{0}Database.mdf", folder), FileAttributes.Normal);
        
        // File.Delete does not throw when the file is absent, so these run without existence
        // checks. The .ldf and .LDF names differ only in case, so on a case-insensitive file
        // system the second delete finds nothing.
        File.Delete(string.Format(@"{0}TestPlan_default.mdf", folder));
        File.Delete(string.Format(@"{0}TestPlan_default_log.ldf", folder));
        File.Delete(string.Format(@"{0}TestPlan_default_log.LDF", folder));

        File.Delete(string.Format(@"{0}Database.mdf", folder));

        // The destinations were just deleted, so copying without overwrite succeeds. Every source
        // file must exist in the startup folder, or File.Copy throws and the rest is skipped.
        File.Copy(string.Format(@"{0}TestPlan_default.mdf", startupFolder), string.Format(@"{0}TestPlan_default.mdf", folder));
        File.Copy(string.Format(@"{0}TestPlan_default_log.ldf", startupFolder), string.Format(@"{0}TestPlan_default_log.ldf", folder));
        // Overwrite is true because on a case-insensitive file system the .ldf copy on the line
        // above already created this path. Without overwrite, the call would throw IOException.
        File.Copy(string.Format(@"{0}TestPlan_default_log.LDF", startupFolder), string.Format(@"{0}TestPlan_default_log.LDF", folder), true);

        File.Copy(string.Format(@"{0}Database.mdf", startupFolder), string.Format(@"{0}Database.mdf", folder));

        // Gives the copied log file Normal attributes whatever attributes its source in the
        // startup folder had.
        File.SetAttributes(string.Format(@"{0}TestPlan_default_log.LDF", folder), FileAttributes.Normal);

        // Stores only the file name after the last backslash, for example "proj.mdf". With no
        // backslash, LastIndexOf returns -1, the start index becomes 0, and the whole text is
        // stored.
        IniFile.WriteString("TestPlan", "Restore", this.restorePathLabel.Text.Substring(this.restorePathLabel.Text.LastIndexOf(@"\") + 1));
    }
}

/// <summary>
/// One row of vueUser, or a new unsaved row when _id is 0. Name maps to UserName and description
/// maps to the Password column.
/// </summary>
sealed class ProfileRecord
{
    private int _id = 0;
    private Guid _guid = Guid.NewGuid();
    private string _name = string.Empty;
    private string _description = string.Empty;

    /// <summary>
    /// Constructor - No Arguments
    /// </summary>
    internal ProfileRecord()
    {
        this.Initialize();
    }

    /// <summary>
    /// Constructor - Argument(int)
    /// </summary>
    internal ProfileRecord(int nId)
    {
        // If no row matches, LoadById leaves the defaults from Initialize: id 0, empty strings and
        // a fresh Guid.
        this.LoadById(nId);
    }
    internal ProfileRecord(string nValue)
    {
        // The text is parsed by DataHelper.ParseInt before loading.
        this.LoadByText(nValue);
    }
    internal int GetId()
    {
        return this._id;
    }
    internal Guid GetGuid()
    {
        return this._guid;
    }
    internal string GetName()
    {
        return this._name;
    }
    internal void SetName(string value)
    {
        this._name = value;
    }
    internal string GetDescription()
    {
        return this._description;
    }
    internal void SetDescription(string value)
    {
        this._description = value;
    }
    /// <summary>
    /// Initialize properties to default values
    /// </summary>
    private void Initialize()
    {
        this._id = 0;
        this._guid = Guid.NewGuid();
        this._name = string.Empty;
        this._description = string.Empty;
    }

    internal DataSet QueryAll()
    {
        string sQuery = "SELECT * FROM vueUser ORDER BY UserGUID";

        return Database.Query(sQuery);
    }

    /// <summary>
    /// Initialize runs first so values from an earlier load do not survive a lookup that finds
    /// nothing. The second argument of each DataHelper call is the fallback value. Returns the
    /// loaded RealID, or 0 when there is no row.
    /// </summary>
    internal int LoadById(int nId)
    {
        int nResult = 0;

        this.Initialize();

        string sQuery = 
            string.Format("SELECT * FROM vueUser WHERE RealID = {0}", 
            nId);
        DataSet oDataSet = Database.Query(sQuery);

        if (Database.HasRows(oDataSet))
        {
            DataRow oDataRow = oDataSet.Tables[0].Rows[0];

            this._id = DataHelper.GetInt32(
                oDataRow["RealID"], 0);
            this._guid = DataHelper.GetGuid(
                oDataRow["Guid"], Guid.NewGuid());
            this._name = DataHelper.GetString(
                oDataRow["UserName"], string.Empty);
            this._description = DataHelper.GetString(
                oDataRow["Password"], string.Empty);

            nResult = this._id;
        }

        return nResult;
    }
    internal int LoadByText(string nId)
    {
        return this.LoadById(DataHelper.ParseInt(nId));
    }

    /// <summary>
    /// When nId is 0, inserts a row keyed by this object's Guid, then finds the new UserId by that
    /// Guid. It then reloads through LoadById, which resets every field from vueUser and returns
    /// the id, or 0 if the lookup finds nothing. Any other nId updates name and password for that
    /// UserId and returns nId as given.
    /// </summary>
    internal int Save(int nId)
    {
        int nResult = 0;

        StringBuilder oSB = new StringBuilder();

        if (nId == 0)
        {
            oSB.Append("INSERT INTO tblUser(UserGUID, UserName, [Password])");
            oSB.Append(string.Format("VALUES ('{0}', '{1}', '{2}')", 
                Database.Escape(this._guid.ToString()), 
                Database.Escape(this._name), 
                Database.Escape(this._description)));

            Database.Execute(oSB.ToString());

            // Finding the new row relies on the Guid written just above matching only this insert.
            DataSet oDataSet = Database.Query(
                string.Format(
                "SELECT UserId FROM tblUser WHERE UserGUID = '{0}'", 
                Database.Escape(this._guid.ToString())));

            if (Database.HasRows(oDataSet))
            {
                nResult = this.LoadById(DataHelper.GetInt32(
                    oDataSet.Tables[0].Rows[0]["UserId"], 0));
            }
        }
        else
        {
            oSB.Append("UPDATE tblUser");
            oSB.Append(
                string.Format(
                " SET UserName = '{0}'", 
                Database.Escape(this._name)));
            oSB.Append(
                string.Format(
                ", [Password] = '{0}'", 
                Database.Escape(this._description)));
            oSB.Append(
                string.Format(
                " WHERE UserId = {0}", nId));

            Database.Execute(oSB.ToString());

            nResult = nId;
        }

        return nResult;
    }
    internal int SaveByText(string nId)
    {
        return this.Save(DataHelper.ParseInt(nId));
    }

    /// <summary>
    /// Runs Record.DeleteByModel for the id before deleting the tblUser row itself.
    /// </summary>
    internal void Delete(int nId)
    {
        Record oRecord = new Record();

        oRecord.DeleteByModel(nId);

        string sQuery = 
            string.Format(
            "DELETE FROM tblUser WHERE UserId = {0}", nId);
        Database.Execute(sQuery);
    }
    internal void DeleteByText(string nId)
    {
        this.Delete(DataHelper.ParseInt(nId));
    }
}

/// <summary>
/// One row of vueTestCase, or a new unsaved row when _id is 0. Issue id is written on insert but is
/// neither loaded nor updated.
/// </summary>
sealed class AccountRecord
{
    private int _id = 0;
    /// <summary>
    /// Replaced by a fresh Guid in Initialize, which every constructor path runs.
    /// </summary>
    private Guid _guid = Guid.Empty;
    private string _number = string.Empty;
    private string _name = string.Empty;
    private string _result = string.Empty;
    private string _state = string.Empty;
    private string _issueId = string.Empty;

    /// <summary>
    /// Constructor - No Arguments
    /// </summary>
    internal AccountRecord()
    {
        this.Initialize();
    }

    /// <summary>
    /// Constructor - Argument(int)
    /// </summary>
    internal AccountRecord(int nId)
    {
        // If no row matches, the object keeps its defaults: id 0, empty strings and a new Guid.
        this.LoadById(nId);
    }
    internal AccountRecord(string nValue)
    {
        this.LoadByText(nValue);
    }

    internal int GetId()
    {
        return this._id;
    }

    internal Guid GetGuid()
    {
        return this._guid;
    }
    internal void SetGuid(Guid value)
    {
        this._guid = value;
    }

    internal string GetNumber()
    {
        return this._number;
    }
    internal void SetNumber(string value)
    {
        this._number = value;
    }

    internal string GetName()
    {
        return this._name;
    }
    internal void SetName(string value)
    {
        this._name = value;
    }

    internal string GetResult()
    {
        return this._result;
    }
    internal void SetResult(string value)
    {
        this._result = value;
    }

    internal string GetState()
    {
        return this._state;
    }
    internal void SetState(string value)
    {
        this._state = value;
    }

    public string GetIssueId()
    {
        return this._issueId;
    }
    public void SetIssueId(string value)
    {
        this._issueId = value;
    }

    /// <summary>
    /// Initialize properties to default values
    /// </summary>
    private void Initialize()
    {
        this._id = 0;
        this._guid = Guid.NewGuid();
        this._number = string.Empty;
        this._name = string.Empty;
        this._result = string.Empty;
        this._state = string.Empty;
        this._issueId = string.Empty;
    }

    internal DataSet QueryAll()
    {
        string sQuery = "SELECT * FROM vueTestCase";

        return Database.Query(sQuery);
    }

    internal DataSet QuerySummary()
    {
        string sQuery = "SELECT * FROM tlkpTestResult";

        return Database.Query(sQuery);
    }

    /// <summary>
    /// Clears state through Initialize before querying. A null or unreadable RealGuid falls back to
    /// Guid.Empty, not to the fresh Guid Initialize set. Returns the loaded id, or 0.
    /// </summary>
    internal int LoadById(int nId)
    {
        int nResult = 0;

        this.Initialize();

        string sQuery = 
            string.Format(
            "SELECT * FROM vueTestCase WHERE RealID = {0}", 
            nId);
        DataSet oDataSet = Database.Query(sQuery);

        if (Database.HasRows(oDataSet))
        {
            DataRow oDataRow = oDataSet.Tables[0].Rows[0];

            this._id = DataHelper.GetInt32(
                oDataRow["RealID"], 0);
            this._guid = DataHelper.GetGuid(
                oDataRow["RealGuid"], Guid.Empty);
            this._number = DataHelper.GetString(
                oDataRow["TestCaseNum"], string.Empty);
            this._name = DataHelper.GetString(
                oDataRow["TestCaseName"], string.Empty);
            this._result = DataHelper.GetString(
                oDataRow["TestResult"], string.Empty);
            this._state = DataHelper.GetString(
                oDataRow["TestState"], string.Empty);

            nResult = this._id;
        }

        return nResult;
    }
    internal int LoadByText(string nId)
    {
        return this.LoadById(DataHelper.ParseInt(nId));
    }

    /// <summary>
    /// Insert (nId 0) returns the new TestCaseId from the first column of the Guid lookup and,
    /// unlike ProfileRecord, does not reload the fields. Update sets number, name, result and state
    /// only, leaving Guid and IssueID unchanged, and returns nId.
    /// </summary>
    internal int Save(int nId)
    {
        int nResult = 0;

        StringBuilder oSB = new StringBuilder();

        if (nId == 0)
        {
            oSB.Append("INSERT INTO tblTestCase (TestCaseGUID, TestCaseNum, TestCaseName, TestResult, TestState, IssueID)");
            oSB.Append(
                string.Format(" VALUES ('{0}', '{1}', '{2}', '{3}', '{4}', '{5}')", 
                            Database.Escape(this._guid.ToString()), 
                            Database.Escape(this._number), 
                            Database.Escape(this._name), 
                            Database.Escape(this._result), 
                            Database.Escape(this._state), 
                            Database.Escape(this._issueId)));
            Database.Execute(oSB.ToString());

            DataSet oDataSet = Database.Query(
                string.Format("SELECT TestCaseId FROM tblTestCase WHERE TestCaseGUID = '{0}'", 
                Database.Escape(this._guid.ToString())));

            if (Database.HasRows(oDataSet))
            {
                nResult = DataHelper.ParseInt(
                    oDataSet.Tables[0].Rows[0][0].ToString());
            }
        }
        else
        {
            oSB.Append("UPDATE tblTestCase");
            oSB.Append(
                string.Format(
                " SET TestCaseNum = '{0}'",
                            Database.Escape(this._number)));
            oSB.Append(
                string.Format(
                ", TestCaseName = '{0}'",
                            Database.Escape(this._name)));
            oSB.Append(
                string.Format(
                ", TestResult = '{0}'",
                            Database.Escape(this._result)));
            oSB.Append(
                string.Format(
                ", TestState = '{0}'",
                            Database.Escape(this._state)));
            oSB.Append(
                string.Format(" WHERE TestCaseID = {0}", nId));

            Database.Execute(oSB.ToString());

            nResult = nId;
        }

        return nResult;
    }
    internal int SaveByText(string nId)
    {
        return this.Save(DataHelper.ParseInt(nId));
    }

    /// <summary>
    /// Deletes rows carrying oGuid, then inserts this object's current fields under its own _guid.
    /// The row is replaced in place only when oGuid equals that _guid. Returns the new id from
    /// Save(0).
    /// </summary>
    internal int ResetByGuid(Guid oGuid)
    {
        string sQuery = string.Format("DELETE FROM tblTestCase WHERE TestCaseGUID = '{0}'",
            Database.Escape(oGuid.ToString()));
        Database.Execute(sQuery);

        return this.Save(0);
    }

    /// <summary>
    /// Deletes by numeric TestCaseId; a missing id deletes nothing and does not throw here.
    /// </summary>
    internal void DeleteById(int nId)
    {
        string sQuery = string.Format("DELETE FROM tblTestCase WHERE TestCaseId = {0}",
            nId);
        Database.Execute(sQuery);
    }

    /// <summary>
    /// Same as DeleteById but matches on TestCaseGUID.
    /// </summary>
    internal void DeleteByGuid(Guid oGuid)
    {
        string sQuery = string.Format("DELETE FROM tblTestCase WHERE TestCaseGUID = '{0}'",
            Database.Escape(oGuid.ToString()));
        Database.Execute(sQuery);
    }

    /// <summary>
    /// The text goes through DataHelper.ParseInt before DeleteById is called.
    /// </summary>
    internal void DeleteByText(string nId)
    {
        this.DeleteById(DataHelper.ParseInt(nId));
    }
}
