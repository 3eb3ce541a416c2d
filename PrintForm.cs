/*
 * Prints the cards of one model as a two-column list. Choosing a model in the combo loads its
 * cards into _data and the grid. SetPaging then works out rows per page and page count from the
 * page settings and the header check box. It runs again after each change of model, header or page
 * setup and at the start of every job. Print and Preview both drive printDocument1: BeginPrint
 * resets the row and page counters. Each PrintPage call draws the header, the next rows and a
 * footer, and carries _rowIndex over to the next page.
 */
using System;
using System.Data;
using System.Drawing;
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
    /// <summary>
    /// Next row of _data to print; it carries over between PrintPage calls, so each page starts
    /// where the one before stopped.
    /// </summary>
    private Int32 _rowIndex;
    private DataSet _data;
    /// <summary>
    /// Pages printed so far in the current job; the footer shows it as the page number.
    /// </summary>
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

    //事件处理
    private void OnFormLoad(object sender, EventArgs e)
    {
        ControlHelpers.FillComboFromDataSet(this.comboBox1, new ProfileRecord().QueryAll(), "INDISK", "SHARYOU_NAME");
        // Selects the combo entry whose value is _planId as text.
        ControlHelpers.SelectComboItemByValue(this.comboBox1, this._planId.ToString());
    }

    private void OnModelChanged(object sender, EventArgs e)
    {
        // The selected model's cards are the rows that print.
        this._planId = ControlHelpers.GetComboSelectedValue(this.comboBox1);
        this._data = new Record().SelectByModel(this._planId);
        this.dataGridView1.DataSource = this._data.Tables[0];
        this.SetPaging();
    }

    private void OnHeaderChanged(object sender, EventArgs e)
    {
        this.SetPaging();
    }

    private void OnPrintClick(object sender, EventArgs e)
    {
        this.printDocument1.Print();
    }

    private void OnPreviewClick(object sender, EventArgs e)
    {
        // The preview runs the same BeginPrint and PrintPage cycle, so its counters start again
        // from row 0.
        this.printPreviewDialog1.Document = this.printDocument1;
        this.printPreviewDialog1.ShowDialog();
    }

    private void OnPageSetupClick(object sender, EventArgs e)
    {
        this.pageSetupDialog1.Document = this.printDocument1;
        this.pageSetupDialog1.ShowDialog();
        // Runs whether the dialog was confirmed or not, so the counts follow any change to paper,
        // margins or orientation.
        this.SetPaging();
    }

    private void OnCloseClick(object sender, EventArgs e)
    {
        this.Close();
    }

    private void OnHelpClick(object sender, EventArgs e)
    {
        Help.ShowHelp(this, IniFile.ReadString(StringTable.Get(-1169752889), StringTable.Get(-1169753030), String.Empty), HelpNavigator.TopicId, "0006");
    }

    private void OnBeginPrint(object sender, PrintEventArgs e)
    {
        this._printer = new ReportPrinter(this.printDocument1);
        this._rowIndex = 0;
        this._pageIndex = 0;
        this.SetPaging();
    }

    /// <summary>
    /// Draws the header when asked, the next rows that fit and the footer; the last page ends the job.
    /// </summary>
    private void OnPrintPage(object sender, PrintPageEventArgs e)
    {
        Font font = this.GetRowFont();
        this._left = e.MarginBounds.Left;
        this._top = e.MarginBounds.Top;
        if (this._showHeader)
        {
            // The value DrawHeader returns, plus one line height, becomes the top of the first
            // row.
            this._top = this._printer.DrawHeader(e, new ProfileRecord(this._planId).GetName(), "Cards", DateTime.Now.ToString("yyyy/MM/dd")) + this._lineHeight;
        }
        for (Int32 i = 0; i < this._rowsPerPage && this._rowIndex < this.GetRowCount(); i++)
        {
            DataRow row = this._data.Tables[0].Rows[this._rowIndex];
            // Each printed row loads its card by the id column, one query per row, to get the
            // second column's text.
            Record record = new Record(DataHelper.GetInt32(row[StringTable.Get(-1169752262)], 0));
            // Drawn at a point: on a printer's page libgdiplus leaves out text laid out in a rectangle one line high.
            e.Graphics.DrawString(row[StringTable.Get(-1169752302)].ToString(), font, Brushes.Black, this._left, this._top);
            e.Graphics.DrawString(record.GetSampling(), font, Brushes.Black, this._left + e.MarginBounds.Width / 3, this._top);
            this._top += this._lineHeight;
            this._rowIndex++;
        }
        // Counted before the footer, so the first page reads "page 1 of 3" when three pages are
        // planned.
        this._pageIndex++;
        this._printer.DrawFooter(e, String.Empty, String.Format("page {0} of {1}", this._pageIndex, this._pageCount), String.Empty);
        // False once every row is drawn, which ends the job after this page.
        this._hasMorePages = this._rowIndex < this.GetRowCount();
        e.HasMorePages = this._hasMorePages;
    }

    //分页
    private void SetPaging()
    {
        PageSettings settings = this.printDocument1.DefaultPageSettings;
        this._showHeader = this.checkBox1.Checked;
        // The paper's height less the margins: mono's PageSettings.Bounds already leaves the margins out.
        Int32 height = settings.Landscape ? settings.PaperSize.Width : settings.PaperSize.Height;
        this._lineHeight = this.GetRowFont().Height;
        // For example, paper 1100 high with margins of 100 top and bottom leaves 900 for
        // GetRowsPerPage.
        this._rowsPerPage = this.GetRowsPerPage(height - settings.Margins.Top - settings.Margins.Bottom, this._lineHeight, this._showHeader);
        this._pageCount = this.GetPageCount(this.GetRowCount(), this._rowsPerPage);
        this.label2.Text = this.GetRowCount().ToString();
        this.label4.Text = this._pageCount.ToString();
        this.label6.Text = this._rowsPerPage.ToString();
    }

    private Int32 GetRowCount()
    {
        return Database.HasRows(this._data) ? this._data.Tables[0].Rows.Count : 0;
    }

    private Font GetRowFont()
    {
        return new Font("Arial", 10);
    }

    // The footer takes one line of the margin height, a printed header two; each page takes a row at least.
    private Int32 GetRowsPerPage(Int32 height, Int32 lineHeight, Boolean header)
    {
        // For example, with height 900 and line height 16, a header gives (900 - 48) / 16 = 53
        // rows and no header gives (900 - 16) / 16 = 55.
        return Math.Max(1, (height - (header ? 3 : 1) * lineHeight) / lineHeight);
    }

    // No rows still print one page, with its header and footer.
    private Int32 GetPageCount(Int32 rows, Int32 rowsPerPage)
    {
        // Rounds up: 120 rows at 53 per page give (120 + 52) / 53 = 3 pages.
        return Math.Max(1, (rows + rowsPerPage - 1) / rowsPerPage);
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

    /// <summary>
    /// The header box starts checked and its handler is attached after that, so setting it here
    /// does not call SetPaging before the form loads.
    /// </summary>
    private void InitializeComponent()
    {
        this.button1 = new Button();
        this.button2 = new Button();
        this.button3 = new Button();
        this.button4 = new Button();
        this.menuStrip1 = new MenuStrip();
        this.toolStripMenuItem1 = new ToolStripMenuItem();
        this.toolStripMenuItem2 = new ToolStripMenuItem();
        this.toolStripMenuItem3 = new ToolStripMenuItem();
        this.toolStripMenuItem4 = new ToolStripMenuItem();
        this.toolStripSeparator1 = new ToolStripSeparator();
        this.toolStripMenuItem5 = new ToolStripMenuItem();
        this.toolStripMenuItem6 = new ToolStripMenuItem();
        this.groupBox1 = new GroupBox();
        this.comboBox1 = new ComboBox();
        this.groupBox2 = new GroupBox();
        this.dataGridView1 = new DataGridView();
        this.checkBox1 = new CheckBox();
        this.label1 = new Label();
        this.label2 = new Label();
        this.label3 = new Label();
        this.label4 = new Label();
        this.label5 = new Label();
        this.label6 = new Label();
        this.printDocument1 = new PrintDocument();
        this.pageSetupDialog1 = new PageSetupDialog();
        this.printPreviewDialog1 = new PrintPreviewDialog();
        this.menuStrip1.SuspendLayout();
        this.groupBox1.SuspendLayout();
        this.groupBox2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)this.dataGridView1).BeginInit();
        this.SuspendLayout();
        //
        // menuStrip1
        //
        this.menuStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripMenuItem1, this.toolStripMenuItem6 });
        this.menuStrip1.Location = new Point(0, 0);
        this.menuStrip1.Name = "menuStrip1";
        this.menuStrip1.Size = new Size(360, 24);
        //
        // toolStripMenuItem1
        //
        this.toolStripMenuItem1.DropDownItems.AddRange(new ToolStripItem[] { this.toolStripMenuItem2, this.toolStripMenuItem3, this.toolStripMenuItem4, this.toolStripSeparator1, this.toolStripMenuItem5 });
        this.toolStripMenuItem1.Name = "toolStripMenuItem1";
        this.toolStripMenuItem1.Text = "File";
        //
        // toolStripMenuItem2 .. toolStripMenuItem5: Print, Preview, Page setup, Close
        //
        this.toolStripMenuItem2.Name = "toolStripMenuItem2";
        this.toolStripMenuItem2.Text = "&Print";
        this.toolStripMenuItem2.Click += new EventHandler(this.OnPrintClick);
        this.toolStripMenuItem3.Name = "toolStripMenuItem3";
        this.toolStripMenuItem3.Text = "Pre&view";
        this.toolStripMenuItem3.Click += new EventHandler(this.OnPreviewClick);
        this.toolStripMenuItem4.Name = "toolStripMenuItem4";
        this.toolStripMenuItem4.Text = "Page &setup";
        this.toolStripMenuItem4.Click += new EventHandler(this.OnPageSetupClick);
        this.toolStripMenuItem5.Name = "toolStripMenuItem5";
        this.toolStripMenuItem5.Text = "Close";
        this.toolStripMenuItem5.Click += new EventHandler(this.OnCloseClick);
        //
        // toolStripMenuItem6
        //
        this.toolStripMenuItem6.Name = "toolStripMenuItem6";
        this.toolStripMenuItem6.Text = "Help";
        this.toolStripMenuItem6.Click += new EventHandler(this.OnHelpClick);
        //
        // groupBox1
        //
        this.groupBox1.Controls.Add(this.comboBox1);
        this.groupBox1.Location = new Point(12, 27);
        this.groupBox1.Name = "groupBox1";
        this.groupBox1.Size = new Size(336, 46);
        this.groupBox1.TabIndex = 1;
        this.groupBox1.TabStop = false;
        this.groupBox1.Text = "Model";
        //
        // comboBox1
        //
        this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
        this.comboBox1.Location = new Point(6, 16);
        this.comboBox1.Name = "comboBox1";
        this.comboBox1.Size = new Size(324, 21);
        this.comboBox1.TabIndex = 0;
        this.comboBox1.SelectedIndexChanged += new EventHandler(this.OnModelChanged);
        //
        // groupBox2
        //
        this.groupBox2.Controls.Add(this.dataGridView1);
        this.groupBox2.Location = new Point(12, 79);
        this.groupBox2.Name = "groupBox2";
        this.groupBox2.Size = new Size(336, 160);
        this.groupBox2.TabIndex = 2;
        this.groupBox2.TabStop = false;
        this.groupBox2.Text = "Cards";
        //
        // dataGridView1
        //
        this.dataGridView1.AllowUserToAddRows = false;
        this.dataGridView1.Location = new Point(6, 16);
        this.dataGridView1.Name = "dataGridView1";
        this.dataGridView1.ReadOnly = true;
        this.dataGridView1.RowHeadersVisible = false;
        this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        this.dataGridView1.Size = new Size(324, 138);
        this.dataGridView1.TabIndex = 0;
        //
        // checkBox1
        //
        this.checkBox1.AutoSize = true;
        this.checkBox1.Checked = true;
        this.checkBox1.Location = new Point(12, 245);
        this.checkBox1.Name = "checkBox1";
        this.checkBox1.TabIndex = 3;
        this.checkBox1.Text = "Print header";
        this.checkBox1.CheckedChanged += new EventHandler(this.OnHeaderChanged);
        //
        // label1 .. label6: captions and counts of rows, pages and rows per page
        //
        this.label1.AutoSize = true;
        this.label1.Location = new Point(12, 270);
        this.label1.Name = "label1";
        this.label1.Text = "Rows:";
        this.label2.AutoSize = true;
        this.label2.Location = new Point(60, 270);
        this.label2.Name = "label2";
        this.label3.AutoSize = true;
        this.label3.Location = new Point(100, 270);
        this.label3.Name = "label3";
        this.label3.Text = "Pages:";
        this.label4.AutoSize = true;
        this.label4.Location = new Point(148, 270);
        this.label4.Name = "label4";
        this.label5.AutoSize = true;
        this.label5.Location = new Point(188, 270);
        this.label5.Name = "label5";
        this.label5.Text = "Rows per page:";
        this.label6.AutoSize = true;
        this.label6.Location = new Point(280, 270);
        this.label6.Name = "label6";
        //
        // button1 .. button4: Print, Preview, Page setup, Close
        //
        this.button1.Location = new Point(12, 292);
        this.button1.Name = "button1";
        this.button1.Size = new Size(75, 23);
        this.button1.TabIndex = 4;
        this.button1.Text = "&Print";
        this.button1.Click += new EventHandler(this.OnPrintClick);
        this.button2.Location = new Point(99, 292);
        this.button2.Name = "button2";
        this.button2.Size = new Size(75, 23);
        this.button2.TabIndex = 5;
        this.button2.Text = "Pre&view";
        this.button2.Click += new EventHandler(this.OnPreviewClick);
        this.button4.Location = new Point(186, 292);
        this.button4.Name = "button4";
        this.button4.Size = new Size(75, 23);
        this.button4.TabIndex = 6;
        this.button4.Text = "Page &setup";
        this.button4.Click += new EventHandler(this.OnPageSetupClick);
        this.button3.Location = new Point(273, 292);
        this.button3.Name = "button3";
        this.button3.Size = new Size(75, 23);
        this.button3.TabIndex = 7;
        this.button3.Text = "Close";
        this.button3.Click += new EventHandler(this.OnCloseClick);
        //
        // printDocument1
        //
        this.printDocument1.DocumentName = "Cards";
        this.printDocument1.BeginPrint += new PrintEventHandler(this.OnBeginPrint);
        this.printDocument1.PrintPage += new PrintPageEventHandler(this.OnPrintPage);
        //
        // PrintForm
        //
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.CancelButton = this.button3;
        this.ClientSize = new Size(360, 327);
        this.Controls.AddRange(new Control[] { this.button3, this.button4, this.button2, this.button1, this.label6, this.label5, this.label4,
            this.label3, this.label2, this.label1, this.checkBox1, this.groupBox2, this.groupBox1, this.menuStrip1 });
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MainMenuStrip = this.menuStrip1;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "PrintForm";
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = "Print cards";
        this.Load += new EventHandler(this.OnFormLoad);
        this.menuStrip1.ResumeLayout(false);
        this.menuStrip1.PerformLayout();
        this.groupBox1.ResumeLayout(false);
        this.groupBox2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)this.dataGridView1).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
