/*
 * Copies sale documents from another database on the same server into this system, signing in as
 * sa with the configured password. The database name is taken from the text box. Clicking Import
 * reads every row of tblSaleHeaderDocs and turns its amounts and IDs into local values. For each
 * header it loads the matching rows of tblSaleDetailDocs and rebuilds them as a sale-grid table,
 * keeping only goods that exist locally. SaveSaleDoc then writes the header, its lines, the ledger
 * entries, the customer credit use and the cash and card payment records, in that order. Each
 * document is saved on its own, so a failure in one does not undo the others.
 */
using ValvoTo.Classes;
using ValvoTo.Classes.Moein;
using MyMessageBoxNamespace;
using System;
using System.Data;
using System.Data.SqlClient;

namespace ValvoTo.Forms.ImportData
{
    /// <summary>
    /// Admin window that rebuilds each row of tblSaleHeaderDocs, from the named database, as a new
    /// sale document here, with its lines, customer ledger entries and payments.
    /// </summary>
    public class ImportSaleDocsForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Dispose releases this container only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The only action on the window; its Click handler runs the whole import synchronously on
        /// the UI thread, so the window does not respond until every document is processed.
        /// </summary>
        private System.Windows.Forms.Button btnImport;
        /// <summary>
        /// Its Text becomes the InitialCatalog for the header query and for every detail query, and
        /// starts as "DbName" until the user edits it.
        /// </summary>
        private System.Windows.Forms.TextBox txtDBName;

        /// <summary>
        /// Builds the two controls and wires the Import click; nothing is read from any database
        /// until the button is pressed.
        /// </summary>
        public ImportSaleDocsForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads all headers once, then for each header runs one detail query and one SaveSaleDoc
        /// call, so the number of database round trips grows with the number of documents.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            // One try covers everything, so an exception ends the loop and documents already saved
            // remain. Failures inside SaveSaleDoc only show a message box, and the loop goes on to
            // the next document.
            try
            {
                // The same connection is reused for the detail queries, and each Fill opens and
                // closes it.
                SqlConnectionStringBuilder oConnBuilder = new SqlConnectionStringBuilder("Data Source=" + ValvoTo.Classes.Global.DataBaseClass.ServerIP + ";Persist Security Info=True;User ID=sa;Password=" + ValvoTo.Classes.Global.DataBaseClass.SQLPass + ";Connection Timeout= 1000000");
                // The text box value is used as the catalog name exactly as typed, after the fixed
                // server, login and timeout from the base string.
                oConnBuilder.InitialCatalog = txtDBName.Text;
                SqlConnection oSqlConn = new SqlConnection(oConnBuilder.ConnectionString);
                // SELECT * means every column below is looked up by name; if a named column is
                // missing, the DataRow indexer throws ArgumentException and the catch ends the
                // import.
                SqlDataAdapter oSqlAdp = new SqlDataAdapter("SELECT * FROM tblSaleHeaderDocs", oSqlConn);
                DataTable _dt = new DataTable();
                // All header rows are loaded into memory before the first insert, so rows added to
                // the source during the import are not picked up.
                oSqlAdp.Fill(_dt);

                // No ORDER BY is used, so documents are created here in whatever order the server
                // returns them.
                for (int i = 0; i < _dt.Rows.Count; i++)
                {
                    // Amounts go through ToString and TryParse, so NULL or non-numeric values
                    // become 0 instead of throwing.
                    long _getByCash = 0;
                    // Example: "12500" gives 12500, a NULL column gives "" and stays 0, and "12.5"
                    // fails the long parse and also stays 0.
                    long.TryParse(_dt.Rows[i][Classes.Sale.SaleHeaderDocClass.Fields.GetByCash.ToString()].ToString(), out _getByCash);

                    // The card amount is read from the GetByBranch column.
                    long _getByCart = 0;
                    long.TryParse(_dt.Rows[i][Classes.Sale.SaleHeaderDocClass.Fields.GetByBranch.ToString()].ToString(), out _getByCart);

                    long _getByCreadit = 0;
                    // This credit amount is passed later to UsedCreditCustomer and is also stored
                    // on the header.
                    long.TryParse(_dt.Rows[i][Classes.Sale.SaleHeaderDocClass.Fields.GetByCredit.ToString()].ToString(), out _getByCreadit);

                    long _getByDiscount = 0;
                    long.TryParse(_dt.Rows[i][Classes.Sale.SaleHeaderDocClass.Fields.GetByDiscount.ToString()].ToString(), out _getByDiscount);

                    long _nebTotalAmount = 0;
                    // TotalPrice is the gross figure before discount, tax and adjustments; the
                    // payable amount below is derived from it.
                    long.TryParse(_dt.Rows[i][Classes.Sale.SaleHeaderDocClass.Fields.TotalPrice.ToString()].ToString(), out _nebTotalAmount);

                    long _nebTotalDiscount = 0;
                    long.TryParse(_dt.Rows[i][Classes.Sale.SaleHeaderDocClass.Fields.TotalDiscount.ToString()].ToString(), out _nebTotalDiscount);

                    long _nebTotalTax = 0;
                    long.TryParse(_dt.Rows[i][Classes.Sale.SaleHeaderDocClass.Fields.TotalTax.ToString()].ToString(), out _nebTotalTax);

                    long _nebDecrease = 0;
                    long.TryParse(_dt.Rows[i][Classes.Sale.SaleHeaderDocClass.Fields.Decrease.ToString()].ToString(), out _nebDecrease);

                    long _nebIncrease = 0;
                    long.TryParse(_dt.Rows[i][Classes.Sale.SaleHeaderDocClass.Fields.Increase.ToString()].ToString(), out _nebIncrease);

                    // A NULL description becomes an empty string through DBNull.ToString.
                    string _txtDescription = _dt.Rows[i][Classes.Sale.SaleHeaderDocClass.Fields.Description.ToString()].ToString();

                    // NULL or non-GUID values leave Guid.Empty.
                    Guid _branchID = Guid.Empty;
                    if (_dt.Rows[i][Classes.Sale.SaleHeaderDocClass.Fields.GetByBranchID.ToString()] != null)
                    {
                        if (_dt.Rows[i][Classes.Sale.SaleHeaderDocClass.Fields.GetByBranchID.ToString()] is Guid)
                        {
                            // The GUID is rebuilt from its string form rather than cast, which
                            // yields the same value once the is Guid test has passed.
                            _branchID = new Guid(_dt.Rows[i][Classes.Sale.SaleHeaderDocClass.Fields.GetByBranchID.ToString()].ToString());
                        }
                    }

                    Guid _cashID = Guid.Empty;
                    if (_dt.Rows[i][Classes.Sale.SaleHeaderDocClass.Fields.GetByCashID.ToString()] != null)
                    {
                        if (_dt.Rows[i][Classes.Sale.SaleHeaderDocClass.Fields.GetByCashID.ToString()] is Guid)
                        {
                            _cashID = new Guid(_dt.Rows[i][Classes.Sale.SaleHeaderDocClass.Fields.GetByCashID.ToString()].ToString());
                        }
                    }

                    // When the customer stays Guid.Empty, SaveSaleDoc skips the customer's sale
                    // ledger entry.
                    Guid _customerID = Guid.Empty;
                    if (_dt.Rows[i][Classes.Sale.SaleHeaderDocClass.Fields.CustomerID.ToString()] != null)
                    {
                        if (_dt.Rows[i][Classes.Sale.SaleHeaderDocClass.Fields.CustomerID.ToString()] is Guid)
                        {
                            _customerID = new Guid(_dt.Rows[i][Classes.Sale.SaleHeaderDocClass.Fields.CustomerID.ToString()].ToString());
                        }
                    }

                    // Example: a total of 1000, a discount of 100, tax of 90, a decrease of 40 and
                    // no increase give 950.
                    long nebTotalPaybleAmount = (_nebTotalAmount - _nebTotalDiscount) + _nebTotalTax - _nebDecrease + _nebIncrease;


                    // Lines are matched on the header row's HeaderID column.
                    SqlDataAdapter _oSqlAdpDet = new SqlDataAdapter("SELECT * FROM tblSaleDetailDocs WHERE [HeaderDocID] = @HeaderDocID", oSqlConn);
                    // The HeaderID value is sent as a string parameter, so SQL Server converts it
                    // when comparing with HeaderDocID.
                    _oSqlAdpDet.SelectCommand.Parameters.AddWithValue("@HeaderDocID", (object)_dt.Rows[i]["HeaderID"]?.ToString() ?? DBNull.Value);
                    DataTable _dtDet = new DataTable();
                    // A fresh table is filled for each header, so each document's lines come from
                    // its own query.
                    _oSqlAdpDet.Fill(_dtDet);

                    // Column names come from the sale grid's GridColumnsName. This table is passed
                    // to both the header insert and the detail insert.
                    DataTable _dtDocDetails = new DataTable();
                    // Columns not set for a row below stay DBNull; Count and MainCount are
                    // decimal, so fractional quantities carry over.
                    _dtDocDetails.Columns.Add(UserControls.Sale.SaleUserControl.GridColumnsName.GoodID.ToString(), typeof(Guid));
                    _dtDocDetails.Columns.Add(UserControls.Sale.SaleUserControl.GridColumnsName.Row.ToString(), typeof(int));
                    _dtDocDetails.Columns.Add(UserControls.Sale.SaleUserControl.GridColumnsName.GoodName.ToString(), typeof(string));
                    _dtDocDetails.Columns.Add(UserControls.Sale.SaleUserControl.GridColumnsName.Count.ToString(), typeof(decimal));
                    _dtDocDetails.Columns.Add(UserControls.Sale.SaleUserControl.GridColumnsName.UnitPrice.ToString(), typeof(long));
                    _dtDocDetails.Columns.Add(UserControls.Sale.SaleUserControl.GridColumnsName.Unit.ToString(), typeof(string));
                    _dtDocDetails.Columns.Add(UserControls.Sale.SaleUserControl.GridColumnsName.ManualDiscount.ToString(), typeof(long));
                    _dtDocDetails.Columns.Add(UserControls.Sale.SaleUserControl.GridColumnsName.AutoDiscount.ToString(), typeof(long));
                    _dtDocDetails.Columns.Add(UserControls.Sale.SaleUserControl.GridColumnsName.HaseTax.ToString(), typeof(bool));
                    _dtDocDetails.Columns.Add(UserControls.Sale.SaleUserControl.GridColumnsName.HaseToll.ToString(), typeof(bool));
                    _dtDocDetails.Columns.Add(UserControls.Sale.SaleUserControl.GridColumnsName.TaxAndToll.ToString(), typeof(long));
                    _dtDocDetails.Columns.Add(UserControls.Sale.SaleUserControl.GridColumnsName.TotalPrice.ToString(), typeof(long));
                    _dtDocDetails.Columns.Add(UserControls.Sale.SaleUserControl.GridColumnsName.GoodGroupID.ToString(), typeof(Guid));
                    _dtDocDetails.Columns.Add(UserControls.Sale.SaleUserControl.GridColumnsName.MainCount.ToString(), typeof(decimal));
                    _dtDocDetails.Columns.Add(UserControls.Sale.SaleUserControl.GridColumnsName.GoodCode.ToString(), typeof(string));
                    _dtDocDetails.Columns.Add(UserControls.Sale.SaleUserControl.GridColumnsName.DetailDocID.ToString(), typeof(string));

                    // GoodID must be a non-null GUID, or the cast throws and ends the import.
                    for (int j = 0; j < _dtDet.Rows.Count; j++)
                    {
                        // The good is loaded from the current database by the source line's
                        // GoodID; a null result means no local good has that ID.
                        ValvoTo.Classes.Goods.Good good = ValvoTo.Classes.Goods.Good.Load((Guid)_dtDet.Rows[j][Classes.Sale.SaleDetailDocClass.Fields.GoodID.ToString()]);
                        // Lines whose good is missing from the current database are dropped. Row
                        // keeps the source position, so numbering can have gaps, e.g. 1, 3.
                        if (good != null)
                        {
                            DataRow _dr = _dtDocDetails.NewRow();
                            _dr[UserControls.Sale.SaleUserControl.GridColumnsName.GoodID.ToString()] = _dtDet.Rows[j][Classes.Sale.SaleDetailDocClass.Fields.GoodID.ToString()];
                            _dr[UserControls.Sale.SaleUserControl.GridColumnsName.Row.ToString()] = j + 1;
                            _dr[UserControls.Sale.SaleUserControl.GridColumnsName.GoodName.ToString()] = good.GoodName;
                            _dr[UserControls.Sale.SaleUserControl.GridColumnsName.UnitPrice.ToString()] = _dtDet.Rows[j][Classes.Sale.SaleDetailDocClass.Fields.UnitPrice.ToString()];
                            // The unit name comes from the local good's main unit, not from the
                            // source line.
                            _dr[UserControls.Sale.SaleUserControl.GridColumnsName.Unit.ToString()] = good.MainUnit.ObjectValue.GoodName;
                            _dr[UserControls.Sale.SaleUserControl.GridColumnsName.ManualDiscount.ToString()] = _dtDet.Rows[j][Classes.Sale.SaleDetailDocClass.Fields.ManualDiscount.ToString()];
                            _dr[UserControls.Sale.SaleUserControl.GridColumnsName.AutoDiscount.ToString()] = _dtDet.Rows[j][Classes.Sale.SaleDetailDocClass.Fields.AutoDiscount.ToString()];
                            // The tax flags are always false, and only the stored TaxAndToll
                            // amount carries over.
                            _dr[UserControls.Sale.SaleUserControl.GridColumnsName.HaseTax.ToString()] = false;
                            _dr[UserControls.Sale.SaleUserControl.GridColumnsName.HaseToll.ToString()] = false;
                            _dr[UserControls.Sale.SaleUserControl.GridColumnsName.TaxAndToll.ToString()] = _dtDet.Rows[j][Classes.Sale.SaleDetailDocClass.Fields.TaxAndToll.ToString()];
                            // The line total is copied from the source as stored and is not
                            // recomputed from Count and UnitPrice.
                            _dr[UserControls.Sale.SaleUserControl.GridColumnsName.TotalPrice.ToString()] = _dtDet.Rows[j][Classes.Sale.SaleDetailDocClass.Fields.TotalPrice.ToString()];
                            _dr[UserControls.Sale.SaleUserControl.GridColumnsName.GoodGroupID.ToString()] = good.GroupID;
                            _dr[UserControls.Sale.SaleUserControl.GridColumnsName.Count.ToString()] = _dtDet.Rows[j][Classes.Sale.SaleDetailDocClass.Fields.Count.ToString()];
                            // MainCount takes the same value as Count.
                            _dr[UserControls.Sale.SaleUserControl.GridColumnsName.MainCount.ToString()] = _dtDet.Rows[j][Classes.Sale.SaleDetailDocClass.Fields.Count.ToString()];
                            // The good code comes from the local good's properties, keyed by
                            // GoodCodePropertyID.
                            _dr[UserControls.Sale.SaleUserControl.GridColumnsName.GoodCode.ToString()] = good.Properties[Classes.Global.BaseObjects.GoodCodePropertyID].Value;
                            // Each rebuilt line gets Guid.Empty as its detail ID.
                            _dr[UserControls.Sale.SaleUserControl.GridColumnsName.DetailDocID.ToString()] = Guid.Empty;
                            _dtDocDetails.Rows.Add(_dr);
                        }
                    }

                    // A header with no surviving lines is still saved, with an empty detail table.
                    SaveSaleDoc(_dtDocDetails, _customerID, _getByCash, _getByCart, _getByCreadit, _getByDiscount, nebTotalPaybleAmount, _nebTotalAmount, _nebTotalDiscount, _nebTotalTax, _nebDecrease, _nebIncrease, _txtDescription, _branchID, _cashID);

                }
                // Shown even when SaveSaleDoc reported failures for some documents, because those
                // only raise their own message boxes and do not stop the loop.
                MyMessageBoxNamespace.MyMessageBox.Show("انجام شد", "", MyMessageBoxNamespace.MyMessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MyMessageBoxNamespace.MyMessageBox.Show(ex.Message, "", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Steps run in order. The header is saved first. The lines follow only if the header
        /// reported success and a row ID. Ledger and payment records follow only if the lines
        /// saved. Nothing earlier is undone when a later step fails.
        /// </summary>
        private void SaveSaleDoc(DataTable _dtDocDetails, Guid _customerID, long getByCash, long getByCart, long getByCreadit, long getByDiscount, long nebTotalPaybleAmount, long nebTotalAmount, long nebTotalDiscount, long nebTotalTax, long nebDecrease, long nebIncrease, string txtDescription, Guid branchID, Guid cashID)
        {
            // Both values are filled by ref from the header insert. _mainID is passed on to the
            // detail insert, and _mainCodeRef is used in the ledger descriptions.
            long _mainID = 0;
            long _mainCodeRef = 0;
            Classes.Global.MethodReturn _mrHeader = new Classes.Global.MethodReturn();
            // The header receives the detail table as well, along with cashID, branchID and the
            // cash, card, credit and discount amounts; the remaining amount slots get 0.
            _mrHeader = Classes.Sale.SaleHeaderDocClass.Insert(_customerID, nebTotalAmount, nebTotalDiscount, nebTotalTax, nebDecrease, nebIncrease, txtDescription, _dtDocDetails, false, ref _mainID, ref _mainCodeRef, Guid.Empty, cashID, branchID, Guid.Empty, getByCash, getByCart, 0, getByCreadit, 0, getByDiscount, 0);
            // Both checks are needed, because the detail insert and every later entry refer to
            // InsertedRowID.
            if (_mrHeader.WorkProperly && _mrHeader.InsertedRowID != Guid.Empty)
            {
                Classes.Global.MethodReturn _mrDetail = new Classes.Global.MethodReturn();
                // The lines are tied to the new header through InsertedRowID and _mainID, and are
                // saved for the same customer.
                _mrDetail = Classes.Sale.SaleDetailDocClass.Insert(_mrHeader.InsertedRowID, _dtDocDetails, false, _customerID, _mainID, false);
                if (_mrDetail.WorkProperly)
                {

                    {
                        // _mainCodeRef is the document number returned by the header insert.
                        string desc = "بابت سند فروش به شماره " + _mainCodeRef.ToString();

                        // Skipped when there is no customer and when the payable amount is zero or
                        // negative.
                        if (_customerID != Guid.Empty && nebTotalPaybleAmount > 0)
                        {
                            // The sale puts the payable amount in the third argument and 0 in the
                            // second, while the payment entries below put their amounts in the
                            // second. For example, a payable of 950 paid fully in cash gives 0/950
                            // here and 950/0 below.
                            MoeinClass.Insert(desc, 0, nebTotalPaybleAmount, (int)DBTables.CS, _customerID, (int)DocTypes.SaleDocID,
                                _mrHeader.InsertedRowID, 0, Guid.Empty, Guid.Empty, false);
                        }

                        // Runs even when _customerID is Guid.Empty.
                        if (getByCreadit != 0)
                        {
                            // Records that the customer used getByCreadit of their credit on this
                            // sale.
                            Classes.CS.CSClass.UsedCreditCustomer(_customerID, getByCreadit);
                        }

                        // The discount is posted twice, in opposite amount positions, once with
                        // code 16 and once with code 1.
                        if (getByDiscount != 0) //0estefadeAzhesabeTakhfifat
                        {
                            MoeinClass.Insert(desc, 0, getByDiscount, (int)DBTables.CSDiscount, _customerID, (int)DocTypes.SaleDocID,
                                _mrHeader.InsertedRowID, 0, Guid.Empty, Guid.Empty, false);
                            MoeinClass.Insert("پرداخت از حساب تخفیفات " + desc, getByDiscount, 0, (int)DBTables.CS, _customerID, (int)DocTypes.SaleDocID,
                                _mrHeader.InsertedRowID, 0, Guid.Empty, Guid.Empty, false);
                        }

                        // Cash payments create a money record first, then a ledger entry that
                        // links back to it.
                        if (getByCash != 0)
                        {
                            string _hesabdariKol = string.Empty;
                            // The money record goes to CashClass.SelectedCash, not to the cashID
                            // read from the source row. It is dated now, not at the original sale.
                            Classes.Global.MethodReturn _mrPM = Classes.Money.GetMoneyClass.Insert(_customerID, Guid.Empty, Guid.Empty, getByCash, ValvoTo.Classes.Cash.CashClass.SelectedCash, DateTime.Now, desc, false, getByCash, ref _hesabdariKol);
                            // The ledger entry is written only when the money record succeeded. On
                            // failure the header and lines stay, and a message box appears for
                            // this document.
                            if (_mrPM.WorkProperly)
                            {
                                // The entry is tied to both the sale (SaleDocID with the header's
                                // row ID) and the new money record (GetMoneyDocID with
                                // _mrPM.InsertedRowID).
                                MoeinClass.Insert("پرداخت نقدی " + desc, getByCash, 0, (int)DBTables.CS, _customerID, (int)DocTypes.SaleDocID,
                                    _mrHeader.InsertedRowID, (int)DocTypes.GetMoneyDocID, _mrPM.InsertedRowID, Guid.Empty, true);
                            }
                            else
                            {
                                MyMessageBoxNamespace.MyMessageBox.Show(_mrPM.Message, "خطا", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                            }
                        }

                        // Card payments follow the same two steps as cash: an order record, then a
                        // linked ledger entry.
                        if (getByCart != 0)
                        {
                            string _hesabdariKol = string.Empty;
                            // Card payments are recorded against the branch read from the source
                            // row, dated now.
                            Classes.Global.MethodReturn _mrR = Classes.Order.GetOrderClass.Insert(_customerID, Guid.Empty, Guid.Empty, getByCart, branchID, DateTime.Now, desc, false, getByCart, ref _hesabdariKol);
                            if (_mrR.WorkProperly)
                            {
                                // Unlike the cash entry, this one also carries branchID, and it
                                // links to the order record through GetOrderDocID.
                                MoeinClass.Insert("پرداخت با کارت " + desc, getByCart, 0, (int)DBTables.CS, _customerID, (int)DocTypes.SaleDocID,
                                    _mrHeader.InsertedRowID, (int)DocTypes.GetOrderDocID, _mrR.InsertedRowID, branchID, true);

                            }
                            else
                            {
                                MyMessageBoxNamespace.MyMessageBox.Show(_mrR.Message, "خطا", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                            }
                        }

                    }

                }
                else
                {

                    // An empty message falls back to a generic text.
                    if (_mrDetail.Message != String.Empty)
                    {
                        // A failed line insert leaves the header already saved; only this message
                        // reports it.
                        MyMessageBoxNamespace.MyMessageBox.Show(_mrDetail.Message, "خطا", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                    }
                    else
                    {
                        MyMessageBoxNamespace.MyMessageBox.Show(Properties.MyStrings.Default.SaveStopUnknownReason, "خطا", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                    }

                }
            }
            else
            {
                // When the header fails or returns no row ID, no lines, ledger entries or payments
                // are written for this document.
                if (_mrHeader.Message != String.Empty)
                {
                    MyMessageBoxNamespace.MyMessageBox.Show(_mrHeader.Message, "خطا", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                }
                else
                {
                    MyMessageBoxNamespace.MyMessageBox.Show(Properties.MyStrings.Default.SaveStopUnknownReason, "خطا", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                }
            }
        }


        /// <summary>
        /// When disposing, the component container is released before the base form disposes its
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
        /// Creates the text box and the button, wires the button's Click, and sets a fixed single
        /// border so the 284 by 178 client area cannot be resized; layout is suspended while the
        /// controls are placed.
        /// </summary>
        private void InitializeComponent()
        {
            btnImport = new System.Windows.Forms.Button();
            txtDBName = new System.Windows.Forms.TextBox();
            SuspendLayout();
            btnImport.Location = new System.Drawing.Point(40, 83);
            btnImport.Name = "btnImport";
            btnImport.Size = new System.Drawing.Size(203, 83);
            btnImport.TabIndex = 0;
            btnImport.Text = "Import";
            btnImport.UseVisualStyleBackColor = true;
            btnImport.Click += new System.EventHandler(btnImport_Click);
            txtDBName.Location = new System.Drawing.Point(40, 37);
            txtDBName.Name = "txtDBName";
            txtDBName.Size = new System.Drawing.Size(203, 20);
            txtDBName.TabIndex = 1;
            txtDBName.Text = "DbName";
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(284, 178);
            Controls.Add(txtDBName);
            Controls.Add(btnImport);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            Name = "ImportSaleDocsForm";
            Text = "ImportSaleDocs";
            ResumeLayout(false);
            PerformLayout();
        }

    }
}
