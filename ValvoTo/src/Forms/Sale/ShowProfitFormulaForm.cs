using System;
using System.Data;
using ValvoTo.Classes.Goods;
using ValvoTo.UserControls.Engin.PersianCalenderCombo;

namespace ValvoTo.Forms.Sale
{
    /// <summary>
    /// Shows the sale report rows a good's profit was worked out from, with the costing rule and date used.
    /// </summary>
    public partial class ShowProfitFormulaForm : Global.ForInheritForm
    {
        public ShowProfitFormulaForm(DataRow[] rows, long riwoiProfit, Guid goodID, bool averageByDate, DateTime saleDate)
        {
            InitializeComponent();
            DataTable dt = rows[0].Table.Clone();
            foreach (DataRow row in rows)
                dt.ImportRow(row);
            dgvRows.DataSource = dt;
            string date = string.Empty;
            ConvertDate.ConvertDominiDateToPersianDate(ref date, saleDate);
            lblInfo.Text = "کالا: " + Good.Load(goodID)?.GoodName + "    تاریخ فروش: " + date + Environment.NewLine
                           + "قیمت خرید: " + (averageByDate ? "میانگین تا تاریخ فروش" : "میانگین") + "    سود: " + string.Format("{0:#,0}", riwoiProfit);
        }
    }
}
