namespace ExtendedGridEX
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Janus.Windows.EditControls;
    using Janus.Windows.Ribbon;
    using Janus.Windows.UI;

    public partial class frmSelectOperatorType : Form
    {
        private IContainer components;
        private OfficeFormAdorner officeFormAdorner1;
        private UIRadioButton rdbSum;
        private UIRadioButton rdbCount;
        private UIButton btnCancel;
        private UIButton btnOK;
        private TextBox txtColumnHeaderText;
        private Label lblColumnHsaderName;
        private UIGroupBox uiGroupBox1;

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
            this.components = new Container();
            this.officeFormAdorner1 = new OfficeFormAdorner(this.components);
            this.rdbSum = new UIRadioButton();
            this.rdbCount = new UIRadioButton();
            this.btnOK = new UIButton();
            this.btnCancel = new UIButton();
            this.uiGroupBox1 = new UIGroupBox();
            this.lblColumnHsaderName = new Label();
            this.txtColumnHeaderText = new TextBox();
            ((ISupportInitialize)(this.officeFormAdorner1)).BeginInit();
            ((ISupportInitialize)(this.uiGroupBox1)).BeginInit();
            this.uiGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // officeFormAdorner1
            // 
            this.officeFormAdorner1.Form = this;
            this.officeFormAdorner1.Office2007CustomColor = Color.Empty;
            this.officeFormAdorner1.TitleBarFont = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            // 
            // rdbSum
            // 
            this.rdbSum.Checked = true;
            this.rdbSum.Location = new Point(107, 21);
            this.rdbSum.Name = "rdbSum";
            this.rdbSum.RightToLeft = RightToLeft.Yes;
            this.rdbSum.Size = new Size(226, 23);
            this.rdbSum.TabIndex = 0;
            this.rdbSum.TabStop = true;
            this.rdbSum.Text = "مقادیر ردیف ستون ها را جمع کن";
            this.rdbSum.VisualStyle = VisualStyle.Office2010;
            // 
            // rdbCount
            // 
            this.rdbCount.Location = new Point(107, 50);
            this.rdbCount.Name = "rdbCount";
            this.rdbCount.RightToLeft = RightToLeft.Yes;
            this.rdbCount.Size = new Size(226, 23);
            this.rdbCount.TabIndex = 1;
            this.rdbCount.Text = "تعداد ردیف این ستون را محاسبه کن";
            this.rdbCount.VisualStyle = VisualStyle.Office2010;
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(238, 158);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "تائید";
            this.btnOK.VisualStyle = VisualStyle.Office2010;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(109, 158);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "لغو";
            this.btnCancel.VisualStyle = VisualStyle.Office2010;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.BackColor = Color.Transparent;
            this.uiGroupBox1.Controls.Add(this.rdbSum);
            this.uiGroupBox1.Controls.Add(this.rdbCount);
            this.uiGroupBox1.Location = new Point(12, 69);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.RightToLeft = RightToLeft.Yes;
            this.uiGroupBox1.Size = new Size(395, 83);
            this.uiGroupBox1.TabIndex = 2;
            this.uiGroupBox1.Text = "انتخاب نوع عملیات";
            // 
            // lblColumnHsaderName
            // 
            this.lblColumnHsaderName.AutoSize = true;
            this.lblColumnHsaderName.BackColor = Color.Transparent;
            this.lblColumnHsaderName.Location = new Point(302, 22);
            this.lblColumnHsaderName.Name = "lblColumnHsaderName";
            this.lblColumnHsaderName.RightToLeft = RightToLeft.Yes;
            this.lblColumnHsaderName.Size = new Size(105, 14);
            this.lblColumnHsaderName.TabIndex = 0;
            this.lblColumnHsaderName.Text = "متن سرآیند ستون :";
            // 
            // txtColumnHeaderText
            // 
            this.txtColumnHeaderText.Location = new Point(12, 19);
            this.txtColumnHeaderText.MaxLength = 30;
            this.txtColumnHeaderText.Name = "txtColumnHeaderText";
            this.txtColumnHeaderText.RightToLeft = RightToLeft.Yes;
            this.txtColumnHeaderText.Size = new Size(284, 22);
            this.txtColumnHeaderText.TabIndex = 1;
            this.txtColumnHeaderText.TextAlign = HorizontalAlignment.Center;
            // 
            // frmSelectOperatorType
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(419, 193);
            this.Controls.Add(this.txtColumnHeaderText);
            this.Controls.Add(this.lblColumnHsaderName);
            this.Controls.Add(this.uiGroupBox1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "frmSelectOperatorType";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "نوع عملیات را انتخاب کنید";
            ((ISupportInitialize)(this.officeFormAdorner1)).EndInit();
            ((ISupportInitialize)(this.uiGroupBox1)).EndInit();
            this.uiGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
