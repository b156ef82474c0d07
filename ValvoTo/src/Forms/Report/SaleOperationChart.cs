/*
 * Charts the goods sold between two dates. Show queries the sale report from 00:00 of the first
 * day to 23:59 of the last day and groups the rows by GoodName. It sums the column chosen in the
 * combo box and keeps the 20 largest sums in _bars. Paint then draws those sums as horizontal
 * bars. If the report has no table or lacks either column, the chart is left blank.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ValvoTo.Classes.Sale;
using ValvoTo.Forms.Global;

namespace ValvoTo.Forms.Report
{
    /// <summary>
    /// Sale performance by goods: the goods sold most between two dates (SaleHeaderDocClass.MainSaleReport)
    /// as bars of their sold count, sale amount or profit.
    /// </summary>
    public partial class SaleOperationChart : ForInheritForm
    {
        /// <summary>
        /// Indexed by cmbValue.SelectedIndex, in the same order as the combo box items: count,
        /// amount, profit.
        /// </summary>
        private static readonly string[] _valueColumns = { "SaleCount", "TotalAmount", "Profit" };
        /// <summary>
        /// Also fixes each row's height in Paint, so fewer bars do not grow taller.
        /// </summary>
        private const int _maxBars = 20;
        private List<KeyValuePair<string, double>> _bars = new List<KeyValuePair<string, double>>();

        public SaleOperationChart()
        {
            InitializeComponent();
            pccFrom.CurrentDate = pccTo.CurrentDate = DateTime.Now;
            cmbValue.SelectedIndex = 0;
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            DataSet ds = SaleHeaderDocClass.MainSaleReport(pccFrom.CurrentDate, 0, 0, pccTo.CurrentDate, 23, 59, true, Guid.Empty, Guid.Empty, Guid.Empty, Guid.Empty, Guid.Empty,
                string.Empty, string.Empty, false, false);
            DataTable dt = ds != null && ds.Tables.Count > 0 ? ds.Tables[0] : null;
            string column = _valueColumns[cmbValue.SelectedIndex];
            // Cells that do not parse as a double count as 0. Goods are sorted by signed value, so
            // losses fall to the end and may be cut off.
            _bars = dt == null || !dt.Columns.Contains("GoodName") || !dt.Columns.Contains(column)
                ? new List<KeyValuePair<string, double>>()
                : dt.AsEnumerable().GroupBy(r => r["GoodName"].ToString())
                    .Select(g => new KeyValuePair<string, double>(g.Key, g.Sum(r => double.TryParse(r[column].ToString(), out double v) ? v : 0)))
                    .OrderByDescending(p => p.Value).Take(_maxBars).ToList();
            pnlChart.Invalidate();
        }

        /// <summary>
        /// One bar a good, longest first, drawn from the right edge as the page reads.
        /// </summary>
        private void pnlChart_Paint(object sender, PaintEventArgs e)
        {
            if (_bars.Count == 0)
                return;
            // Scales by the largest absolute value, at least 1 so all-zero sums still give finite
            // lengths. For example, with 500 and -250 the second bar is drawn at half length, in
            // red.
            double max = Math.Max(1, _bars.Max(p => Math.Abs(p.Value)));
            // With a client height of 490, rows are (490-10)/20 = 24 pixels high. The width leaves
            // 180 pixels for names and 90 for value labels.
            int rowHeight = Math.Max(12, (pnlChart.ClientSize.Height - 10) / _maxBars), nameWidth = 180, width = pnlChart.ClientSize.Width - nameWidth - 90;
            var right = new StringFormat { Alignment = StringAlignment.Far };
            for (int i = 0; i < _bars.Count; i++)
            {
                // Clamps a negative width to 0 so a narrow panel draws empty bars.
                int y = 5 + i * rowHeight, length = (int)(Math.Max(0, width) * Math.Abs(_bars[i].Value) / max);
                e.Graphics.DrawString(_bars[i].Key, Font, Brushes.Black, new RectangleF(pnlChart.ClientSize.Width - nameWidth, y, nameWidth - 5, rowHeight), right);
                e.Graphics.FillRectangle(_bars[i].Value >= 0 ? Brushes.SteelBlue : Brushes.IndianRed, pnlChart.ClientSize.Width - nameWidth - 5 - length, y + 2, length, rowHeight - 4);
                // The value label is right-aligned just to the left of its bar's end.
                e.Graphics.DrawString(_bars[i].Value.ToString("#,0.##"), Font, Brushes.Black, pnlChart.ClientSize.Width - nameWidth - 10 - length - 80, y, right);
            }
        }
    }
}
