/*
 * A modal dialog for picking goods groups from a tree control filled on Load from
 * BaseObjects.GoodsGroup. OK copies the control's selection into SelectedGroups and closes with
 * DialogResult.OK. Cancel closes with DialogResult.Cancel. Callers read SelectedGroups after
 * ShowDialog returns OK.
 */
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.Global;
using ValvoTo.UserControls.Engin;
using MyMessageBoxNamespace;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ValvoTo.Forms.Engin
{
    public class SelectGroupForm : ValvoTo.Forms.Global.ForInheritForm
    {
        private IContainer components;
        private ValvoTo.UserControls.Engin.GoodGroupsUserControl goodGroupsUserControl1;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnCancel;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnOk;

        public ValvoTo.Classes.Goods.GroupCollection SelectedGroups { get; set; }

        public SelectGroupForm(bool multiGroup)
        {
            this.InitializeComponent();
            // Assigned after InitializeComponent, so multiGroup replaces the designer's value of
            // true.
            this.goodGroupsUserControl1.AllowSelectLeve = multiGroup;
        }

        private void SelectGroupForm_Load(object sender, EventArgs e)
        {
            this.goodGroupsUserControl1.Refresh(BaseObjects.GoodsGroup);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.SelectedGroups = this.goodGroupsUserControl1.SelectedGroups;
            // Only a null selection is rejected. In that case a warning is shown and the dialog
            // stays open, with no DialogResult set.
            if (this.SelectedGroups == null)
            {
                MyMessageBox.Show("لطفا گروه مورد نظر را انتخاب نمایید", "هشدار", MyMessageBoxIcon.Warning);
                return;
            }
            base.DialogResult = DialogResult.OK;
            base.Close();
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
            base.Close();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.goodGroupsUserControl1 = new ValvoTo.UserControls.Engin.GoodGroupsUserControl();
            this.btnCancel = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnOk = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            base.SuspendLayout();
            this.goodGroupsUserControl1.AllowDragItems = true;
            this.goodGroupsUserControl1.AllowSelectLeve = true;
            this.goodGroupsUserControl1.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.goodGroupsUserControl1.BackColor = System.Drawing.Color.FromArgb(213, 228, 242);
            this.goodGroupsUserControl1.DataSource = null;
            this.goodGroupsUserControl1.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            this.goodGroupsUserControl1.Location = new System.Drawing.Point(12, 12);
            this.goodGroupsUserControl1.Name = "goodGroupsUserControl1";
            this.goodGroupsUserControl1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.goodGroupsUserControl1.SelectChildsAfterChecked = true;
            this.goodGroupsUserControl1.SelectedGroup = null;
            this.goodGroupsUserControl1.SelectedGroups = null;
            this.goodGroupsUserControl1.SelectedNode = null;
            this.goodGroupsUserControl1.ShowAllGroups = false;
            this.goodGroupsUserControl1.ShowClasses = false;
            this.goodGroupsUserControl1.ShowExcelButton = true;
            this.goodGroupsUserControl1.Size = new System.Drawing.Size(405, 375);
            this.goodGroupsUserControl1.TabIndex = 0;
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Image = ValvoTo.Properties.Resources.Cancel;
            this.btnCancel.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
            this.btnCancel.ImageSize = new System.Drawing.Size(24, 24);
            this.btnCancel.Location = new System.Drawing.Point(116, 405);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(95, 30);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "انصراف";
            this.btnCancel.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnOk.Image = ValvoTo.Properties.Resources.OK;
            this.btnOk.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
            this.btnOk.ImageSize = new System.Drawing.Size(24, 24);
            this.btnOk.Location = new System.Drawing.Point(217, 405);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(95, 30);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "تایید";
            this.btnOk.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(429, 447);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnOk);
            base.Controls.Add(this.goodGroupsUserControl1);
            base.Name = "SelectGroupForm";
            this.Text = "انتخاب گروه";
            base.Load += new System.EventHandler(this.SelectGroupForm_Load);
            base.ResumeLayout(false);
        }
    }
}
