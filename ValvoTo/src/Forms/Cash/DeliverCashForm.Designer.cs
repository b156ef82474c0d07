using System.Drawing;
using System.Windows.Forms;
using ValvoTo.Properties;

namespace ValvoTo.Forms.Cash
{
    public partial class DeliverCashForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            pccOpenDate = new UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo();
            label1 = new Label();
            label2 = new Label();
            cmbCatcherAmountUserName = new UserControls.Engin.MyComboBoxUserControl();
            label3 = new Label();
            label4 = new Label();
            cmbCatcherCashUserName = new UserControls.Engin.MyComboBoxUserControl();
            txtCatcherAmountUserPass = new UserControls.Engin.MyTextBoxUserControl();
            txtCatcherCashUserPass = new UserControls.Engin.MyTextBoxUserControl();
            label5 = new Label();
            label6 = new Label();
            nebAmount = new UserControls.Engin.MyNumberEditBoxUserControl();
            label7 = new Label();
            btnOk = new UserControls.Engin.MyJanusButtonUserControl();
            btnCancel = new UserControls.Engin.MyJanusButtonUserControl();
            txtOpenUserName = new UserControls.Engin.MyTextBoxUserControl();
            label8 = new Label();
            nebDeliverAmount = new UserControls.Engin.MyNumberEditBoxUserControl();
            label9 = new Label();
            SuspendLayout();
            //
            // pccOpenDate
            //
            pccOpenDate.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            pccOpenDate.CurrentDate = new System.DateTime(2012, 12, 12, 18, 28, 0, 0);
            pccOpenDate.Enabled = false;
            pccOpenDate.FormDayColor = Color.Empty;
            pccOpenDate.FormWeekColor = Color.Empty;
            pccOpenDate.Location = new System.Drawing.Point(108, 42);
            pccOpenDate.MaximumSize = new System.Drawing.Size(873, 20);
            pccOpenDate.MinimumSize = new System.Drawing.Size(130, 20);
            pccOpenDate.Name = "pccOpenDate";
            pccOpenDate.Property = null;
            pccOpenDate.Size = new System.Drawing.Size(214, 20);
            pccOpenDate.TabIndex = 0;
            //
            // label1
            //
            label1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(328, 46);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(72, 13);
            label1.TabIndex = 1;
            label1.Text = "تاریخ باز شدن:";
            //
            // label2
            //
            label2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(328, 72);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(31, 13);
            label2.TabIndex = 2;
            label2.Text = "کاربر:";
            //
            // cmbCatcherAmountUserName
            //
            cmbCatcherAmountUserName.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cmbCatcherAmountUserName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            cmbCatcherAmountUserName.AutoCompleteSource = AutoCompleteSource.ListItems;
            cmbCatcherAmountUserName.FormattingEnabled = true;
            cmbCatcherAmountUserName.IsForce = true;
            cmbCatcherAmountUserName.Location = new System.Drawing.Point(108, 162);
            cmbCatcherAmountUserName.Name = "cmbCatcherAmountUserName";
            cmbCatcherAmountUserName.Property = null;
            cmbCatcherAmountUserName.Size = new System.Drawing.Size(214, 21);
            cmbCatcherAmountUserName.TabIndex = 4;
            //
            // label3
            //
            label3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(328, 139);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(106, 13);
            label3.TabIndex = 5;
            label3.Text = "مبلغ تحویل داده شده:";
            //
            // label4
            //
            label4.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(328, 237);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(128, 13);
            label4.TabIndex = 7;
            label4.Text = "کاربر تحویل گیرنده صندوق:";
            //
            // cmbCatcherCashUserName
            //
            cmbCatcherCashUserName.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cmbCatcherCashUserName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            cmbCatcherCashUserName.AutoCompleteSource = AutoCompleteSource.ListItems;
            cmbCatcherCashUserName.FormattingEnabled = true;
            cmbCatcherCashUserName.IsForce = true;
            cmbCatcherCashUserName.Location = new System.Drawing.Point(108, 233);
            cmbCatcherCashUserName.Name = "cmbCatcherCashUserName";
            cmbCatcherCashUserName.Property = null;
            cmbCatcherCashUserName.Size = new System.Drawing.Size(214, 21);
            cmbCatcherCashUserName.TabIndex = 6;
            //
            // txtCatcherAmountUserPass
            //
            txtCatcherAmountUserPass.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            txtCatcherAmountUserPass.IsForce = true;
            txtCatcherAmountUserPass.Location = new System.Drawing.Point(108, 189);
            txtCatcherAmountUserPass.Name = "txtCatcherAmountUserPass";
            txtCatcherAmountUserPass.PasswordChar = '*';
            txtCatcherAmountUserPass.Property = null;
            txtCatcherAmountUserPass.Size = new System.Drawing.Size(214, 21);
            txtCatcherAmountUserPass.TabIndex = 5;
            //
            // txtCatcherCashUserPass
            //
            txtCatcherCashUserPass.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            txtCatcherCashUserPass.IsForce = true;
            txtCatcherCashUserPass.Location = new System.Drawing.Point(108, 260);
            txtCatcherCashUserPass.Name = "txtCatcherCashUserPass";
            txtCatcherCashUserPass.PasswordChar = '*';
            txtCatcherCashUserPass.Property = null;
            txtCatcherCashUserPass.Size = new System.Drawing.Size(214, 21);
            txtCatcherCashUserPass.TabIndex = 7;
            //
            // label5
            //
            label5.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(328, 193);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(56, 13);
            label5.TabIndex = 10;
            label5.Text = "کلمه عبور:";
            //
            // label6
            //
            label6.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(328, 264);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(56, 13);
            label6.TabIndex = 11;
            label6.Text = "کلمه عبور:";
            //
            // nebAmount
            //
            nebAmount.AllowDot = false;
            nebAmount.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            nebAmount.IsForce = false;
            nebAmount.IsNumber = false;
            nebAmount.IsPhone = false;
            nebAmount.Location = new System.Drawing.Point(108, 95);
            nebAmount.MaxLength = 30;
            nebAmount.Name = "nebAmount";
            nebAmount.Property = null;
            nebAmount.RaiseEvent = true;
            nebAmount.ReadOnly = true;
            nebAmount.RightToLeft = RightToLeft.Yes;
            nebAmount.Size = new System.Drawing.Size(214, 21);
            nebAmount.TabIndex = 2;
            nebAmount.Text = "0";
            nebAmount.TextAlign = HorizontalAlignment.Center;
            nebAmount.Value = new decimal(new int[] {0, 0, 0, 0});
            //
            // label7
            //
            label7.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(328, 99);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(49, 13);
            label7.TabIndex = 15;
            label7.Text = "موجودی:";
            //
            // btnOk
            //
            btnOk.Anchor = AnchorStyles.Bottom;
            btnOk.Image = Resources.DeliverCash;
            btnOk.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            btnOk.ImageSize = new System.Drawing.Size(24, 24);
            btnOk.Location = new System.Drawing.Point(235, 323);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(136, 41);
            btnOk.TabIndex = 8;
            btnOk.Text = "تحویل صندوق";
            btnOk.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            btnOk.Click += btnOk_Click;
            //
            // btnCancel
            //
            btnCancel.Anchor = AnchorStyles.Bottom;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Image = Resources.Exit;
            btnCancel.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            btnCancel.ImageSize = new System.Drawing.Size(24, 24);
            btnCancel.Location = new System.Drawing.Point(93, 323);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(136, 41);
            btnCancel.TabIndex = 9;
            btnCancel.Text = "انصراف";
            btnCancel.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            btnCancel.Click += btnCancel_Click;
            //
            // txtOpenUserName
            //
            txtOpenUserName.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            txtOpenUserName.IsForce = false;
            txtOpenUserName.Location = new System.Drawing.Point(108, 68);
            txtOpenUserName.Name = "txtOpenUserName";
            txtOpenUserName.Property = null;
            txtOpenUserName.ReadOnly = true;
            txtOpenUserName.Size = new System.Drawing.Size(214, 21);
            txtOpenUserName.TabIndex = 1;
            //
            // label8
            //
            label8.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(82, 99);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(24, 13);
            label8.TabIndex = 16;
            label8.Text = "ریال";
            //
            // nebDeliverAmount
            //
            nebDeliverAmount.AllowDot = false;
            nebDeliverAmount.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            nebDeliverAmount.IsForce = false;
            nebDeliverAmount.IsNumber = false;
            nebDeliverAmount.IsPhone = false;
            nebDeliverAmount.Location = new System.Drawing.Point(108, 135);
            nebDeliverAmount.MaxLength = 30;
            nebDeliverAmount.Name = "nebDeliverAmount";
            nebDeliverAmount.Property = null;
            nebDeliverAmount.RaiseEvent = true;
            nebDeliverAmount.RightToLeft = RightToLeft.Yes;
            nebDeliverAmount.Size = new System.Drawing.Size(214, 21);
            nebDeliverAmount.TabIndex = 3;
            nebDeliverAmount.Text = "0";
            nebDeliverAmount.TextAlign = HorizontalAlignment.Center;
            nebDeliverAmount.Value = new decimal(new int[] {0, 0, 0, 0});
            //
            // label9
            //
            label9.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(328, 166);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(112, 13);
            label9.TabIndex = 18;
            label9.Text = "کاربر تحویل گیرنده وجه:";
            //
            // DeliverCashForm
            //
            AcceptButton = btnOk;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(465, 429);
            Controls.Add(label9);
            Controls.Add(nebDeliverAmount);
            Controls.Add(label8);
            Controls.Add(txtOpenUserName);
            Controls.Add(label7);
            Controls.Add(nebAmount);
            Controls.Add(btnCancel);
            Controls.Add(btnOk);
            Controls.Add(label6);
            Controls.Add(label5);
            Controls.Add(txtCatcherCashUserPass);
            Controls.Add(txtCatcherAmountUserPass);
            Controls.Add(label4);
            Controls.Add(cmbCatcherCashUserName);
            Controls.Add(label3);
            Controls.Add(cmbCatcherAmountUserName);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(pccOpenDate);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "DeliverCashForm";
            Text = "تحویل صندوق";
            Load += DeliverCashForm_Load;
            ResumeLayout(false);
            PerformLayout();
        }

        private UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo pccOpenDate;
        private Label label1;
        private Label label2;
        private UserControls.Engin.MyComboBoxUserControl cmbCatcherAmountUserName;
        private Label label3;
        private Label label4;
        private UserControls.Engin.MyComboBoxUserControl cmbCatcherCashUserName;
        private UserControls.Engin.MyTextBoxUserControl txtCatcherAmountUserPass;
        private UserControls.Engin.MyTextBoxUserControl txtCatcherCashUserPass;
        private Label label5;
        private Label label6;
        private UserControls.Engin.MyJanusButtonUserControl btnOk;
        private UserControls.Engin.MyJanusButtonUserControl btnCancel;
        private UserControls.Engin.MyNumberEditBoxUserControl nebAmount;
        private Label label7;
        private UserControls.Engin.MyTextBoxUserControl txtOpenUserName;
        private Label label8;
        private UserControls.Engin.MyNumberEditBoxUserControl nebDeliverAmount;
        private Label label9;

        #endregion
    }
}
