using System.Drawing;
using System.Windows.Forms;

namespace ValvoTo.Forms.Engin
{
    partial class GoodPriceListForm
    {
        private ValvoTo.UserControls.Global.GoodTextBoxUserControl goodTextBox;
        private FlowLayoutPanel pnlTier;
        private ComboBox cmbUnit;
        private NumericUpDown nudFrom;
        private NumericUpDown nudTo;
        private NumericUpDown nudPrice;
        private Button btnAdd;
        private Button btnDelete;
        private DataGridView dgvList;

        private static Label Caption(string text) => new Label { Text = text, AutoSize = true, Margin = new Padding(3, 8, 3, 0) };

        private void InitializeComponent()
        {
            goodTextBox = new ValvoTo.UserControls.Global.GoodTextBoxUserControl { Dock = DockStyle.Top, Height = 60, ShowGoodsList = true, Name = "goodTextBox" };
            cmbUnit = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Size = new Size(110, 21), Name = "cmbUnit" };
            nudFrom = new NumericUpDown { Maximum = 100000000m, Size = new Size(80, 21), Name = "nudFrom" };
            nudTo = new NumericUpDown { Maximum = 100000000m, Size = new Size(80, 21), Name = "nudTo" };
            nudPrice = new NumericUpDown { Maximum = 100000000000m, ThousandsSeparator = true, Size = new Size(120, 21), Name = "nudPrice" };
            btnAdd = new Button { Text = "افزودن", Name = "btnAdd" };
            btnDelete = new Button { Text = "حذف ردیف", Name = "btnDelete" };
            pnlTier = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34 };
            dgvList = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, ReadOnly = true, MultiSelect = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, BackgroundColor = Color.White, Name = "dgvList" };
            ((System.ComponentModel.ISupportInitialize)dgvList).BeginInit();
            SuspendLayout();
            goodTextBox.GoodSelected += goodTextBox_GoodSelected;
            btnAdd.Click += btnAdd_Click;
            btnDelete.Click += btnDelete_Click;
            pnlTier.Controls.AddRange(new Control[] { Caption("واحد:"), cmbUnit, Caption("از تعداد:"), nudFrom, Caption("تا تعداد:"), nudTo, Caption("قیمت:"), nudPrice, btnAdd, btnDelete });
            ClientSize = new Size(760, 420);
            Controls.Add(dgvList);
            Controls.Add(pnlTier);
            Controls.Add(goodTextBox);
            Name = "GoodPriceListForm";
            Text = "لیست قیمت";
            ((System.ComponentModel.ISupportInitialize)dgvList).EndInit();
            ResumeLayout(false);
        }
    }
}
