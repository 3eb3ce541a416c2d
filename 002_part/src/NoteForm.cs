using System;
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
