/*
 * Records goods returned from sales when there is no original invoice. The user picks goods into
 * an in-memory DataTable shown in a Janus grid, adjusts counts and unit prices, and saves the
 * result as a return document with its payment and MoeinClass entries. Every edit path (good
 * selection, grid cell edits, keyboard shortcuts, row deletion) writes to _dtDocDetails first,
 * then rebinds the grid through RefetchGrid and recomputes row and document totals through
 * CalculateRowAmounts and CalculateTotalAmounts. Save validates the input, asks how the refund is
 * paid, inserts the header, then the detail rows, then the entries written by InsertMoein, and
 * finally clears the form and raises a static notification. A static field keeps at most one
 * instance, handed out by Constructor and released in OnClosed.
 */
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using ValvoTo.Classes.Cash;
using ValvoTo.Classes.Cheque;
using ValvoTo.Classes.CS;
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Money;
using ValvoTo.Classes.Moein;
using ValvoTo.Classes.Order;
using ValvoTo.Classes.OtherTables;
using ValvoTo.Classes.Sale;
using ValvoTo.Classes.Store;
using ValvoTo.Forms.Global;
using ValvoTo.Forms.Help;
using ValvoTo.UserControls.Cheque;
using ValvoTo.UserControls.Global;
using Janus.Windows.GridEX;
using MyMessageBoxNamespace;
using Environment = System.Environment;

namespace ValvoTo.Forms.Sale {
    public partial class SaleReturnWithoutInvoiceForm : ForInheritForm {
        #region Enums...

        /// <summary>
        /// Columns of _dtDocDetails and keys of the grid's columns. The shown code uses these
        /// members only by name, through ToString or string concatenation, so renaming a member
        /// changes the column key that RefetchGrid, SetFormatOfCountColumn and the cell handlers
        /// look up in the grid.
        /// </summary>
        public enum GridColumnsName {
            GoodID = 1,
            Row = 2,
            GoodName = 3,
            Count = 4,
            UnitPrice = 5,
            Unit = 6,
            RowTotalPrice = 7,
            GoodGroupID = 8,
            GoodCode = 9,
            StoreID = 10,
            StoreCount = 11
        }

        #endregion

        #region Variables...

        /// <summary>
        /// The single instance handed out by Constructor; OnClosed sets it back to null so the next
        /// call builds a fresh form.
        /// </summary>
        private static SaleReturnWithoutInvoiceForm _saleReturnWithoutInvoiceForm;
        /// <summary>
        /// Static delegate invoked with no arguments by OnReturnSaleDoc after a save succeeds.
        /// </summary>
        public static ReturnSaleDocWitoutInvoiceEventHandler ReturnSaleDocWitoutInvoiceEventHandler;
        /// <summary>
        /// Working lines of the document: the grid's data source, the source of every total, and
        /// the table passed to the header and detail inserts. It is disposed and replaced on each
        /// clear, so a reference held across ClearControl points at a disposed table.
        /// </summary>
        private DataTable _dtDocDetails;
        /// <summary>
        /// Print data handed through this field to DoPrint on its background thread, because the
        /// thread is started with a parameterless method.
        /// </summary>
        private ReturnSaleOrBuyInvoicePrintFieldsClass _returnSaleInvoicePrintFields;

        #endregion

        #region Constructors...

        public SaleReturnWithoutInvoiceForm() {
            InitializeComponent();
        }

        #endregion

        #region Methods...

        #region Utility...

        /// <summary>
        /// Creates the form on the first call; later calls activate the form that already exists
        /// and return it, so a half-filled document survives a second open.
        /// </summary>
        public static SaleReturnWithoutInvoiceForm Constructor() {
            if (_saleReturnWithoutInvoiceForm == null) {
                _saleReturnWithoutInvoiceForm = new SaleReturnWithoutInvoiceForm();
            } else {
                _saleReturnWithoutInvoiceForm.Activate();
            }
            return _saleReturnWithoutInvoiceForm;
        }

        #endregion

        #region ProcedureAndFunction...

        /// <summary>
        /// UnitPrice and RowTotalPrice are long while Count and StoreCount are decimal, so
        /// quantities may be fractional but prices are whole numbers. StoreID and StoreCount stay
        /// empty until Save fills them just before the detail insert.
        /// </summary>
        private void CreateTable() {
            _dtDocDetails = new DataTable();
            _dtDocDetails.Columns.Add(GridColumnsName.GoodID.ToString(), typeof(Guid));
            _dtDocDetails.Columns.Add(GridColumnsName.Row.ToString(), typeof(int));
            _dtDocDetails.Columns.Add(GridColumnsName.GoodName.ToString(), typeof(string));
            _dtDocDetails.Columns.Add(GridColumnsName.Count.ToString(), typeof(decimal));
            _dtDocDetails.Columns.Add(GridColumnsName.UnitPrice.ToString(), typeof(long));
            _dtDocDetails.Columns.Add(GridColumnsName.Unit.ToString(), typeof(string));
            _dtDocDetails.Columns.Add(GridColumnsName.RowTotalPrice.ToString(), typeof(long));
            _dtDocDetails.Columns.Add(GridColumnsName.GoodGroupID.ToString(), typeof(Guid));
            _dtDocDetails.Columns.Add(GridColumnsName.GoodCode.ToString(), typeof(string));
            _dtDocDetails.Columns.Add(GridColumnsName.StoreID.ToString(), typeof(Guid));
            _dtDocDetails.Columns.Add(GridColumnsName.StoreCount.ToString(), typeof(decimal));
        }

        /// <summary>
        /// Resets the document to empty: it replaces the table, zeroes the total, blanks the text
        /// boxes and disables both save buttons until a good is added. It does not rebind the grid,
        /// so callers follow it with RefetchGrid to show the new empty table.
        /// </summary>
        private void ClearControl() {
            if (_dtDocDetails != null) {
                _dtDocDetails.Dispose();
            }

            _dtDocDetails = null;
            CreateTable();
            nebTotalAmount.Value = decimal.Zero;
            txtDescription.Text = string.Empty;
            goodTextBox.Text = string.Empty;
            txtCustomers.Text = string.Empty;
            toolbar1.SaveButtonEnabled = false;
            toolbar1.SaveAndPrintButtonEnabled = false;
            goodTextBox.Focus();
            OnProcess(0);
        }

        /// <summary>
        /// Rebinds the grid to the current table. An index of -1 leaves the cursor as the rebinding
        /// sets it, 0 jumps to the last row, and any other value moves to that row index; nothing
        /// moves when the grid has no rows.
        /// </summary>
        private void RefetchGrid(int index) {
            // Clearing first makes the assignment below a real change even when the same table
            // object is assigned again after its rows changed.
            gridEX1.DataSource = null;
            gridEX1.DataSource = _dtDocDetails;
            if (index != -1 && gridEX1.RowCount > 0) {
                if (index != 0) {
                    gridEX1.MoveToRowIndex(index);
                } else {
                    gridEX1.MoveLast();
                }
            }

            gridEX1.AutoSizeColumns();
            // AutoSizeColumns also sizes the row-number column, so it is set back to a fixed width
            // of 60 afterward.
            gridEX1.RootTable.Columns[GridColumnsName.Row.ToString()].Width = 60;
        }

        /// <summary>
        /// Chooses the Count column's display format: whole-number grouping "#,#" by default,
        /// switching the whole column to three decimals as soon as any row's count has a fractional
        /// part. Example: with counts 2 and 1.5, the text "1.5" contains '.', so every row shows
        /// three decimals, as 2.000 and 1.500.
        /// </summary>
        private void SetFormatOfCountColumn() {
            if (_dtDocDetails != null && _dtDocDetails.Rows.Count > 0) {
                gridEX1.RootTable.Columns[GridColumnsName.Count.ToString()].FormatMode = FormatMode.Always;
                gridEX1.RootTable.Columns[GridColumnsName.Count.ToString()].FormatString = "{0:#,#}";
                for (int i = 0; i < _dtDocDetails.Rows.Count; i++) {
                    double value;
                    // A count that fails to parse leaves value at 0, which has no '.' and keeps
                    // the whole-number format. The test looks for '.' in the number's text under
                    // the current culture.
                    double.TryParse(_dtDocDetails.Rows[i][GridColumnsName.Count.ToString()].ToString(), out value);
                    if (value.ToString().IndexOf(".") != -1) {
                        gridEX1.RootTable.Columns[GridColumnsName.Count.ToString()].FormatMode = FormatMode.Always;
                        gridEX1.RootTable.Columns[GridColumnsName.Count.ToString()].FormatString = "{0:#,#.000}";
                        break;
                    }
                }
            } else {
                gridEX1.RootTable.Columns[GridColumnsName.Count.ToString()].FormatMode = FormatMode.Always;
                gridEX1.RootTable.Columns[GridColumnsName.Count.ToString()].FormatString = "{0:#,#}";
            }
        }

        /// <summary>
        /// Recomputes RowTotalPrice as UnitPrice times Count, for one good's row when allRow is
        /// false and a good is given, otherwise for every row, then refreshes the document total.
        /// Example: unit price 12,500 and count 3 give 37,500 in the row.
        /// </summary>
        private void CalculateRowAmounts(Good good, bool allRow) {
            DataRow[] rows = null;
            int i = 0;
            try {
                if (_dtDocDetails == null) {
                    return;
                }

                if (!allRow && good != null) {
                    rows = _dtDocDetails.Select(GridColumnsName.GoodID + " = '" + good.GoodID + "'");
                } else {
                    // "1 = 1" is a filter that matches every row.
                    rows = _dtDocDetails.Select("1 = 1");
                }

                for (i = 0; i < rows.Length; i++) {
                    long unitePrice = 0;
                    long.TryParse(rows[i][GridColumnsName.UnitPrice.ToString()].ToString(), out unitePrice);
                    decimal count;
                    count = 0;
                    // Empty or unparsable cells count as zero, so such a row's total becomes 0.
                    decimal.TryParse(rows[i][GridColumnsName.Count.ToString()].ToString(), out count);
                    decimal rowTotalPrice;
                    rowTotalPrice = 0;
                    rowTotalPrice = unitePrice * count;
                    rows[i][GridColumnsName.RowTotalPrice.ToString()] = rowTotalPrice;
                }

                CalculateTotalAmounts();
            } catch (Exception ex) {
                // When storing the product fails with a message containing "too large or too
                // small", the row the loop stopped on is reset to count 1 and price 1, all rows
                // are recomputed, and the grid is rebound without moving the cursor. The exception
                // is logged in every case.
                if (ex.Message.IndexOf("too large or too small") != -1) {
                    if (rows != null && rows.Length >= i) {
                        rows[i][GridColumnsName.Count.ToString()] = 1;
                        rows[i][GridColumnsName.UnitPrice.ToString()] = 1;
                        CalculateRowAmounts(good, true);
                        RefetchGrid(-1);
                    }
                }
                LogExceptions.LogThis("SaleReturnWithoutInvoiceForm", "CalculateRowAmounts", ex);
            }
        }

        /// <summary>
        /// Sums RowTotalPrice over all rows into the read-only total box; cells that do not parse
        /// add zero. With no table the total shows zero and the toolbar's new event is raised.
        /// </summary>
        private void CalculateTotalAmounts() {
            try {
                if (_dtDocDetails == null) {
                    nebTotalAmount.Value = decimal.Zero;
                    toolbar1.RaiseNewEvent();
                    return;
                }

                decimal totalDocAmount;
                totalDocAmount = 0;
                for (int i = 0; i < _dtDocDetails.Rows.Count; i++) {
                    decimal rowTotalPrice;
                    decimal.TryParse(_dtDocDetails.Rows[i][GridColumnsName.RowTotalPrice.ToString()].ToString(), out rowTotalPrice);
                    totalDocAmount += rowTotalPrice;
                }

                nebTotalAmount.Value = totalDocAmount;
            } catch (Exception ex) {
                LogExceptions.LogThis("SaleReturnWithoutInvoiceForm", "CalculateTotalAmounts", ex);
            }
        }

        /// <summary>
        /// Removes a document line and renumbers Row to 1..n. A row of -1 deletes the grid's
        /// current line, found by its GoodID; any other value is a 1-based line number, so 3
        /// removes the third table row, while 0 or a number past the end removes nothing but still
        /// renumbers. The current grid row must hold a Guid GoodID in either case, even when
        /// deleting by number.
        /// </summary>
        private void DeleteRow(int row, bool askQuestion) {
            try {
                if (_dtDocDetails == null || gridEX1.CurrentRow == null || !(gridEX1.CurrentRow.Cells[GridColumnsName.GoodID.ToString()].Value is Guid)) {
                    return;
                }

                // askQuestion lets a caller skip the confirmation; every caller in this form
                // passes true.
                if (askQuestion && MyMessageBox.Show(ValvoToUtilityClass.GetDeleteMessage("کالا"), "حذف",
                        MyMessageBoxButton.YesNo, MyMessageBoxIcon.Question)
                    == DialogResult.No) {
                    return;
                }

                if (row == -1) {
                    // The lookup by GoodID relies on each good appearing on only one line, which
                    // GoodSelected keeps by adding to an existing line instead of adding a second
                    // one.
                    DataRow[] rows = _dtDocDetails.Select(GridColumnsName.GoodID + " = '" + gridEX1.CurrentRow.Cells[GridColumnsName.GoodID.ToString()].Value + "'");
                    if (rows.Length != 0) {
                        _dtDocDetails.Rows.Remove(rows[0]);
                        for (int i = 0; i < _dtDocDetails.Rows.Count; i++) {
                            _dtDocDetails.Rows[i][GridColumnsName.Row.ToString()] = i + 1;
                        }
                    }
                } else {
                    row = row - 1;
                    if (row < _dtDocDetails.Rows.Count && row > -1) {
                        _dtDocDetails.Rows.RemoveAt(row);
                    }

                    for (int i = 0; i < _dtDocDetails.Rows.Count; i++) {
                        _dtDocDetails.Rows[i][GridColumnsName.Row.ToString()] = i + 1;
                    }
                }

                // After a removal the cursor goes to the last row, all totals are recomputed, and
                // focus returns to good entry; an emptied document disables both save buttons.
                RefetchGrid(0);
                CalculateRowAmounts(null, true);
                gridEX1.MoveLast();
                goodTextBox.Focus();
                if (_dtDocDetails.Rows.Count == 0) {
                    toolbar1.SaveButtonEnabled = false;
                    toolbar1.SaveAndPrintButtonEnabled = false;
                }
            } catch (Exception ex) {
                LogExceptions.LogThis("SaleReturnWithoutInvoiceForm", "DeleteRow", ex);
            }
        }

        /// <summary>
        /// Changes the current line's count from the keyboard. A count of 0 means add one, -1 means
        /// subtract one, and any other value replaces the count; the result is stored only if it
        /// stays above zero. Example: a count of 3 with the minus key gives 2, a count of 1 with
        /// minus gives 0 and is ignored so 1 stays, and a typed 5 with plus sets 5.
        /// </summary>
        private void AddCount(double count) {
            try {
                if (_dtDocDetails == null || _dtDocDetails.Rows.Count == 0 || gridEX1.CurrentRow == null || !(gridEX1.CurrentRow.Cells[GridColumnsName.GoodID.ToString()].Value is Guid)) {
                    return;
                }

                DataRow[] rows = _dtDocDetails.Select(GridColumnsName.GoodID + " = '" + gridEX1.CurrentRow.Cells[GridColumnsName.GoodID.ToString()].Value + "'");
                if (rows.Length != 0) {
                    if (count == 0) {
                        double.TryParse(rows[0][GridColumnsName.Count.ToString()].ToString(), out double curValue);
                        count = curValue + 1;
                    }

                    if (count == -1) {
                        double.TryParse(rows[0][GridColumnsName.Count.ToString()].ToString(), out double curValue);
                        count = curValue - 1;
                    }

                    if (count > 0) {
                        rows[0][GridColumnsName.Count.ToString()] = count;
                        SetFormatOfCountColumn();
                    }
                }

                // Totals are recomputed even when no count changed.
                CalculateRowAmounts(null, true);
            } catch (Exception ex) {
                LogExceptions.LogThis("SaleReturnWithoutInvoiceForm", "AddCount", ex, false);
            }
        }

        /// <summary>
        /// Saves the document; print chooses whether a printout is started afterward. The steps run
        /// in a fixed order: checks, payment choice, confirmation, header insert, detail insert,
        /// MoeinClass entries, optional print, then reset. An early return at any check leaves the
        /// table as it is, so the user can correct it and retry.
        /// </summary>
        private void Save(bool print) {
            try {
                // Documents may be written only while the current account year is active.
                if (!AccountYearClass.Active) {
                    MyMessageBox.Show("این سال مالی غیر فعال میباشد و ثبت سند در آن غیر مجاز است", "هشدار", MyMessageBoxIcon.Error);
                    return;
                }

                if (_dtDocDetails == null || _dtDocDetails.Rows.Count == 0) {
                    MyMessageBox.Show("کالایی برای ثبت وجود ندارد", "خطا", MyMessageBoxIcon.Error);
                    return;
                }

                // With exactly one store there is nothing to choose, so it is selected for the
                // user.
                if (cmbStores.Items.Count == 1) {
                    cmbStores.SelectedIndex = 0;
                }

                // A store must be selected, since every detail line is stamped with it after the
                // header insert.
                if (cmbStores.SelectedValue == null && !(cmbStores.SelectedValue is Guid)) {
                    MyMessageBox.Show("لطفا انبار را مشخص کنید", "انبار نامشخص", MyMessageBoxIcon.Information);
                    return;
                }

                // The user must accept a warning before continuing; the message sends users to the
                // regular sale-return option when the invoice was recorded in this software.
                if (MyMessageBox.Show("در صورت استفاده از این گزینه موارد زیر به درستی محاسبه نخواهند شد: " + Environment.NewLine + Environment.NewLine +
                                      "- برگرداندن پورسانت پرسنل" + Environment.NewLine + "- برگرداندن اعتبار و مانده حساب پیک" + Environment.NewLine +
                                      "- محاسبه فروش روزانه نسبت به فاکتورهای فروش" + Environment.NewLine + "- محاسبه سود و زیان فاکتورهای فروش" + Environment.NewLine + Environment.NewLine +
                                      "لذا در صورتی که فاکتور کالای مرجوع شده از طریق همین نرم افزار ثبت شده است جهت مرجوع کردن از گزینه مرجوعی از فروش استفاده نمایید." + Environment.NewLine + Environment.NewLine +
                                      "آیا مایل به ادامه میباشید؟", "اخطار مرجوع کردن کالای بدون فاکتور", MyMessageBoxButton.YesNo, MyMessageBoxIcon.Information, true) == DialogResult.No) {
                    return;
                }

                // طرف حساب سند
                Guid customerID = BaseObjects.RegularCustomerID;
                // Without a chosen party, the return is booked to the regular customer.
                if (txtCustomers.SelectedID != Guid.Empty) {
                    customerID = txtCustomers.SelectedID;
                }

                string docDate = string.Empty;
                // The date is converted by ConvertDominiDateToPersianDate and used only in the
                // payment description text.
                UserControls.Engin.PersianCalenderCombo.ConvertDate.ConvertDominiDateToPersianDate(ref docDate, DateTime.Now);
                // Offers the document total for refund. The dialog's results decide how much goes
                // back by cash, branch, cheque, credit and discount, and which cheques and
                // documents are involved.
                PayMethodForm payMethodForm = new PayMethodForm(Guid.Empty, null, 0, 0, 0, (long) nebTotalAmount.Value,
                                                                UserControls.Cheque.PayChequeUserControl.CalledBy.ReturnSale, Guid.Empty, "سند مرجوعی در تاریخ " + docDate,
                                                                customerID, Guid.Empty, Guid.Empty, null, null);
                Guid cashID;
                Guid branchID;
                DataTable chequeIDs;
                PayChequeCollection payCheques;
                DataTable bestankarGetOrPayDoc;
                long payByCash;
                long payByBranch;
                long payByCheque;
                long payByCredit;
                long payByDiscount;
                if (payMethodForm.ShowDialog() == DialogResult.OK) {
                    cashID = payMethodForm.CashID;
                    branchID = payMethodForm.BranchID;
                    chequeIDs = payMethodForm.ChequeIDs;
                    payCheques = payMethodForm.PayCheques;
                    bestankarGetOrPayDoc = payMethodForm.BestankarGetOrPayDoc;
                    payByCash = payMethodForm.PayByCash;
                    payByBranch = payMethodForm.PayByBranch;
                    payByCheque = payMethodForm.PayByCheque;
                    payByCredit = payMethodForm.PayByCredit;
                    payByDiscount = payMethodForm.PayByDiscount;
                } else {
                    // Cancelling the payment dialog leaves the document open and re-enables both
                    // save buttons.
                    toolbar1.Mode = ToolbarMode.None;
                    toolbar1.SaveButtonEnabled = true;
                    toolbar1.SaveAndPrintButtonEnabled = true;
                    return;
                }

                payMethodForm.Dispose();

                // Final confirmation, with the second button as the default.
                if (MyMessageBox.Show("آیا از مرجوع کردن کالاهای انتخاب شده اطمینان دارید؟", "ثبت سند مرجوعی",
                        MyMessageBoxButton.YesNo, MyMessageBoxDefaultButton.Button2, MyMessageBoxIcon.Question)
                    == DialogResult.No) {
                    return;
                }

                string docNumber = string.Empty;
                // Inserts the return header with the total and the payment split. The description
                // gets a fixed suffix, and the new document number comes back through docNumber
                // for the entry texts and the printout.
                MethodReturn mr = SaleReturnHeaderClass.Insert(
                    Guid.Empty, (long) nebTotalAmount.Value, cashID, branchID, payByCash, payByBranch, payByCredit, payByCheque, payByDiscount,
                    customerID, txtDescription.Text + "  (مرجوعی بدون فاکتور)", _dtDocDetails, ref docNumber);

                if (mr.WorkProperly) {
                    // Store and store count are filled only now, so all lines go to the single
                    // store in cmbStores and StoreCount equals the returned count.
                    for (int i = 0; i < _dtDocDetails.Rows.Count; i++) {
                        _dtDocDetails.Rows[i][SaleReturnHeaderClass.DetailDataTableFields.StoreID.ToString()] = (Guid) cmbStores.SelectedValue;
                        _dtDocDetails.Rows[i][GridColumnsName.StoreCount.ToString()] = _dtDocDetails.Rows[i][GridColumnsName.Count.ToString()];
                    }

                    // Details are written under the header's new ID; the MoeinClass and cheque
                    // entries follow only when this succeeds.
                    MethodReturn detailReturn = SaleReturnDetailClass.Insert(mr.InsertedRowID, _dtDocDetails, customerID);
                    if (detailReturn.WorkProperly) {
                        InsertMoein(customerID, (long) nebTotalAmount.Value, payByCash, payByBranch, payByCredit, payByDiscount, branchID, mr.InsertedRowID,
                                    docNumber, chequeIDs, bestankarGetOrPayDoc, payCheques);
                        if (print) {
                            // The printer gets a copy of the table because the table is cleared
                            // and replaced a few lines below while the print thread may still be
                            // running.
                            _returnSaleInvoicePrintFields = new ReturnSaleOrBuyInvoicePrintFieldsClass(_dtDocDetails.Copy(), docNumber, customerID,
                                (long) nebTotalAmount.Value, (long) nebTotalAmount.Value, txtDescription.Text, (long) nebTotalAmount.Value,
                                ValvoToUtilityClass.GetServerDateTime());
                            // Printing runs on its own thread so the form can reset right away;
                            // DoPrint reads the fields object set just above.
                            Thread thread = new Thread(DoPrint);
                            thread.Start();

                            toolbar1.Mode = ToolbarMode.Print;
                        }

                        if (_dtDocDetails != null) {
                            _dtDocDetails.Rows.Clear();
                        }

                        toolbar1.Mode = ToolbarMode.Saved;
                        ClearControl();
                        RefetchGrid(0);
                        // Subscribers of the static handler are told that a return document was
                        // saved.
                        OnReturnSaleDoc();
                    } else {
                        if (detailReturn.Message != string.Empty) {
                            MyMessageBox.Show(detailReturn.Message, "خطا", MyMessageBoxIcon.Error);
                        } else {
                            MyMessageBox.Show(Properties.MyStrings.Default.SaveStopUnknownReason, "خطا", MyMessageBoxIcon.Error);
                        }
                    }
                } else {
                    if (mr.Message != string.Empty) {
                        MyMessageBox.Show(mr.Message, "خطا", MyMessageBoxIcon.Error);
                    } else {
                        MyMessageBox.Show(Properties.MyStrings.Default.SaveStopUnknownReason, "خطا", MyMessageBoxIcon.Error);
                    }
                }
            } catch (Exception ex) {
                LogExceptions.LogThis("SaleReturnWithoutInvoiceForm", "Save", ex);
            }
        }

        /// <summary>
        /// Runs on the thread started by Save. Exceptions are logged here because one thrown on
        /// this thread cannot reach Save's catch.
        /// </summary>
        private void DoPrint() {
            try {
                ReturnSaleOrBuyInvoicePrintClass returnSaleInvoicePrint = new ReturnSaleOrBuyInvoicePrintClass();
                returnSaleInvoicePrint.ReturnSalesOrBuyPrint(_returnSaleInvoicePrintFields, ReturnSaleOrBuyInvoicePrintClass.ReturnDocType.Sale);
            } catch (Exception ex) {
                LogExceptions.LogThis("SaleReturnDocForm", "DoPrint", ex);
            }
        }

        /// <summary>
        /// Writes the MoeinClass entries for a saved return. payble is the document total booked
        /// for the customer; the other amounts are the refund split from the payment dialog, each
        /// written as a separate payment. Example: a 1,000,000 return refunded as 600,000 cash and
        /// 400,000 credit writes one 1,000,000 customer entry, then a 600,000 pay-money document
        /// with its own entry, and passes 400,000 to ReturnCustomerCredit. There is no catch here,
        /// so a failure propagates to Save's catch and the later entries are not written.
        /// </summary>
        private void InsertMoein(Guid customerID, long payble, long PayByCash, long PayByBranch,
                                 long payByCredit, long payByDiscount, Guid fromBranch, Guid saleReturnHeaderDoc, string docNumber, DataTable chequeIDs,
                                 DataTable bestankarPayOrGetDoc, PayChequeCollection payChequeCollection) {
            // Shared description text; it carries the document number so every entry traces back
            // to this return.
            string sanadDetail = "بابت (سند مرجوعی  از فروش بدون فاکتور) به شماره سند " + docNumber;
            if (customerID != Guid.Empty) {
                //بستانکار کردن از حساب مشتری
                if (payble > 0) {
                    MoeinClass.Insert(sanadDetail, payble, 0, (int) DBTables.CS, customerID, (int) DocTypes.SaleReturnDocID, saleReturnHeaderDoc, 0, Guid.Empty, Guid.Empty, false);
                }

                // Cheque handling applies only to named parties, not to the regular or kiosk
                // customer.
                if (customerID != BaseObjects.RegularCustomerID && customerID != BaseObjects.KioskCustomerID) {
                    // <editor-fold defaultstate="collapsed" desc="بابت چک هایی که به صندوق رفته است">

                    if (chequeIDs != null) {
                        for (int i = 0; i < chequeIDs.Rows.Count; i++) {
                            Guid payChequeID = Guid.Empty;
                            Guid getChequeID = Guid.Empty;

                            // An ID is taken only when the cell holds a non-empty Guid. DBNull or
                            // any other value leaves it empty, so a row may carry a received
                            // cheque, one of our own cheques, both or neither.
                            if (chequeIDs.Rows[i][PayMethodForm.ChequeFields.PayChequeID.ToString()] != null) {
                                if ((chequeIDs.Rows[i][PayMethodForm.ChequeFields.PayChequeID.ToString()] is Guid)) {
                                    if ((Guid) chequeIDs.Rows[i][PayMethodForm.ChequeFields.PayChequeID.ToString()] != Guid.Empty) {
                                        payChequeID = (Guid) chequeIDs.Rows[i][PayMethodForm.ChequeFields.PayChequeID.ToString()];
                                    }
                                }
                            }

                            if (chequeIDs.Rows[i][PayMethodForm.ChequeFields.GetChequeID.ToString()] != null) {
                                if ((chequeIDs.Rows[i][PayMethodForm.ChequeFields.GetChequeID.ToString()] is Guid)) {
                                    if ((Guid) chequeIDs.Rows[i][PayMethodForm.ChequeFields.GetChequeID.ToString()] != Guid.Empty) {
                                        getChequeID = (Guid) chequeIDs.Rows[i][PayMethodForm.ChequeFields.GetChequeID.ToString()];
                                    }
                                }
                            }

                            // <editor-fold defaultstate="collapsed" desc="چک دریافتی">

                            string chequeNumber = string.Empty;
                            string docNum = string.Empty;
                            long chequeAmount = 0;
                            // A received cheque handed to the customer is reassigned to the
                            // customer with no courier. It is then booked against the customer and
                            // against the document found for it in bestankarPayOrGetDoc, given a
                            // history record and a new state, and linked to the return.
                            if (getChequeID != Guid.Empty) {
                                chequeNumber = GetChequeClass.GetGetCheque_ChequeNumber(getChequeID);
                                docNum = GetChequeClass.GetGetCheque_ChequeDocNumber(getChequeID);
                                chequeAmount = GetChequeClass.GetGetCheque_ChequeAmount(getChequeID);

                                string docDetails = " پرداخت چک مشتری به شماره چک " + chequeNumber + "، شماره ثبت " + docNum + "، " + sanadDetail;

                                // بدهکار کردن
                                GetChequeClass.Update(getChequeID, GetChequeClass.Fields.PayToCSID, customerID);
                                GetChequeClass.Update(getChequeID, GetChequeClass.Fields.PayToCourier, null);
                                Guid stateID = ChequeUtilityClass.GetStateOfOperation(ChequeUtilityClass.ChequeOperation.PardakhteCheckeMoshtari);
                                MoeinClass.Insert(docDetails, 0, chequeAmount, (int) DBTables.CS, customerID, (int) DocTypes.GetChequeDocID, getChequeID, (int) DocTypes.SaleReturnDocID, saleReturnHeaderDoc, Guid.Empty, false);

                                // بستانکار کردن
                                DataRow[] rows = bestankarPayOrGetDoc.Select("ChequeID = '" + getChequeID + "'");
                                // Needs a row in bestankarPayOrGetDoc whose ChequeID matches; if
                                // none exists, rows[0] throws and the remaining entries are not
                                // written.
                                MoeinClass.Insert(sanadDetail, chequeAmount, 0, (int) DBTables.GetDoc, (Guid) rows[0]["BestankarDoc"], (int) DocTypes.GetChequeDocID, getChequeID, (int) DocTypes.SaleReturnDocID, saleReturnHeaderDoc, Guid.Empty, false);

                                // Insert for histories
                                string description = "پرداخت چک به طرف حساب (" + CSClass.GetCSName(customerID) + ")";
                                ChequeUtilityClass.InsertChequeHistory(getChequeID, stateID, ChequeUtilityClass.ChequeOperation.PardakhteCheckeMoshtari, description);

                                // Update statement
                                GetChequeClass.UpdateStateAndOperation(getChequeID, stateID, ChequeUtilityClass.ChequeOperation.PardakhteCheckeMoshtari);

                                // Insert into ConChequeAndSaleReturnDoc
                                SaleReturnHeaderClass.InsertConChequeAndSaleReturnDoc(saleReturnHeaderDoc, Guid.Empty, getChequeID);
                            }
                            // </editor-fold>

                            // <editor-fold defaultstate="collapsed" desc="چک پرداختی">

                            if (payChequeID != Guid.Empty) {
                                // One of our own returned cheques paid out again goes through the
                                // same steps as a received cheque, but on the pay-cheque tables
                                // and against a PayDoc entry.
                                chequeNumber = PayChequeClass.GetPayCheque_ChequeNumber(payChequeID);
                                docNum = PayChequeClass.GetPayCheque_ChequeDocNumber(payChequeID);
                                chequeAmount = PayChequeClass.GetPayCheque_ChequeAmount(payChequeID);

                                string docDetails = " پرداخت چک استرداد شده خودمان به شماره چک " + chequeNumber + "، شماره ثبت " + docNum + "، " + sanadDetail;

                                // بدهکار کردن
                                PayChequeClass.Update(payChequeID, PayChequeClass.Fields.CSID, customerID);
                                PayChequeClass.Update(payChequeID, PayChequeClass.Fields.CourierID, null);
                                MoeinClass.Insert(docDetails, 0, chequeAmount, (int) DBTables.CS, customerID, (int) DocTypes.PayChequeDocID, payChequeID, (int) DocTypes.SaleReturnDocID, saleReturnHeaderDoc, Guid.Empty, false);

                                // بستانکار کردن
                                DataRow[] rows = bestankarPayOrGetDoc.Select("ChequeID = '" + payChequeID + "'");
                                MoeinClass.Insert(docDetails, chequeAmount, 0, (int) DBTables.PayDoc, (Guid) rows[0]["BestankarDoc"], (int) DocTypes.PayChequeDocID, payChequeID, (int) DocTypes.SaleReturnDocID, saleReturnHeaderDoc, Guid.Empty, false);

                                // Insert for histories
                                string description = "پرداخت دوباره چک پس از استرداد به طرف حساب (" + CSClass.GetCSName(customerID) + ")";
                                Guid stateID = ChequeUtilityClass.GetStateOfOperation(ChequeUtilityClass.ChequeOperation.PardakhteCheckhayeEsterdadShodeKhodeman);
                                ChequeUtilityClass.InsertChequeHistory(payChequeID, stateID, ChequeUtilityClass.ChequeOperation.PardakhteCheckhayeEsterdadShodeKhodeman, description);

                                // Update statement
                                PayChequeClass.UpdateStateAndOperation(payChequeID, stateID, ChequeUtilityClass.ChequeOperation.PardakhteCheckhayeEsterdadShodeKhodeman);

                                // Insert into ConChequeAndSaleReturnDoc
                                SaleReturnHeaderClass.InsertConChequeAndSaleReturnDoc(saleReturnHeaderDoc, payChequeID, Guid.Empty);
                            }
                            // </editor-fold>
                        }
                    }

                    // </editor-fold>
                    // <editor-fold defaultstate="collapsed" desc="پرداخت جدید">

                    if (payChequeCollection != null) {
                        // New cheques entered in the payment dialog are saved first. Their entry
                        // pair, history and link are written only for cheques that save; a failed
                        // cheque shows its message and the loop moves on to the next.
                        foreach (PayChequeClass payChequeClass in payChequeCollection) {
                            MethodReturn mr = payChequeClass.Save();
                            if (mr.WorkProperly) {
                                string docDetails;
                                string chequeNumber = payChequeClass.ChequeNumber;
                                long chequeAmount = payChequeClass.Amount;
                                string docNum = PayChequeClass.GetPayCheque_ChequeDocNumber(mr.InsertedRowID);
                                ChequeUtilityClass.InsertChequeHistory(mr.InsertedRowID, ChequeUtilityClass.GetStateOfOperation(ChequeUtilityClass.ChequeOperation.PardakhteCheck),
                                    ChequeUtilityClass.ChequeOperation.PardakhteCheck, "پرداخت چک " + sanadDetail);

                                docDetails = " پرداخت چک به شماره چک " + chequeNumber + "، شماره ثبت " + docNum + "، " + sanadDetail;
                                MoeinClass.Insert(docDetails, 0, chequeAmount, (int) DBTables.CS, customerID, (int) DocTypes.PayChequeDocID, mr.InsertedRowID, (int) DocTypes.SaleReturnDocID, saleReturnHeaderDoc, Guid.Empty, false);
                                // For every new cheque, the second entry of the pair goes to
                                // BaseObjects.PayDocCheque, where received and returned cheques
                                // use a document looked up per cheque.
                                MoeinClass.Insert(docDetails, chequeAmount, 0, (int) DBTables.PayDoc, BaseObjects.PayDocCheque, (int) DocTypes.PayChequeDocID, mr.InsertedRowID, (int) DocTypes.SaleReturnDocID, saleReturnHeaderDoc, Guid.Empty, false);
                                SaleReturnHeaderClass.InsertConChequeAndSaleReturnDoc(saleReturnHeaderDoc, mr.InsertedRowID, Guid.Empty);
                            } else {
                                MyMessageBox.Show(mr.Message, "خطا", MyMessageBoxIcon.Error);
                            }
                        }
                    }

                    // </editor-fold>
                }

                // <editor-fold defaultstate="collapsed" desc="پرداخت نقدی">

                if (PayByCash > 0) {
                    // Cash refund: a pay-money document drawn on the currently selected cash box,
                    // then an entry linked to both that document and the return.
                    string docNumberAcc = string.Empty;
                    MethodReturn mr = PayMoneyClass.Insert(customerID, Guid.Empty, Guid.Empty, PayByCash, CashClass.SelectedCash, DateTime.Now, sanadDetail, false, PayByCash, ref docNumberAcc);
                    if (mr.WorkProperly) {
                        MoeinClass.Insert("پرداخت نقدی " + sanadDetail, 0, PayByCash, (int) DBTables.CS, customerID, (int) DocTypes.SaleReturnDocID, saleReturnHeaderDoc, (int) DocTypes.PayMoneyDocID, mr.InsertedRowID, Guid.Empty, true);
                    } else {
                        MyMessageBox.Show(mr.Message, "خطا", MyMessageBoxIcon.Error);
                    }
                }

                // </editor-fold>
                // <editor-fold defaultstate="collapsed" desc="پرداخت حواله">

                if (PayByBranch > 0) {
                    // A branch refund works the same way through a pay-order document drawn on
                    // fromBranch, which is also passed to the entry.
                    string docNumberAcc = string.Empty;
                    MethodReturn mr = PayOrderClass.Insert(customerID, Guid.Empty, Guid.Empty, PayByBranch, fromBranch, DateTime.Now, sanadDetail, false, PayByBranch, false, ref docNumberAcc);
                    if (mr.WorkProperly) {
                        MoeinClass.Insert("پرداخت حواله " + sanadDetail, 0, PayByBranch, (int) DBTables.CS, customerID, (int) DocTypes.SaleReturnDocID, saleReturnHeaderDoc, (int) DocTypes.PayOrderDocID, mr.InsertedRowID, fromBranch, true);
                    } else {
                        MyMessageBox.Show(mr.Message, "خطا", MyMessageBoxIcon.Error);
                    }
                }

                // </editor-fold>
                // <editor-fold defaultstate="collapsed" desc="تخفیف">

                if (payByDiscount > 0) {
                    // بدهکار کردن طرف حساب
                    MoeinClass.Insert(sanadDetail, payByDiscount, 0, (int) DBTables.CSDiscount, customerID, (int) DocTypes.SaleReturnDocID, saleReturnHeaderDoc, 0, Guid.Empty, Guid.Empty, false);
                    // انتقال حساب تخفیفات به طرف حساب
                    MoeinClass.Insert("انتقال به حساب تخفیفات " + sanadDetail, 0, payByDiscount, (int) DBTables.CS, customerID, (int) DocTypes.SaleReturnDocID, saleReturnHeaderDoc, 0, Guid.Empty, Guid.Empty, false);
                }

                // </editor-fold>

                // <editor-fold defaultstate="collapsed" desc="اعتبار">

                if (payByCredit > 0) {
                    // Credit given back to the customer is passed to CSClass.ReturnCustomerCredit;
                    // no MoeinClass entry is written here for it.
                    CSClass.ReturnCustomerCredit(customerID, payByCredit);
                }

                // </editor-fold>
            }
        }

        /// <summary>
        /// Copies the delegate to a local before invoking it, so a handler removed meanwhile cannot
        /// turn it null between the check and the call; nothing happens when no handler is
        /// attached.
        /// </summary>
        public static void OnReturnSaleDoc() {
            var handler = ReturnSaleDocWitoutInvoiceEventHandler;
            handler?.Invoke();
        }

        #endregion

        #region EventStarter...

        #endregion

        #region Override...

        /// <summary>
        /// Disposes the instance and clears the static reference, so Constructor creates a new form
        /// next time.
        /// </summary>
        protected override void OnClosed(EventArgs e) {
            if (_saleReturnWithoutInvoiceForm != null) {
                _saleReturnWithoutInvoiceForm.Dispose(true);
            }

            if (_saleReturnWithoutInvoiceForm != null) {
                _saleReturnWithoutInvoiceForm.Dispose();
            }

            _saleReturnWithoutInvoiceForm = null;
            base.OnClosed(e);
        }

        #endregion

        #endregion

        #region Events...

        /// <summary>
        /// Binds the store list with nothing selected, so the user, or Save when there is only one
        /// store, must pick one. It then raises the toolbar's new event to start an empty document.
        /// </summary>
        private void SaleReturnWithoutInvoiceForm_Load(object sender, EventArgs e) {
            cmbStores.DataSource = StoreClass.GetAllStores(false, true);
            cmbStores.DisplayMember = StoreClass.Fields.StoreName.ToString();
            cmbStores.ValueMember = StoreClass.Fields.StoreID.ToString();
            cmbStores.SelectedIndex = -1;
            toolbar1.RaiseNewEvent();
        }

        /// <summary>
        /// Starts a new document. With unsaved lines the user chooses: Yes triggers the save
        /// through the toolbar and keeps the current lines (Save clears them itself on success),
        /// Cancel keeps them, and No discards them. Both save buttons end up disabled whichever was
        /// chosen.
        /// </summary>
        private void toolbar1_NewButtonClick(object obj, EventArgs e) {
            bool isOK = true;
            if (_dtDocDetails != null && _dtDocDetails.Rows.Count > 0) {
                DialogResult dr = MyMessageBox.Show(Properties.MyStrings.Default.SaveDoc, "ذخیره سند", MyMessageBoxButton.YesNoCancel, MyMessageBoxDefaultButton.Button1, MyMessageBoxIcon.Question);
                if (dr == DialogResult.Yes) {
                    isOK = false;
                    toolbar1.RaiseSaveEvent();
                }

                if (dr == DialogResult.Cancel) {
                    isOK = false;
                }

                if (dr == DialogResult.No) {
                    isOK = true;
                }
            }

            if (isOK) {
                // ClearControl already replaced the table; it is replaced once more and rebound so
                // the grid shows the empty document.
                ClearControl();
                if (_dtDocDetails != null) {
                    _dtDocDetails.Dispose();
                }

                _dtDocDetails = null;
                gridEX1.DataSource = null;
                CreateTable();
                RefetchGrid(0);
            }

            goodTextBox.Focus();
            toolbar1.SaveButtonEnabled = false;
            toolbar1.SaveAndPrintButtonEnabled = false;
        }

        private void toolbar1_DeleteButtonClick(object obj, EventArgs e) {
            DeleteRow(-1, true);
        }

        private void toolbar1_SaveButtonClick(object obj, EventArgs e) {
            Save(false);
        }

        private void toolbar1_SaveAndPrintButtonClick(object obj, EventArgs e) {
            Save(true);
        }

        /// <summary>
        /// Adds a chosen good to the document. A good already listed gets goodTextBox.Count added
        /// to its count and the cursor moved to it. A new good gets a line numbered after the last,
        /// priced at the typed price, or at the default sale price property when the typed price is
        /// 0. Example: typed price 0, default price 50,000 and count 2 give a line with unit price
        /// 50,000 and, after CalculateRowAmounts, a row total of 100,000.
        /// </summary>
        private void goodTextBoxUserControl1_GoodSelected(Good good) {
            try {
                // Null goods and goods without a group are ignored.
                if (good is not {Group: { }}) {
                    return;
                }

                // With no table yet, the toolbar's new event is raised and this selection is
                // dropped, so the user selects again.
                if (_dtDocDetails == null || _dtDocDetails.Columns.Count == 0) {
                    toolbar1.RaiseNewEvent();
                    return;
                }

                DataRow[] rows = _dtDocDetails.Select(GridColumnsName.GoodID + " = '" + good.GoodID + "'");
                if (rows.Length != 0) {
                    decimal.TryParse(rows[0][GridColumnsName.Count.ToString()].ToString(), out decimal curValue);
                    for (int i = 0; i < gridEX1.RowCount; i++) {
                        // Grid and table order can differ, so the grid row is found by comparing
                        // GoodID text without regard to case.
                        if (gridEX1.GetRow(i).Cells[GridColumnsName.GoodID.ToString()].Value.ToString().ToUpper() == good.GoodID.ToString().ToUpper()) {
                            gridEX1.MoveToRowIndex(i);
                            break;
                        }
                    }

                    curValue += goodTextBox.Count;
                    rows[0][GridColumnsName.Count.ToString()] = curValue;
                    SetFormatOfCountColumn();
                } else {
                    DataRow dr = _dtDocDetails.NewRow();
                    dr[GridColumnsName.GoodCode.ToString()] = good.Properties[BaseObjects.GoodCodePropertyID].Value;
                    dr[GridColumnsName.GoodID.ToString()] = good.GoodID;
                    dr[GridColumnsName.GoodGroupID.ToString()] = good.GroupID;
                    dr[GridColumnsName.Row.ToString()] = _dtDocDetails.Rows.Count + 1;
                    dr[GridColumnsName.GoodName.ToString()] = good.GoodName;
                    dr[GridColumnsName.UnitPrice.ToString()] = 0;
                    long salePrice;
                    salePrice = 0;
                    Property p;
                    if (goodTextBox.Price == 0) {
                        p = good.Properties[SaleSettingsClass.DefaultSalePrice];
                        // A missing default price leaves both UnitPrice and salePrice at 0.
                        if (p is {Value: { }}) {
                            long.TryParse(p.Value.ToString(), out salePrice);
                            dr[GridColumnsName.UnitPrice.ToString()] = salePrice;
                        }
                    } else {
                        dr[GridColumnsName.UnitPrice.ToString()] = goodTextBox.Price;
                    }

                    dr[GridColumnsName.Count.ToString()] = goodTextBox.Count;
                    p = good.Properties[BaseObjects.GoodMainUnitPropertyID];
                    if (p is {ObjectValue: { }}) {
                        dr[GridColumnsName.Unit.ToString()] = p.ObjectValue.GoodName;
                    }

                    // A provisional value: CalculateRowAmounts below overwrites it with price
                    // times count, which also covers the typed-price case.
                    dr[GridColumnsName.RowTotalPrice.ToString()] = salePrice;
                    _dtDocDetails.Rows.Add(dr);
                    gridEX1.MoveLast();
                }


                // Any line makes the document savable.
                if (_dtDocDetails != null && _dtDocDetails.Rows.Count > 0) {
                    toolbar1.Mode = ToolbarMode.Edit;
                    toolbar1.SaveButtonEnabled = true;
                    toolbar1.SaveAndPrintButtonEnabled = true;
                    toolbar1.NewButtonEnabled = true;
                }

                // Rebinds without moving the cursor, keeping the position set above; then only
                // this good's row total and the document total are recomputed.
                RefetchGrid(-1);
                CalculateRowAmounts(good, false);
                goodTextBox.Text = string.Empty;
            } catch (Exception ex) {
                LogExceptions.LogThis("SaleReturnWithoutInvoiceForm", "GoodTextBox", ex);
            }
        }

        private void gridEX1_CellEdited(object sender, ColumnActionEventArgs e) {
        }

        /// <summary>
        /// Pushes grid edits back into the table. A Count that is zero, negative or unparsable is
        /// replaced by 1 in the cell, while a positive one is stored in the row. A UnitPrice that
        /// does not parse as a whole number is stored as 0. Afterward the grid is rebound at the
        /// last row and all totals are recomputed.
        /// </summary>
        private void gridEX1_CellUpdated(object sender, ColumnActionEventArgs e) {
            if (e.Column.Key == GridColumnsName.Count.ToString()) {
                double value;
                double.TryParse(gridEX1.CurrentRow.Cells[GridColumnsName.Count.ToString()].Value.ToString(), out value);
                if (value > 0) {
                    DataRow[] rows = _dtDocDetails.Select(GridColumnsName.GoodID + " = '" + gridEX1.CurrentRow.Cells[GridColumnsName.GoodID.ToString()].Value + "'");
                    if (rows.Length != 0) {
                        rows[0][GridColumnsName.Count.ToString()] = value;
                        SetFormatOfCountColumn();
                    }
                } else {
                    DataRow[] rows = _dtDocDetails.Select(GridColumnsName.GoodID + " = '" + gridEX1.CurrentRow.Cells[GridColumnsName.GoodID.ToString()].Value + "'");
                    if (rows.Length != 0) {
                        gridEX1.CurrentRow.Cells[GridColumnsName.Count.ToString()].Value = 1;
                    }
                }
            }

            if (e.Column.Key == GridColumnsName.UnitPrice.ToString()) {
                DataRow[] rows = _dtDocDetails.Select(GridColumnsName.GoodID + " = '" + gridEX1.CurrentRow.Cells[GridColumnsName.GoodID.ToString()].Value + "'");
                if (rows.Length != 0) {
                    long.TryParse(gridEX1.CurrentRow.Cells[GridColumnsName.UnitPrice.ToString()].Value.ToString(), out long value);
                    rows[0][GridColumnsName.UnitPrice.ToString()] = value;
                }
            }

            RefetchGrid(0);
            CalculateRowAmounts(null, true);
        }

        /// <summary>
        /// Lets only digits, '.' and backspace reach the grid's cells, so edits to Count and
        /// UnitPrice stay numeric; any other key is swallowed.
        /// </summary>
        private void gridEX1_KeyPress(object sender, KeyPressEventArgs e) {
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != (char) Keys.Back) {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Keyboard shortcuts in the good box, active only once the document has lines. Delete
        /// removes the current line when the box is empty, or the line number typed; plus sets or
        /// increments the count; minus decrements it when the box is empty; Up and Down move
        /// through the grid unless the good suggestion list is open.
        /// </summary>
        private void goodTextBox_KeyDown(object sender, KeyEventArgs e) {
            if (_dtDocDetails != null && _dtDocDetails.Rows.Count > 0) {
                double count;
                switch (e.KeyCode) {
                    case Keys.Delete:
                        if (goodTextBox.Text.Trim() == string.Empty) {
                            DeleteRow(-1, true);
                        } else {
                            // Text that is not a number leaves row at 0, which DeleteRow treats as
                            // out of range.
                            int.TryParse(goodTextBox.Text, out int row);
                            if (_dtDocDetails != null && row <= _dtDocDetails.Rows.Count) {
                                DeleteRow(row, true);
                            }
                        }

                        break;
                    case Keys.Oemplus:
                    case Keys.Add:
                        // Empty or non-numeric text gives 0, which AddCount reads as add one; a
                        // number such as 4 sets the count to 4.
                        double.TryParse(goodTextBox.Text, out count);
                        AddCount(count);
                        break;
                    case Keys.Subtract:
                    case Keys.OemMinus:
                        if (goodTextBox.Text.Trim() == string.Empty) {
                            AddCount(-1);
                        }

                        break;
                    case Keys.Down:
                        if (!goodTextBox.GoodNameListVisibility) {
                            gridEX1.MoveNext();
                        }

                        break;
                    case Keys.Up:
                        if (!goodTextBox.GoodNameListVisibility) {
                            gridEX1.MovePrevious();
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// Sends typing to the good box whenever the form is activated.
        /// </summary>
        private void SaleReturnWithoutInvoiceForm_Activated(object sender, EventArgs e) {
            goodTextBox.Focus();
        }

        /// <summary>
        /// The toolbar decides whether the form may close. Its mode is set from whether unsaved
        /// lines exist, and its exit event is raised when exit is not yet allowed. The close is
        /// cancelled unless AllowExit is true afterward; a cancelled close re-enables both save
        /// buttons.
        /// </summary>
        private void SaleReturnWithoutInvoiceForm_FormClosing(object sender, FormClosingEventArgs e) {
            if (_dtDocDetails != null && _dtDocDetails.Rows.Count > 0) {
                toolbar1.Mode = ToolbarMode.New;
            } else {
                toolbar1.Mode = ToolbarMode.None;
            }

            if (!toolbar1.AllowExit) {
                toolbar1.RaiseExitEvent(e.CloseReason);
            }


            e.Cancel = !toolbar1.AllowExit;
            if (!toolbar1.AllowExit) {
                toolbar1.Mode = ToolbarMode.None;
                toolbar1.SaveButtonEnabled = true;
                toolbar1.SaveAndPrintButtonEnabled = true;
            }
        }

        /// <summary>
        /// Opens a new non-modal help window on each click.
        /// </summary>
        private void toolbar1_HelpButtonClick(object obj, EventArgs e) {
            SaleReturnWithoutDocHelpForm saleReturnWithoutDoc = new SaleReturnWithoutDocHelpForm();
            saleReturnWithoutDoc.Show();
        }

        private void toolbar1_ExitButtonClick(object obj, EventArgs e) {
            Close();
        }

        #endregion
    }
}
