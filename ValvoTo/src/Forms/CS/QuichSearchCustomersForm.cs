/*
 * Shows a modal dialog where the user picks a customer, supplier or other supplier in a list text
 * box, and returns the chosen Guid in SelectedID. The constructor sets the box's item type and
 * captions. Load records the starting size, so the form can grow while the box reports its item
 * list visible and shrink back after. Enter in the box, or OK, reads the selection and closes with
 * OK. Cancel closes with Cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValvoTo.Forms.CS
{
    public class QuichSearchCustomersForm : Global.ForInheritForm
    {
        public Guid SelectedID { get; set; }

        /// <summary>
        /// Captured in Load and used only to restore the height when the list hides.
        /// </summary>
        private Size _orginalSize;

        private IContainer components;
        private UserControls.Global.ListTextBoxUserControl listTextBoxUserControl1;
        private Label lblTitle;
        private UserControls.Engin.MyJanusButtonUserControl btnCancel;
        private UserControls.Engin.MyJanusButtonUserControl btnOk;
        private Label label2;

        public QuichSearchCustomersForm(UserControls.Global.ListTextBoxUserControl.ItemTypeEnum itemType)
        {
            InitializeComponent();
            this.listTextBoxUserControl1.ItemType = itemType;
            // For any other itemType, the captions set in InitializeComponent stay.
            if (itemType == UserControls.Global.ListTextBoxUserControl.ItemTypeEnum.Customers)
            {
                this.Text = "جستجوی مشتری";
                this.lblTitle.Text = "مشتری:";
            }
            if (itemType == UserControls.Global.ListTextBoxUserControl.ItemTypeEnum.Suppliers)
            {
                this.Text = "جستجوی تامین کننده";
                this.lblTitle.Text = "تامین کننده:";
            }
            if (itemType == UserControls.Global.ListTextBoxUserControl.ItemTypeEnum.AnotherSuppliers)
            {
                this.Text = "جستجوی تامین کنندگان غیرتجاری";
                this.lblTitle.Text = "تامین کننده:";
            }
        }

        private void QuichSearchCustomersForm_Load(object sender, EventArgs e)
        {
            this._orginalSize = this.Size;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // With nothing selected yet, LoadItem is tried first. SelectedID is read after it, so
            // a caller can still get Guid.Empty together with OK.
            if (this.listTextBoxUserControl1.SelectedID == Guid.Empty)
            {
                this.listTextBoxUserControl1.LoadItem();
            }

            this.SelectedID = this.listTextBoxUserControl1.SelectedID;

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void listTextBoxUserControl1_ItemVisibleChange(bool visible, Size size)
        {
            // The form height becomes the list height plus 100, so a 200-high list gives a
            // 300-high form; the width is kept.
            if (visible)
                this.Size = new Size(this.Size.Width, size.Height + 100);
            else
                this.Size = new Size(this.Size.Width, this._orginalSize.Height);
        }

        private void listTextBoxUserControl1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Char 13 is the carriage return sent by Enter.
            if (e.KeyChar == (char)13)
            {
                this.btnOk.PerformClick();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.listTextBoxUserControl1 = new UserControls.Global.ListTextBoxUserControl();
            this.lblTitle = new Label();
            this.btnCancel = new UserControls.Engin.MyJanusButtonUserControl();
            this.btnOk = new UserControls.Engin.MyJanusButtonUserControl();
            this.label2 = new Label();
            this.SuspendLayout();
            // 
            // listTextBoxUserControl1
            // 
            this.listTextBoxUserControl1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.listTextBoxUserControl1.BackColor = Color.Transparent;
            this.listTextBoxUserControl1.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.listTextBoxUserControl1.ItemType = UserControls.Global.ListTextBoxUserControl.ItemTypeEnum.CS;
            this.listTextBoxUserControl1.Location = new Point(12, 19);
            this.listTextBoxUserControl1.Name = "listTextBoxUserControl1";
            this.listTextBoxUserControl1.RightToLeft = RightToLeft.Yes;
            this.listTextBoxUserControl1.SelectedID = new Guid("00000000-0000-0000-0000-000000000000");
            this.listTextBoxUserControl1.Size = new Size(465, 26);
            this.listTextBoxUserControl1.TabIndex = 0;
            this.listTextBoxUserControl1.ItemVisibleChange += new UserControls.Global.ItemVisibleChangeEventHandler(this.listTextBoxUserControl1_ItemVisibleChange);
            this.listTextBoxUserControl1.KeyPress += new KeyPressEventHandler(this.listTextBoxUserControl1_KeyPress);
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new Point(483, 23);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(48, 13);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "مشتری:";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Image = Properties.Resources.Exit;
            this.btnCancel.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnCancel.ImageSize = new Size(24, 24);
            this.btnCancel.Location = new Point(173, 105);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(95, 30);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "خروج";
            this.btnCancel.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = AnchorStyles.Bottom;
            this.btnOk.Image = Properties.Resources.OK;
            this.btnOk.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnOk.ImageSize = new Size(24, 24);
            this.btnOk.Location = new Point(274, 105);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(95, 30);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "تایید";
            this.btnOk.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.Top;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(178, 48);
            this.label2.Name = "label2";
            this.label2.Size = new Size(134, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "کد / نام / تلفن / تلفن همراه";
            // 
            // QuichSearchCustomersForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(543, 147);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.listTextBoxUserControl1);
            this.Name = "QuichSearchCustomersForm";
            this.Text = "جستجوی مشتری";
            this.Load += new EventHandler(this.QuichSearchCustomersForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
