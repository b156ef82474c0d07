/*
 * Copies every row of tblPayCheque from another database on the server held in DataBaseClass,
 * named in the form's text box, and inserts each row again through PayChequeClass.Insert as a paid
 * cheque. A click on the import button first reads the whole source table into memory. It then
 * converts each row's ids and dates and inserts that row. The loop stops at the first failed
 * insert or exception and shows its message. Otherwise an information message appears once the
 * last row is done.
 */
using ValvoTo.Classes;
using ValvoTo.Classes.Cheque;
using ValvoTo.Classes.Global;
using MyMessageBoxNamespace;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace ValvoTo.Forms.ImportData
{
    public class ImportPayChequeForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Button btnImport;
        private TextBox txtDBName;

        public ImportPayChequeForm()
        {
            InitializeComponent();
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            // The whole copy runs inside one try. The first exception or failed insert stops the
            // loop and shows its message. Cheques inserted before it stay, because no transaction
            // wraps the inserts.
            try
            {
                SqlConnectionStringBuilder oConnBuilder = new SqlConnectionStringBuilder("Data Source=" + DataBaseClass.ServerIP + ";Persist Security Info=True;User ID=sa;Password=" + DataBaseClass.SQLPass + ";Connection Timeout= 1000000");
                // The catalog comes straight from the text box, which starts with the text
                // "DbName", so the user has to type the source database name before importing.
                oConnBuilder.InitialCatalog = txtDBName.Text;
                SqlConnection oSqlConn = new SqlConnection(oConnBuilder.ConnectionString);
                SqlDataAdapter oSqlAdp = new SqlDataAdapter("SELECT * FROM tblPayCheque", oSqlConn);
                DataTable _dt = new DataTable();
                // Fill opens the closed connection itself and closes it again, so the whole table
                // is loaded before any insert starts.
                oSqlAdp.Fill(_dt);

                for (int i = 0; i < _dt.Rows.Count; i++)
                {
                    // CSID, CourierID and PersonnelID are optional. A DBNull or non-Guid cell
                    // fails the `is Guid` test and leaves Guid.Empty.
                    Guid _csID = Guid.Empty;
                    if (_dt.Rows[i][PayChequeClass.Fields.CSID.ToString()] != null)
                    {
                        if (_dt.Rows[i][PayChequeClass.Fields.CSID.ToString()] is Guid)
                        {
                            _csID = ((Guid)_dt.Rows[i][PayChequeClass.Fields.CSID.ToString()]);
                        }
                    }

                    Guid _courierID = Guid.Empty;
                    if (_dt.Rows[i][PayChequeClass.Fields.CourierID.ToString()] != null)
                    {
                        if (_dt.Rows[i][PayChequeClass.Fields.CourierID.ToString()] is Guid)
                        {
                            _courierID = ((Guid)_dt.Rows[i][PayChequeClass.Fields.CourierID.ToString()]);
                        }
                    }

                    Guid _personnelID = Guid.Empty;
                    if (_dt.Rows[i][PayChequeClass.Fields.PersonnelID.ToString()] != null)
                    {
                        if (_dt.Rows[i][PayChequeClass.Fields.PersonnelID.ToString()] is Guid)
                        {
                            _personnelID = ((Guid)_dt.Rows[i][PayChequeClass.Fields.PersonnelID.ToString()]);
                        }
                    }

                    DateTime _dateSodor;
                    // The TryParse result is ignored, so a cell that does not parse as a date
                    // passes DateTime.MinValue on to the insert.
                    DateTime.TryParse(_dt.Rows[i][PayChequeClass.Fields.DateSodor.ToString()].ToString(), out _dateSodor);

                    DateTime _dateSarresid;
                    DateTime.TryParse(_dt.Rows[i][PayChequeClass.Fields.DateSarresid.ToString()].ToString(), out _dateSarresid);

                    string _strChequeID = "";

                    // Amount, BankID and BranchID are cast directly, so a DBNull or differently
                    // typed cell throws InvalidCastException, and the catch shows it and ends the
                    // import. Every row is inserted with the PardakhteCheck operation and the
                    // state GetStateOfOperation returns for it.
                    MethodReturn _mr = PayChequeClass.Insert(_csID, _courierID, _personnelID, _dt.Rows[i][PayChequeClass.Fields.ChequeNumber.ToString()].ToString(), (long)_dt.Rows[i][PayChequeClass.Fields.Amount.ToString()], (Guid)_dt.Rows[i][PayChequeClass.Fields.BankID.ToString()], (Guid)_dt.Rows[i][PayChequeClass.Fields.BranchID.ToString()], _dt.Rows[i][PayChequeClass.Fields.City.ToString()].ToString(), _dt.Rows[i][PayChequeClass.Fields.DarVajh.ToString()].ToString(), _dt.Rows[i][PayChequeClass.Fields.Babate.ToString()].ToString(), _dt.Rows[i][PayChequeClass.Fields.Getter.ToString()].ToString(), _dateSodor, _dateSarresid, ChequeUtilityClass.GetStateOfOperation(ChequeUtilityClass.ChequeOperation.PardakhteCheck), _dt.Rows[i][PayChequeClass.Fields.Description.ToString()].ToString(), ChequeUtilityClass.ChequeOperation.PardakhteCheck, false, true, _dt.Rows[i][PayChequeClass.Fields.ChequeManualNumber.ToString()].ToString(), ref _strChequeID);
                    if (!_mr.WorkProperly)
                    {
                        // Falls back to the default save-stop text when the insert gives an empty
                        // message. The return skips the completion message.
                        MyMessageBox.Show(_mr.Message != string.Empty ? _mr.Message : Properties.MyStrings.Default.SaveStopUnknownReason, "", MyMessageBoxIcon.Error);
                        return;
                    }
                }

                MyMessageBox.Show("انجام شد", "", MyMessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MyMessageBox.Show(ex.Message, "", MyMessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Releases the designer container only on an explicit dispose, then lets Form release the
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the database-name box above the button, wires the button's Click to
        /// btnImport_Click and fixes the border so the form cannot be resized.
        /// </summary>
        private void InitializeComponent()
        {
            btnImport = new Button();
            txtDBName = new TextBox();
            SuspendLayout();
            btnImport.Location = new Point(40, 83);
            btnImport.Name = "btnImport";
            btnImport.Size = new Size(203, 83);
            btnImport.TabIndex = 0;
            btnImport.Text = "Import";
            btnImport.UseVisualStyleBackColor = true;
            btnImport.Click += new EventHandler(btnImport_Click);
            txtDBName.Location = new Point(40, 37);
            txtDBName.Name = "txtDBName";
            txtDBName.Size = new Size(203, 20);
            txtDBName.TabIndex = 1;
            txtDBName.Text = "DbName";
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(284, 178);
            Controls.Add(txtDBName);
            Controls.Add(btnImport);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Name = "ImportPayChequeForm";
            Text = "ImportPayCheque";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
