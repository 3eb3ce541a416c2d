/*
 * Edits the name and description of one ProfileRecord. The caller sets the id with SetModelId
 * before showing the form. Load fills the two boxes from the record with that id. Save and OK
 * write them back through ProfileRecord.Save and keep the returned id, and Close or Cancel sets
 * the id to 0 before closing.
 */
using System;
using System.Windows.Forms;

internal sealed partial class MainForm2 : Form
{
    private System.ComponentModel.IContainer components;
    private MenuStrip menuStrip1;
    private ToolStripMenuItem toolStripMenuItem1;
    private ToolStripMenuItem toolStripMenuItem2;
    private ToolStripMenuItem toolStripMenuItem3;
    private ToolStripMenuItem toolStripMenuItem4;
    private GroupBox groupBox1;
    private TextBox textBox1;
    private Button button1;
    private Button button2;
    private GroupBox groupBox2;
    private TextBox textBox2;
    /// <summary>
    /// Starts at zero; the constructor leaves it unset.
    /// </summary>
    private Int32 _currentId;

    //构造方法
    public MainForm2()
    {
        this.InitializeComponent();
    }

    internal Int32 GetModelId()
    {
        return this._currentId;
    }

    internal void SetModelId(Int32 id)
    {
        this._currentId = id;
    }

    private void OnFormLoad(object sender, EventArgs e)
    {
        ProfileRecord model = new ProfileRecord(this._currentId);
        this.textBox1.Text = model.GetName();
        this.textBox2.Text = model.GetDescription();
        // Selecting before focusing lets typing replace the whole name.
        this.textBox1.SelectAll();
        this.textBox1.Focus();
    }

    private void OnSaveClick(object sender, EventArgs e)
    {
        // The record is read again, and only its name and description are changed before it is
        // saved.
        ProfileRecord model = new ProfileRecord(this._currentId);
        model.SetName(this.textBox1.Text);
        model.SetDescription(this.textBox2.Text);
        // Callers read the saved id through GetModelId after the dialog closes.
        this._currentId = model.Save(this._currentId);
        this.Close();
    }

    private void OnCloseClick(object sender, EventArgs e)
    {
        // 0 tells the caller that nothing was saved.
        this._currentId = 0;
        this.Close();
    }

    private void OnHelpClick(object sender, EventArgs e)
    {
        // Opens the help file named in the INI file, with no topic; a missing key gives an empty
        // path.
        Help.ShowHelp(this, IniFile.ReadString(StringTable.Get(-1169752889), StringTable.Get(-1169753030), String.Empty));
    }

    /// <summary>
    /// OK and Cancel share the menu's Save and Close handlers, and Escape triggers Cancel through
    /// CancelButton.
    /// </summary>
    private void InitializeComponent()
    {
        this.menuStrip1 = new MenuStrip();
        this.toolStripMenuItem1 = new ToolStripMenuItem();
        this.toolStripMenuItem2 = new ToolStripMenuItem();
        this.toolStripMenuItem3 = new ToolStripMenuItem();
        this.toolStripMenuItem4 = new ToolStripMenuItem();
        this.groupBox1 = new GroupBox();
        this.textBox1 = new TextBox();
        this.groupBox2 = new GroupBox();
        this.textBox2 = new TextBox();
        this.button1 = new Button();
        this.button2 = new Button();
        this.menuStrip1.SuspendLayout();
        this.groupBox1.SuspendLayout();
        this.groupBox2.SuspendLayout();
        this.SuspendLayout();
        // 
        // menuStrip1
        // 
        this.menuStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripMenuItem1, this.toolStripMenuItem4 });
        this.menuStrip1.Location = new System.Drawing.Point(0, 0);
        this.menuStrip1.Name = "menuStrip1";
        this.menuStrip1.Size = new System.Drawing.Size(290, 24);
        this.menuStrip1.TabIndex = 0;
        // 
        // toolStripMenuItem1
        // 
        this.toolStripMenuItem1.DropDownItems.AddRange(new ToolStripItem[] { this.toolStripMenuItem2, this.toolStripMenuItem3 });
        this.toolStripMenuItem1.Name = "toolStripMenuItem1";
        this.toolStripMenuItem1.Size = new System.Drawing.Size(35, 20);
        this.toolStripMenuItem1.Text = "&File";
        // 
        // toolStripMenuItem2
        // 
        this.toolStripMenuItem2.Name = "toolStripMenuItem2";
        this.toolStripMenuItem2.Size = new System.Drawing.Size(132, 22);
        this.toolStripMenuItem2.Text = "&Save";
        this.toolStripMenuItem2.Click += new EventHandler(this.OnSaveClick);
        // 
        // toolStripMenuItem3
        // 
        this.toolStripMenuItem3.Name = "toolStripMenuItem3";
        this.toolStripMenuItem3.Size = new System.Drawing.Size(132, 22);
        this.toolStripMenuItem3.Text = "&Close";
        this.toolStripMenuItem3.Click += new EventHandler(this.OnCloseClick);
        // 
        // toolStripMenuItem4
        // 
        this.toolStripMenuItem4.Name = "toolStripMenuItem4";
        this.toolStripMenuItem4.Size = new System.Drawing.Size(40, 20);
        this.toolStripMenuItem4.Text = "&Help";
        this.toolStripMenuItem4.Click += new EventHandler(this.OnHelpClick);
        // 
        // groupBox1
        // 
        this.groupBox1.Controls.Add(this.textBox1);
        this.groupBox1.Location = new System.Drawing.Point(10, 27);
        this.groupBox1.Name = "groupBox1";
        this.groupBox1.Size = new System.Drawing.Size(268, 41);
        this.groupBox1.TabIndex = 1;
        this.groupBox1.TabStop = false;
        this.groupBox1.Text = "Name";
        // 
        // textBox1
        // 
        this.textBox1.Location = new System.Drawing.Point(6, 16);
        this.textBox1.Name = "textBox1";
        this.textBox1.Size = new System.Drawing.Size(256, 20);
        this.textBox1.TabIndex = 0;
        // 
        // groupBox2
        // 
        this.groupBox2.Controls.Add(this.textBox2);
        this.groupBox2.Location = new System.Drawing.Point(10, 74);
        this.groupBox2.Name = "groupBox2";
        this.groupBox2.Size = new System.Drawing.Size(268, 41);
        this.groupBox2.TabIndex = 2;
        this.groupBox2.TabStop = false;
        this.groupBox2.Text = "Description";
        // 
        // textBox2
        // 
        this.textBox2.Location = new System.Drawing.Point(6, 16);
        this.textBox2.Name = "textBox2";
        this.textBox2.Size = new System.Drawing.Size(256, 20);
        this.textBox2.TabIndex = 0;
        // 
        // button1
        // 
        this.button1.Location = new System.Drawing.Point(10, 121);
        this.button1.Name = "button1";
        this.button1.Size = new System.Drawing.Size(126, 23);
        this.button1.TabIndex = 3;
        this.button1.Text = "&OK";
        this.button1.UseVisualStyleBackColor = true;
        this.button1.Click += new EventHandler(this.OnSaveClick);
        // 
        // button2
        // 
        this.button2.DialogResult = DialogResult.Cancel;
        this.button2.Location = new System.Drawing.Point(152, 121);
        this.button2.Name = "button2";
        this.button2.Size = new System.Drawing.Size(126, 23);
        this.button2.TabIndex = 4;
        this.button2.Text = "Cancel";
        this.button2.UseVisualStyleBackColor = true;
        this.button2.Click += new EventHandler(this.OnCloseClick);
        // 
        // MainForm2
        // 
        this.AcceptButton = this.button1;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.CancelButton = this.button2;
        this.ClientSize = new System.Drawing.Size(290, 153);
        this.ControlBox = false;
        this.Controls.Add(this.groupBox2);
        this.Controls.Add(this.button2);
        this.Controls.Add(this.button1);
        this.Controls.Add(this.groupBox1);
        this.Controls.Add(this.menuStrip1);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MainMenuStrip = this.menuStrip1;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "MainForm2";
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = "Model";
        this.Load += new EventHandler(this.OnFormLoad);
        this.menuStrip1.ResumeLayout(false);
        this.menuStrip1.PerformLayout();
        this.groupBox1.ResumeLayout(false);
        this.groupBox1.PerformLayout();
        this.groupBox2.ResumeLayout(false);
        this.groupBox2.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    /// <summary>
    /// Designer components are released only on an explicit Dispose; the finalizer path just calls
    /// the base.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }
}
