using System;
using System.Windows.Forms;
using MyMessageBoxNamespace;
using ValvoTo.UserControls.Engin.PersianCalenderCombo;
using ValvoTo.UserControls.Global;

namespace ValvoTo.UserControls.Cheque
{
    /// <summary>
    /// The fields that a paid and a received cheque share (number, amount, city, payee, for, getter, the
    /// two dates, description) and the OK/close buttons; the cheque controls add their bank fields and
    /// what OK does. A successful OK closes the hosting window.
    /// </summary>
    public abstract class ChequeUserControlBase : ForInheritUserControl
    {
        protected readonly TextBox txtNumber = new TextBox(), txtManualNumber = new TextBox(), txtCity = new TextBox(), txtDarVajh = new TextBox(),
            txtBabat = new TextBox(), txtGetter = new TextBox(), txtDescription = new TextBox { Multiline = true, Height = 40 };
        protected readonly NumericUpDown nudAmount = new NumericUpDown { Maximum = long.MaxValue, ThousandsSeparator = true };
        protected readonly PersianCalendarCombo pccSodor = new PersianCalendarCombo(), pccSarresid = new PersianCalendarCombo();
        protected readonly TableLayoutPanel tblFields = new TableLayoutPanel { Dock = DockStyle.Top, ColumnCount = 2, AutoSize = true, Padding = new Padding(10) };
        protected readonly FlowLayoutPanel pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36 };

        protected ChequeUserControlBase()
        {
            tblFields.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110));
            tblFields.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 320));
            pccSodor.CurrentDate = pccSarresid.CurrentDate = DateTime.Now;
            var btnOk = new Button { Text = "تایید" };
            var btnClose = new Button { Text = "بستن" };
            btnOk.Click += (s, e) =>
            {
                if (OnOk())
                    FindForm()?.Close();
            };
            btnClose.Click += (s, e) => FindForm()?.Close();
            pnlButtons.Controls.AddRange(new Control[] { btnOk, btnClose });
            Controls.Add(tblFields);
            Controls.Add(pnlButtons);
        }

        protected void AddRow(string caption, Control ctl)
        {
            ctl.Dock = DockStyle.Fill;
            tblFields.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Right });
            tblFields.Controls.Add(ctl);
        }

        /// <summary>Adds the shared fields after the ones the control put first.</summary>
        protected void AddCommonRows()
        {
            AddRow("مبلغ:", nudAmount);
            AddRow("تاریخ صدور:", pccSodor);
            AddRow("تاریخ سررسید:", pccSarresid);
            AddRow("شهر:", txtCity);
            AddRow("در وجه:", txtDarVajh);
            AddRow("بابت:", txtBabat);
            AddRow("گیرنده:", txtGetter);
            AddRow("شماره دستی:", txtManualNumber);
            AddRow("توضیحات:", txtDescription);
        }

        /// <summary>Number and a positive amount are required; warns and returns false otherwise.</summary>
        protected bool CheckRequired()
        {
            if (txtNumber.Text.Trim() != string.Empty && nudAmount.Value > 0)
                return true;
            MyMessageBox.Show("شماره و مبلغ چک را وارد نمایید", "هشدار", MyMessageBoxIcon.Warning);
            return false;
        }

        protected static void ShowError(string message)
        {
            if (!string.IsNullOrEmpty(message))
                MyMessageBox.Show(message, "خطا", MyMessageBoxIcon.Error);
        }

        /// <summary>Does the job of OK; true closes the window.</summary>
        protected abstract bool OnOk();
    }
}
