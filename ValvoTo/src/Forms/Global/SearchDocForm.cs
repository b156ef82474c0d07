/*
 * Lets the user pick filters and runs a search over one of six document tables: cheques, orders or
 * cash, each in a get or a pay direction. The constructor fixes the document type and shows the
 * cheque-only panels. The checkbox handlers keep the allowed filter combinations and enable the
 * matching inputs. btnOk_Click turns the checked filters into a WHERE clause and calls the fetch
 * method for that type. It stores the rows in Result and closes with DialogResult.OK only when at
 * least one row comes back.
 */
using System;
using System.Data;
using ValvoTo.Classes.Cheque;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Money;
using ValvoTo.Classes.Order;
using MyMessageBoxNamespace;

namespace ValvoTo.Forms.Global
{
    public partial class SearchDocForm : ForInheritForm
    {
        /// <summary>
        /// Picks the table, the field names and the fetch method used by btnOk_Click. Only
        /// GetCheque and PayCheque show the cheque-number and cheque-date panels and use cheque
        /// fields.
        /// </summary>
        public enum DocType
        {
            GetCheque = 1,
            PayCheque = 2,
            GetOrder = 3,
            PayOrder = 4,
            GetCash = 5,
            PayCash = 6,
        }

        /// <summary>
        /// Stays null until btnOk_Click runs a query. After that it holds the last fetched table,
        /// even when that table has no rows or the form stays open.
        /// </summary>
        private DataTable _result = null;
        public DataTable Result
        {
            get
            {
                return _result;
            }
        }
        private DocType _docType;
        /// <summary>
        /// Operations matched against LastOperation, used only for the two cheque types. Null or
        /// empty adds no condition.
        /// </summary>
        private ChequeUtilityClass.ChequeOperation[] _filteringchequeOperations;
        /// <summary>
        /// Re-entrancy guard for the checkbox handlers. While one handler clears other boxes, their
        /// handlers only update the Enabled state and do not clear boxes in turn.
        /// </summary>
        private bool _bRaiseEvent = true;

        public SearchDocForm(DocType docType, ChequeUtilityClass.ChequeOperation[] filteringchequeOperations)
        {
            InitializeComponent();
            _filteringchequeOperations = filteringchequeOperations;
            _docType = docType;
            // Both panels start hidden and the switch shows them only for cheque types. For orders
            // and cash, chkChequeNumber cannot be reached and stays unchecked.
            pnlChequeNumber.Visible = pnlChequeDateType.Visible = false;
            switch (docType)
            {
                case DocType.GetCheque:
                    Text = "جستجوی چک";
                    pnlChequeNumber.Visible = pnlChequeDateType.Visible = true;
                    break;
                case DocType.PayCheque:
                    Text = "جستجوی چک";
                    pnlChequeNumber.Visible = pnlChequeDateType.Visible = true;
                    break;
                case DocType.GetOrder:
                    Text = "جستجوی سند حواله";
                    break;
                case DocType.PayOrder:
                    Text = "جستجوی سند حواله";
                    break;
                case DocType.GetCash:
                    Text = "جستجوی سند نقدی";
                    break;
                case DocType.PayCash:
                    Text = "جستجوی سند نقدی";
                    break;
            }
        }

        /// <summary>
        /// Both pickers start on today, so the date filter (checked by default) covers only the
        /// current day until the user changes it.
        /// </summary>
        private void SearchDocForm_Load(object sender, EventArgs e)
        {
            pccFrom.CurrentDate = pccTo.CurrentDate = DateTime.Now;
        }

        /// <summary>
        /// Builds a filter from fragments that each start with " AND " and use the placeholder
        /// tblName. If any fragment was added, it strips the first AND, prefixes WHERE, swaps in
        /// the real table name and fetches the rows.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // With all four boxes unchecked there is nothing to filter on, so the user is
                // warned and no query runs.
                if (!chkDate.Checked && !chkTarafHesab.Checked && !chkDocNumber.Checked && !chkChequeNumber.Checked)
                {
                    MyMessageBox.Show("لطفا فیلتر مورد نظر را تایین نمایید", "هشدار", MyMessageBoxIcon.Warning);
                    return;
                }

                string filter = string.Empty;

                if (chkDate.Checked)
                {
                    switch (_docType)
                    {
                        case DocType.GetCheque:
                        case DocType.PayCheque:
                            // Falls back to the issue-date radio when none is selected, so a
                            // checked date filter always adds at least one range.
                            if (!rdoDateSodor.Checked && !rdoDateSarresid.Checked && !rdoDateVosol.Checked)
                            {
                                rdoDateSodor.Checked = true;
                            }
                            // Each checked radio adds its own BETWEEN condition on its own column.
                            // All added conditions must hold together.
                            if (rdoDateSodor.Checked)
                            {
                                // The range runs from the start of the from-day to 23:59:59 of the
                                // to-day. For example, picking day 1 to day 3 includes every time
                                // on days 1, 2 and 3.
                                filter += " AND tblName.[" + GetChequeClass.Fields.DateSodor.ToString() + "] BETWEEN '" +
                                     pccFrom.CurrentDate.ToString("yyyy/MM/dd 0:0:0") + "' AND '" + pccTo.CurrentDate.ToString("yyyy/MM/dd 23:59:59") + "'";
                            }
                            if (rdoDateSarresid.Checked)
                            {
                                filter += " AND tblName.[" + GetChequeClass.Fields.DateSarresid.ToString() + "] BETWEEN '" +
                                     pccFrom.CurrentDate.ToString("yyyy/MM/dd 0:0:0") + "' AND '" + pccTo.CurrentDate.ToString("yyyy/MM/dd 23:59:59") + "'";
                            }
                            if (rdoDateVosol.Checked)
                            {
                                filter += " AND tblName.[" + GetChequeClass.Fields.DateVosol.ToString() + "] BETWEEN '" +
                                     pccFrom.CurrentDate.ToString("yyyy/MM/dd 0:0:0") + "' AND '" + pccTo.CurrentDate.ToString("yyyy/MM/dd 23:59:59") + "'";
                            }
                            break;
                        case DocType.GetOrder:
                        case DocType.PayOrder:
                        case DocType.GetCash:
                        case DocType.PayCash:
                            // Order and cash tables are filtered on a single Date column.
                            filter += " AND tblName.Date BETWEEN '" +
                                   pccFrom.CurrentDate.ToString("yyyy/MM/dd 0:0:0") + "' AND '" + pccTo.CurrentDate.ToString("yyyy/MM/dd 23:59:59") + "'";
                            break;
                    }

                }

                // A checked box with no party selected (Guid.Empty) adds nothing. If it is the
                // only filter, the search ends at the "not found" message below.
                if (chkTarafHesab.Checked && selectTarafHesabUserControl1.SelectedItemID != Guid.Empty)
                {
                    switch (_docType)
                    {
                        // For received cheques, a customer matches either CSID or PayToCSID.
                        // Courier and personnel match only the PayTo columns.
                        case DocType.GetCheque:
                            if (selectTarafHesabUserControl1.ItemType == UserControls.Global.SelectTarafHesabUserControl.ItemTypeEnum.CS)
                            {
                                filter += " AND (tblName.CSID = '" + selectTarafHesabUserControl1.SelectedItemID.ToString() + "' OR tblName.PayToCSID = '" + selectTarafHesabUserControl1.SelectedItemID.ToString() + "')";
                            }
                            if (selectTarafHesabUserControl1.ItemType == UserControls.Global.SelectTarafHesabUserControl.ItemTypeEnum.Courier)
                            {
                                filter += " AND tblName.PayToCourier = '" + selectTarafHesabUserControl1.SelectedItemID.ToString() + "'";
                            }
                            if (selectTarafHesabUserControl1.ItemType == UserControls.Global.SelectTarafHesabUserControl.ItemTypeEnum.Personnel)
                            {
                                filter += " AND tblName.PayToPersonnel = '" + selectTarafHesabUserControl1.SelectedItemID.ToString() + "'";
                            }
                            break;
                        case DocType.PayCheque:
                        case DocType.GetOrder:
                        case DocType.PayOrder:
                        case DocType.GetCash:
                        case DocType.PayCash:
                            // All other types match the party on CSID, CourierID or PersonnelID,
                            // depending on the selected item type.
                            if (selectTarafHesabUserControl1.ItemType == UserControls.Global.SelectTarafHesabUserControl.ItemTypeEnum.CS)
                            {
                                filter += " AND tblName.CSID = '" + selectTarafHesabUserControl1.SelectedItemID.ToString() + "'";
                            }
                            if (selectTarafHesabUserControl1.ItemType == UserControls.Global.SelectTarafHesabUserControl.ItemTypeEnum.Courier)
                            {
                                filter += " AND tblName.CourierID = '" + selectTarafHesabUserControl1.SelectedItemID.ToString() + "'";
                            }
                            if (selectTarafHesabUserControl1.ItemType == UserControls.Global.SelectTarafHesabUserControl.ItemTypeEnum.Personnel)
                            {
                                filter += " AND tblName.PersonnelID = '" + selectTarafHesabUserControl1.SelectedItemID.ToString() + "'";
                            }
                            break;
                    }

                }
                // Blank or whitespace-only text adds no condition.
                if (chkChequeNumber.Checked && txtChequeNumber.Text.Trim() != string.Empty)
                {
                    switch (_docType)
                    {
                        case DocType.GetCheque:
                        case DocType.PayCheque:
                            // The N prefix makes the value a Unicode literal in SQL Server.
                            // Doubling each quote keeps a quote inside the literal.
                            filter += " AND tblName.[" + GetChequeClass.Fields.ChequeNumber.ToString() + "] = N'" + txtChequeNumber.Text.Replace("'", "''") + "'";
                            break;
                    }
                }

                // The value must be positive, but the comparison uses the box's Text with its
                // quotes doubled.
                if (chkDocNumber.Checked && nebDocNumber.Value > 0)
                {
                    switch (_docType)
                    {
                        case DocType.GetCheque:
                        case DocType.PayCheque:
                            filter += " AND tblName.[" + GetChequeClass.Fields.ChequeDocNumber.ToString() + "] = '" + nebDocNumber.Text.Replace("'", "''") + "'";
                            break;
                        case DocType.GetOrder:
                        case DocType.PayOrder:
                            filter += " AND tblName.[" + GetOrderClass.Fields.OrderNumber.ToString() + "] = '" + nebDocNumber.Text.Replace("'", "''") + "'";
                            break;
                        case DocType.GetCash:
                        case DocType.PayCash:
                            filter += " AND tblName.[" + GetMoneyClass.Fields.MoneyNumber.ToString() + "] = '" + nebDocNumber.Text.Replace("'", "''") + "'";
                            break;
                    }
                }

                // Every fragment begins with " AND", so an empty filter has length 0. Any added
                // condition makes it longer than 4.
                if (filter.Trim().Length > 4)
                {
                    // اضافه کردن فیلتر مربوط به عملیات هایی که باید فیلتر شوند
                    if (_docType == DocType.GetCheque)
                    {
                        // Appended only after the check above, so an operation list alone never
                        // starts a search. With operations A and B the loop builds " AND (
                        // dbo.tblName.LastOperation = 'A' OR  dbo.tblName.LastOperation = 'B' OR
                        // ". The Substring then drops the final " OR " and the ")" closes the
                        // group.
                        if (_filteringchequeOperations != null && _filteringchequeOperations.Length > 0)
                        {
                            filter += " AND (";
                            // Declaring the loop variable as int converts each enum member to its
                            // numeric value, which is then compared as a string literal.
                            foreach (int filteringchequeOperation in _filteringchequeOperations)
                            {
                                filter += " dbo.tblName.LastOperation = '" + filteringchequeOperation.ToString() + "' OR ";
                            }
                            filter = filter.Substring(0, filter.Length - 4) + ")";
                        }
                    }
                    if (_docType == DocType.PayCheque)
                    {
                        if (_filteringchequeOperations != null && _filteringchequeOperations.Length > 0)
                        {
                            filter += " AND (";
                            foreach (int filteringchequeOperation in _filteringchequeOperations)
                            {
                                filter += " dbo.tblName.LastOperation = '" + filteringchequeOperation.ToString() + "' OR ";
                            }
                            filter = filter.Substring(0, filter.Length - 4) + ")";
                        }
                    }

                    // Removes the leading " AND" (4 characters) of the first fragment. " AND
                    // tblName.Date BETWEEN ..." becomes " tblName.Date BETWEEN ...".
                    filter = filter.Substring(4, filter.Length - 4);

                    filter = " WHERE " + filter;
                    // Replace changes every tblName, including the dbo.tblName inside the
                    // operation group, to the real table of this type.
                    switch (_docType)
                    {
                        case DocType.GetCheque:
                            filter = filter.Replace("tblName", "tblGetCheque");
                            _result = GetChequeClass.GetGetCheque(filter);
                            break;
                        case DocType.PayCheque:
                            filter = filter.Replace("tblName", "tblPayCheque");
                            _result = PayChequeClass.GetPayCheque(filter);
                            break;
                        case DocType.GetOrder:
                            filter = filter.Replace("tblName", "tblGetOrder");
                            _result = GetOrderClass.GetGetOrder(filter);
                            break;
                        case DocType.PayOrder:
                            filter = filter.Replace("tblName", "tblPayOrder");
                            _result = PayOrderClass.GetPayOrder(filter);
                            break;
                        case DocType.GetCash:
                            filter = filter.Replace("tblName", "tblGetMoney");
                            _result = GetMoneyClass.GetGetMoney(filter);
                            break;
                        case DocType.PayCash:
                            filter = filter.Replace("tblName", "tblPayMoney");
                            _result = PayMoneyClass.GetPayMoney(filter);
                            break;
                    }

                    // For cheque types the message also mentions the operation filter, because
                    // LastOperation can exclude rows that match every other condition.
                    if (_result == null || _result.Rows.Count == 0)
                    {
                        if (_docType == DocType.GetCheque || _docType == DocType.PayCheque)
                        {
                            MyMessageBox.Show("موردی یافت نشد، یا چک(ها) مربوط به عملیات انتخاب شده نمیباشند",
                                              "نتیجه جستجو", MyMessageBoxIcon.Information);
                        }
                        else
                        {
                            MyMessageBox.Show("موردی یافت نشد", "نتیجه جستجو", MyMessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        // The form closes with OK only when rows were found. Result then holds
                        // those rows.
                        DialogResult = System.Windows.Forms.DialogResult.OK;
                        Close();
                    }
                }
                else
                {
                    MyMessageBox.Show("موردی یافت نشد", "نتیجه جستجو", MyMessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged and the form stays open. Result keeps whatever an earlier
                // click stored.
                LogExceptions.LogThis("SearchDocForm", "btnOk_Click", ex, true);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes with Cancel. Result keeps null or the table from the last search.
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// The Enabled line runs before the guard, so the inputs follow the box even during a
        /// cascade. Date and party filters can be combined, and checking or unchecking either one
        /// clears the document and cheque number boxes.
        /// </summary>
        private void chkDate_CheckedChanged(object sender, EventArgs e)
        {
            pccFrom.Enabled = pccTo.Enabled = pnlChequeDateType.Enabled = chkDate.Checked;
            // Returns when another handler is already clearing boxes, so that handler's
            // assignments do not start a second round.
            if (!_bRaiseEvent) return;
            _bRaiseEvent = false;
            chkDocNumber.Checked = chkChequeNumber.Checked = false;
            _bRaiseEvent = true;
        }

        private void chkTarafHesab_CheckedChanged(object sender, EventArgs e)
        {
            selectTarafHesabUserControl1.Enabled = chkTarafHesab.Checked;
            if (!_bRaiseEvent) return;
            _bRaiseEvent = false;
            chkChequeNumber.Checked = chkDocNumber.Checked = false;
            _bRaiseEvent = true;
        }

        private void chkChequeNumber_CheckedChanged(object sender, EventArgs e)
        {
            // The cheque number filter stands alone: changing it clears the date, party and
            // document number boxes.
            txtChequeNumber.Enabled = chkChequeNumber.Checked;
            if (!_bRaiseEvent) return;
            _bRaiseEvent = false;
            chkDate.Checked = chkTarafHesab.Checked = chkDocNumber.Checked = false;
            _bRaiseEvent = true;
        }

        private void chkDocNumber_CheckedChanged(object sender, EventArgs e)
        {
            // The document number filter stands alone: changing it clears the cheque number, date
            // and party boxes.
            nebDocNumber.Enabled = chkDocNumber.Checked;
            if (!_bRaiseEvent) return;
            _bRaiseEvent = false;
            chkChequeNumber.Checked = chkDate.Checked = chkTarafHesab.Checked = false;
            _bRaiseEvent = true;
        }

        private void txtChequeNumber_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Pressing Enter in the date pickers, the party selector, the document number or the
            // cheque number box runs the same search as the OK button.
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
                btnOk.PerformClick();
        }
    }
}
