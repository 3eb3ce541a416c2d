using System;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;

internal sealed partial class PrintForm : Form
{
    private System.ComponentModel.IContainer components;
    private Button button1;
    private Button button2;
    private Button button3;
    private MenuStrip menuStrip1;
    private ToolStripMenuItem toolStripMenuItem1;
    private ToolStripMenuItem toolStripMenuItem2;
    private ToolStripMenuItem toolStripMenuItem3;
    private ToolStripMenuItem toolStripMenuItem4;
    private ToolStripMenuItem toolStripMenuItem5;
    private GroupBox groupBox1;
    private ComboBox comboBox1;
    private PrintDocument printDocument1;
    private PageSetupDialog pageSetupDialog1;
    private PrintPreviewDialog printPreviewDialog1;
    private Label label1;
    private Label label2;
    private Label label3;
    private Label label4;
    private Label label5;
    private Label label6;
    private CheckBox checkBox1;
    private Button button4;
    private ToolStripSeparator toolStripSeparator1;
    private ToolStripMenuItem toolStripMenuItem6;
    private GroupBox groupBox2;
    private DataGridView dataGridView1;
    /// <summary>
    /// None of these report or paging fields is set in the constructor. They start as null, zero or
    /// false, so the code that begins a print run has to set them.
    /// </summary>
    private ReportPrinter _printer;
    private Int32 _planId;
    private Int32 _rowIndex;
    private DataSet _data;
    private Int32 _pageIndex;
    private Int32 _pageCount;
    private Int32 _left;
    private Int32 _top;
    private Int32 _lineHeight;
    private Int32 _rowsPerPage;
    private Boolean _showHeader;
    private Boolean _hasMorePages;

    //构造方法
    public PrintForm()
    {
        this.InitializeComponent();
    }

    /// <summary>
    /// Designer components are released only when disposing is true; otherwise only the base runs.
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
