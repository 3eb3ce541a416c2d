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
