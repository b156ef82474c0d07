namespace ValvoTo.Forms.SMS
{
    partial class SMSOutBoxForm
    {
        private System.ComponentModel.IContainer components = null;
        private ExtendedGridEX.ExtendedGridEXView extendedGridEXView1;
        private ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo pccFrom;
        private ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo pccTo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox chkAllDates;
        private System.Windows.Forms.Button btnRefresh;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.extendedGridEXView1 = new ExtendedGridEX.ExtendedGridEXView();
            this.pccFrom = new ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo();
            this.pccTo = new ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.chkAllDates = new System.Windows.Forms.CheckBox();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(599, 18);
            this.label1.Text = "از تاریخ:";
            this.pccFrom.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.pccFrom.Location = new System.Drawing.Point(420, 15);
            this.pccFrom.Size = new System.Drawing.Size(170, 20);
            this.pccFrom.TabIndex = 0;
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(365, 18);
            this.label2.Text = "تا تاریخ:";
            this.pccTo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.pccTo.Location = new System.Drawing.Point(185, 15);
            this.pccTo.Size = new System.Drawing.Size(170, 20);
            this.pccTo.TabIndex = 1;
            this.chkAllDates.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.chkAllDates.AutoSize = true;
            this.chkAllDates.Location = new System.Drawing.Point(420, 48);
            this.chkAllDates.TabIndex = 2;
            this.chkAllDates.Text = "همه تاریخ ها";
            this.chkAllDates.CheckedChanged += new System.EventHandler(this.chkAllDates_CheckedChanged);
            this.btnRefresh.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnRefresh.Location = new System.Drawing.Point(185, 44);
            this.btnRefresh.Size = new System.Drawing.Size(170, 28);
            this.btnRefresh.TabIndex = 3;
            this.btnRefresh.Text = "به روز رسانی";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            this.extendedGridEXView1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.extendedGridEXView1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.extendedGridEXView1.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.False;
            this.extendedGridEXView1.ConvertDateTimeInShow = true;
            this.extendedGridEXView1.Location = new System.Drawing.Point(3, 80);
            this.extendedGridEXView1.Size = new System.Drawing.Size(647, 308);
            this.extendedGridEXView1.TabIndex = 4;
            this.ClientSize = new System.Drawing.Size(653, 391);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.label1, this.pccFrom, this.label2, this.pccTo, this.chkAllDates, this.btnRefresh, this.extendedGridEXView1 });
            this.Name = "SMSOutBoxForm";
            this.Text = "پیام های ارسال شده";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
