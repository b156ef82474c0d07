using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ValvoTo.Classes.Sale;
using ValvoTo.Forms.Global;
using ValvoTo.UserControls.Engin.PersianCalenderCombo;
using MyMessageBoxNamespace;

namespace ValvoTo.Forms.Report
{
    /// <summary>
    /// Makes the TTMS file of the sale invoices between two dates: UTF-8 text, tab separated, a
    /// title line and then one line per invoice line holding the invoice's fields followed by the
    /// line's. Key (Guid) columns are left out and dates are written in the Persian calendar.
    /// </summary>
    public partial class TTMSFileForm : ForInheritForm
    {
        private static TTMSFileForm _instance;

        public TTMSFileForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// One open instance; a later call brings it to the front.
        /// </summary>
        public static TTMSFileForm Constructor()
        {
            if (_instance == null || _instance.IsDisposed)
                _instance = new TTMSFileForm();
            else
                _instance.Activate();
            return _instance;
        }

        private void TTMSFileForm_Load(object sender, EventArgs e)
        {
            pccFrom.CurrentDate = pccTo.CurrentDate = DateTime.Now;
        }

        private void btnCreate_Click(object sender, EventArgs e)
        {
            DataSet ds = SaleHeaderDocClass.GetDocWithDetailsByCustomerAndGood(pccFrom.CurrentDate, pccTo.CurrentDate, true, false, Guid.Empty, Guid.Empty, false, Guid.Empty);
            if (ds == null || ds.Tables.Count < 2 || ds.Tables[1].Rows.Count == 0)
            {
                MyMessageBox.Show("فاکتور فروشی در این بازه پیدا نشد", "فایل TTMS", MyMessageBoxIcon.Information);
                return;
            }
            using (SaveFileDialog dlg = new SaveFileDialog { Filter = "Text (*.txt)|*.txt", FileName = "TTMS.txt" })
            {
                if (dlg.ShowDialog() != DialogResult.OK)
                    return;
                File.WriteAllText(dlg.FileName, BuildFile(ds.Tables[0], ds.Tables[1]), Encoding.UTF8);
            }
            MyMessageBox.Show("فایل TTMS ساخته شد", "فایل TTMS", MyMessageBoxIcon.Information);
        }

        /// <summary>
        /// A line whose invoice is not among the headers is left out.
        /// </summary>
        public static string BuildFile(DataTable headers, DataTable details)
        {
            var headerColumns = headers.Columns.Cast<DataColumn>().Where(c => c.DataType != typeof(Guid)).ToList();
            var detailColumns = details.Columns.Cast<DataColumn>().Where(c => c.DataType != typeof(Guid) && !headers.Columns.Contains(c.ColumnName)).ToList();
            var text = new StringBuilder();
            text.AppendLine(string.Join("\t", headerColumns.Concat(detailColumns).Select(c => c.ColumnName)));
            foreach (DataRow line in details.Rows)
            {
                DataRow header = headers.Rows.Cast<DataRow>().FirstOrDefault(h => Equals(h[SaleHeaderDocClass.Fields.HeaderID.ToString()], line[SaleDetailDocClass.Fields.HeaderDocID.ToString()]));
                if (header != null)
                    text.AppendLine(string.Join("\t", headerColumns.Select(c => Cell(header[c])).Concat(detailColumns.Select(c => Cell(line[c])))));
            }
            return text.ToString();
        }

        private static string Cell(object value)
        {
            string persianDate = string.Empty;
            if (value is DateTime date && ConvertDate.ConvertDominiDateToPersianDate(ref persianDate, date))
                return persianDate;
            return value.ToString().Replace('\t', ' ').Replace('\r', ' ').Replace('\n', ' ');
        }

        protected override void OnClosed(EventArgs e)
        {
            _instance = null;
            base.OnClosed(e);
        }
    }
}
