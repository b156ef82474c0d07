// Stand-in for the Janus GridEX control (not the maker's code): written from this program's callers.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace Janus.Windows.GridEX
{
    static class Shown
    {
        // Visible columns of the root table in the order the grid shows them.
        internal static GridEXColumn[] Columns(GridEX g) => g?.RootTable == null ? new GridEXColumn[0]
            : g.RootTable.Columns.Where(c => c.Visible).OrderBy(c => c.Col.DataGridView == g ? c.Col.DisplayIndex : c.Position).ToArray();
    }

    // Prints the visible columns of the grid's rows, page by page, with the page header and footer texts.
    public class GridEXPrintDocument : PrintDocument
    {
        GridEXRow[] rows;
        GridEXColumn[] cols;
        int next;

        public GridEX GridEX { get; set; }
        public string PageHeaderLeft { get; set; } = "";
        public string PageHeaderCenter { get; set; } = "";
        public string PageHeaderRight { get; set; } = "";
        public string PageFooterCenter { get; set; } = "";
        public int HeaderDistance { get; set; } = 20;
        public int FooterDistance { get; set; } = 20;
        public bool PrintCellBackground { get; set; } = true;
        public bool PrintCollapsedRows { get; set; } = true;
        /// <summary>
        /// PrintCollapsedRows and PrintHierarchical are never read in this stub, so every row from
        /// GetRows prints flat; in Janus they decide whether collapsed rows and child tables print.
        /// </summary>
        public bool PrintHierarchical { get; set; }
        public int Page { get; private set; }
        public int TotalPages { get; private set; }

        Font Font => GridEX?.Font ?? Control.DefaultFont;
        int LineHeight => (int)(Font.SizeInPoints * 100 / 72 * 1.3) + 4;

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            base.OnBeginPrint(e);
            rows = GridEX?.GetRows() ?? new GridEXRow[0];
            if (GridEX != null && GridEX.TotalRow == InheritableBoolean.True && GridEX.RootTable != null) rows = rows.Concat(new[] { GridEX.GetTotalRow() }).ToArray();
            cols = Shown.Columns(GridEX);
            next = 0;
            Page = 0;
            int h;
            try
            {
                var ps = DefaultPageSettings;
                h = (ps.Landscape ? ps.PaperSize.Width : ps.PaperSize.Height) - ps.Margins.Top - ps.Margins.Bottom;
            }
            catch (Exception) { h = 1069; }
            int per = Math.Max(1, h / LineHeight - 1);
            TotalPages = Math.Max(1, (rows.Length + per - 1) / per);
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            Page++;
            base.OnPrintPage(e);
            var g = e.Graphics;
            var m = e.MarginBounds;
            var font = Font;
            bool rtl = GridEX != null && GridEX.RightToLeft == RightToLeft.Yes;
            int lh = LineHeight;
            using (var bold = new Font(font, FontStyle.Bold))
            {
                var top = new RectangleF(m.Left, m.Top - HeaderDistance - lh, m.Width, lh);
                Text(g, PageHeaderLeft, font, top, StringAlignment.Near, false);
                Text(g, PageHeaderCenter, font, top, StringAlignment.Center, false);
                Text(g, PageHeaderRight, font, top, StringAlignment.Far, false);
                Text(g, PageFooterCenter, font, new RectangleF(m.Left, m.Bottom + FooterDistance, m.Width, lh), StringAlignment.Center, false);

                float total = Math.Max(1, cols.Sum(c => c.Width));
                var widths = cols.Select(c => c.Width * m.Width / total).ToArray();
                float y = m.Top;
                DrawLine(g, cols.Select(c => c.Caption).ToArray(), widths, m, y, lh, bold, rtl, true, null);
                y += lh;
                while (next < rows.Length && y + lh <= m.Bottom)
                {
                    var r = rows[next++];
                    var back = PrintCellBackground && r.RowStyle != null && !r.RowStyle.BackColor.IsEmpty ? (Color?)r.RowStyle.BackColor : null;
                    DrawLine(g, cols.Select(c => r.Cells[c].Text).ToArray(), widths, m, y, lh, r.RowType == RowType.TotalRow ? bold : font, rtl, false, back);
                    y += lh;
                }
            }
            e.HasMorePages = next < rows.Length;
        }

        void DrawLine(Graphics g, string[] texts, float[] widths, Rectangle m, float y, int lh, Font f, bool rtl, bool header, Color? back)
        {
            float x = rtl ? m.Right : m.Left;
            for (int i = 0; i < texts.Length; i++)
            {
                var cell = new RectangleF(rtl ? x - widths[i] : x, y, widths[i], lh);
                if (header) g.FillRectangle(Brushes.Gainsboro, cell);
                else if (back.HasValue) using (var b = new SolidBrush(back.Value)) g.FillRectangle(b, cell);
                g.DrawRectangle(Pens.Gray, cell.X, cell.Y, cell.Width, cell.Height);
                var a = cols[i].TextAlignment;
                Text(g, texts[i], f, cell, header || a == TextAlignment.Center ? StringAlignment.Center : a == TextAlignment.Far ? StringAlignment.Far : StringAlignment.Near, rtl);
                x += rtl ? -widths[i] : widths[i];
            }
        }

        static void Text(Graphics g, string s, Font f, RectangleF r, StringAlignment a, bool rtl)
        {
            if (string.IsNullOrEmpty(s)) return;
            using (var sf = new StringFormat { Alignment = a, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter })
            {
                if (rtl) sf.FormatFlags |= StringFormatFlags.DirectionRightToLeft;
                g.DrawString(s, f, Brushes.Black, r, sf);
            }
        }
    }
}

namespace Janus.Windows.GridEX.Export
{
    // Writes the grid's rows into a stream as an Excel XML (SpreadsheetML) workbook.
    public class GridEXExporter : Component
    {
        public GridEXExporter() { }
        public GridEXExporter(IContainer container) { container?.Add(this); }

        public GridEX GridEX { get; set; }
        /// <summary>
        /// ExportMode, IncludeChildTables, IncludeCollapsedRows and IncludeFormatStyle change
        /// nothing in this stub, which writes only the visible root columns of GetRows with no
        /// styles; Janus exports child tables and cell formatting when these are set.
        /// </summary>
        public ExportMode ExportMode { get; set; }
        public bool IncludeChildTables { get; set; }
        public bool IncludeCollapsedRows { get; set; } = true;
        public bool IncludeExcelProcessingInstruction { get; set; } = true;
        public bool IncludeFormatStyle { get; set; }
        public bool IncludeHeaders { get; set; } = true;
        public string SheetName { get; set; } = "Sheet1";

        public void Export(Stream stream)
        {
            const string ns = "urn:schemas-microsoft-com:office:spreadsheet";
            var cols = Shown.Columns(GridEX);
            var rows = GridEX?.GetRows() ?? new GridEXRow[0];
            var w = XmlWriter.Create(stream, new XmlWriterSettings { Encoding = new UTF8Encoding(false), Indent = true, CloseOutput = false });
            w.WriteStartDocument();
            if (IncludeExcelProcessingInstruction) w.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
            w.WriteStartElement("Workbook", ns);
            w.WriteAttributeString("xmlns", "ss", null, ns);
            w.WriteStartElement("Worksheet", ns);
            w.WriteAttributeString("Name", ns, string.IsNullOrEmpty(SheetName) ? "Sheet1" : SheetName);
            w.WriteStartElement("Table", ns);
            if (IncludeHeaders) Row(w, ns, cols.Select(c => (object)c.Caption));
            foreach (var r in rows)
                Row(w, ns, cols.Select(c => { var v = r.Cells[c].Value; return IsNumber(v) && !r.texts.ContainsKey(c.Key) ? v : r.Cells[c].Text; }));
            w.WriteEndDocument();
            w.Flush();
        }

        static bool IsNumber(object v) => v is int || v is long || v is short || v is byte || v is decimal || v is double || v is float;

        static void Row(XmlWriter w, string ns, System.Collections.Generic.IEnumerable<object> values)
        {
            w.WriteStartElement("Row", ns);
            foreach (var v in values)
            {
                w.WriteStartElement("Cell", ns);
                w.WriteStartElement("Data", ns);
                w.WriteAttributeString("Type", ns, IsNumber(v) ? "Number" : "String");
                w.WriteString(IsNumber(v) ? Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture) : Convert.ToString(v));
                w.WriteEndElement();
                w.WriteEndElement();
            }
            w.WriteEndElement();
        }
    }
}
