// Stand-in for Crystal Reports' Windows Forms viewer, CrystalDecisions.Windows.Forms.CrystalReportViewer (not the maker's code): written from this program's callers.
using System;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Windows.Forms
{
    /// <summary>
    /// Shows the report's plain text layout, with a print button above it.
    /// </summary>
    public class CrystalReportViewer : UserControl
    {
        private readonly TextBox _text = new TextBox { Multiline = true, ReadOnly = true, WordWrap = false, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill };
        private readonly Button _print = new Button { Text = "Print", Dock = DockStyle.Top };
        private object _reportSource;
        private bool _showPrintButton = true;

        public CrystalReportViewer()
        {
            Controls.Add(_text);
            Controls.Add(_print);
            // Unlike the Crystal Reports viewer, which opens a print dialog, this stub's print
            // button sends one collated copy of all pages straight to the printer.
            _print.Click += (sender, e) =>
            {
                try
                {
                    (_reportSource as ReportDocument)?.PrintToPrinter(1, true, 0, 0);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            };
        }

        public int ActiveViewIndex { get; set; }

        public bool ShowPrintButton
        {
            get { return _showPrintButton; }
            set { _print.Visible = _showPrintButton = value; }
        }

        public object ReportSource
        {
            get { return _reportSource; }
            set
            {
                _reportSource = value;
                _text.Text = (value as ReportDocument)?.ToText() ?? "";
            }
        }
    }
}
