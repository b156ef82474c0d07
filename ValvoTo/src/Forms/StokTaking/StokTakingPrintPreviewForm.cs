/*
 * Displays the Crystal Reports report passed to the constructor in a viewer that fills the form.
 */
using ValvoTo.Forms.Global;
using CrystalDecisions.CrystalReports.Engine;

namespace ValvoTo.Forms.StokTaking
{
    public partial class StokTakingPrintPreviewForm : ForInheritForm
    {
        public StokTakingPrintPreviewForm(ReportClass reportClass)
        {
            InitializeComponent();
            crystalReportViewer1.ReportSource = reportClass;
        }
    }
}
