/*
 * Lets the user pick an INDISK and a wheel base, queries matching PRDCMAIN rows, and previews them
 * as a ruled list with one page group per seikan_number. A caller sets the record id with
 * SetSelectedId before the form loads; Load fills both combos from that record's profile. Preview
 * runs the document through BeginPrint, which re-queries into dsAP, then PrintPage, which draws
 * and removes rows until the data runs out, the seikan_number changes or the page is full. dHeight
 * and dPage are shared between PrintPage and PrintHeader across page calls. Page settings persist
 * in the "AutoPrepareList" section of IniFile.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;

sealed class ReportPrintForm : Form
{
    private System.ComponentModel.IContainer components;
    private System.Drawing.Printing.PrintDocument printDocument1;
    private PageSetupDialog pageSetupDialog1;
    private PrintPreviewDialog printPreviewDialog1;
    private Button bPrint;
    private Button bPreview;
    private Button bClose;
    private MenuStrip mainMenu1;
    private ToolStripMenuItem fileMenuItem;
    private ToolStripMenuItem printMenuItem;
    private ToolStripMenuItem previewMenuItem;
    private ToolStripMenuItem closeMenuItem;
    private ToolStripMenuItem helpMenuItem;
    private GroupBox gbINDISK;
    private ComboBox cbINDISK;
    private GroupBox gbWB;
    private ComboBox cbWB;
    private ReportPrinter iList;
    /// <summary>
    /// Record id given through SetSelectedId; Load and PrintHeader both build a Record from it, so
    /// it must be set before the form is shown.
    /// </summary>
    private int dCard;
    /// <summary>
    /// Current vertical drawing position on the page, set by PrintHeader and advanced by PrintPage
    /// as rows are drawn.
    /// </summary>
    private int dHeight;
    private int dPage;
    /// <summary>
    /// Result of SelFile; PrintPage consumes it from the front, so it is empty once a job has drawn
    /// every row.
    /// </summary>
    private System.Data.DataSet dsAP;

    public ReportPrintForm()
    {
        InitializeComponent();
        iList = new ReportPrinter();
        iList.SetDocument(printDocument1);
        // Each saved setting falls back to the dialog's current value when its key is missing, so
        // a first run keeps the printer defaults.
        pageSetupDialog1.PrinterSettings.PrinterName = IniFile.ReadString("AutoPrepareList", "PrinterName", pageSetupDialog1.PrinterSettings.PrinterName);
        // Landscape only when the stored value is exactly 1, matching the 1/0 that PrintSetup
        // writes.
        pageSetupDialog1.PageSettings.Landscape = (IniFile.ReadLong("AutoPrepareList", "Landscape", 0L) == 1L);
        pageSetupDialog1.PageSettings.Margins.Bottom = (int)IniFile.ReadLong("AutoPrepareList", "MarginB", pageSetupDialog1.PageSettings.Margins.Bottom);
        pageSetupDialog1.PageSettings.Margins.Left = (int)IniFile.ReadLong("AutoPrepareList", "MarginL", pageSetupDialog1.PageSettings.Margins.Left);
        pageSetupDialog1.PageSettings.Margins.Right = (int)IniFile.ReadLong("AutoPrepareList", "MarginR", pageSetupDialog1.PageSettings.Margins.Right);
        pageSetupDialog1.PageSettings.Margins.Top = (int)IniFile.ReadLong("AutoPrepareList", "MarginT", pageSetupDialog1.PageSettings.Margins.Top);
        string pKind = IniFile.ReadString("AutoPrepareList", "PaperKind", "");
        // An empty PaperKind skips the search; a kind the printer doesn't list leaves the default
        // paper size in place.
        if (pKind != "")
        {
            for (int i = 0; i < printDocument1.PrinterSettings.PaperSizes.Count; i++)
                if (printDocument1.PrinterSettings.PaperSizes[i].Kind.ToString() == pKind)
                {
                    PaperSize p = printDocument1.PrinterSettings.PaperSizes[i];
                    printDocument1.DefaultPageSettings.PaperSize = p;
                    pageSetupDialog1.PageSettings.PaperSize = p;
                    break;
                }
        }
    }

    /// <summary>
    /// Cleans up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Wires PrintPage, BeginPrint and EndPrint to printDocument1 and points pageSetupDialog1 at
    /// the same document, so page setup changes apply to what gets printed. Only cbINDISK has a
    /// change handler; changing cbWB has no effect until the next query.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources =
            new System.ComponentModel.ComponentResourceManager(typeof(ReportPrintForm));
        this.printDocument1 = new System.Drawing.Printing.PrintDocument();
        this.pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
        this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
        this.bPrint = new System.Windows.Forms.Button();
        this.bPreview = new System.Windows.Forms.Button();
        this.bClose = new System.Windows.Forms.Button();
        this.mainMenu1 = new System.Windows.Forms.MenuStrip();
        this.fileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.printMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.previewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.closeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.helpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.gbINDISK = new System.Windows.Forms.GroupBox();
        this.cbINDISK = new System.Windows.Forms.ComboBox();
        this.gbWB = new System.Windows.Forms.GroupBox();
        this.cbWB = new System.Windows.Forms.ComboBox();
        this.mainMenu1.SuspendLayout();
        this.gbINDISK.SuspendLayout();
        this.gbWB.SuspendLayout();
        this.SuspendLayout();
        // 
        // printDocument1
        // 
        this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.PrintPage);
        this.printDocument1.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.EndPrint);
        this.printDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.BeginPrint);
        // 
        // pageSetupDialog1
        // 
        this.pageSetupDialog1.Document = this.printDocument1;
        // 
        // printPreviewDialog1
        // 
        this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
        this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
        this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
        this.printPreviewDialog1.Enabled = true;
        this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
        this.printPreviewDialog1.Name = "printPreviewDialog1";
        this.printPreviewDialog1.Visible = false;
        // 
        // bPrint
        // 
        this.bPrint.Location = new System.Drawing.Point(16, 132);
        this.bPrint.Name = "bPrint";
        this.bPrint.Size = new System.Drawing.Size(75, 23);
        this.bPrint.TabIndex = 3;
        this.bPrint.Text = "&Print";
        this.bPrint.UseVisualStyleBackColor = true;
        this.bPrint.Click += new System.EventHandler(this.bPrint_Click);
        // 
        // bPreview
        // 
        this.bPreview.Location = new System.Drawing.Point(97, 132);
        this.bPreview.Name = "bPreview";
        this.bPreview.Size = new System.Drawing.Size(75, 23);
        this.bPreview.TabIndex = 4;
        this.bPreview.Text = "Pre&view";
        this.bPreview.UseVisualStyleBackColor = true;
        this.bPreview.Click += new System.EventHandler(this.bPreview_Click);
        // 
        // bClose
        // 
        this.bClose.Location = new System.Drawing.Point(178, 132);
        this.bClose.Name = "bClose";
        this.bClose.Size = new System.Drawing.Size(75, 23);
        this.bClose.TabIndex = 5;
        this.bClose.Text = "Close";
        this.bClose.UseVisualStyleBackColor = true;
        this.bClose.Click += new System.EventHandler(this.bClose_Click);
        // 
        // mainMenu1
        // 
        this.mainMenu1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.fileMenuItem,
        this.helpMenuItem});
        this.mainMenu1.Location = new System.Drawing.Point(0, 0);
        this.mainMenu1.Name = "mainMenu1";
        this.mainMenu1.Size = new System.Drawing.Size(274, 24);
        this.mainMenu1.TabIndex = 0;
        this.mainMenu1.Text = "mainMenu1";
        // 
        // fileMenuItem
        // 
        this.fileMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.printMenuItem,
        this.previewMenuItem,
        this.closeMenuItem});
        this.fileMenuItem.Name = "fileMenuItem";
        this.fileMenuItem.Size = new System.Drawing.Size(35, 20);
        this.fileMenuItem.Text = "File";
        // 
        // printMenuItem
        // 
        this.printMenuItem.Name = "printMenuItem";
        this.printMenuItem.Size = new System.Drawing.Size(123, 22);
        this.printMenuItem.Text = "&Print";
        this.printMenuItem.Click += new System.EventHandler(this.PrintSetup);
        // 
        // previewMenuItem
        // 
        this.previewMenuItem.Name = "previewMenuItem";
        this.previewMenuItem.Size = new System.Drawing.Size(123, 22);
        this.previewMenuItem.Text = "Pre&view";
        this.previewMenuItem.Click += new System.EventHandler(this.PreviewDocument);
        // 
        // closeMenuItem
        // 
        this.closeMenuItem.Name = "closeMenuItem";
        this.closeMenuItem.Size = new System.Drawing.Size(123, 22);
        this.closeMenuItem.Text = "Close";
        this.closeMenuItem.Click += new System.EventHandler(this.CloseProgram);
        // 
        // helpMenuItem
        // 
        this.helpMenuItem.Name = "helpMenuItem";
        this.helpMenuItem.Size = new System.Drawing.Size(40, 20);
        this.helpMenuItem.Text = "Help";
        this.helpMenuItem.Click += new System.EventHandler(this.Help);
        // 
        // gbINDISK
        // 
        this.gbINDISK.Controls.Add(this.cbINDISK);
        this.gbINDISK.Location = new System.Drawing.Point(16, 27);
        this.gbINDISK.Name = "gbINDISK";
        this.gbINDISK.Size = new System.Drawing.Size(237, 46);
        this.gbINDISK.TabIndex = 1;
        this.gbINDISK.TabStop = false;
        this.gbINDISK.Text = "INDISK";
        // 
        // cbINDISK
        // 
        this.cbINDISK.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbINDISK.FormattingEnabled = true;
        this.cbINDISK.Location = new System.Drawing.Point(6, 16);
        this.cbINDISK.Name = "cbINDISK";
        this.cbINDISK.Size = new System.Drawing.Size(225, 21);
        this.cbINDISK.TabIndex = 0;
        this.cbINDISK.SelectedIndexChanged += new System.EventHandler(this.SelectedIndexChanged);
        // 
        // gbWB
        // 
        this.gbWB.Controls.Add(this.cbWB);
        this.gbWB.Location = new System.Drawing.Point(16, 79);
        this.gbWB.Name = "gbWB";
        this.gbWB.Size = new System.Drawing.Size(237, 46);
        this.gbWB.TabIndex = 2;
        this.gbWB.TabStop = false;
        this.gbWB.Text = "Wheel Base";
        // 
        // cbWB
        // 
        this.cbWB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbWB.FormattingEnabled = true;
        this.cbWB.Location = new System.Drawing.Point(6, 16);
        this.cbWB.Name = "cbWB";
        this.cbWB.Size = new System.Drawing.Size(225, 21);
        this.cbWB.TabIndex = 0;
        // 
        // ReportPrintForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(274, 166);
        this.ControlBox = false;
        this.Controls.Add(this.gbWB);
        this.Controls.Add(this.gbINDISK);
        this.Controls.Add(this.mainMenu1);
        this.Controls.Add(this.bClose);
        this.Controls.Add(this.bPreview);
        this.Controls.Add(this.bPrint);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "AutoPrepareList";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "AutoPrepareList";
        this.Load += new System.EventHandler(this.AutoPrepareList_Load);
        this.mainMenu1.ResumeLayout(false);
        this.mainMenu1.PerformLayout();
        this.gbINDISK.ResumeLayout(false);
        this.gbWB.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    public void SetSelectedId(int d)
    {
        dCard = d;
    }

    private void AutoPrepareList_Load(object sender, EventArgs e)
    {
        // The record's profile id picks the INDISK entry to preselect.
        Record d = new Record(dCard);
        UpDateIndisk(d.GetProfileId());
        // Runs after UpDateIndisk because the wheel base list is read for the INDISK currently
        // selected; 0 selects the "-----" placeholder.
        UpDateWB(0);
    }

    private void SelFile()
    {
        StringBuilder SQLPL = new StringBuilder();

        SQLPL.Append("select INDISK, max(WHEELBASE) MXWB, min(WHEELBASE) MNWB, seikan_number, WHEELBASE, SGYOLBL ");
        SQLPL.Append("from PRDCMAIN ");
        SQLPL.Append("where (INDISK > '') ");
        SQLPL.Append("and (SUNTH = '**') ");
        // Value 0 is the "-----" entry that UpDateWB inserts, so with no wheel base chosen the
        // rows are filtered by INDISK; otherwise they are filtered by wheel base alone and the
        // INDISK choice is not used.
        if (ControlHelpers.GetComboSelectedValue(cbWB) == 0)
        {
            SQLPL.Append(string.Format("and (INDISK = '{0}') ", ControlHelpers.GetComboSelectedValue(cbINDISK)));
        }
        else
        {
            SQLPL.Append(string.Format("and (WHEELBASE = '{0}') ", ControlHelpers.GetComboSelectedValue(cbWB)));
        }
        SQLPL.Append("group by INDISK, (WHEELBASE/100), seikan_number, WHEELBASE, SGYOLBL ");
        // Sorting by seikan_number keeps each number's rows together, which PrintPage relies on to
        // start a new page when the number changes.
        SQLPL.Append("order by seikan_number, WHEELBASE;");

        dsAP = Database.Query(SQLPL.ToString());
    }

    private void UpDateIndisk(int x)
    {
        ProfileRecord work = new ProfileRecord();
        System.Data.DataSet ds;

        ds = work.QueryAll();
        cbINDISK.Items.Clear();
        // Lists every profile record, showing SHARYOU_NAME with INDISK as the value, then selects
        // the entry whose value is x.
        ControlHelpers.FillComboFromDataSet(cbINDISK, ds, "INDISK", "SHARYOU_NAME");
        ControlHelpers.SelectComboItemByValue(cbINDISK, x.ToString());
    }

    private void UpDateWB(int x)
    {
        Record work = new Record();
        System.Data.DataSet ds;

        ds = work.GetWheelBases(ControlHelpers.GetComboSelectedValue(cbINDISK));

        cbWB.Items.Clear();
        ControlHelpers.FillComboFromDataSet(cbWB, ds, "WHEELBASE", "SHARYOU_NAME");
        // Placeholder with value 0 at the top, which SelFile treats as no wheel base filter.
        cbWB.Items.Insert(0, new ListItem("0", "-----"));
        ControlHelpers.SelectComboItemByValue(cbWB, x.ToString());
    }

    private void PrintSetup(object sender, EventArgs e)
    {
        pageSetupDialog1.AllowPaper = false;
        // The dialog result is not checked, so the current settings are written whether the dialog
        // was accepted or cancelled.
        pageSetupDialog1.ShowDialog();
        IniFile.WriteString("AutoPrepareList", "PrinterName", pageSetupDialog1.PrinterSettings.PrinterName.Trim());
        // Stored as the PaperKind enum name so the constructor can match it against
        // Kind.ToString().
        IniFile.WriteString("AutoPrepareList", "PaperKind", pageSetupDialog1.PrinterSettings.DefaultPageSettings.PaperSize.Kind.ToString());
        IniFile.WriteLong("AutoPrepareList", "Landscape", pageSetupDialog1.PageSettings.Landscape ? 1 : 0);
        IniFile.WriteLong("AutoPrepareList", "MarginB", pageSetupDialog1.PageSettings.Margins.Bottom);
        IniFile.WriteLong("AutoPrepareList", "MarginL", pageSetupDialog1.PageSettings.Margins.Left);
        IniFile.WriteLong("AutoPrepareList", "MarginR", pageSetupDialog1.PageSettings.Margins.Right);
        IniFile.WriteLong("AutoPrepareList", "MarginT", pageSetupDialog1.PageSettings.Margins.Top);
    }

    private void PreviewDocument(object sender, EventArgs e)
    {
        dHeight = 0;
        // Resets the shared page state before the preview builds its pages; BeginPrint resets
        // dPage again and re-runs the query for the job.
        dPage = 1;
        printDocument1.DocumentName = "AutoPrepare List";
        printPreviewDialog1.Document = printDocument1; // プレビュー用のドキュメントを指定
        printPreviewDialog1.ShowDialog();
    }

    private void CloseProgram(object sender, EventArgs e)
    {
        Close();
    }

    private void Help(object sender, EventArgs e)
    {
        System.Windows.Forms.Help.ShowHelp(this, IniFile.ReadString("Help", "HelpFile", string.Empty), HelpNavigator.TopicId, "0006");
    }

    private void bPrint_Click(object sender, EventArgs e)
    {
        PrintSetup(sender, e);
    }

    private void bPreview_Click(object sender, EventArgs e)
    {
        PreviewDocument(sender, e);
    }

    private void bClose_Click(object sender, EventArgs e)
    {
        CloseProgram(sender, e);
    }

    /// <summary>
    /// Queries again for every job, because PrintPage removes rows from dsAP as it draws them, and
    /// numbers the job's pages from 1.
    /// </summary>
    private void BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
    {
        dPage = 1;
        SelFile();
    }

    private void EndPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
    {
    }

    private void PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
    {
        // Local to each PrintPage call, so every page that has rows gets its own header.
        bool Header = false;

        // With no rows nothing is drawn and HasMorePages stays false, so the job ends after this
        // page.
        if (Database.HasRows(dsAP))
        {
            int wSeq;
            System.Drawing.Pen fLine = Pens.Black;
            Font fp;
            RectangleF dp;
            StringFormat st = new StringFormat();
            Profile printData = new Profile();
            DetailStore detail = new DetailStore();

            System.Data.DataRow dR = dsAP.Tables[0].Rows[0];
            // seikan_number of the first row on this page; a later row with a different number
            // starts a new page.
            wSeq = DataHelper.GetInt32(dR["seikan_number"], 0);

            while (dsAP.Tables[0].Rows.Count > 0)
            {
                dR = dsAP.Tables[0].Rows[0];                                // Dataset1の１行目のデータを読み込む
                // Loaded for every row, but only the first row's title is used, in the page
                // header.
                printData.LoadFromDatabase(DataHelper.GetInt32(dR["seikan_number"], 0));

                if (!Header)
                {
                    PrintHeader(e, printData.GetTitle(), DataHelper.GetInt32(dR["WHEELBASE"], 0));
                    Header = true;
                }

                fp = new Font("ＭＳ 明朝", 8, FontStyle.Bold, GraphicsUnit.Point);
                // Each row is a box 80 units high spanning the margin width, split into columns at
                // 15, 20, 44, 68, 92 and 96 percent of that width.
                e.Graphics.DrawRectangle(fLine, e.MarginBounds.Left, dHeight, e.MarginBounds.Right - e.MarginBounds.Left, 80);
                e.Graphics.DrawLine(fLine, KAKU(e, 15), dHeight, KAKU(e, 15), dHeight + 80);
                e.Graphics.DrawLine(fLine, KAKU(e, 20), dHeight, KAKU(e, 20), dHeight + 80);
                e.Graphics.DrawLine(fLine, KAKU(e, 44), dHeight, KAKU(e, 44), dHeight + 80);
                e.Graphics.DrawLine(fLine, KAKU(e, 68), dHeight, KAKU(e, 68), dHeight + 80);
                e.Graphics.DrawLine(fLine, KAKU(e, 92), dHeight, KAKU(e, 92), dHeight + 80);
                e.Graphics.DrawLine(fLine, KAKU(e, 96), dHeight, KAKU(e, 96), dHeight + 80);

                // Text for the row comes from the detail loaded by the row's SGYOLBL, not from the
                // query columns themselves.
                detail.Load(DataHelper.GetInt32(dR["SGYOLBL"], 0));
                dp = new RectangleF((e.MarginBounds.X + 1), dHeight + 1, KAKU(e, 15) - e.MarginBounds.X - 2, 78);
                st.Alignment = StringAlignment.Near;
                e.Graphics.DrawString(detail.GetIndisk(), fp, Brushes.Black, dp, st);
                dp = new RectangleF(KAKU(e, 15) + 1, dHeight + 1, KAKU(e, 20) - KAKU(e, 15) - 2, 78);
                st.Alignment = StringAlignment.Far;
                // Integer division drops the last digit, for example a Renban of 123 prints as 12.
                e.Graphics.DrawString((detail.GetRenban() / 10).ToString(), fp, Brushes.Black, dp, st);
                dp = new RectangleF(KAKU(e, 20) + 1, dHeight + 1, KAKU(e, 44) - KAKU(e, 20) - 2, 78);
                st.Alignment = StringAlignment.Near;
                e.Graphics.DrawString(detail.GetVehicleNo(), fp, Brushes.Black, dp, st);
                dp = new RectangleF(KAKU(e, 44) + 1, dHeight + 1, KAKU(e, 68) - KAKU(e, 44) - 2, 78);
                st.Alignment = StringAlignment.Near;
                e.Graphics.DrawString(detail.GetHinban(), fp, Brushes.Black, dp, st);
                dp = new RectangleF(KAKU(e, 68) + 1, dHeight + 1, KAKU(e, 92) - KAKU(e, 68) - 2, 78);
                st.Alignment = StringAlignment.Near;
                e.Graphics.DrawString(detail.GetBarcode(), fp, Brushes.Black, dp, st);
                fp.Dispose();
                // Removing the drawn row makes Rows[0] the next row to print, both in this loop
                // and in the next PrintPage call.
                dsAP.Tables[0].Rows.RemoveAt(0);
                dsAP.AcceptChanges();

                if (!Database.HasRows(dsAP))                         // 読込データがなしなら、印刷終了
                {
                    e.HasMorePages = false;
                    break;
                }
                if (DataHelper.GetInt32(dsAP.Tables[0].Rows[0]["seikan_number"], 0) != wSeq)  // 改頁なら、印刷継続フラグをセット
                {
                    e.HasMorePages = true;
                    break;
                }
                // Advances to the next row slot before checking whether it is past the margin
                // height.
                dHeight += 80;
                if (dHeight > e.MarginBounds.Height)          // 印刷行がなくなったので、印刷継続フラグをセット
                {
                    e.HasMorePages = true;
                    break;
                }
            }
            st.Dispose();
        }
        // Counts pages across PrintPage calls. Each job starts again at 1 in BeginPrint.
        dPage++;
    }

    private void PrintHeader(System.Drawing.Printing.PrintPageEventArgs ev, string Indisk, int wbase)
    {
        // Header text comes from the form's selected record and its profile, not from the row
        // being printed.
        Record pData = new Record(dCard);
        ProfileRecord um = new ProfileRecord(pData.GetProfileId());
        RectangleF dp;
        StringFormat st = new StringFormat();
        Font fp = new Font("ＭＳ 明朝", 24, FontStyle.Bold, GraphicsUnit.Point);
        // Fixed positions: the title at 130, the column header box at 180.
        dHeight = 130;

        dp = new RectangleF(ev.MarginBounds.X, dHeight, ev.MarginBounds.Right - ev.MarginBounds.Left, fp.Height);
        st.Alignment = StringAlignment.Center;
        ev.Graphics.DrawString(Indisk, fp, Brushes.Black, dp, st);

        // Header and footer drawing are delegated to the shared ReportPrinter with the profile
        // name, the record's change value and the current page number.
        iList.DrawHeader(ev, um.GetName(), pData.GetChange(), string.Format("Page : {0}", dPage));
        iList.DrawFooter(ev, DateTime.Now.ToString("yyyy/MM/dd  HH:mm"), "", string.Format("Page : {0}", dPage.ToString()));

        System.Drawing.Pen fLine = Pens.Black;
        dHeight = 180;

        fp.Dispose();
        fp = new Font("ＭＳ 明朝", 8, FontStyle.Bold, GraphicsUnit.Point);
        // The header box height is the height of the 8-point font, with the same column lines as
        // the data rows.
        ev.Graphics.DrawRectangle(fLine, ev.MarginBounds.Left, dHeight, ev.MarginBounds.Right - ev.MarginBounds.Left, fp.Height);
        ev.Graphics.DrawLine(fLine, KAKU(ev, 15), dHeight, KAKU(ev, 15), dHeight + fp.Height);
        ev.Graphics.DrawLine(fLine, KAKU(ev, 20), dHeight, KAKU(ev, 20), dHeight + fp.Height);
        ev.Graphics.DrawLine(fLine, KAKU(ev, 44), dHeight, KAKU(ev, 44), dHeight + fp.Height);
        ev.Graphics.DrawLine(fLine, KAKU(ev, 68), dHeight, KAKU(ev, 68), dHeight + fp.Height);
        ev.Graphics.DrawLine(fLine, KAKU(ev, 92), dHeight, KAKU(ev, 92), dHeight + fp.Height);
        ev.Graphics.DrawLine(fLine, KAKU(ev, 96), dHeight, KAKU(ev, 96), dHeight + fp.Height);

        // Column labels use a 6-point font; 1 unit moves them off the top border.
        dHeight += 1;
        fp.Dispose();
        fp = new Font("ＭＳ 明朝", 6, FontStyle.Regular, GraphicsUnit.Point);
        dp = new RectangleF((ev.MarginBounds.X + 1), dHeight, KAKU(ev, 15) - 1, fp.Height);
        st.Alignment = StringAlignment.Near;
        ev.Graphics.DrawString("INDISK", fp, Brushes.Black, dp, st);
        dp = new RectangleF((KAKU(ev, 15) + 1), dHeight, KAKU(ev, 5) - ev.MarginBounds.Left - 1, fp.Height);
        st.Alignment = StringAlignment.Far;
        ev.Graphics.DrawString("Renban", fp, Brushes.Black, dp, st);
        dp = new RectangleF((KAKU(ev, 20) + 1), dHeight, KAKU(ev, 44) - ev.MarginBounds.Left - 1, fp.Height);
        st.Alignment = StringAlignment.Near;
        ev.Graphics.DrawString("VEHICLE-NO", fp, Brushes.Black, dp, st);
        dp = new RectangleF((KAKU(ev, 44) + 1), dHeight, KAKU(ev, 68) - ev.MarginBounds.Left - 1, fp.Height);
        st.Alignment = StringAlignment.Near;
        ev.Graphics.DrawString("Hinban", fp, Brushes.Black, dp, st);
        dp = new RectangleF((KAKU(ev, 68) + 1), dHeight, KAKU(ev, 92) - ev.MarginBounds.Left - 1, fp.Height);
        st.Alignment = StringAlignment.Near;
        ev.Graphics.DrawString("BARCODE", fp, Brushes.Black, dp, st);
        dp = new RectangleF((KAKU(ev, 92) + 1), dHeight, KAKU(ev, 96) - ev.MarginBounds.Left - 1, fp.Height);
        st.Alignment = StringAlignment.Near;
        ev.Graphics.DrawString("Lbl", fp, Brushes.Black, dp, st);
        dp = new RectangleF((KAKU(ev, 96) + 1), dHeight, KAKU(ev, 100) - ev.MarginBounds.Left - 1, fp.Height);
        st.Alignment = StringAlignment.Near;
        ev.Graphics.DrawString("eqpNo", fp, Brushes.Black, dp, st);

        // Leaves dHeight just below the label line, where PrintPage draws the first data row.
        dHeight += fp.Height;
        fp.Dispose();
        st.Dispose();
    }

    // 印刷列を計算するルーチン
    private int KAKU(System.Drawing.Printing.PrintPageEventArgs ev, int width)
    {
        int dp;
        Rectangle rt = ev.MarginBounds;
        // Turns a percentage of the margin width into an x coordinate; multiplying before dividing
        // keeps integer precision. With MarginBounds Left 100 and Right 750, KAKU 15 gives 100 +
        // 15 * 650 / 100 = 100 + 97 = 197.
        dp = rt.Left + (width * (ev.MarginBounds.Right - ev.MarginBounds.Left) / 100);
        return dp;
    }

    private void SelectedIndexChanged(object sender, EventArgs e)
    {
        // A new INDISK rebuilds the wheel base list and resets it to the "-----" entry.
        UpDateWB(0);
    }
}
