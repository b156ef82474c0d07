using ValvoTo.UserControls.Engin;
using Janus.Windows.UI;

namespace ValvoTo.Forms.Courier
{
    partial class PayToCourierForm
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label15 = new System.Windows.Forms.Label();
            this.txtDescription = new MyTextBoxUserControl();
            this.nebAmount = new MyNumberEditBoxUserControl();
            this.label2 = new System.Windows.Forms.Label();
            this.lblNotPermissionForUsers = new System.Windows.Forms.Label();
            this.btnPayMethod = new MyJanusButtonUserControl();
            this.lblPayMethod = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.lblCourierReminderState = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.nebCourierCode = new MyNumberEditBoxUserControl();
            this.cmbCourier = new MyComboBoxUserControl();
            this.label29 = new System.Windows.Forms.Label();
            this.nebReminderAccount = new MyNumberEditBoxUserControl();
            this.label1 = new System.Windows.Forms.Label();
            this.pccToDate = new ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlControls.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar1
            // 
            this.toolbar1.CancelButtonVisible = true;
            this.toolbar1.DeleteButtonVisible = true;
            this.toolbar1.EditButtonVisible = true;
            this.toolbar1.ExitButtonVisible = true;
            this.toolbar1.FullScreenButtonVisible = true;
            this.toolbar1.HelpButtonVisible = true;
            this.toolbar1.NewButtonVisible = true;
            this.toolbar1.PrintButtonVisible = true;
            this.toolbar1.RefreshButtonVisible = true;
            this.toolbar1.SaveButtonVisible = true;
            this.toolbar1.ShortCutButtonVisible = true;
            this.toolbar1.Size = new System.Drawing.Size(603, 31);
            this.toolbar1.SaveButtonClick += new ValvoTo.UserControls.Global.SaveEventHandler(this.toolbar1_SaveButtonClick);
            this.toolbar1.RefreshButtonClick += new ValvoTo.UserControls.Global.RefreshEventHandler(this.toolbar1_RefreshButtonClick);
            this.toolbar1.ExitButtonClick += new ValvoTo.UserControls.Global.ExitEventHandler(this.toolbar1_ExitButtonClick);
            this.toolbar1.HelpButtonClick += new ValvoTo.UserControls.Global.HelpEventHandler(this.toolbar1_HelpButtonClick);
            // 
            // extendedGridEXView1
            // 
            this.extendedGridEXView1.ShowCommandBar = true;
            this.extendedGridEXView1.Size = new System.Drawing.Size(603, 113);
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.pccToDate);
            this.pnlControls.Controls.Add(this.label3);
            this.pnlControls.Controls.Add(this.label1);
            this.pnlControls.Controls.Add(this.nebReminderAccount);
            this.pnlControls.Controls.Add(this.label31);
            this.pnlControls.Controls.Add(this.lblCourierReminderState);
            this.pnlControls.Controls.Add(this.label30);
            this.pnlControls.Controls.Add(this.nebCourierCode);
            this.pnlControls.Controls.Add(this.cmbCourier);
            this.pnlControls.Controls.Add(this.label29);
            this.pnlControls.Controls.Add(this.lblPayMethod);
            this.pnlControls.Controls.Add(this.btnPayMethod);
            this.pnlControls.Controls.Add(this.label15);
            this.pnlControls.Controls.Add(this.txtDescription);
            this.pnlControls.Controls.Add(this.nebAmount);
            this.pnlControls.Controls.Add(this.label2);
            this.pnlControls.Location = new System.Drawing.Point(49, 3);
            this.pnlControls.Size = new System.Drawing.Size(554, 244);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.lblNotPermissionForUsers);
            this.pnlBottom.Location = new System.Drawing.Point(0, 285);
            this.pnlBottom.Size = new System.Drawing.Size(603, 113);
            this.pnlBottom.Controls.SetChildIndex(this.lblNotPermissionForUsers, 0);
            this.pnlBottom.Controls.SetChildIndex(this.extendedGridEXView1, 0);
            // 
            // pnlTop
            // 
            this.pnlTop.Location = new System.Drawing.Point(0, 31);
            this.pnlTop.Size = new System.Drawing.Size(603, 251);
            // 
            // splitter
            // 
            this.splitter.Location = new System.Drawing.Point(0, 282);
            this.splitter.Size = new System.Drawing.Size(603, 3);
            // 
            // lblWall
            // 
            this.lblWall.Location = new System.Drawing.Point(3, 54);
            this.lblWall.Size = new System.Drawing.Size(554, 40);
            // 
            // label15
            // 
            this.label15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(454, 161);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(51, 13);
            this.label15.TabIndex = 41;
            this.label15.Text = "توضیحات:";
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescription.IsForce = false;
            this.txtDescription.Location = new System.Drawing.Point(233, 156);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Property = null;
            this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescription.Size = new System.Drawing.Size(215, 51);
            this.txtDescription.TabIndex = 4;
            // 
            // nebAmount
            // 
            this.nebAmount.AllowDot = false;
            this.nebAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebAmount.IsForce = true;
            this.nebAmount.IsNumber = false;
            this.nebAmount.IsPhone = false;
            this.nebAmount.Location = new System.Drawing.Point(298, 127);
            this.nebAmount.MaxLength = 30;
            this.nebAmount.Name = "nebAmount";
            this.nebAmount.Property = null;
            this.nebAmount.RaiseEvent = true;
            this.nebAmount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebAmount.Size = new System.Drawing.Size(150, 21);
            this.nebAmount.TabIndex = 3;
            this.nebAmount.Text = "0";
            this.nebAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebAmount.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nebAmount.TextChanged += new System.EventHandler(this.nebAmount_TextChanged);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(454, 134);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 13);
            this.label2.TabIndex = 36;
            this.label2.Text = "مبلغ قابل پرداخت:";
            // 
            // lblNotPermissionForUsers
            // 
            this.lblNotPermissionForUsers.BackColor = System.Drawing.Color.White;
            this.lblNotPermissionForUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNotPermissionForUsers.Location = new System.Drawing.Point(0, 0);
            this.lblNotPermissionForUsers.Name = "lblNotPermissionForUsers";
            this.lblNotPermissionForUsers.Size = new System.Drawing.Size(603, 113);
            this.lblNotPermissionForUsers.TabIndex = 12;
            this.lblNotPermissionForUsers.Text = "شما اجازه دیدن اسناد هزینه را ندارید";
            this.lblNotPermissionForUsers.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNotPermissionForUsers.Visible = false;
            // 
            // btnPayMethod
            // 
            this.btnPayMethod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPayMethod.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnPayMethod.ImageSize = new System.Drawing.Size(24, 24);
            this.btnPayMethod.Location = new System.Drawing.Point(26, 16);
            this.btnPayMethod.Name = "btnPayMethod";
            this.btnPayMethod.Size = new System.Drawing.Size(131, 30);
            this.btnPayMethod.TabIndex = 5;
            this.btnPayMethod.Text = "نحوه پرداخت";
            this.btnPayMethod.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnPayMethod.Click += new System.EventHandler(this.btnPayMethod_Click);
            // 
            // lblPayMethod
            // 
            this.lblPayMethod.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPayMethod.Location = new System.Drawing.Point(3, 51);
            this.lblPayMethod.Name = "lblPayMethod";
            this.lblPayMethod.Size = new System.Drawing.Size(157, 100);
            this.lblPayMethod.TabIndex = 49;
            this.lblPayMethod.Text = "نامشخص";
            // 
            // label31
            // 
            this.label31.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(454, 48);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(24, 13);
            this.label31.TabIndex = 100;
            this.label31.Text = "نام:";
            // 
            // lblCourierReminderState
            // 
            this.lblCourierReminderState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCourierReminderState.Location = new System.Drawing.Point(201, 77);
            this.lblCourierReminderState.Name = "lblCourierReminderState";
            this.lblCourierReminderState.Size = new System.Drawing.Size(87, 15);
            this.lblCourierReminderState.TabIndex = 99;
            this.lblCourierReminderState.Text = "---";
            // 
            // label30
            // 
            this.label30.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(454, 84);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(68, 13);
            this.label30.TabIndex = 98;
            this.label30.Text = "مانده حساب:";
            // 
            // nebCourierCode
            // 
            this.nebCourierCode.AllowDot = false;
            this.nebCourierCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebCourierCode.IsForce = false;
            this.nebCourierCode.IsNumber = true;
            this.nebCourierCode.IsPhone = false;
            this.nebCourierCode.Location = new System.Drawing.Point(376, 16);
            this.nebCourierCode.MaxLength = 30;
            this.nebCourierCode.Name = "nebCourierCode";
            this.nebCourierCode.Property = null;
            this.nebCourierCode.RaiseEvent = true;
            this.nebCourierCode.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebCourierCode.Size = new System.Drawing.Size(72, 21);
            this.nebCourierCode.TabIndex = 0;
            this.nebCourierCode.Text = "0";
            this.nebCourierCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebCourierCode.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nebCourierCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.nebCourierCode_KeyPress);
            this.nebCourierCode.Leave += new System.EventHandler(this.nebCourierCode_Leave);
            // 
            // cmbCourier
            // 
            this.cmbCourier.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbCourier.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbCourier.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbCourier.FormattingEnabled = true;
            this.cmbCourier.IsForce = false;
            this.cmbCourier.Location = new System.Drawing.Point(233, 45);
            this.cmbCourier.Name = "cmbCourier";
            this.cmbCourier.Property = null;
            this.cmbCourier.Size = new System.Drawing.Size(215, 21);
            this.cmbCourier.TabIndex = 1;
            this.cmbCourier.SelectedIndexChanged += new System.EventHandler(this.cmbCourier_SelectedIndexChanged);
            // 
            // label29
            // 
            this.label29.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(454, 18);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(22, 13);
            this.label29.TabIndex = 95;
            this.label29.Text = "کد:";
            // 
            // nebReminderAccount
            // 
            this.nebReminderAccount.AllowDot = false;
            this.nebReminderAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebReminderAccount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.nebReminderAccount.ForeColor = System.Drawing.Color.Black;
            this.nebReminderAccount.IsForce = false;
            this.nebReminderAccount.IsNumber = false;
            this.nebReminderAccount.IsPhone = false;
            this.nebReminderAccount.Location = new System.Drawing.Point(298, 74);
            this.nebReminderAccount.MaxLength = 30;
            this.nebReminderAccount.Name = "nebReminderAccount";
            this.nebReminderAccount.Property = null;
            this.nebReminderAccount.RaiseEvent = true;
            this.nebReminderAccount.ReadOnly = true;
            this.nebReminderAccount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebReminderAccount.Size = new System.Drawing.Size(150, 21);
            this.nebReminderAccount.TabIndex = 2;
            this.nebReminderAccount.Text = "0";
            this.nebReminderAccount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebReminderAccount.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(454, 225);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(95, 13);
            this.label1.TabIndex = 102;
            this.label1.Text = "پرداخت های قبلی:";
            // 
            // pccToDate
            // 
            this.pccToDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pccToDate.CurrentDate = new System.DateTime(2012, 12, 15, 18, 18, 41, 0);
            this.pccToDate.FormDayColor = System.Drawing.Color.Empty;
            this.pccToDate.FormWeekColor = System.Drawing.Color.Empty;
            this.pccToDate.Location = new System.Drawing.Point(298, 101);
            this.pccToDate.MaximumSize = new System.Drawing.Size(873, 20);
            this.pccToDate.MinimumSize = new System.Drawing.Size(130, 20);
            this.pccToDate.Name = "pccToDate";
            this.pccToDate.Property = null;
            this.pccToDate.Size = new System.Drawing.Size(150, 20);
            this.pccToDate.TabIndex = 107;
            this.pccToDate.DateChanged += new ValvoTo.UserControls.Engin.PersianCalenderCombo.DateChangedEventHandler(this.pccToDate_DateChanged);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(454, 107);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 13);
            this.label3.TabIndex = 106;
            this.label3.Text = "تا تاریخ:";
            // 
            // PayToCourierForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(603, 398);
            this.Name = "PayToCourierForm";
            this.Text = "پرداخت حقوق پیک";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PayToCourierForm_FormClosing);
            this.Load += new System.EventHandler(this.PayToCourierForm_Load);
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            this.pnlBottom.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label15;
        private MyTextBoxUserControl txtDescription;
        private MyNumberEditBoxUserControl nebAmount;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblNotPermissionForUsers;
        private System.Windows.Forms.Label lblPayMethod;
        private MyJanusButtonUserControl btnPayMethod;
        private MyNumberEditBoxUserControl nebReminderAccount;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label lblCourierReminderState;
        private System.Windows.Forms.Label label30;
        private MyNumberEditBoxUserControl nebCourierCode;
        private MyComboBoxUserControl cmbCourier;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label1;
        private UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo pccToDate;
        private System.Windows.Forms.Label label3;
    }
}
