using System.Drawing;
using System.Windows.Forms;

namespace ValvoTo.Forms.Engin
{
    partial class ConvertUnitForm
    {
        private Label lblMainUnit;
        private DataGridView dgvUnits;
        private DataGridViewTextBoxColumn colUnit;
        private DataGridViewTextBoxColumn colCount;
        private DataGridViewComboBoxColumn colPrice;
        private Panel pnlButtons;
        private Button btnOK;
        private Button btnCancel;

        private void InitializeComponent()
        {
            lblMainUnit = new Label { Dock = DockStyle.Top, Height = 26, TextAlign = ContentAlignment.MiddleRight, Name = "lblMainUnit" };
            colUnit = new DataGridViewTextBoxColumn { HeaderText = "واحد فرعی", ReadOnly = true, Name = "colUnit" };
            colCount = new DataGridViewTextBoxColumn { HeaderText = "معادل به واحد اصلی", Name = "colCount" };
            colPrice = new DataGridViewComboBoxColumn { HeaderText = "قیمت فروش", Name = "colPrice" };
            dgvUnits = new DataGridView { Dock = DockStyle.Fill, Name = "dgvUnits", AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            dgvUnits.Columns.AddRange(new DataGridViewColumn[] { colUnit, colCount, colPrice });
            pnlButtons = new Panel { Dock = DockStyle.Bottom, Height = 42 };
            btnOK = new Button { Location = new Point(250, 7), Size = new Size(85, 28), Text = "تایید", Anchor = AnchorStyles.Bottom };
            btnCancel = new Button { Location = new Point(155, 7), Size = new Size(85, 28), Text = "انصراف", DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Bottom };
            ((System.ComponentModel.ISupportInitialize)dgvUnits).BeginInit();
            SuspendLayout();
            btnOK.Click += btnOK_Click;
            pnlButtons.Controls.AddRange(new Control[] { btnOK, btnCancel });
            ClientSize = new Size(490, 260);
            Controls.Add(dgvUnits);
            Controls.Add(pnlButtons);
            Controls.Add(lblMainUnit);
            CancelButton = btnCancel;
            Name = "ConvertUnitForm";
            Text = "تعیین معادل واحدهای فرعی";
            ((System.ComponentModel.ISupportInitialize)dgvUnits).EndInit();
            ResumeLayout(false);
        }
    }
}
