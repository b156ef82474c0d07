/*
 * Shows a dialog where the user picks one store from a combo box and hands back its ID and
 * displayed name. On load the combo is filled from StoreClass.GetAllStores while a static
 * permission flag is raised. OK checks that a Guid is selected, stores the ID and text in the
 * public properties and closes with OK. Cancel closes without setting them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Store;
using ValvoTo.Forms.Global;
using ValvoTo.Properties;
using ValvoTo.UserControls.Engin;
using MyMessageBoxNamespace;

namespace ValvoTo.Forms.Sale
{
    public class GetStoreForm : ForInheritForm
    {
        private IContainer components;
        private MyJanusButtonUserControl btnCancel;
        private MyJanusButtonUserControl btnOk;
        private MyComboBoxUserControl cmbStores;
        private Label label29;

        public GetStoreForm()
        {
            InitializeComponent();
        }

        public Guid SelectedStoreID { get; set; }
        public string SelectedStoreName { get; set; }

        private void GetStoreForm_Load(object sender, EventArgs e)
        {
            try
            {
                CheckUserPermission.FromApplication = true;
                cmbStores.DataSource = StoreClass.GetAllStores(false, true);
                cmbStores.DisplayMember = StoreClass.Fields.StoreName.ToString();
                cmbStores.ValueMember = StoreClass.Fields.StoreID.ToString();
            }
            finally
            {
                // Running in finally lowers the flag even when loading throws, so it stays raised
                // only while the stores are fetched.
                CheckUserPermission.FromApplication = false;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // SelectedValue is null when no item is selected, so the pattern check rejects that
            // case before the cast.
            if (!(cmbStores.SelectedValue is Guid))
            {
                MyMessageBox.Show("لطفا انبار را مشخص نمایید", "انتخاب انبار", MyMessageBoxIcon.Exclamation);
                return;
            }
            SelectedStoreID = (Guid)cmbStores.SelectedValue;
            // The text is the item's StoreName, because DisplayMember is bound to that field.
            SelectedStoreName = cmbStores.Text;
            DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            btnCancel = new MyJanusButtonUserControl();
            btnOk = new MyJanusButtonUserControl();
            cmbStores = new MyComboBoxUserControl();
            label29 = new Label();
            SuspendLayout();
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Bottom;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Image = Resources.Cancel;
            btnCancel.ImageHorizontalAlignment = (Janus.Windows.EditControls.ImageHorizontalAlignment)3;
            btnCancel.ImageSize = new Size(24, 24);
            btnCancel.Location = new Point(107, 88);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(95, 30);
            btnCancel.TabIndex = 4;
            btnCancel.Text = "انصراف";
            btnCancel.VisualStyle = (Janus.Windows.UI.VisualStyle)5;
            btnCancel.Click += new EventHandler(btnCancel_Click);
            // 
            // btnOk
            // 
            btnOk.Anchor = AnchorStyles.Bottom;
            btnOk.Image = Resources.OK;
            btnOk.ImageHorizontalAlignment = (Janus.Windows.EditControls.ImageHorizontalAlignment)3;
            btnOk.ImageSize = new Size(24, 24);
            btnOk.Location = new Point(208, 88);
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(95, 30);
            btnOk.TabIndex = 3;
            btnOk.Text = "تایید";
            btnOk.VisualStyle = (Janus.Windows.UI.VisualStyle)5;
            btnOk.Click += new EventHandler(btnOk_Click);
            // 
            // cmbStores
            // 
            cmbStores.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cmbStores.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cmbStores.AutoCompleteSource = AutoCompleteSource.ListItems;
            cmbStores.FormattingEnabled = true;
            cmbStores.IsForce = true;
            cmbStores.Location = new Point(21, 32);
            cmbStores.Name = "cmbStores";
            cmbStores.Property = null;
            cmbStores.Size = new Size(330, 21);
            cmbStores.TabIndex = 243;
            // 
            // label29
            // 
            label29.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label29.AutoSize = true;
            label29.BackColor = Color.Transparent;
            label29.ForeColor = Color.Navy;
            label29.Location = new Point(357, 36);
            label29.Name = "label29";
            label29.Size = new Size(28, 13);
            label29.TabIndex = 244;
            label29.Text = "انبار:";
            // 
            // GetStoreForm
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(410, 130);
            Controls.Add(cmbStores);
            Controls.Add(label29);
            Controls.Add(btnCancel);
            Controls.Add(btnOk);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Name = "GetStoreForm";
            Text = "انتخاب انبار";
            Load += new EventHandler(GetStoreForm_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
