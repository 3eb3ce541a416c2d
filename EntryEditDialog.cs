/*
 * Lets a user edit the change and sampling texts of the record whose id the caller passes in
 * through SetRecordId. Load fills both boxes from that record. Return, Ok or the Enter key writes
 * the boxes back through Record.Save. Escape, Close or the Esc key discards the edits instead.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

/// <summary>
/// Edits the change and sampling texts of one record. After closing, recordId holds the saved id,
/// or 0 when the dialog was escaped.
/// </summary>
sealed class EntryEditDialog : Form
{
    private System.ComponentModel.IContainer components;
    private MenuStrip mainMenu1;
    private ToolStripMenuItem fileMenuItem;
    private ToolStripMenuItem returnMenuItem;
    private ToolStripMenuItem escapeMenuItem;
    private ToolStripMenuItem helpMenuItem;
    private Button bCancel;
    private Button bOk;
    private GroupBox gbChange;
    private TextBox edChange;
    private GroupBox gbSampling;
    private TextBox edSampling;
    private int recordId;
    /// <summary>
    /// Applied only in Return_Click, and only to a record whose profile id is 0, so set it before
    /// the user can press Ok.
    /// </summary>
    private int selectedCode;

    public EntryEditDialog()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Cleans up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources =
            new System.ComponentModel.ComponentResourceManager(typeof(EntryEditDialog));
        mainMenu1 = new System.Windows.Forms.MenuStrip();
        fileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        returnMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        escapeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        helpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        bCancel = new System.Windows.Forms.Button();
        bOk = new System.Windows.Forms.Button();
        gbChange = new System.Windows.Forms.GroupBox();
        edChange = new System.Windows.Forms.TextBox();
        gbSampling = new System.Windows.Forms.GroupBox();
        edSampling = new System.Windows.Forms.TextBox();
        mainMenu1.SuspendLayout();
        gbChange.SuspendLayout();
        gbSampling.SuspendLayout();
        this.SuspendLayout();
        // 
        // mainMenu1
        // 
        this.mainMenu1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {fileMenuItem, helpMenuItem});
        this.mainMenu1.Location = new System.Drawing.Point(0, 0);
        this.mainMenu1.Name = "mainMenu1";
        this.mainMenu1.Size = new System.Drawing.Size(290, 24);
        this.mainMenu1.TabIndex = 0;
        this.mainMenu1.Text = "mainMenu1";
        // 
        // fileMenuItem
        // 
        this.fileMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {returnMenuItem, escapeMenuItem});
        this.fileMenuItem.Name = "fileMenuItem";
        this.fileMenuItem.Size = new System.Drawing.Size(35, 20);
        this.fileMenuItem.Text = "File";
        // 
        // returnMenuItem
        // 
        this.returnMenuItem.Name = "returnMenuItem";
        this.returnMenuItem.Size = new System.Drawing.Size(132, 22);
        this.returnMenuItem.Text = "&Return";
        this.returnMenuItem.Click += new System.EventHandler(this.Return_Click);
        // 
        // escapeMenuItem
        // 
        this.escapeMenuItem.Name = "escapeMenuItem";
        this.escapeMenuItem.Size = new System.Drawing.Size(132, 22);
        this.escapeMenuItem.Text = "E&scape";
        this.escapeMenuItem.Click += new System.EventHandler(this.Escape_Click);
        // 
        // helpMenuItem
        // 
        this.helpMenuItem.Name = "helpMenuItem";
        this.helpMenuItem.Size = new System.Drawing.Size(40, 20);
        this.helpMenuItem.Text = "Help";
        this.helpMenuItem.Click += new System.EventHandler(this.Help_Click);
        // 
        // bCancel
        // 
        this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.bCancel.Location = new System.Drawing.Point(152, 121);
        this.bCancel.Name = "bCancel";
        this.bCancel.Size = new System.Drawing.Size(126, 23);
        this.bCancel.TabIndex = 4;
        this.bCancel.Text = "Close";
        this.bCancel.UseVisualStyleBackColor = true;
        this.bCancel.Click += new System.EventHandler(this.CancelButton_Click);
        // 
        // bOk
        // 
        this.bOk.Location = new System.Drawing.Point(10, 121);
        this.bOk.Name = "bOk";
        this.bOk.Size = new System.Drawing.Size(126, 23);
        this.bOk.TabIndex = 3;
        this.bOk.Text = "&Ok";
        this.bOk.UseVisualStyleBackColor = true;
        this.bOk.Click += new System.EventHandler(this.OkButton_Click);
        // 
        // gbChange
        // 
        this.gbChange.Controls.Add(this.edChange);
        this.gbChange.Location = new System.Drawing.Point(10, 27);
        this.gbChange.Name = "gbChange";
        this.gbChange.Size = new System.Drawing.Size(268, 41);
        this.gbChange.TabIndex = 1;
        this.gbChange.TabStop = false;
        this.gbChange.Text = "改　变";
        // 
        // edChange
        // 
        this.edChange.Location = new System.Drawing.Point(6, 16);
        this.edChange.Name = "edChange";
        this.edChange.Size = new System.Drawing.Size(256, 20);
        this.edChange.TabIndex = 0;
        // 
        // gbSampling
        // 
        this.gbSampling.Controls.Add(this.edSampling);
        this.gbSampling.Location = new System.Drawing.Point(10, 74);
        this.gbSampling.Name = "gbSampling";
        this.gbSampling.Size = new System.Drawing.Size(268, 41);
        this.gbSampling.TabIndex = 2;
        this.gbSampling.TabStop = false;
        this.gbSampling.Text = "抜　取";
        // 
        // edSampling
        // 
        this.edSampling.Location = new System.Drawing.Point(6, 16);
        this.edSampling.Name = "edSampling";
        this.edSampling.Size = new System.Drawing.Size(256, 20);
        this.edSampling.TabIndex = 0;
        // 
        // EntryEditDialog
        // 
        this.AcceptButton = this.bOk;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.bCancel;
        this.ClientSize = new System.Drawing.Size(290, 153);
        this.ControlBox = false;
        this.Controls.Add(this.gbSampling);
        this.Controls.Add(this.bCancel);
        this.Controls.Add(this.bOk);
        this.Controls.Add(this.gbChange);
        this.Controls.Add(this.mainMenu1);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "EntryEditDialog";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "抜取り状況表";
        this.Load += new System.EventHandler(this.EntryEditDialog_Load);
        this.mainMenu1.ResumeLayout(false);
        this.mainMenu1.PerformLayout();
        this.gbChange.ResumeLayout(false);
        this.gbChange.PerformLayout();
        this.gbSampling.ResumeLayout(false);
        this.gbSampling.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    public int GetRecordId()
    {
        return recordId;
    }
    /// <summary>
    /// Call before showing the dialog, because Load reads recordId to fill the text boxes.
    /// </summary>
    public void SetRecordId(int d)
    {
        recordId = d;
    }
    public int GetSelectedCode()
    {
        return selectedCode;
    }

    public void SetSelectedCode(int id)
    {
        selectedCode = id;
    }

    /// <summary>
    /// Load runs after SetRecordId, so the boxes show the data of the record the caller chose.
    /// </summary>
    private void EntryEditDialog_Load(object sender, EventArgs e)
    {
        Record record = new Record(recordId);
        edChange.Text = record.GetChange();
        edSampling.Text = record.GetSampling();
        // The change text is pre-selected, so typing replaces it.
        edChange.SelectAll();
        edChange.Focus();
    }

    private void Return_Click(object sender, EventArgs e)
    {
        Record record = new Record(recordId);

        // A record with no profile gets selectedCode. A record that has one keeps it.
        if (record.GetProfileId() == 0)
        {
            record.SetProfileId(selectedCode);
        }

        record.SetChange(edChange.Text);
        record.SetSampling(edSampling.Text);

        // Keeps the id returned by Save so that the caller can read it through GetRecordId.
        recordId = record.Save(recordId);
        Close();
    }

    private void Escape_Click(object sender, EventArgs e)
    {
        // 0 tells the caller that nothing was saved.
        recordId = 0;
        Close();
    }

    private void Help_Click(object sender, EventArgs e)
    {
        // Uses the help file path from the Help section of the ini file, or an empty path when
        // that key is absent.
        System.Windows.Forms.Help.ShowHelp(this, IniFile.ReadString("Help", "HelpFile", string.Empty), HelpNavigator.TopicId, "0007");
    }

    private void OkButton_Click(object sender, EventArgs e)
    {
        // Ok and Enter (AcceptButton) share the Return path, so both save the same way.
        Return_Click(sender, e);
    }

    private void CancelButton_Click(object sender, EventArgs e)
    {
        // The Esc key also lands here, because bCancel is the form's CancelButton.
        Escape_Click(sender, e);
    }
}
