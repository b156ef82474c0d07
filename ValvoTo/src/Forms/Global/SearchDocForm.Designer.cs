namespace ValvoTo.Forms.Global
{
    partial class SearchDocForm
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.chkDocNumber = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.nebDocNumber = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.label3 = new System.Windows.Forms.Label();
            this.chkTarafHesab = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkDate = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.pccTo = new ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo();
            this.pccFrom = new ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnCancel = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnOk = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.selectTarafHesabUserControl1 = new ValvoTo.UserControls.Global.SelectTarafHesabUserControl();
            this.pnlChequeDateType = new System.Windows.Forms.Panel();
            this.rdoDateVosol = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
            this.rdoDateSarresid = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
            this.rdoDateSodor = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
            this.chkChequeNumber = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.label4 = new System.Windows.Forms.Label();
            this.pnlChequeNumber = new System.Windows.Forms.Panel();
            this.txtChequeNumber = new ValvoTo.UserControls.Engin.MyTextBoxUserControl();
            this.pnlChequeDateType.SuspendLayout();
            this.pnlChequeNumber.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkDocNumber
            // 
            this.chkDocNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkDocNumber.AutoSize = true;
            this.chkDocNumber.Location = new System.Drawing.Point(7, 144);
            this.chkDocNumber.Name = "chkDocNumber";
            this.chkDocNumber.Property = null;
            this.chkDocNumber.Size = new System.Drawing.Size(163, 17);
            this.chkDocNumber.TabIndex = 287;
            this.chkDocNumber.Text = "شماره سند در نظر گرفته شود";
            this.chkDocNumber.UseVisualStyleBackColor = true;
            this.chkDocNumber.CheckedChanged += new System.EventHandler(this.chkDocNumber_CheckedChanged);
            // 
            // nebDocNumber
            // 
            this.nebDocNumber.AllowDot = false;
            this.nebDocNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebDocNumber.Enabled = false;
            this.nebDocNumber.IsForce = false;
            this.nebDocNumber.IsNumber = true;
            this.nebDocNumber.IsPhone = false;
            this.nebDocNumber.Location = new System.Drawing.Point(201, 142);
            this.nebDocNumber.MaxLength = 30;
            this.nebDocNumber.Name = "nebDocNumber";
            this.nebDocNumber.Property = null;
            this.nebDocNumber.RaiseEvent = true;
            this.nebDocNumber.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebDocNumber.Size = new System.Drawing.Size(425, 21);
            this.nebDocNumber.TabIndex = 286;
            this.nebDocNumber.Text = "0";
            this.nebDocNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nebDocNumber.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nebDocNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtChequeNumber_KeyDown);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(630, 143);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 13);
            this.label3.TabIndex = 292;
            this.label3.Text = "شماره سند:";
            // 
            // chkTarafHesab
            // 
            this.chkTarafHesab.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkTarafHesab.AutoSize = true;
            this.chkTarafHesab.Location = new System.Drawing.Point(5, 82);
            this.chkTarafHesab.Name = "chkTarafHesab";
            this.chkTarafHesab.Property = null;
            this.chkTarafHesab.Size = new System.Drawing.Size(165, 17);
            this.chkTarafHesab.TabIndex = 284;
            this.chkTarafHesab.Text = "طرف حساب در نظر گرفته شود";
            this.chkTarafHesab.UseVisualStyleBackColor = true;
            this.chkTarafHesab.CheckedChanged += new System.EventHandler(this.chkTarafHesab_CheckedChanged);
            // 
            // chkDate
            // 
            this.chkDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkDate.AutoSize = true;
            this.chkDate.Checked = true;
            this.chkDate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDate.Location = new System.Drawing.Point(40, 21);
            this.chkDate.Name = "chkDate";
            this.chkDate.Property = null;
            this.chkDate.Size = new System.Drawing.Size(130, 17);
            this.chkDate.TabIndex = 282;
            this.chkDate.Text = "تاریخ در نظر گرفته شود";
            this.chkDate.UseVisualStyleBackColor = true;
            this.chkDate.CheckedChanged += new System.EventHandler(this.chkDate_CheckedChanged);
            // 
            // pccTo
            // 
            this.pccTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pccTo.CurrentDate = new System.DateTime(2012, 12, 20, 13, 13, 2, 0);
            this.pccTo.FormDayColor = System.Drawing.Color.Empty;
            this.pccTo.FormWeekColor = System.Drawing.Color.Empty;
            this.pccTo.Location = new System.Drawing.Point(201, 19);
            this.pccTo.MaximumSize = new System.Drawing.Size(873, 20);
            this.pccTo.MinimumSize = new System.Drawing.Size(130, 20);
            this.pccTo.Name = "pccTo";
            this.pccTo.Property = null;
            this.pccTo.Size = new System.Drawing.Size(183, 20);
            this.pccTo.TabIndex = 281;
            this.pccTo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtChequeNumber_KeyDown);
            // 
            // pccFrom
            // 
            this.pccFrom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pccFrom.CurrentDate = new System.DateTime(2012, 12, 20, 13, 13, 2, 0);
            this.pccFrom.FormDayColor = System.Drawing.Color.Empty;
            this.pccFrom.FormWeekColor = System.Drawing.Color.Empty;
            this.pccFrom.Location = new System.Drawing.Point(443, 19);
            this.pccFrom.MaximumSize = new System.Drawing.Size(873, 20);
            this.pccFrom.MinimumSize = new System.Drawing.Size(130, 20);
            this.pccFrom.Name = "pccFrom";
            this.pccFrom.Property = null;
            this.pccFrom.Size = new System.Drawing.Size(183, 20);
            this.pccFrom.TabIndex = 280;
            this.pccFrom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtChequeNumber_KeyDown);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(388, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 13);
            this.label2.TabIndex = 279;
            this.label2.Text = "تا تاریخ:";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(630, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 13);
            this.label1.TabIndex = 278;
            this.label1.Text = "از تاریخ:";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Image = global::ValvoTo.Properties.Resources.Exit;
            this.btnCancel.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
            this.btnCancel.ImageSize = new System.Drawing.Size(24, 24);
            this.btnCancel.Location = new System.Drawing.Point(264, 339);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(95, 30);
            this.btnCancel.TabIndex = 297;
            this.btnCancel.Text = "انصراف";
            this.btnCancel.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnOk.Image = global::ValvoTo.Properties.Resources.OK;
            this.btnOk.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
            this.btnOk.ImageSize = new System.Drawing.Size(24, 24);
            this.btnOk.Location = new System.Drawing.Point(365, 339);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(95, 30);
            this.btnOk.TabIndex = 296;
            this.btnOk.Text = "تایید";
            this.btnOk.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // selectTarafHesabUserControl1
            // 
            this.selectTarafHesabUserControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.selectTarafHesabUserControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.selectTarafHesabUserControl1.CheckActivity = false;
            this.selectTarafHesabUserControl1.Enabled = false;
            this.selectTarafHesabUserControl1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.selectTarafHesabUserControl1.ItemType = ValvoTo.UserControls.Global.SelectTarafHesabUserControl.ItemTypeEnum.CS;
            this.selectTarafHesabUserControl1.JustCS = false;
            this.selectTarafHesabUserControl1.Location = new System.Drawing.Point(176, 77);
            this.selectTarafHesabUserControl1.Name = "selectTarafHesabUserControl1";
            this.selectTarafHesabUserControl1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.selectTarafHesabUserControl1.SelectedItemID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.selectTarafHesabUserControl1.ShowAccounts = false;
            this.selectTarafHesabUserControl1.Size = new System.Drawing.Size(554, 57);
            this.selectTarafHesabUserControl1.TabIndex = 298;
            this.selectTarafHesabUserControl1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtChequeNumber_KeyDown);
            // 
            // pnlChequeDateType
            // 
            this.pnlChequeDateType.Controls.Add(this.rdoDateVosol);
            this.pnlChequeDateType.Controls.Add(this.rdoDateSarresid);
            this.pnlChequeDateType.Controls.Add(this.rdoDateSodor);
            this.pnlChequeDateType.Location = new System.Drawing.Point(201, 44);
            this.pnlChequeDateType.Name = "pnlChequeDateType";
            this.pnlChequeDateType.Size = new System.Drawing.Size(425, 27);
            this.pnlChequeDateType.TabIndex = 299;
            // 
            // rdoDateVosol
            // 
            this.rdoDateVosol.AutoSize = true;
            this.rdoDateVosol.Location = new System.Drawing.Point(167, 5);
            this.rdoDateVosol.Name = "rdoDateVosol";
            this.rdoDateVosol.Size = new System.Drawing.Size(75, 17);
            this.rdoDateVosol.TabIndex = 2;
            this.rdoDateVosol.Text = "تاریخ وصول";
            this.rdoDateVosol.UseVisualStyleBackColor = true;
            // 
            // rdoDateSarresid
            // 
            this.rdoDateSarresid.AutoSize = true;
            this.rdoDateSarresid.Location = new System.Drawing.Point(250, 5);
            this.rdoDateSarresid.Name = "rdoDateSarresid";
            this.rdoDateSarresid.Size = new System.Drawing.Size(90, 17);
            this.rdoDateSarresid.TabIndex = 1;
            this.rdoDateSarresid.Text = "تاریخ سررسید";
            this.rdoDateSarresid.UseVisualStyleBackColor = true;
            // 
            // rdoDateSodor
            // 
            this.rdoDateSodor.AutoSize = true;
            this.rdoDateSodor.Checked = true;
            this.rdoDateSodor.Location = new System.Drawing.Point(348, 5);
            this.rdoDateSodor.Name = "rdoDateSodor";
            this.rdoDateSodor.Size = new System.Drawing.Size(73, 17);
            this.rdoDateSodor.TabIndex = 0;
            this.rdoDateSodor.TabStop = true;
            this.rdoDateSodor.Text = "تاریخ صدور";
            this.rdoDateSodor.UseVisualStyleBackColor = true;
            // 
            // chkChequeNumber
            // 
            this.chkChequeNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkChequeNumber.AutoSize = true;
            this.chkChequeNumber.Location = new System.Drawing.Point(5, 5);
            this.chkChequeNumber.Name = "chkChequeNumber";
            this.chkChequeNumber.Property = null;
            this.chkChequeNumber.Size = new System.Drawing.Size(160, 17);
            this.chkChequeNumber.TabIndex = 301;
            this.chkChequeNumber.Text = "شماره چک در نظر گرفته شود";
            this.chkChequeNumber.UseVisualStyleBackColor = true;
            this.chkChequeNumber.CheckedChanged += new System.EventHandler(this.chkChequeNumber_CheckedChanged);
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(625, 7);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(62, 13);
            this.label4.TabIndex = 302;
            this.label4.Text = "شماره چک:";
            // 
            // pnlChequeNumber
            // 
            this.pnlChequeNumber.Controls.Add(this.txtChequeNumber);
            this.pnlChequeNumber.Controls.Add(this.chkChequeNumber);
            this.pnlChequeNumber.Controls.Add(this.label4);
            this.pnlChequeNumber.Location = new System.Drawing.Point(5, 175);
            this.pnlChequeNumber.Name = "pnlChequeNumber";
            this.pnlChequeNumber.Size = new System.Drawing.Size(690, 31);
            this.pnlChequeNumber.TabIndex = 303;
            // 
            // txtChequeNumber
            // 
            this.txtChequeNumber.ChangeFocusOnEnter = true;
            this.txtChequeNumber.Enabled = false;
            this.txtChequeNumber.IsEnglishBox = false;
            this.txtChequeNumber.IsForce = false;
            this.txtChequeNumber.Location = new System.Drawing.Point(196, 3);
            this.txtChequeNumber.Name = "txtChequeNumber";
            this.txtChequeNumber.Property = null;
            this.txtChequeNumber.Size = new System.Drawing.Size(425, 21);
            this.txtChequeNumber.TabIndex = 303;
            this.txtChequeNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtChequeNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtChequeNumber_KeyDown);
            // 
            // SearchDocForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(725, 404);
            this.Controls.Add(this.selectTarafHesabUserControl1);
            this.Controls.Add(this.pnlChequeDateType);
            this.Controls.Add(this.chkTarafHesab);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.chkDocNumber);
            this.Controls.Add(this.nebDocNumber);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.chkDate);
            this.Controls.Add(this.pccTo);
            this.Controls.Add(this.pccFrom);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pnlChequeNumber);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SearchDocForm";
            this.Text = "SearchDocForm";
            this.Load += new System.EventHandler(this.SearchDocForm_Load);
            this.pnlChequeDateType.ResumeLayout(false);
            this.pnlChequeDateType.PerformLayout();
            this.pnlChequeNumber.ResumeLayout(false);
            this.pnlChequeNumber.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkDocNumber;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebDocNumber;
        private System.Windows.Forms.Label label3;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkTarafHesab;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkDate;
        private ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo pccTo;
        private ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo pccFrom;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnCancel;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnOk;
        private ValvoTo.UserControls.Global.SelectTarafHesabUserControl selectTarafHesabUserControl1;
        private System.Windows.Forms.Panel pnlChequeDateType;
        private ValvoTo.UserControls.Engin.MyRadioButtonUserControl rdoDateVosol;
        private ValvoTo.UserControls.Engin.MyRadioButtonUserControl rdoDateSarresid;
        private ValvoTo.UserControls.Engin.MyRadioButtonUserControl rdoDateSodor;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkChequeNumber;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel pnlChequeNumber;
        private ValvoTo.UserControls.Engin.MyTextBoxUserControl txtChequeNumber;

    }
}
