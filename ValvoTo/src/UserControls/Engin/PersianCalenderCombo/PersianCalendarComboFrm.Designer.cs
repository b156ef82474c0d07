namespace ValvoTo.UserControls.Engin.PersianCalenderCombo
{
    partial class PersianCalendarComboFrm
    {
        private void InitializeComponent()
        {
            this.pnlTop = new System.Windows.Forms.Panel();
            this.btnPrev = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.lblMonth = new System.Windows.Forms.Label();
            this.tlpDays = new System.Windows.Forms.TableLayoutPanel();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.lblMonth);
            this.pnlTop.Controls.Add(this.btnPrev);
            this.pnlTop.Controls.Add(this.btnNext);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Size = new System.Drawing.Size(220, 26);
            // 
            // btnNext
            // 
            this.btnNext.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnNext.Size = new System.Drawing.Size(30, 26);
            this.btnNext.Text = "<";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnPrev
            // 
            this.btnPrev.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnPrev.Size = new System.Drawing.Size(30, 26);
            this.btnPrev.Text = ">";
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // lblMonth
            // 
            this.lblMonth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMonth.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tlpDays
            // 
            this.tlpDays.ColumnCount = 7;
            this.tlpDays.RowCount = 7;
            for (int i = 0; i < 7; i++)
            {
                this.tlpDays.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28F));
                this.tlpDays.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28F));
            }
            this.tlpDays.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // PersianCalendarComboFrm
            // 
            this.ClientSize = new System.Drawing.Size(220, 200);
            this.Controls.Add(this.tlpDays);
            this.Controls.Add(this.pnlTop);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.ControlBox = false;
            this.MinimumSize = new System.Drawing.Size(220, 200);
            this.Name = "PersianCalendarComboFrm";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.TopMost = true;
            this.Deactivate += new System.EventHandler(this.PersianCalendarComboFrm_Deactivate);
            this.pnlTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Button btnPrev;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Label lblMonth;
        private System.Windows.Forms.TableLayoutPanel tlpDays;
    }
}
