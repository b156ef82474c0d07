/*
 * Dialog that loads the goods-coding settings from GoodCodingSettingsClass into its controls and
 * saves them back on OK. When automatic coding by group code is chosen, OK first walks the whole
 * group tree from BaseObjects.BaseGoodsGroup to check the group codes. The _allowSave field
 * carries the result of that walk back to btnOk_Click, which resets it before each check. Saving
 * happens only if every group passed and Save returns true.
 */
using System;
using System.Windows.Forms;
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.Global;
using MyMessageBoxNamespace;

namespace ValvoTo.Forms.Engin
{
    public class GoodCodingSettingsForm : Global.ForInheritForm
    {
        private System.ComponentModel.IContainer components = null;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkAutoCode;
        private ValvoTo.UserControls.Engin.MyRadioButtonUserControl rdoWithoutGroup;
        private ValvoTo.UserControls.Engin.MyRadioButtonUserControl rdoWithGroup;
        private System.Windows.Forms.NumericUpDown nudStartCode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel Pannel1;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnCancel;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnOk;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkAllowUserChange;
        /// <summary>
        /// Set to true at the start of each OK click and cleared by CheckGroupsCode at the first
        /// bad group, so any failure anywhere in the recursion blocks the save.
        /// </summary>
        private bool _allowSave = true;

        public GoodCodingSettingsForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Copies the stored settings into the controls. NumericUpDown throws if StartCode is
        /// outside the designer range of 1 to 100000.
        /// </summary>
        private void GoodCodingSettingsForm_Load(object sender, EventArgs e)
        {
            chkAutoCode.Checked = GoodCodingSettingsClass.AutoCode;
            rdoWithGroup.Checked = GoodCodingSettingsClass.WithGroup;
            rdoWithoutGroup.Checked = GoodCodingSettingsClass.WithoutGroup;
            nudStartCode.Value = GoodCodingSettingsClass.StartCode;
            chkAllowUserChange.Checked = GoodCodingSettingsClass.AllowUserChange;
        }

        /// <summary>
        /// The panel of coding options is usable only while auto-coding is on. If neither radio
        /// button is set, the with-group mode is chosen so that one mode is always selected.
        /// </summary>
        private void chkAutoCode_CheckedChanged(object sender, EventArgs e)
        {
            Pannel1.Enabled = chkAutoCode.Checked;
            if (chkAutoCode.Checked && rdoWithGroup.Checked == false && rdoWithoutGroup.Checked == false)
            {
                rdoWithGroup.Checked = true;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            _allowSave = true;
            // Group codes matter only in the with-group mode, so validation is skipped otherwise.
            if (chkAutoCode.Checked && rdoWithGroup.Checked)
            {
                GroupCollection gc = BaseObjects.BaseGoodsGroup.GetChilds();
                CheckGroupsCode(gc);
            }
            if (_allowSave)
            {
                if (GoodCodingSettingsClass.Save(chkAutoCode.Checked, rdoWithGroup.Checked, rdoWithoutGroup.Checked, (long)nudStartCode.Value , chkAllowUserChange.Checked))
                {
                    // Runs only after a successful save. It sets AllowShow on the good-code
                    // property of the base goods group and stores that property.
                    BaseObjects.BaseGoodsGroup.Properties[BaseObjects.GoodCodePropertyID].AllowShow = true;
                    BaseObjects.BaseGoodsGroup.Properties[BaseObjects.GoodCodePropertyID].Save(false);
                    MyMessageBox.Show(Properties.MyStrings.Default.SaveSuccessFull, "ذخیره تنظیمات", MyMessageBoxIcon.OK);
                    Close();
                }
            }
        }

        /// <summary>
        /// Checks one level of sibling groups and then recurses into each group that has children,
        /// stopping at the first problem. Only siblings are compared, so "12" under two different
        /// parents passes, while two siblings both coded "12" fail.
        /// </summary>
        void CheckGroupsCode(GroupCollection gc)
        {
            foreach (Group g in gc)
            {
                // These exact strings count as a missing code. The warning tells the user to enter
                // -1 to leave a group out of coding.
                if (g.Code == "0" || g.Code == "00" || g.Code == "000" || g.Code == string.Empty)
                {
                    MyMessageBox.Show("کد گروه (" + g.GroupName + ") نامشخص است" + Environment.NewLine + "در صورتی که مایل نیستید گروهی در کدینگ شرکت کند کد آن را (1-) بگذارید", "هشدار", MyMessageBoxIcon.Exclamation);
                    _allowSave = false;
                    break;
                }
                else
                {
                    foreach (Group g2 in gc)
                    {
                        // Groups coded "-1" may share that code. Comparing GroupID keeps a group
                        // from matching itself.
                        if (g.GroupID != g2.GroupID && g.Code == g2.Code && g.Code !="-1")
                        {
                            MyMessageBox.Show("کد گروه (" + g.GroupName + ") با گروه (" + g2.GroupName + ") یکی میباشد", "هشدار", MyMessageBoxIcon.Exclamation);
                            _allowSave = false;
                            break;
                        }
                    }
                }
                // The inner break leaves only the inner loop, so this check ends the outer one.
                if (_allowSave == false)
                    break;
            }
            if (_allowSave)
            {
                foreach (Group g in gc)
                {
                    // The child count comes from GetChilds(), but the recursion walks the Childs
                    // collection.
                    if (g.GetChilds().Count > 0)
                        CheckGroupsCode(g.Childs);
                    if (!_allowSave)
                        break;
                }
            }
        }

        /// <summary>
        /// Closes without saving. The designer also gives this button a Cancel dialog result.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        #region Windows Form Designer generated code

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

        #region InitializeComponent

        /// <summary>
        /// Pannel1 starts disabled and rdoWithGroup starts checked until the Load handler applies
        /// the stored values.
        /// </summary>
        private void InitializeComponent()
        {
            this.chkAutoCode = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.rdoWithoutGroup = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
            this.rdoWithGroup = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
            this.nudStartCode = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.Pannel1 = new System.Windows.Forms.Panel();
            this.chkAllowUserChange = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.btnCancel = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnOk = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            ((System.ComponentModel.ISupportInitialize)(this.nudStartCode)).BeginInit();
            this.Pannel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkAutoCode
            // 
            this.chkAutoCode.AutoSize = true;
            this.chkAutoCode.Location = new System.Drawing.Point(260, 28);
            this.chkAutoCode.Name = "chkAutoCode";
            this.chkAutoCode.Property = null;
            this.chkAutoCode.Size = new System.Drawing.Size(177, 17);
            this.chkAutoCode.TabIndex = 0;
            this.chkAutoCode.Text = "کد کالا به صورت خودکار تولید شود";
            this.chkAutoCode.UseVisualStyleBackColor = true;
            this.chkAutoCode.CheckedChanged += new System.EventHandler(this.chkAutoCode_CheckedChanged);
            // 
            // rdoWithoutGroup
            // 
            this.rdoWithoutGroup.AutoSize = true;
            this.rdoWithoutGroup.Location = new System.Drawing.Point(198, 56);
            this.rdoWithoutGroup.Name = "rdoWithoutGroup";
            this.rdoWithoutGroup.Size = new System.Drawing.Size(144, 17);
            this.rdoWithoutGroup.TabIndex = 1;
            this.rdoWithoutGroup.Text = "بدون در نظر گرفتن کد گروه";
            this.rdoWithoutGroup.UseVisualStyleBackColor = true;
            // 
            // rdoWithGroup
            // 
            this.rdoWithGroup.AutoSize = true;
            this.rdoWithGroup.Checked = true;
            this.rdoWithGroup.Location = new System.Drawing.Point(210, 16);
            this.rdoWithGroup.Name = "rdoWithGroup";
            this.rdoWithGroup.Size = new System.Drawing.Size(132, 17);
            this.rdoWithGroup.TabIndex = 2;
            this.rdoWithGroup.TabStop = true;
            this.rdoWithGroup.Text = "با در نظر گرفتن کد گروه ";
            this.rdoWithGroup.UseVisualStyleBackColor = true;
            // 
            // nudStartCode
            // 
            this.nudStartCode.Location = new System.Drawing.Point(197, 100);
            this.nudStartCode.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nudStartCode.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudStartCode.Name = "nudStartCode";
            this.nudStartCode.Size = new System.Drawing.Size(145, 21);
            this.nudStartCode.TabIndex = 3;
            this.nudStartCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudStartCode.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(348, 104);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(84, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "شروع کد از عدد:";
            // 
            // Pannel1
            // 
            this.Pannel1.Controls.Add(this.chkAllowUserChange);
            this.Pannel1.Controls.Add(this.label1);
            this.Pannel1.Controls.Add(this.nudStartCode);
            this.Pannel1.Controls.Add(this.rdoWithGroup);
            this.Pannel1.Controls.Add(this.rdoWithoutGroup);
            this.Pannel1.Enabled = false;
            this.Pannel1.Location = new System.Drawing.Point(8, 57);
            this.Pannel1.Name = "Pannel1";
            this.Pannel1.Size = new System.Drawing.Size(516, 181);
            this.Pannel1.TabIndex = 5;
            // 
            // chkAllowUserChange
            // 
            this.chkAllowUserChange.AutoSize = true;
            this.chkAllowUserChange.Location = new System.Drawing.Point(188, 144);
            this.chkAllowUserChange.Name = "chkAllowUserChange";
            this.chkAllowUserChange.Property = null;
            this.chkAllowUserChange.Size = new System.Drawing.Size(154, 17);
            this.chkAllowUserChange.TabIndex = 8;
            this.chkAllowUserChange.Text = "کاربران اجازه تغییر کد را دارند";
            this.chkAllowUserChange.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Image = global::ValvoTo.Properties.Resources.Exit;
            this.btnCancel.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
            this.btnCancel.ImageSize = new System.Drawing.Size(24, 24);
            this.btnCancel.Location = new System.Drawing.Point(168, 272);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(95, 30);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "انصراف";
            this.btnCancel.VisualStyle = Janus.Windows.UI.VisualStyle.VS2005;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnOk.Image = global::ValvoTo.Properties.Resources.OK;
            this.btnOk.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
            this.btnOk.ImageSize = new System.Drawing.Size(24, 24);
            this.btnOk.Location = new System.Drawing.Point(269, 272);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(95, 30);
            this.btnOk.TabIndex = 6;
            this.btnOk.Text = "تایید";
            this.btnOk.VisualStyle = Janus.Windows.UI.VisualStyle.VS2005;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // GoodCodingSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(533, 327);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.Pannel1);
            this.Controls.Add(this.chkAutoCode);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GoodCodingSettingsForm";
            this.Text = "تنظیمات کدینگ کالا";
            this.Load += new System.EventHandler(this.GoodCodingSettingsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudStartCode)).EndInit();
            this.Pannel1.ResumeLayout(false);
            this.Pannel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #endregion
    }
}
