/*
 * Shows a dialog that lists accounts in a drop-down and takes an amount, prefilled from the
 * constructor argument. The OK handler checks both inputs, copies them into the three read-only
 * properties and sets DialogResult to OK, which closes a form shown with ShowDialog. On Cancel the
 * properties keep their defaults: Guid.Empty, null and 0.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MyMessageBoxNamespace;
using ValvoTo.Classes.Bank_Branch_Cheque;

namespace ValvoTo.Forms.Global
{
    /// <summary>
    /// Receiving by another bank account: the user picks an active account and the amount paid into it
    /// (the suggested amount first). After OK: SelectedBranchID, SelectedBranchName and Amount.
    /// </summary>
    public class GetByExtraBankForm : Form
    {
        private readonly ComboBox cmbBranch = new ComboBox { Width = 220, DropDownStyle = ComboBoxStyle.DropDownList };
        /// <summary>
        /// Maximum is long.MaxValue, so the decimal value always fits the cast back to long in the
        /// OK handler. Minimum stays at the control's default of 0.
        /// </summary>
        private readonly NumericUpDown nudAmount = new NumericUpDown { Width = 220, Maximum = long.MaxValue, ThousandsSeparator = true };

        public Guid SelectedBranchID { get; private set; }
        public string SelectedBranchName { get; private set; }
        public long Amount { get; private set; }

        public GetByExtraBankForm(long amount)
        {
            Text = "دریافت از حساب دیگر";
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            Font = new Font("Tahoma", 8.25F);
            ClientSize = new Size(340, 110);
            cmbBranch.DataSource = BranchClass.GetAllBranchs(true);
            cmbBranch.DisplayMember = BranchClass.Fields.BranchName.ToString();
            cmbBranch.ValueMember = BranchClass.Fields.BranchID.ToString();
            // Setting Value below Minimum (0) would throw, so a negative suggestion is clamped.
            // For example, -500 shows as 0, and OK then refuses until a positive amount is typed.
            nudAmount.Value = Math.Max(0, amount);
            var tbl = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(8) };
            tbl.Controls.Add(new Label { Text = "حساب:", AutoSize = true });
            tbl.Controls.Add(cmbBranch);
            tbl.Controls.Add(new Label { Text = "مبلغ:", AutoSize = true });
            tbl.Controls.Add(nudAmount);
            var btnOk = new Button { Text = "تایید" };
            var btnCancel = new Button { Text = "انصراف", DialogResult = DialogResult.Cancel };
            btnOk.Click += (s, e) =>
            {
                // SelectedValue is a Guid only when a row of the bound table is selected. An empty
                // list or a zero amount keeps the dialog open with a warning.
                if (!(cmbBranch.SelectedValue is Guid) || nudAmount.Value <= 0)
                {
                    MyMessageBox.Show("حساب و مبلغ را وارد نمایید", "هشدار", MyMessageBoxIcon.Warning);
                    return;
                }
                SelectedBranchID = (Guid)cmbBranch.SelectedValue;
                // Text holds the DisplayMember value of the chosen row, that is, its BranchName.
                SelectedBranchName = cmbBranch.Text;
                Amount = (long)nudAmount.Value;
                DialogResult = DialogResult.OK;
            };
            var pnl = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34 };
            pnl.Controls.AddRange(new Control[] { btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            // The Fill table is added before the Bottom button row, so docking places the row
            // first and the table takes what is left.
            Controls.Add(tbl);
            Controls.Add(pnl);
        }
    }
}
