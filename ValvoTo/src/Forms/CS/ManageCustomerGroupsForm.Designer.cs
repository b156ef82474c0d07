using System.Drawing;
using System.Windows.Forms;

namespace ValvoTo.Forms.CS
{
    partial class ManageCustomerGroupsForm
    {
        private FlowLayoutPanel pnlFields;
        private TextBox txtName;
        private TextBox txtDescription;
        private NumericUpDown nudLevel;
        private NumericUpDown nudOneTimeAmount;
        private NumericUpDown nudMonth;
        private NumericUpDown nudMonthAmount;
        private NumericUpDown nudTotalAmount;
        private ComboBox cmbDefaultPrice;
        private Button btnNew;
        private Button btnSave;
        private Button btnDelete;
        private DataGridView dgvGroups;
        private DataGridView dgvCustomers;

        private static Label Caption(string text) => new Label { Text = text, AutoSize = true, Margin = new Padding(3, 8, 3, 0) };

        private static NumericUpDown Amount(string name) => new NumericUpDown { Maximum = 100000000000m, ThousandsSeparator = true, Size = new Size(110, 21), Name = name };

        private static DataGridView Grid(string name) => new DataGridView { AllowUserToAddRows = false, AllowUserToDeleteRows = false, ReadOnly = true, MultiSelect = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells, BackgroundColor = Color.White, Name = name };

        private void InitializeComponent()
        {
            txtName = new TextBox { Size = new Size(160, 21), Name = "txtName" };
            txtDescription = new TextBox { Size = new Size(250, 21), Name = "txtDescription" };
            nudLevel = new NumericUpDown { Minimum = 1, Maximum = 1000, Size = new Size(60, 21), Name = "nudLevel" };
            nudOneTimeAmount = Amount("nudOneTimeAmount");
            nudMonth = new NumericUpDown { Maximum = 120, Size = new Size(60, 21), Name = "nudMonth" };
            nudMonthAmount = Amount("nudMonthAmount");
            nudTotalAmount = Amount("nudTotalAmount");
            cmbDefaultPrice = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Size = new Size(130, 21), Name = "cmbDefaultPrice" };
            btnNew = new Button { Text = "جدید", Name = "btnNew" };
            btnSave = new Button { Text = "ذخیره", Name = "btnSave" };
            btnDelete = new Button { Text = "حذف", Name = "btnDelete" };
            pnlFields = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 96 };
            dgvGroups = Grid("dgvGroups");
            dgvGroups.Dock = DockStyle.Fill;
            dgvCustomers = Grid("dgvCustomers");
            dgvCustomers.Dock = DockStyle.Bottom;
            dgvCustomers.Height = 160;
            ((System.ComponentModel.ISupportInitialize)dgvGroups).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dgvCustomers).BeginInit();
            SuspendLayout();
            pnlFields.Controls.AddRange(new Control[] {
                Caption("نام گروه:"), txtName, Caption("ردیف:"), nudLevel, Caption("توضیحات:"), txtDescription,
                Caption("مبلغ در یک خرید:"), nudOneTimeAmount, Caption("ماه:"), nudMonth, Caption("مبلغ در ماه:"), nudMonthAmount,
                Caption("مبلغ در کل:"), nudTotalAmount, Caption("قیمت پیش فرض:"), cmbDefaultPrice, btnNew, btnSave, btnDelete });
            btnNew.Click += btnNew_Click;
            btnSave.Click += btnSave_Click;
            btnDelete.Click += btnDelete_Click;
            dgvGroups.SelectionChanged += dgvGroups_SelectionChanged;
            ClientSize = new Size(820, 520);
            Controls.Add(dgvGroups);
            Controls.Add(dgvCustomers);
            Controls.Add(pnlFields);
            Name = "ManageCustomerGroupsForm";
            Text = "گروه بندی مشتریان";
            Load += ManageCustomerGroupsForm_Load;
            ((System.ComponentModel.ISupportInitialize)dgvGroups).EndInit();
            ((System.ComponentModel.ISupportInitialize)dgvCustomers).EndInit();
            ResumeLayout(false);
        }
    }
}
