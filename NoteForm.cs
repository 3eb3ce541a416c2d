/*
 * Lets the user pick a notes text file, remembers its path in the INI file under section Notes,
 * key Path, and shows the file's text in a message box. Load reads the stored path into _note and
 * the label. Browse and the ... button pass a chosen file to SetNote. SetNote updates the field,
 * the label and the INI entry together, so the next load sees the same file.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

internal sealed partial class NoteForm : Form
{
    /// <summary>
    /// _note starts null. The constructor only builds the controls.
    /// </summary>
    private String _note;
    private System.ComponentModel.IContainer components;
    private MenuStrip menuStrip1;
    private ToolStripMenuItem toolStripMenuItem1;
    private ToolStripMenuItem toolStripMenuItem2;
    private ToolStripSeparator toolStripSeparator1;
    private ToolStripMenuItem toolStripMenuItem3;
    private ToolStripMenuItem toolStripMenuItem4;
    private ToolStripMenuItem toolStripMenuItem5;
    private GroupBox groupBox1;
    private Button button1;
    private Label label1;
    private Button button2;
    private Button button3;

    //构造方法
    public NoteForm()
    {
        this.InitializeComponent();
    }

    private void OnFormLoad(object sender, EventArgs e)
    {
        // When the key is missing, the placeholder "..." is shown until a file has been chosen.
        this._note = IniFile.ReadString("Notes", "Path", "...");
        this.label1.Text = this._note;
    }

    //选择备注文件: shown and remembered in the INI file
    private void SetNote(String path)
    {
        this._note = path;
        this.label1.Text = path;
        IniFile.WriteString("Notes", "Path", path);
    }

    private void OnBrowseClick(object sender, EventArgs e)
    {
        OpenFileDialog dialog = new OpenFileDialog();
        dialog.Title = "Notes File";
        dialog.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
        // Only an existing file is preselected, so the placeholder or a moved file opens the
        // dialog with no name filled in.
        if (File.Exists(this._note))
        {
            dialog.FileName = this._note;
        }
        if (dialog.ShowDialog() == DialogResult.OK)
        {
            this.SetNote(dialog.FileName);
        }
    }

    private void OnShowClick(object sender, EventArgs e)
    {
        // The whole file is read on each click; the caption shows the file name without its
        // folder.
        MessageBox.Show(File.ReadAllText(this._note), Path.GetFileName(this._note), MessageBoxButtons.OK, MessageBoxIcon.Information);
    }

    private void OnCloseClick(object sender, EventArgs e)
    {
        this.Close();
    }

    private void OnHelpClick(object sender, EventArgs e)
    {
        Help.ShowHelp(this, IniFile.ReadString(StringTable.Get(-1169752889), StringTable.Get(-1169753030), String.Empty));
    }

    private void InitializeComponent()
    {
        this.menuStrip1 = new MenuStrip();
        this.toolStripMenuItem1 = new ToolStripMenuItem();
        this.toolStripMenuItem2 = new ToolStripMenuItem();
        this.toolStripSeparator1 = new ToolStripSeparator();
        this.toolStripMenuItem3 = new ToolStripMenuItem();
        this.toolStripMenuItem4 = new ToolStripMenuItem();
        this.toolStripMenuItem5 = new ToolStripMenuItem();
        this.groupBox1 = new GroupBox();
        this.button1 = new Button();
        this.label1 = new Label();
        this.button2 = new Button();
        this.button3 = new Button();
        this.menuStrip1.SuspendLayout();
        this.groupBox1.SuspendLayout();
        this.SuspendLayout();
        // 
        // menuStrip1
        // 
        this.menuStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripMenuItem1, this.toolStripMenuItem5 });
        this.menuStrip1.Location = new Point(0, 0);
        this.menuStrip1.Name = "menuStrip1";
        this.menuStrip1.Size = new Size(474, 24);
        this.menuStrip1.TabIndex = 0;
        // 
        // toolStripMenuItem1
        // 
        this.toolStripMenuItem1.DropDownItems.AddRange(new ToolStripItem[] { this.toolStripMenuItem2, this.toolStripSeparator1, this.toolStripMenuItem3, this.toolStripMenuItem4 });
        this.toolStripMenuItem1.Name = "toolStripMenuItem1";
        this.toolStripMenuItem1.Size = new Size(35, 20);
        this.toolStripMenuItem1.Text = "&File";
        // 
        // toolStripMenuItem2
        // 
        this.toolStripMenuItem2.Name = "toolStripMenuItem2";
        this.toolStripMenuItem2.Size = new Size(147, 22);
        this.toolStripMenuItem2.Text = "&Browse...";
        this.toolStripMenuItem2.Click += new EventHandler(this.OnBrowseClick);
        // 
        // toolStripSeparator1
        // 
        this.toolStripSeparator1.Name = "toolStripSeparator1";
        this.toolStripSeparator1.Size = new Size(144, 6);
        // 
        // toolStripMenuItem3
        // 
        this.toolStripMenuItem3.Name = "toolStripMenuItem3";
        this.toolStripMenuItem3.Size = new Size(147, 22);
        this.toolStripMenuItem3.Text = "&Show";
        this.toolStripMenuItem3.Click += new EventHandler(this.OnShowClick);
        // 
        // toolStripMenuItem4
        // 
        this.toolStripMenuItem4.Name = "toolStripMenuItem4";
        this.toolStripMenuItem4.Size = new Size(147, 22);
        this.toolStripMenuItem4.Text = "&Close";
        this.toolStripMenuItem4.Click += new EventHandler(this.OnCloseClick);
        // 
        // toolStripMenuItem5
        // 
        this.toolStripMenuItem5.Name = "toolStripMenuItem5";
        this.toolStripMenuItem5.Size = new Size(40, 20);
        this.toolStripMenuItem5.Text = "&Help";
        this.toolStripMenuItem5.Click += new EventHandler(this.OnHelpClick);
        // 
        // groupBox1
        // 
        this.groupBox1.Controls.Add(this.button1);
        this.groupBox1.Controls.Add(this.label1);
        this.groupBox1.Location = new Point(12, 27);
        this.groupBox1.Name = "groupBox1";
        this.groupBox1.Size = new Size(450, 44);
        this.groupBox1.TabIndex = 1;
        this.groupBox1.TabStop = false;
        this.groupBox1.Text = "Notes";
        // 
        // button1
        // 
        this.button1.Location = new Point(413, 14);
        this.button1.Name = "button1";
        this.button1.Size = new Size(31, 23);
        this.button1.TabIndex = 1;
        this.button1.Text = "...";
        this.button1.UseVisualStyleBackColor = true;
        this.button1.Click += new EventHandler(this.OnBrowseClick);
        // 
        // label1
        // 
        this.label1.AutoEllipsis = true;
        this.label1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.label1.Location = new Point(13, 19);
        this.label1.Name = "label1";
        this.label1.Size = new Size(394, 22);
        this.label1.TabIndex = 0;
        // 
        // button2
        // 
        this.button2.Location = new Point(103, 80);
        this.button2.Name = "button2";
        this.button2.Size = new Size(126, 23);
        this.button2.TabIndex = 2;
        this.button2.Text = "Show";
        this.button2.UseVisualStyleBackColor = true;
        this.button2.Click += new EventHandler(this.OnShowClick);
        // 
        // button3
        // 
        this.button3.DialogResult = DialogResult.Cancel;
        this.button3.Location = new Point(245, 80);
        this.button3.Name = "button3";
        this.button3.Size = new Size(126, 23);
        this.button3.TabIndex = 3;
        this.button3.Text = "Close";
        this.button3.UseVisualStyleBackColor = true;
        this.button3.Click += new EventHandler(this.OnCloseClick);
        // 
        // NoteForm
        // 
        this.AcceptButton = this.button2;
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.CancelButton = this.button3;
        this.ClientSize = new Size(474, 114);
        this.ControlBox = false;
        this.Controls.Add(this.button3);
        this.Controls.Add(this.button2);
        this.Controls.Add(this.groupBox1);
        this.Controls.Add(this.menuStrip1);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MainMenuStrip = this.menuStrip1;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "NoteForm";
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = "Notes";
        this.Load += new EventHandler(this.OnFormLoad);
        this.menuStrip1.ResumeLayout(false);
        this.menuStrip1.PerformLayout();
        this.groupBox1.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    /// <summary>
    /// Designer components are released only on an explicit Dispose.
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
