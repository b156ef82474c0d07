namespace ValvoTo.UserControls.PersonnelAndDiscount
{
    partial class PersonnelAndDiscountListUserControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblGroupName = new System.Windows.Forms.Label();
            this.nudPercent = new ValvoTo.UserControls.Global.MyNumericUpDownUserControl();
            this.label2 = new System.Windows.Forms.Label();
            this.btnDelete = new Janus.Windows.EditControls.UIButton();
            ((System.ComponentModel.ISupportInitialize)(this.nudPercent)).BeginInit();
            this.SuspendLayout();
            // 
            // lblGroupName
            // 
            this.lblGroupName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblGroupName.Location = new System.Drawing.Point(113, 0);
            this.lblGroupName.Name = "lblGroupName";
            this.lblGroupName.Size = new System.Drawing.Size(311, 21);
            this.lblGroupName.TabIndex = 0;
            this.lblGroupName.Text = "گروه:";
            this.lblGroupName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudPercent
            // 
            this.nudPercent.DecimalPlaces = 1;
            this.nudPercent.Dock = System.Windows.Forms.DockStyle.Left;
            this.nudPercent.Location = new System.Drawing.Point(42, 0);
            this.nudPercent.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudPercent.Name = "nudPercent";
            this.nudPercent.Size = new System.Drawing.Size(71, 21);
            this.nudPercent.TabIndex = 1;
            this.nudPercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudPercent.ThousandsSeparator = true;
            this.nudPercent.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudPercent.ValueChanged += new System.EventHandler(this.nudPercent_ValueChanged);
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Left;
            this.label2.Location = new System.Drawing.Point(25, 0);
            this.label2.MaximumSize = new System.Drawing.Size(17, 20);
            this.label2.MinimumSize = new System.Drawing.Size(17, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "%";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnDelete
            // 
            this.btnDelete.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnDelete.Image = global::ValvoTo.Properties.Resources.Delete;
            this.btnDelete.Location = new System.Drawing.Point(0, 0);
            this.btnDelete.MaximumSize = new System.Drawing.Size(0, 22);
            this.btnDelete.MinimumSize = new System.Drawing.Size(25, 0);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(25, 22);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.ToolTipText = "حذف";
            this.btnDelete.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // PersonnelAndDiscountListUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblGroupName);
            this.Controls.Add(this.nudPercent);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnDelete);
            this.Name = "PersonnelAndDiscountListUserControl";
            this.Size = new System.Drawing.Size(424, 29);
            ((System.ComponentModel.ISupportInitialize)(this.nudPercent)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblGroupName;
        private ValvoTo.UserControls.Global.MyNumericUpDownUserControl nudPercent;
        private System.Windows.Forms.Label label2;
        private Janus.Windows.EditControls.UIButton btnDelete;
    }
}
