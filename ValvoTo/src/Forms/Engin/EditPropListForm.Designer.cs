namespace ValvoTo.Forms.Engin
{
    partial class EditPropListForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private UserControls.Engin.GoodGroupsUserControl showGoodGroupsUserControl1;
        private System.Windows.Forms.Panel panel1;
        private UserControls.Engin.MyJanusButtonUserControl btnCancel;
        private UserControls.Engin.MyJanusButtonUserControl btnOk;
        private UserControls.Engin.MyJanusButtonUserControl btnDelete;
        private UserControls.Engin.MyJanusButtonUserControl btnEdit;
        private UserControls.Engin.MyJanusButtonUserControl btnNewItem;
        private UserControls.Engin.MyJanusButtonUserControl btnNewList;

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
            this.showGoodGroupsUserControl1 = new ValvoTo.UserControls.Engin.GoodGroupsUserControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnDelete = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnEdit = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnNewItem = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnNewList = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnCancel = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnOk = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // showGoodGroupsUserControl1
            // 
            this.showGoodGroupsUserControl1.AllowDragItems = false;
            this.showGoodGroupsUserControl1.AllowDrop = true;
            this.showGoodGroupsUserControl1.AllowSelectLeve = false;
            this.showGoodGroupsUserControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.showGoodGroupsUserControl1.DataSource = null;
            this.showGoodGroupsUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.showGoodGroupsUserControl1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.showGoodGroupsUserControl1.Location = new System.Drawing.Point(0, 0);
            this.showGoodGroupsUserControl1.Name = "showGoodGroupsUserControl1";
            this.showGoodGroupsUserControl1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.showGoodGroupsUserControl1.SelectChildsAfterChecked = true;
            this.showGoodGroupsUserControl1.SelectedGroup = null;
            this.showGoodGroupsUserControl1.SelectedGroups = null;
            this.showGoodGroupsUserControl1.SelectedNode = null;
            this.showGoodGroupsUserControl1.ShowAllGroups = false;
            this.showGoodGroupsUserControl1.ShowClasses = true;
            this.showGoodGroupsUserControl1.ShowExcelButton = true;
            this.showGoodGroupsUserControl1.Size = new System.Drawing.Size(481, 312);
            this.showGoodGroupsUserControl1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnDelete);
            this.panel1.Controls.Add(this.btnEdit);
            this.panel1.Controls.Add(this.btnNewItem);
            this.panel1.Controls.Add(this.btnNewList);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 312);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(481, 91);
            this.panel1.TabIndex = 1;
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDelete.Image = global::ValvoTo.Properties.Resources.Delete;
            this.btnDelete.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnDelete.ImageSize = new System.Drawing.Size(24, 24);
            this.btnDelete.Location = new System.Drawing.Point(11, 6);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(95, 30);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "حذف";
            this.btnDelete.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnEdit.Image = global::ValvoTo.Properties.Resources.Edit;
            this.btnEdit.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnEdit.ImageSize = new System.Drawing.Size(24, 24);
            this.btnEdit.Location = new System.Drawing.Point(112, 6);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(95, 30);
            this.btnEdit.TabIndex = 2;
            this.btnEdit.Text = "ویرایش";
            this.btnEdit.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnNewItem
            // 
            this.btnNewItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNewItem.Image = global::ValvoTo.Properties.Resources.New;
            this.btnNewItem.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnNewItem.ImageSize = new System.Drawing.Size(24, 24);
            this.btnNewItem.Location = new System.Drawing.Point(278, 6);
            this.btnNewItem.Name = "btnNewItem";
            this.btnNewItem.Size = new System.Drawing.Size(95, 30);
            this.btnNewItem.TabIndex = 1;
            this.btnNewItem.Text = "آیتم جدید";
            this.btnNewItem.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnNewItem.Click += new System.EventHandler(this.btnNewItem_Click);
            // 
            // btnNewList
            // 
            this.btnNewList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNewList.Image = global::ValvoTo.Properties.Resources.New;
            this.btnNewList.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnNewList.ImageSize = new System.Drawing.Size(24, 24);
            this.btnNewList.Location = new System.Drawing.Point(379, 6);
            this.btnNewList.Name = "btnNewList";
            this.btnNewList.Size = new System.Drawing.Size(95, 30);
            this.btnNewList.TabIndex = 0;
            this.btnNewList.Text = "لیست جدید";
            this.btnNewList.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnNewList.Click += new System.EventHandler(this.btnNewList_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Image = global::ValvoTo.Properties.Resources.Cancel;
            this.btnCancel.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnCancel.ImageSize = new System.Drawing.Size(24, 24);
            this.btnCancel.Location = new System.Drawing.Point(142, 51);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(95, 30);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "انصراف";
            this.btnCancel.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnOk.Image = global::ValvoTo.Properties.Resources.OK;
            this.btnOk.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnOk.ImageSize = new System.Drawing.Size(24, 24);
            this.btnOk.Location = new System.Drawing.Point(243, 51);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(95, 30);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "تایید";
            this.btnOk.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // ShowGoodGroupsForm
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(481, 403);
            this.Controls.Add(this.showGoodGroupsUserControl1);
            this.Controls.Add(this.panel1);
            this.Name = "ShowGoodGroupsForm";
            this.Text = "انتخاب گروه";
            this.Load += new System.EventHandler(this.ShowGoodGroupsForm_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
