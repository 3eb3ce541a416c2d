/*
 * Extends PrintDocument with helpers that a PrintPage handler can call to draw a page header and
 * footer inside e.MarginBounds. Each helper draws three strings across one band, aligned left,
 * centered and right, and then draws a horizontal rule. DrawHeader returns the y coordinate just
 * below its band, where body drawing can begin.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;

sealed class ReportPrinter : PrintDocument
{
    private PrintDocument mtpPrintDocument;

    internal ReportPrinter()
        : base()
    {
    }

    internal ReportPrinter(PrintDocument val)
        : base()
    {
        mtpPrintDocument = val;
    }

    internal void SetDocument(PrintDocument val)
    {
        mtpPrintDocument = val;
    }

    /// <summary>
    /// Returns MarginBounds.Top plus the 10pt font height, which is also where the rule is drawn.
    /// For example, Top 100 with a font height of 16 gives 116. All three strings are trimmed, so a
    /// null argument throws.
    /// </summary>
    internal int DrawHeader(PrintPageEventArgs e, string sLeftHeader, string sTitle, string sRightHeader)
    {
        int iTopMargin;
        Rectangle MarginBounds = e.MarginBounds;

        iTopMargin = MarginBounds.Y;

        try
        {
            Font pHeaderFont = new Font("Arial", 10);

            // All three strings share one rectangle and are positioned only by alignment, so long
            // texts can overlap.
            RectangleF HeaderRect = new RectangleF(e.MarginBounds.X, e.MarginBounds.Y, e.MarginBounds.Width, pHeaderFont.Height);

            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Near;

            e.Graphics.DrawString(sLeftHeader.Trim(), pHeaderFont, Brushes.Black,
                HeaderRect, sf);

            // A single StringFormat is reused, and only its Alignment changes between the draws.
            sf.Alignment = StringAlignment.Center;
            using (Font pTitleFont = new Font("Arial", 10, FontStyle.Bold))
                e.Graphics.DrawString(sTitle.Trim(), pTitleFont, Brushes.Black, HeaderRect, sf);

            sf.Alignment = StringAlignment.Far;
            e.Graphics.DrawString(sRightHeader.Trim(), pHeaderFont, Brushes.Black,
                HeaderRect, sf);

            e.Graphics.DrawLine(Pens.Black, e.MarginBounds.Left,
                (e.MarginBounds.Top + pHeaderFont.Height), e.MarginBounds.Right, (e.MarginBounds.Top + pHeaderFont.Height));

            iTopMargin = (e.MarginBounds.Top + pHeaderFont.Height);
            pHeaderFont.Dispose();
            sf.Dispose();
        }
        catch (Exception err)
        {
            throw new Exception(err.Message);
        }
        return iTopMargin;
    }

    /// <summary>
    /// Draws an 8pt band whose bottom edge is the bottom margin, with a rule 2 units above the
    /// band. For example, Top 100, Height 900 and a font height of 13 put the band at 987 and the
    /// rule at 985. Unlike the header, these strings are not trimmed.
    /// </summary>
    internal void DrawFooter(PrintPageEventArgs e, string sLeftFooter, string sLongFooter, string sRightFooter)
    {
        try
        {
            Font pFooterFont = new Font("Arial", 8);

            RectangleF FooterRect = new RectangleF(e.MarginBounds.X,
                (e.MarginBounds.Top + e.MarginBounds.Height) - pFooterFont.Height, e.MarginBounds.Width, pFooterFont.Height);

            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Near;

            e.Graphics.DrawString(sLeftFooter, pFooterFont,
                Brushes.Black, FooterRect, sf);

            sf.Alignment = StringAlignment.Center;
            e.Graphics.DrawString(sLongFooter, pFooterFont,
                Brushes.Black, FooterRect, sf);

            sf.Alignment = StringAlignment.Far;
            e.Graphics.DrawString(sRightFooter, pFooterFont,
                Brushes.Black, FooterRect, sf);

            e.Graphics.DrawLine(Pens.Black, e.MarginBounds.Left,
                (e.MarginBounds.Top + e.MarginBounds.Height) - pFooterFont.Height - 2,
                e.MarginBounds.Right, (e.MarginBounds.Top + e.MarginBounds.Height) - pFooterFont.Height - 2);
            // The font and format are disposed by hand after drawing, because neither is wrapped
            // in a using block.
            pFooterFont.Dispose();
            sf.Dispose();
        }
        catch (Exception err)
        {
            throw new Exception(err.Message);
        }
    }
}
