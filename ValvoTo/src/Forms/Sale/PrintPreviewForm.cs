/*
 * Stores a Crystal Reports document passed in by the caller and binds it to the full-window viewer
 * only when the form loads, so each instance previews a single report.
 */
using System;
using System.Windows.Forms;
using ValvoTo.Forms.Global;
using CrystalDecisions.CrystalReports.Engine;

namespace ValvoTo.Forms.Sale
{
    public partial class PrintPreviewForm : ForInheritForm
    {
        private readonly ReportClass _reportClass;

        public PrintPreviewForm(ReportClass reportClass)
        {
            InitializeComponent();
            _reportClass = reportClass;
        }

        private void PrintPreviewForm_Load(object sender, EventArgs e)
        {
            crystalReportViewer1.ReportSource = _reportClass;
        }
    }
}
