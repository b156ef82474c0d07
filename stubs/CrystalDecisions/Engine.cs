// Stand-in for Crystal Reports' report engine, CrystalDecisions.CrystalReports.Engine (not the maker's code): written from this program's callers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    /// <summary>
    /// A report: named objects in sections, a data source and print options. Load raises
    /// InitReport; PrintToPrinter and the viewer lay the visible texts and the data rows out as
    /// plain lines.
    /// </summary>
    public class ReportDocument : Component
    {
        // Raised with the report just before it goes to the printer, so a caller (or a test) can
        // see what is printed.
        public static event EventHandler Printing;

        public event EventHandler InitReport;

        public ReportDefinition ReportDefinition { get; } = new ReportDefinition();

        public PrintOptions PrintOptions { get; } = new PrintOptions();

        public object DataSource { get; private set; }

        public List<SubreportObject> Subreports => ReportDefinition.ReportObjects.OfType<SubreportObject>().ToList();

        public void Load()
        {
            InitReport?.Invoke(this, EventArgs.Empty);
        }

        public void SetDataSource(DataSet dataSet)
        {
            DataSource = dataSet;
        }

        public void SetDataSource(DataTable dataTable)
        {
            DataSource = dataTable;
        }

        public ReportDocument OpenSubreport(string name)
        {
            return Subreports.Find(s => s.Name == name)?.Report;
        }

        /// <summary>
        /// Declares the objects of one section (made when missing): space separated names of
        /// text objects, field objects and others (pictures, boxes).
        /// </summary>
        protected Section Add(string section, string texts, string fields = null, string others = null)
        {
            Section s = ReportDefinition.Sections[section];
            if (s == null)
                ReportDefinition.Sections.Add(s = new Section { Name = section });
            Put(s, texts, () => new TextObject());
            Put(s, fields, () => new FieldObject());
            Put(s, others, () => new ReportObject());
            return s;
        }

        protected void AddSubreport(string section, string name, ReportDocument report)
        {
            Put(Add(section, null), name, () => new SubreportObject { Report = report });
        }

        private static void Put(Section s, string names, Func<ReportObject> make)
        {
            foreach (string name in (names ?? "").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                ReportObject o = make();
                o.Name = name;
                o.Top = s.Height;
                s.Height += o.Height;
                s.ReportObjects.Add(o);
            }
        }

        /// <summary>
        /// The visible texts section by section (top to bottom), then each table of the data
        /// source with a header line and one line per row; binary columns (images) are left out.
        /// </summary>
        public string ToText()
        {
            var sb = new StringBuilder();
            foreach (Section s in ReportDefinition.Sections)
            {
                foreach (ReportObject o in s.ReportObjects.Where(x => x.Visible).OrderBy(x => x.Top).ThenBy(x => x.Left))
                {
                    if (o is TextObject t && !string.IsNullOrEmpty(t.Text))
                        sb.Append(t.Text).Append("\r\n");
                    else if (o is SubreportObject r && r.Report != null)
                        sb.Append(r.Report.ToText());
                }
            }
            IEnumerable<DataTable> tables = DataSource is DataSet ds ? ds.Tables.Cast<DataTable>()
                : DataSource is DataTable dt ? new[] { dt } : new DataTable[0];
            foreach (DataTable table in tables.Where(x => x.Rows.Count > 0))
            {
                DataColumn[] cols = table.Columns.Cast<DataColumn>().Where(c => c.DataType != typeof(byte[])).ToArray();
                if (cols.Length == 0)
                    continue;
                sb.Append(string.Join(" | ", cols.Select(c => c.ColumnName))).Append("\r\n");
                foreach (DataRow row in table.Rows)
                    sb.Append(string.Join(" | ", cols.Select(c => row[c] is byte[] ? "" : row[c].ToString()))).Append("\r\n");
            }
            return sb.ToString();
        }

        /// <summary>
        /// Prints ToText on PrintOptions.PrinterName (the default printer when empty), pages
        /// startPageN..endPageN (0 = from the first / to the last).
        /// </summary>
        public void PrintToPrinter(int nCopies, bool collated, int startPageN, int endPageN)
        {
            Printing?.Invoke(this, EventArgs.Empty);
            string[] lines = ToText().Split(new[] { "\r\n" }, StringSplitOptions.None);
            int first = Math.Max(startPageN, 1), last = endPageN <= 0 ? int.MaxValue : endPageN, line = 0, page = 0;
            using (var doc = new System.Drawing.Printing.PrintDocument())
            using (var font = new Font("Tahoma", 9))
            using (var format = new StringFormat(StringFormatFlags.DirectionRightToLeft))
            {
                if (!string.IsNullOrEmpty(PrintOptions.PrinterName))
                    doc.PrinterSettings.PrinterName = PrintOptions.PrinterName;
                doc.PrinterSettings.Copies = (short)Math.Max(nCopies, 1);
                doc.PrinterSettings.Collate = collated;
                PageMargins m = PrintOptions.PageMargins;
                doc.DefaultPageSettings.Margins = new System.Drawing.Printing.Margins((int)(m.Left / 14.4), (int)(m.Right / 14.4), (int)(m.Top / 14.4), (int)(m.Bottom / 14.4));
                doc.PrintPage += (sender, e) =>
                {
                    float h = font.GetHeight(e.Graphics);
                    int perPage = Math.Max(1, (int)(e.MarginBounds.Height / h));
                    for (page++; page < first && line < lines.Length; page++)
                        line += perPage;
                    for (int i = 0; i < perPage && line < lines.Length; i++, line++)
                        e.Graphics.DrawString(lines[line], font, Brushes.Black, new RectangleF(e.MarginBounds.Left, e.MarginBounds.Top + i * h, e.MarginBounds.Width, h), format);
                    e.HasMorePages = line < lines.Length && page < last;
                };
                doc.Print();
            }
        }
    }

    public class ReportClass : ReportDocument
    {
    }

    public class ReportDefinition
    {
        public Sections Sections { get; } = new Sections();

        public ReportObjects ReportObjects => new ReportObjects(Sections.SelectMany(s => s.ReportObjects));
    }

    public class Sections : List<Section>
    {
        public Section this[string name] => Find(s => s.Name == name);
    }

    public class Section
    {
        public string Name { get; set; }

        public int Height { get; set; }

        public ReportObjects ReportObjects { get; } = new ReportObjects();
    }

    public class ReportObjects : List<ReportObject>
    {
        public ReportObjects(IEnumerable<ReportObject> objects = null) : base(objects ?? new ReportObject[0])
        {
        }

        // A name that the report lacks gives null.
        public ReportObject this[string name] => Find(o => o.Name == name);
    }

    public class ReportObject
    {
        private bool _disposed;

        public string Name { get; set; }

        // Positions and sizes in twips; an object with no width or height is not laid out.
        public int Left { get; set; }
        public int Top { get; set; }
        public int Width { get; set; } = 2000;
        public int Height { get; set; } = 250;

        public ObjectFormat ObjectFormat { get; } = new ObjectFormat();

        public Color Color { get; set; } = Color.Black;

        public Font Font { get; private set; }

        internal bool Visible => !_disposed && Width > 0 && Height > 0;

        public void ApplyFont(Font font)
        {
            Font = font;
        }

        public void Dispose()
        {
            _disposed = true;
        }
    }

    public class TextObject : ReportObject
    {
        public string Text { get; set; } = "";
    }

    public class FieldObject : ReportObject
    {
    }

    public class SubreportObject : ReportObject
    {
        public ReportDocument Report { get; set; }
    }

    public class ObjectFormat
    {
        public Alignment HorizontalAlignment { get; set; }
    }

    public class PrintOptions
    {
        public string PrinterName { get; set; } = "";

        public PaperSize PaperSize { get; set; }

        public PaperSource PaperSource { get; set; }

        public PageMargins PageMargins { get; private set; }

        public void ApplyPageMargins(PageMargins margins)
        {
            PageMargins = margins;
        }
    }
}
