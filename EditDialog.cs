/*
 * Edits one profile's title, description and notes in a fixed dialog. The caller sets the profile
 * id (0 for a new one) and the card id before showing it. Load reads the profile into the text
 * boxes. Save or OK writes them back through Profile.Save and keeps the returned id, while Close
 * or Cancel sets the id to 0. The OK and Cancel buttons reuse the menu handlers, so both paths
 * behave alike.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// 编辑对话框
/// </summary>
internal sealed class EditDialog : Form
{
    /// <summary>
    /// Id of the profile being edited, 0 for a new one; after the dialog closes it holds the saved
    /// id or 0.
    /// </summary>
    private Int32 _selectedId;
    private Int32 _cardId;
    private IContainer components;
    private MenuStrip menuStrip;
    private ToolStripMenuItem fileMenuItem;
    private ToolStripMenuItem saveMenuItem;
    private ToolStripMenuItem closeMenuItem;
    private ToolStripMenuItem helpMenuItem;
    private GroupBox titleGroupBox;
    private TextBox titleTextBox;
    private GroupBox descriptionGroupBox;
    private TextBox descriptionTextBox;
    private Button cancelButton;
    private Button okButton;
    private GroupBox notesGroupBox;
    private TextBox notesTextBox;

    //构造方法
    public EditDialog()
    {
        this.InitializeComponent();
    }

    //字段处理
    public Int32 GetSelectedId()
    {
        return this._selectedId;
    }

    public void SetSelectedId(Int32 id)
    {
        this._selectedId = id;
    }

    public Int32 GetCardId()
    {
        return this._cardId;
    }

    public void SetCardId(Int32 id)
    {
        this._cardId = id;
    }

    //事件处理
    private void OnFormLoad(object sender, EventArgs e)
    {
        // With _selectedId at 0 no row is expected, so the fields show the blank defaults.
        Profile profile = new Profile(this._selectedId);
        this.titleTextBox.Text = profile.GetTitle();
        this.descriptionTextBox.Text = profile.GetDescription();
        this.notesTextBox.Text = profile.GetNotes();
        // Selecting before focusing lets the user type over the whole title at once.
        this.titleTextBox.SelectAll();
        this.titleTextBox.Focus();
    }

    private void OnSaveClick(object sender, EventArgs e)
    {
        // The profile is read again here rather than kept from Load, so columns the dialog does
        // not show, such as the sort order and key, come from the stored row.
        Profile profile = new Profile(this._selectedId);
        // A new profile (card id 0) takes _cardId as its card. An existing profile keeps its
        // own card.
        if (profile.GetCardId() == 0)
        {
            profile.SetCardId(this._cardId);
        }
        profile.SetTitle(this.titleTextBox.Text);
        profile.SetDescription(this.descriptionTextBox.Text);
        profile.SetNotes(this.notesTextBox.Text);
        // Callers read the saved id through GetSelectedId after the dialog closes.
        this._selectedId = profile.Save(this._selectedId);
        this.Close();
    }

    private void OnCloseClick(object sender, EventArgs e)
    {
        // Zeroing the id lets the caller tell a closed dialog from a saved one.
        this._selectedId = 0;
        this.Close();
    }

    private void OnHelpClick(object sender, EventArgs e)
    {
        // The help file path is read from the INI file; when the key is missing the path is empty.
        String helpFile = IniFile.ReadString(StringTable.Get(-1169752889), StringTable.Get(-1169753030), String.Empty);
        Help.ShowHelp(this, helpFile, HelpNavigator.TopicId, StringTable.Get(-1169756639));
    }

    private void OnOkButtonClick(object sender, EventArgs e)
    {
        this.OnSaveClick(sender, e);
    }

    private void OnCancelButtonClick(object sender, EventArgs e)
    {
        this.OnCloseClick(sender, e);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Names and captions come from the string table. Title and notes take at most 50 characters,
    /// the description 512. With no control box, the menu, the buttons and the Escape key are the
    /// only ways to close.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(EditDialog));
        this.menuStrip = new MenuStrip();
        this.fileMenuItem = new ToolStripMenuItem();
        this.saveMenuItem = new ToolStripMenuItem();
        this.closeMenuItem = new ToolStripMenuItem();
        this.helpMenuItem = new ToolStripMenuItem();
        this.titleGroupBox = new GroupBox();
        this.titleTextBox = new TextBox();
        this.descriptionGroupBox = new GroupBox();
        this.descriptionTextBox = new TextBox();
        this.cancelButton = new Button();
        this.okButton = new Button();
        this.notesGroupBox = new GroupBox();
        this.notesTextBox = new TextBox();
        this.menuStrip.SuspendLayout();
        this.titleGroupBox.SuspendLayout();
        this.descriptionGroupBox.SuspendLayout();
        this.notesGroupBox.SuspendLayout();
        this.SuspendLayout();
        //
        // menuStrip
        //
        this.menuStrip.Items.AddRange(new ToolStripItem[] { this.fileMenuItem, this.helpMenuItem });
        this.menuStrip.Location = new Point(0, 0);
        this.menuStrip.Name = StringTable.Get(-1169752647);
        this.menuStrip.Size = new Size(288, 24);
        this.menuStrip.TabIndex = 0;
        this.menuStrip.Text = StringTable.Get(-1169752665);
        //
        // fileMenuItem
        //
        this.fileMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.saveMenuItem, this.closeMenuItem });
        this.fileMenuItem.Name = StringTable.Get(-1169752684);
        this.fileMenuItem.Size = new Size(35, 20);
        this.fileMenuItem.Text = StringTable.Get(-1169752698);
        //
        // saveMenuItem
        //
        this.saveMenuItem.Name = StringTable.Get(-1169752582);
        this.saveMenuItem.Size = new Size(131, 22);
        this.saveMenuItem.Text = StringTable.Get(-1169756649);
        this.saveMenuItem.Click += new EventHandler(this.OnSaveClick);
        //
        // closeMenuItem
        //
        this.closeMenuItem.Name = StringTable.Get(-1169752620);
        this.closeMenuItem.Size = new Size(131, 22);
        this.closeMenuItem.Text = StringTable.Get(-1169752640);
        this.closeMenuItem.Click += new EventHandler(this.OnCloseClick);
        //
        // helpMenuItem
        //
        this.helpMenuItem.Name = StringTable.Get(-1169752782);
        this.helpMenuItem.Size = new Size(40, 20);
        this.helpMenuItem.Text = StringTable.Get(-1169752796);
        this.helpMenuItem.Click += new EventHandler(this.OnHelpClick);
        //
        // titleGroupBox
        //
        this.titleGroupBox.Controls.Add(this.titleTextBox);
        this.titleGroupBox.Location = new Point(8, 27);
        this.titleGroupBox.Name = StringTable.Get(-1169756668);
        this.titleGroupBox.Size = new Size(268, 41);
        this.titleGroupBox.TabIndex = 1;
        this.titleGroupBox.TabStop = false;
        this.titleGroupBox.Text = StringTable.Get(-1169756554);
        //
        // titleTextBox
        //
        this.titleTextBox.Location = new Point(6, 16);
        this.titleTextBox.MaxLength = 50;
        this.titleTextBox.Name = StringTable.Get(-1169756570);
        this.titleTextBox.Size = new Size(256, 20);
        this.titleTextBox.TabIndex = 0;
        //
        // descriptionGroupBox
        //
        this.descriptionGroupBox.Controls.Add(this.descriptionTextBox);
        this.descriptionGroupBox.Location = new Point(8, 119);
        this.descriptionGroupBox.Name = StringTable.Get(-1169752917);
        this.descriptionGroupBox.Size = new Size(268, 127);
        this.descriptionGroupBox.TabIndex = 3;
        this.descriptionGroupBox.TabStop = false;
        this.descriptionGroupBox.Text = StringTable.Get(-1169753331);
        //
        // descriptionTextBox
        //
        this.descriptionTextBox.Location = new Point(6, 16);
        this.descriptionTextBox.MaxLength = 512;
        this.descriptionTextBox.Multiline = true;
        this.descriptionTextBox.Name = StringTable.Get(-1169756588);
        this.descriptionTextBox.Size = new Size(256, 105);
        this.descriptionTextBox.TabIndex = 0;
        //
        // cancelButton
        //
        this.cancelButton.DialogResult = DialogResult.Cancel;
        this.cancelButton.Location = new Point(150, 249);
        this.cancelButton.Name = StringTable.Get(-1169752762);
        this.cancelButton.Size = new Size(126, 23);
        this.cancelButton.TabIndex = 5;
        this.cancelButton.Text = StringTable.Get(-1169752906);
        this.cancelButton.UseVisualStyleBackColor = true;
        this.cancelButton.Click += new EventHandler(this.OnCancelButtonClick);
        //
        // okButton
        //
        this.okButton.Location = new Point(8, 249);
        this.okButton.Name = StringTable.Get(-1169752735);
        this.okButton.Size = new Size(126, 23);
        this.okButton.TabIndex = 4;
        this.okButton.Text = StringTable.Get(-1169752749);
        this.okButton.UseVisualStyleBackColor = true;
        this.okButton.Click += new EventHandler(this.OnOkButtonClick);
        //
        // notesGroupBox
        //
        this.notesGroupBox.Controls.Add(this.notesTextBox);
        this.notesGroupBox.Location = new Point(8, 74);
        this.notesGroupBox.Name = StringTable.Get(-1169753896);
        this.notesGroupBox.Size = new Size(268, 41);
        this.notesGroupBox.TabIndex = 2;
        this.notesGroupBox.TabStop = false;
        this.notesGroupBox.Text = StringTable.Get(-1169752933);
        //
        // notesTextBox
        //
        this.notesTextBox.Location = new Point(6, 16);
        this.notesTextBox.MaxLength = 50;
        this.notesTextBox.Name = StringTable.Get(-1169756607);
        this.notesTextBox.Size = new Size(256, 20);
        this.notesTextBox.TabIndex = 0;
        //
        // EditDialog
        //
        this.AcceptButton = this.okButton;
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.CancelButton = this.cancelButton;
        this.ClientSize = new Size(288, 281);
        this.ControlBox = false;
        this.Controls.Add(this.notesGroupBox);
        this.Controls.Add(this.cancelButton);
        this.Controls.Add(this.okButton);
        this.Controls.Add(this.descriptionGroupBox);
        this.Controls.Add(this.titleGroupBox);
        this.Controls.Add(this.menuStrip);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.Icon = (Icon)resources.GetObject(StringTable.Get(-1169752841));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringTable.Get(-1169756756);
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = StringTable.Get(-1169756770);
        this.Load += new EventHandler(this.OnFormLoad);
        this.menuStrip.ResumeLayout(false);
        this.menuStrip.PerformLayout();
        this.titleGroupBox.ResumeLayout(false);
        this.titleGroupBox.PerformLayout();
        this.descriptionGroupBox.ResumeLayout(false);
        this.descriptionGroupBox.PerformLayout();
        this.notesGroupBox.ResumeLayout(false);
        this.notesGroupBox.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
