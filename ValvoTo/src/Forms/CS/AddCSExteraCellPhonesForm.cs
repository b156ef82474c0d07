using System;
using System.Data;
using System.Windows.Forms;
using ValvoTo.Forms.Global;

namespace ValvoTo.Forms.CS
{
    /// <summary>
    /// Edits a customer's three extra cell phones (CSClass.Fields CP1..CP3) with the name of each
    /// owner (CPLN1..CPLN3). DataSource is a one-row table of those six columns after OK, and the
    /// table that was passed in (possibly null) otherwise.
    /// </summary>
    public partial class AddCSExteraCellPhonesForm : ForInheritForm
    {
        private readonly TextBox[] _phones, _names;

        public DataTable DataSource { get; private set; }

        public AddCSExteraCellPhonesForm(DataTable dataSource)
        {
            InitializeComponent();
            _phones = new[] { txtCP1, txtCP2, txtCP3 };
            _names = new[] { txtCPLN1, txtCPLN2, txtCPLN3 };
            DataSource = dataSource;
            if (dataSource != null && dataSource.Rows.Count > 0)
                for (int i = 0; i < 3; i++)
                {
                    _phones[i].Text = dataSource.Rows[0]["CP" + (i + 1)].ToString();
                    _names[i].Text = dataSource.Rows[0]["CPLN" + (i + 1)].ToString();
                }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DataTable table = new DataTable();
            for (int i = 1; i <= 3; i++)
                table.Columns.AddRange(new[] { new DataColumn("CP" + i), new DataColumn("CPLN" + i) });
            DataRow row = table.NewRow();
            for (int i = 0; i < 3; i++)
            {
                row["CP" + (i + 1)] = _phones[i].Text.Trim();
                row["CPLN" + (i + 1)] = _names[i].Text.Trim();
            }
            table.Rows.Add(row);
            DataSource = table;
        }
    }
}
