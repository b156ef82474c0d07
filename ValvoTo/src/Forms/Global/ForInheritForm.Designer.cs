namespace ValvoTo.Forms.Global
{
    partial class ForInheritForm
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ForInheritForm));
            this.tmrRefreshTime = new System.Windows.Forms.Timer(this.components);
            this.tmrStartTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // tmrRefreshTime
            // 
            this.tmrRefreshTime.Interval = 60000;
            // 
            // tmrStartTimer
            // 
            this.tmrStartTimer.Enabled = true;
            // 
            // ForInheritForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.ClientSize = new System.Drawing.Size(204, 170);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ForInheritForm";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ValvoTo";
            this.Load += new System.EventHandler(this.ForInheritForm_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Timer tmrRefreshTime;
        private System.Windows.Forms.Timer tmrStartTimer;
    }
}
