using System.Drawing;
using System.Windows.Forms;
using ValvoTo.UserControls.Global;

namespace ValvoTo.Forms.Engin
{
    partial class ShowGoodInfoForm
    {
        private GoodTextBoxUserControl goodTextBox;
        private Label lblGood;
        private Label lblTotalCount;
        private DataGridView dgvProps;
        private DataGridView dgvStores;

        private void InitializeComponent()
        {
            goodTextBox = new GoodTextBoxUserControl { Dock = DockStyle.Top, Name = "goodTextBox" };
            lblGood = new Label { Dock = DockStyle.Top, Height = 24, Font = new Font("Tahoma", 10F, FontStyle.Bold), Text = "---", Name = "lblGood" };
            lblTotalCount = new Label { Dock = DockStyle.Bottom, Height = 24, Name = "lblTotalCount" };
            dgvProps = new DataGridView { Dock = DockStyle.Fill, Name = "dgvProps" };
            dgvStores = new DataGridView { Dock = DockStyle.Bottom, Height = 130, Name = "dgvStores" };
            foreach (DataGridView grid in new[] { dgvProps, dgvStores })
            {
                grid.ReadOnly = true;
                grid.AllowUserToAddRows = grid.AllowUserToDeleteRows = grid.RowHeadersVisible = false;
                grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            }
            SuspendLayout();
            goodTextBox.GoodSelected += goodTextBox_GoodSelected;
            ClientSize = new Size(600, 520);
            Controls.Add(dgvProps);
            Controls.Add(dgvStores);
            Controls.Add(lblTotalCount);
            Controls.Add(lblGood);
            Controls.Add(goodTextBox);
            Name = "ShowGoodInfoForm";
            Text = "مشخصات کالا";
            ResumeLayout(false);
        }
    }
}
