/*
 * Tests the report window (ReportPrintForm) and the card print window (PrintForm) through their
 * private fields and handlers. The page-setup test zeroes the saved keys, changes the settings in
 * one form and checks that a second form reads them back. The list test builds models with
 * AddModel, inserts job rows straight into PRDCMAIN and runs BeginPrint. The card print test
 * checks the paging helpers first, then drives OnBeginPrint and OnPrintPage page by page on a
 * bitmap's Graphics, once with a header and once without.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// The report's page settings and lists, and the card print's paging. Needs the printer stand-in
/// (stubs/printer.sh).
/// </summary>
public class PrintTests
{
    [Fact]
    public void ReportPageSetupIsReadBackByTheNextReport()
    {
        TestDatabase.Install();
        // Zeroing every saved key first makes the first form start in portrait, so a true
        // Landscape in the second form can only come from what PrintSetup wrote.
        foreach (String key in new[] { "Landscape", "MarginB", "MarginL", "MarginR", "MarginT" })
        {
            IniFile.WriteLong("AutoPrepareList", key, 0L);
        }
        using (ReportPrintForm form = new ReportPrintForm())
        using (Timer timer = new Timer())
        {
            PageSetupDialog dialog = (PageSetupDialog)TestDatabase.Field(form, "pageSetupDialog1");
            Assert.False(dialog.PageSettings.Landscape);
            dialog.PageSettings.Landscape = true;
            dialog.PageSettings.Margins = new Margins(40, 50, 60, 70);
            // PrintSetup writes the settings whether its modal dialog is accepted or cancelled: a timer cancels it.
            timer.Interval = 300;
            // Closes any modal form still open when the timer ticks, so the modal page-setup
            // dialog returns and the test does not block.
            timer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) f.Close(); };
            timer.Start();
            TestDatabase.Click(form, "PrintSetup");
        }
        // A new form reads the saved keys, so matching values show the settings were stored and
        // not just kept in the first form's memory.
        using (ReportPrintForm form = new ReportPrintForm())
        {
            PageSettings settings = ((PageSetupDialog)TestDatabase.Field(form, "pageSetupDialog1")).PageSettings;
            Assert.True(settings.Landscape);
            Assert.Equal(new Margins(40, 50, 60, 70), settings.Margins);
        }
    }

    [Fact]
    public void ReportListsTheModelsAndTheCardsOfTheCardsModel()
    {
        TestDatabase.Install();
        AddModel("Model A", 1);
        Int32 modelId = AddModel("Model B", 2);
        using (ReportPrintForm form = new ReportPrintForm())
        {
            // Selects Model B's second card by its id, column 0 of its SelectByModel row, before
            // the load handler runs.
            form.SetSelectedId(Convert.ToInt32(new Record().SelectByModel(modelId).Tables[0].Rows[1][0]));
            TestDatabase.Click(form, "AutoPrepareList_Load");
            ComboBox models = (ComboBox)TestDatabase.Field(form, "cbINDISK");
            ComboBox cards = (ComboBox)TestDatabase.Field(form, "cbWB");
            // The order of models in the combo is not fixed, so the texts are sorted before
            // comparing.
            Assert.Equal(new[] { "Model A", "Model B" }, models.Items.Cast<ListItem>().Select(i => i.GetText()).OrderBy(t => t));
            Assert.Equal(modelId, ControlHelpers.GetComboSelectedValue(models));
            // The card list starts with a '-----' entry followed by Model B's cards only, and its
            // selected value is 0.
            Assert.Equal(new[] { "-----", "Card 0", "Card 1" }, cards.Items.Cast<ListItem>().Select(i => i.GetText()));
            Assert.Equal(0, ControlHelpers.GetComboSelectedValue(cards));

            // The job's query: the model's rows in page order, with the columns PrintPage reads; pages count from 1 again.
            foreach (Object[] row in new[] { new Object[] { modelId, 2, "**", 20, 5 }, new Object[] { modelId, 1, "**", 10, 6 },
                new Object[] { modelId, 3, "--", 5, 7 }, new Object[] { modelId + 1, 4, "**", 1, 8 } })
            {
                // Worked case: of the four rows, the '--' row and the row for modelId + 1 are left
                // out, and the two kept rows come back as WHEELBASE 1 then 2, matching the
                // expected '10/1/6' and '20/2/5'.
                Database.Execute("INSERT INTO PRDCMAIN (INDISK, WHEELBASE, SUNTH, seikan_number, SGYOLBL) VALUES (@p0, @p1, @p2, @p3, @p4)", row);
            }
            // dPage is set to 4 first, so finding 1 afterwards shows that BeginPrint reset it
            // rather than left its first value.
            form.GetType().GetField("dPage", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(form, 4);
            TestDatabase.Call(form, "BeginPrint", form, new PrintEventArgs());
            System.Data.DataTable rows = ((System.Data.DataSet)TestDatabase.Field(form, "dsAP")).Tables[0];
            Assert.Equal(new[] { "10/1/6", "20/2/5" }, rows.Rows.Cast<System.Data.DataRow>().Select(r => r["seikan_number"] + "/" + r["WHEELBASE"] + "/" + r["SGYOLBL"]));
            Assert.Equal(1, TestDatabase.Field(form, "dPage"));
        }
    }

    [Fact]
    public void CardPrintPagesTheModelsCards()
    {
        TestDatabase.Install();
        Int32 modelId = AddModel("Model A", 7);
        using (PrintForm form = new PrintForm())
        using (Bitmap bitmap = new Bitmap(850, 1100))
        using (Graphics graphics = Graphics.FromImage(bitmap))
        {
            // Worked numbers: 1000 of height at 20 per line gives 50 lines, which leaves 47 rows
            // with a header and 49 without. At 47 rows a page, 95 rows need 3 pages, and 0 rows
            // still give 1 page.
            Assert.Equal(47, TestDatabase.Call(form, "GetRowsPerPage", 1000, 20, true));
            Assert.Equal(49, TestDatabase.Call(form, "GetRowsPerPage", 1000, 20, false));
            Assert.Equal(1, TestDatabase.Call(form, "GetPageCount", 0, 47));
            Assert.Equal(3, TestDatabase.Call(form, "GetPageCount", 95, 47));

            TestDatabase.Click(form, "OnFormLoad");
            ControlHelpers.SelectComboItemByValue((ComboBox)TestDatabase.Field(form, "comboBox1"), modelId.ToString());
            PrintDocument document = (PrintDocument)TestDatabase.Field(form, "printDocument1");
            PageSettings settings = document.DefaultPageSettings;
            Rectangle page = new Rectangle(0, 0, settings.PaperSize.Width, settings.PaperSize.Height);
            // A margin height of 100 holds a few rows.
            settings.Margins = new Margins(50, 50, 50, page.Height - 150);
            // The margin rectangle given to each page is 100 high, the same as the margins set
            // above, so a model with 7 cards needs more than one page.
            Rectangle margins = new Rectangle(50, 50, page.Width - 100, 100);
            foreach (Boolean header in new[] { true, false })
            {
                ((CheckBox)TestDatabase.Field(form, "checkBox1")).Checked = header;
                TestDatabase.Call(form, "OnBeginPrint", document, new PrintEventArgs());
                Int32 lineHeight = (Int32)TestDatabase.Field(form, "_lineHeight");
                Int32 rowsPerPage = (Int32)TestDatabase.Field(form, "_rowsPerPage");
                Int32 pages = (Int32)TestDatabase.Field(form, "_pageCount");
                // Rows per page are the margin height less three line heights with a header, or
                // one without, divided by the line height. The page count rounds 7 cards up to
                // whole pages.
                Assert.Equal((100 - (header ? 3 : 1) * lineHeight) / lineHeight, rowsPerPage);
                Assert.Equal((7 + rowsPerPage - 1) / rowsPerPage, pages);
                Assert.True(pages > 1);
                for (Int32 n = 1; n <= pages; n++)
                {
                    PrintPageEventArgs e = new PrintPageEventArgs(graphics, margins, page, settings);
                    TestDatabase.Call(form, "OnPrintPage", document, e);
                    // After page n the row index has moved on by rowsPerPage, capped at 7, and
                    // HasMorePages is true on every page but the last.
                    Assert.Equal(Math.Min(n * rowsPerPage, 7), TestDatabase.Field(form, "_rowIndex"));
                    Assert.Equal(n < pages, e.HasMorePages);
                }
            }
            // label2 ends up showing 7, the card count of the selected model.
            Assert.Equal("7", ((Label)TestDatabase.Field(form, "label2")).Text);
        }
    }

    /// <summary>
    /// Saves a model and the given number of cards, named 'Card 0', 'Card 1' and so on, each with a
    /// matching remark, and returns the model id. Passing 0 to Save creates new rows.
    /// </summary>
    private static Int32 AddModel(String name, Int32 cards)
    {
        ProfileRecord model = new ProfileRecord();
        model.SetName(name);
        Int32 modelId = model.Save(0);
        for (Int32 i = 0; i < cards; i++)
        {
            Record card = new Record();
            card.SetProfileId(modelId);
            card.SetChange("Card " + i);
            card.SetSampling("Remark " + i);
            card.Save(0);
        }
        return modelId;
    }
}
