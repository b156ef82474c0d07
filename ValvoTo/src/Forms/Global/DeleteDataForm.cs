/*
 * Builds one stored-procedure call from the form's choices and runs it against the database. A
 * radio pair picks between deleting documents only and deleting documents plus the checked
 * categories. Three check boxes choose the extra categories. The check-box and radio handlers keep
 * those choices consistent before the OK button turns each Checked value into a string parameter.
 */
using ValvoTo.Classes.Global;

using MyMessageBoxNamespace;

namespace ValvoTo.Forms.Global
{
    public partial class DeleteDataForm : ForInheritForm
    {
        #region ===Constructor===

        public DeleteDataForm()
        {
            InitializeComponent();
        }

        #endregion

        private void btnOk_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Each bool becomes "True" or "False" through ToString and is quoted into the EXEC
                // text. The success message appears only when RunAnScript returns true. An
                // exception leaves the form open with no message.
                if (DataBaseClass.RunAnScript("EXEC ZDELETEALLDB @Password = 'PASSWORD_PLACEHOLDER', @JustDocs = '" + rdoJustDocs.Checked.ToString()
                    + "', @Goods = '" + chkGoods.Checked.ToString()
                    + "', @GoodsCounts = '" + chkGoodsAndCount.Checked.ToString()
                    + "', @BaseInfo = '" + chkBaseInfo.Checked.ToString() + "'", true) == true)
                {
                    MyMessageBox.Show("عملیات حذف انجام شد", "", MyMessageBoxIcon.Information);
                }
            }
            catch
            {
            }
        }

        private void chkGoods_CheckedChanged(object sender, System.EventArgs e)
        {
            // Ticking goods also ticks the count box and locks it, so the pair always goes out as
            // True, True. Unticking goods only unlocks the count box and keeps its current value.
            if (chkGoods.Checked == true)
            {
                chkGoodsAndCount.Checked = true;
                chkGoodsAndCount.Enabled = false;
            }
            else
            {
                chkGoodsAndCount.Enabled = true;
            }
        }

        private void rdoJustDocs_CheckedChanged(object sender, System.EventArgs e)
        {
            // Runs on both check and uncheck of the radio pair. Under "documents only" the panel
            // is disabled and every check box in it is cleared, so all three category parameters
            // are sent as False. Switching back re-enables the panel but restores no ticks.
            panel1.Enabled = !rdoJustDocs.Checked;

            if (rdoJustDocs.Checked == true)
            {
                foreach (System.Windows.Forms.Control ctr in panel1.Controls)
                {
                    if (ctr is UserControls.Engin.MyCheckedBoxUserControl)
                        ((System.Windows.Forms.CheckBox)ctr).Checked = false;
                }
            }
        }
    }
}
