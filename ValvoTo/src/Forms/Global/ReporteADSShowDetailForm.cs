using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ValvoTo.Forms.Global
{
    /// <summary>
    /// Detail rows behind one total of the supplier's end-of-period account. When the table has a numeric
    /// column named after the total (part), only the rows with a value in it are listed, and showTotal
    /// adds their sum under the grid.
    /// </summary>
    public class ReporteADSShowDetailForm : Form
    {
        public ReporteADSShowDetailForm(DataTable dtDetail, string part, string caption, bool showTotal)
        {
            Text = caption;
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterScreen;
            Font = new Font("Tahoma", 8.25F);
            Size = new Size(800, 500);
            var view = new DataView(dtDetail);
            DataColumn col = dtDetail.Columns.Contains(part) ? dtDetail.Columns[part] : null;
            bool numeric = col != null && col.DataType != typeof(string) && col.DataType.IsValueType && col.DataType != typeof(DateTime) && col.DataType != typeof(Guid) && col.DataType != typeof(bool);
            if (numeric)
                view.RowFilter = "[" + part + "] <> 0";
            var grid = new DataGridView { Dock = DockStyle.Fill, DataSource = view, ReadOnly = true, AllowUserToAddRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells };
            Controls.Add(grid);
            if (showTotal && numeric)
            {
                decimal sum = view.Cast<DataRowView>().Sum(r => r[part] == DBNull.Value ? 0 : Convert.ToDecimal(r[part]));
                Controls.Add(new Label { Dock = DockStyle.Bottom, Height = 26, TextAlign = ContentAlignment.MiddleRight, Text = "جمع: " + sum.ToString("#,0") });
            }
        }
    }
}
