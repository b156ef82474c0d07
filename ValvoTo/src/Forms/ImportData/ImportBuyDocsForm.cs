/*
 * Copies purchase documents from a database named in the text box, on the server that
 * DataBaseClass points to, into the application's own records. The button handler reads every row
 * of tblBuyHeaderDocs and loads that header's rows from tblBuyDetailDocs. It reshapes them into a
 * table whose columns follow BuyForm.GridColumnsName and passes the table with the header values
 * to SaveBuyDoc. SaveBuyDoc writes the header through BuyHeaderDocClass.Insert, then each row
 * through BuyDetailDocClass.Insert, tied to the IDs the header insert returned. A failed save
 * shows a message and the loop goes on to the next header, while an exception ends the whole
 * import.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using ValvoTo.Classes.Buy;
using ValvoTo.Classes.Cash;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Goods;
using ValvoTo.Forms.Buy;
using ValvoTo.Properties;
using ValvoTo.UserControls.Engin.PersianCalenderCombo;
using MyMessageBoxNamespace;

namespace ValvoTo.Forms.ImportData
{
    public class ImportBuyDocsForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private Button btnImport;
        /// <summary>
        /// Its text becomes the InitialCatalog of the source connection. The designer default is
        /// "DbName", so it must be edited before importing.
        /// </summary>
        private TextBox txtDBName;

        public ImportBuyDocsForm()
        {
            InitializeComponent();
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the catalog comes from the form. The server address and password come from
                // DataBaseClass, so the source database has to live on that same server.
                SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder
                {
                    DataSource = DataBaseClass.ServerIP,
                    InitialCatalog = txtDBName.Text,
                    PersistSecurityInfo = true,
                    UserID = "sa",
                    Password = DataBaseClass.SQLPass,
                    ConnectTimeout = 1000000
                };
                SqlConnection connection = new SqlConnection(builder.ConnectionString);
                // The connection is never opened here, so each Fill opens it and closes it again
                // around its own query.
                SqlDataAdapter selectCommand = new SqlDataAdapter("SELECT * FROM tblBuyHeaderDocs", connection);

                DataTable dt = new DataTable();
                selectCommand.Fill(dt);

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // A DBNull cell is not null, so it passes the first check, but the "is Guid"
                    // test rejects it. Any non-Guid value leaves branchId as Guid.Empty.
                    Guid branchId = Guid.Empty;
                    if (dt.Rows[i][BuyHeaderDocClass.Fields.FromBranch.ToString()] != null)
                    {
                        if (dt.Rows[i][BuyHeaderDocClass.Fields.FromBranch.ToString()] is Guid)
                        {
                            branchId = (Guid)dt.Rows[i][BuyHeaderDocClass.Fields.FromBranch.ToString()];
                        }
                    }

                    // Cash and store are taken from the running application, not from the source
                    // row, so every imported document gets the currently selected cash and the
                    // sale store.
                    Guid cashID = CashClass.SelectedCash;
                    // These direct casts throw on DBNull or any non-Guid value. The catch below
                    // then ends the import, and later headers are not read.
                    Guid supplierID = (Guid)dt.Rows[i][BuyHeaderDocClass.Fields.SupplierID.ToString()];
                    Guid MarketerID = (Guid)dt.Rows[i][BuyHeaderDocClass.Fields.MarketerID.ToString()];
                    Guid StoreID = BaseObjects.SaleStoreID;
                    long nebTotalPrice = 0;
                    // TryParse sets the out value to 0 on failure, so a DBNull cell, whose
                    // ToString() is "", yields 0.
                    long.TryParse(dt.Rows[i][BuyHeaderDocClass.Fields.TotalPrice.ToString()].ToString(), out nebTotalPrice);
                    long nebTotalDiscount = 0;
                    long.TryParse(dt.Rows[i][BuyHeaderDocClass.Fields.TotalDiscount.ToString()].ToString(), out nebTotalDiscount);
                    long nebTotalTax = 0;
                    long.TryParse(dt.Rows[i][BuyHeaderDocClass.Fields.TotalTax.ToString()].ToString(), out nebTotalTax);
                    DateTime ManualDate = DateTime.Now;
                    // On a failed parse the out parameter becomes DateTime.MinValue, so the
                    // DateTime.Now initializer is not kept.
                    DateTime.TryParse(dt.Rows[i][BuyHeaderDocClass.Fields.ManualDate.ToString()].ToString(), out ManualDate);
                    string txtDescription = dt.Rows[i][BuyHeaderDocClass.Fields.Description.ToString()].ToString();
                    long nebManualDocNumber = 0;
                    long.TryParse(dt.Rows[i][BuyHeaderDocClass.Fields.ManualDocNumber.ToString()].ToString(), out nebManualDocNumber);


                    long _payByCash = 0;
                    long.TryParse(dt.Rows[i][BuyHeaderDocClass.Fields.PayByCash.ToString()].ToString(), out _payByCash);
                    long _payByBranch = 0;
                    long.TryParse(dt.Rows[i][BuyHeaderDocClass.Fields.PayByBranch.ToString()].ToString(), out _payByBranch);
                    long _payByCheque = 0;
                    long.TryParse(dt.Rows[i][BuyHeaderDocClass.Fields.PayByCheque.ToString()].ToString(), out _payByCheque);
                    long _payByCredit = 0;
                    long.TryParse(dt.Rows[i][BuyHeaderDocClass.Fields.PayByCredit.ToString()].ToString(), out _payByCredit);

                    // Detail rows are matched on the header's HeaderID column, passed as a string
                    // parameter. A new adapter runs per header over the shared connection.
                    SqlDataAdapter detailsAdapter = new SqlDataAdapter("SELECT * FROM tblBuyDetailDocs WHERE [HeaderDocID] = @HeaderDocID", connection);
                    detailsAdapter.SelectCommand.Parameters.AddWithValue("@HeaderDocID", dt.Rows[i]["HeaderID"].ToString());

                    DataTable details = new DataTable();
                    detailsAdapter.Fill(details);


                    // These columns use the BuyForm grid names and types, because SaveBuyDoc reads
                    // every row back by these names.
                    DataTable _dtDocDetails = new DataTable();
                    _dtDocDetails.Columns.Add(BuyForm.GridColumnsName.GoodID.ToString(), typeof(Guid));
                    _dtDocDetails.Columns.Add(BuyForm.GridColumnsName.Row.ToString(), typeof(int));
                    _dtDocDetails.Columns.Add(BuyForm.GridColumnsName.GoodName.ToString(), typeof(string));
                    _dtDocDetails.Columns.Add(BuyForm.GridColumnsName.Count.ToString(), typeof(string));
                    _dtDocDetails.Columns.Add(BuyForm.GridColumnsName.MainUnit.ToString(), typeof(string));
                    _dtDocDetails.Columns.Add(BuyForm.GridColumnsName.UnitPrice.ToString(), typeof(long));
                    _dtDocDetails.Columns.Add(BuyForm.GridColumnsName.RowDiscount.ToString(), typeof(long));
                    _dtDocDetails.Columns.Add(BuyForm.GridColumnsName.Tax.ToString(), typeof(long));
                    _dtDocDetails.Columns.Add(BuyForm.GridColumnsName.TotalPrice.ToString(), typeof(long));
                    _dtDocDetails.Columns.Add(BuyForm.GridColumnsName.GoodGroupID.ToString(), typeof(Guid));
                    _dtDocDetails.Columns.Add(BuyForm.GridColumnsName.IsGift.ToString(), typeof(bool));
                    _dtDocDetails.Columns.Add(BuyForm.GridColumnsName.HasTax.ToString(), typeof(bool));
                    _dtDocDetails.Columns.Add(BuyForm.GridColumnsName.HasToll.ToString(), typeof(bool));



                    for (int j = 0; j < details.Rows.Count; j++)
                    {
                        // Rows whose good does not load are skipped, but Row still uses j + 1. If
                        // the second of three goods is missing, the rows are numbered 1 and 3.
                        Good good = Good.Load((Guid)details.Rows[j][BuyDetailDocClass.Fields.GoodID.ToString()]);
                        if (good != null)
                        {
                            DataRow dr = _dtDocDetails.NewRow();
                            dr[BuyForm.GridColumnsName.GoodID.ToString()] = good.GoodID;
                            dr[BuyForm.GridColumnsName.Row.ToString()] = j + 1;
                            dr[BuyForm.GridColumnsName.GoodName.ToString()] = good.GoodName;
                            dr[BuyForm.GridColumnsName.Count.ToString()] = details.Rows[j][BuyDetailDocClass.Fields.Count.ToString()];
                            dr[BuyForm.GridColumnsName.MainUnit.ToString()] = good.MainUnit.ObjectValue.GoodName;
                            dr[BuyForm.GridColumnsName.UnitPrice.ToString()] =
                                details.Rows[j][BuyDetailDocClass.Fields.UnitPrice.ToString()];
                            dr[BuyForm.GridColumnsName.RowDiscount.ToString()] =
                                details.Rows[j][BuyDetailDocClass.Fields.Discount.ToString()];
                            dr[BuyForm.GridColumnsName.Tax.ToString()] = details.Rows[j][BuyDetailDocClass.Fields.Tax.ToString()];
                            dr[BuyForm.GridColumnsName.TotalPrice.ToString()] =
                                details.Rows[j][BuyDetailDocClass.Fields.TotalPrice.ToString()];
                            dr[BuyForm.GridColumnsName.GoodGroupID.ToString()] = good.GroupID;
                            dr[BuyForm.GridColumnsName.IsGift.ToString()] = details.Rows[j][BuyDetailDocClass.Fields.IsGift.ToString()];
                            // HasTax and HasToll are set to false for every row, whatever the
                            // source held.
                            dr[BuyForm.GridColumnsName.HasTax.ToString()] = false;
                            dr[BuyForm.GridColumnsName.HasToll.ToString()] = false;

                            _dtDocDetails.Rows.Add(dr);
                        }
                    }

                    // Runs once per header. Because SaveBuyDoc returns nothing, a failed save does
                    // not stop the loop.
                    SaveBuyDoc(_dtDocDetails, cashID, branchId, supplierID, MarketerID, StoreID, nebTotalPrice,
                        nebTotalDiscount, nebTotalTax, ManualDate, txtDescription,
                        nebManualDocNumber, _payByCash, _payByBranch, _payByCheque, _payByCredit);
                }

                // Shown once the loop ends, even if some SaveBuyDoc calls already showed errors.
                MyMessageBox.Show("انجام شد", "", MyMessageBoxIcon.Information);
            }
            catch (Exception exception)
            {
                // Headers saved before the exception stay saved, and the rest are not processed.
                MyMessageBox.Show(exception.Message, "", MyMessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Writes one document: first the header, then each grid row as a detail linked to it.
        /// Every failure path shows a message and returns early. Nothing is returned to the caller.
        /// </summary>
        private void SaveBuyDoc(DataTable _dtDocDetails, Guid _cashID, Guid _branchID, Guid supplierID, Guid marketerID, Guid storeID, long nebTotalAmount,
            long nebTotalDiscount, long nebTotalTax, DateTime manualDate, string txtDescription, long nebManualDocNumber,
            long _payByCash, long _payByBranch, long _payByCheque, long _payByCredit)
        {
            DateTime now = DateTime.Now;
            var PersianDate = string.Empty;
            ConvertDate.ConvertDominiDateToPersianDate(ref PersianDate, now);
            Guid storeHeaderID = Guid.Empty;
            var result = new MethodReturn();

            long autoInvoiceNumber = 0;
            // The zeros, false and nulls are fixed values for this import. Insert fills
            // storeHeaderID through ref and returns the new header's ID in result.InsertedRowID,
            // which the detail inserts below both need.
            result = BuyHeaderDocClass.Insert(nebManualDocNumber, supplierID, marketerID,
                nebTotalAmount, nebTotalDiscount, nebTotalTax, 0, manualDate, _cashID, _branchID,
                _payByCash, _payByBranch, _payByCheque, _payByCredit, 0, txtDescription, storeID, false, ref storeHeaderID, null, null
                , null, ref autoInvoiceNumber);
            if (result.WorkProperly)
            {
                // Even when the insert reports success, an empty store header ID stops the save
                // before any detail row is written.
                if (storeHeaderID == Guid.Empty)
                {
                    MyMessageBox.Show(MyStrings.Default.SaveDocStopUnknownReason, "خطا", MyMessageBoxIcon.Error);
                    return;
                }

                MethodReturn detailResult = new MethodReturn();
                // Clears any details already under the new header ID before inserting, so the rows
                // below are the only ones linked to it.
                BuyDetailDocClass.DeleteAllDetails(result.InsertedRowID);
                // The sum of all row counts, passed unchanged to every detail insert with the
                // header's total discount. Counts "2" and "3.5" give 5.5, and an unparseable count
                // adds 0.
                decimal totalCount = 0;
                for (int i = 0; i < _dtDocDetails.Rows.Count; i++)
                {
                    decimal detailCount;
                    decimal.TryParse(_dtDocDetails.Rows[i][BuyForm.GridColumnsName.Count.ToString()].ToString(),
                        out detailCount);
                    totalCount += detailCount;
                }

                for (int i = 0; i < _dtDocDetails.Rows.Count; i++)
                {
                    // These casts hold because the import loop fills both columns from a loaded
                    // Good.
                    Guid goodGroupID = (Guid)_dtDocDetails.Rows[i][BuyForm.GridColumnsName.GoodGroupID.ToString()];
                    Guid goodID = (Guid)_dtDocDetails.Rows[i][BuyForm.GridColumnsName.GoodID.ToString()];
                    string goodName = _dtDocDetails.Rows[i][BuyForm.GridColumnsName.GoodName.ToString()].ToString();
                    long nebUnitPrice;
                    long.TryParse(_dtDocDetails.Rows[i][BuyForm.GridColumnsName.UnitPrice.ToString()].ToString(),
                        out nebUnitPrice);
                    decimal txtCount;
                    decimal.TryParse(_dtDocDetails.Rows[i][BuyForm.GridColumnsName.Count.ToString()].ToString(), out txtCount);
                    long nebRowDiscount;
                    long.TryParse(_dtDocDetails.Rows[i][BuyForm.GridColumnsName.RowDiscount.ToString()].ToString(),
                        out nebRowDiscount);
                    int nebTax;
                    // Tax is read as int although the column holds long, so a value outside the
                    // int range fails to parse and becomes 0.
                    int.TryParse(_dtDocDetails.Rows[i][BuyForm.GridColumnsName.Tax.ToString()].ToString(), out nebTax);
                    long nebTotalPrice;
                    long.TryParse(_dtDocDetails.Rows[i][BuyForm.GridColumnsName.TotalPrice.ToString()].ToString(),
                        out nebTotalPrice);
                    bool chkIsGift;
                    // The column is bool, so ToString() gives "True" or "False". A DBNull cell
                    // gives "" and parses to false.
                    bool.TryParse(_dtDocDetails.Rows[i][BuyForm.GridColumnsName.IsGift.ToString()].ToString(),
                        out chkIsGift);

                    // The first argument is the zero-based index i, not the one-based Row value
                    // stored in the table.
                    detailResult = BuyDetailDocClass.Insert(i, storeHeaderID, result.InsertedRowID, goodGroupID, goodID,
                        nebUnitPrice, txtCount,  nebRowDiscount, nebTax, nebTotalPrice, supplierID, false,
                        chkIsGift, storeID, goodName, totalCount, nebTotalDiscount, true, Guid.Empty);
                    // The first failing row ends this document's save. Rows inserted before it
                    // stay, and setting result.WorkProperly has no effect outside this method.
                    if (!detailResult.WorkProperly)
                    {
                        result.WorkProperly = false;
                        if (detailResult.Message != string.Empty)
                        {
                            MyMessageBox.Show(detailResult.Message, "خطا", MyMessageBoxIcon.Error);
                            return;
                        }

                        MyMessageBox.Show(MyStrings.Default.SaveDocStopUnknownReason, "خطا", MyMessageBoxIcon.Error);
                        return;
                    }
                }
            }
            else
            {
                // The header insert failed, so no details are written. Its own message is shown
                // when present, otherwise the generic stop text.
                if (result.Message != string.Empty)
                {
                    MyMessageBox.Show(result.Message, "خطا", MyMessageBoxIcon.Error);
                    return;
                }

                MyMessageBox.Show(MyStrings.Default.SaveDocStopUnknownReason, "خطا", MyMessageBoxIcon.Error);
                return;
            }
        }

        /// <summary>
        /// Disposes the designer container when present, then lets the base form release its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Called from the constructor. It builds the text box and the button, and wires the
        /// button's Click to btnImport_Click.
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
            btnImport.Click += btnImport_Click;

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
            Name = "ImportBuyDocsForm";
            Text = "ImportBuyDocs";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
