using System;
using System.Windows.Forms;
using ValvoTo.Forms.Global;
using MyMessageBoxNamespace;

namespace ValvoTo.Forms.Engin
{
    /// <summary>
    /// Asks the name and the price of a good that is made on the spot from a code typed in the
    /// sale form; the caller creates the good from GoodName and Price after OK.
    /// </summary>
    public partial class QuickAddGoodForm : ForInheritForm
    {
        public QuickAddGoodForm(string goodName, long price)
        {
            InitializeComponent();
            txtGoodName.Text = goodName;
            nudPrice.Value = Math.Max(0, Math.Min(price, (long)nudPrice.Maximum));
        }

        public string GoodName => txtGoodName.Text.Trim();

        public long Price => (long)nudPrice.Value;

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (GoodName == string.Empty)
            {
                MyMessageBox.Show("لطفا نام کالا را وارد نمایید", "کالای جدید", MyMessageBoxIcon.Warning);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
