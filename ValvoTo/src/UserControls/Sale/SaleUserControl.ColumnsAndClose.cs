/*
 * These members set which sale-grid columns show from saved settings, handle closing the control,
 * and read sale header, cash-link and cheque data. Close first lets the toolbar decide whether
 * exit is allowed, then frees the detail table and removes this control's temporary table from
 * saved settings. The static query helpers each build an adapter on the shared connection string,
 * and on no match or an exception they return Guid.Empty, null or zero, logging any exception.
 * CalculateSaleInvoiceDiscount adds up customer-group discount percentages for the invoice total,
 * and GetPriceOfList picks a tiered price by unit and quantity.
 */
using ValvoTo.Classes.Bank_Branch_Cheque;
using ValvoTo.Classes.Cash;
using ValvoTo.Classes.CS;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.Moein;
using ValvoTo.Classes.Sale;
using ValvoTo.Forms;
using ValvoTo.Properties;
using ValvoTo.UserControls.Engin;
using ValvoTo.UserControls.Global;
using Janus.Windows.GridEX;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using static ValvoTo.Classes.Global.BaseObjects;
using Padding = System.Windows.Forms.Padding;

namespace ValvoTo.UserControls.Sale;

public partial class SaleUserControl : ForInheritUserControl
{
    /// <summary>
    /// Applies column visibility from the first row of the first table in
    /// Settings.Default.SaleGridColumns, where each settings column is named after a
    /// GridColumnsName member.
    /// </summary>
    private void SetColumnsVisibility()
    {
        try
        {
            // Hidden here first so ManualDiscount stays hidden even when the method returns early
            // because nothing was saved.
            if (!_allowDiscount)
                gridEX1.RootTable.Columns[nameof(GridColumnsName.ManualDiscount)].Visible = false;
            if (Settings.Default.SaleGridColumns == null || Settings.Default.SaleGridColumns.Tables.Count == 0)
                return;
            DataTable dataTable = Settings.Default.SaleGridColumns.Tables[0];
            if (dataTable is { Rows.Count: > 0 })
            {
                // Row starts as true, so it stays visible when the settings table lacks a Row
                // column. Every later column starts as false and stays hidden when its settings
                // column is missing. bool.TryParse writes false on an unparsable value, so such a
                // value also hides the column.
                bool result = true;
                if (dataTable.Columns[nameof(GridColumnsName.Row)] != null)
                    bool.TryParse(dataTable.Rows[0][nameof(GridColumnsName.Row)].ToString(), out result);
                gridEX1.RootTable.Columns[nameof(GridColumnsName.Row)].Visible = result;
                result = false;
                if (dataTable.Columns[nameof(GridColumnsName.GoodName)] != null)
                    bool.TryParse(dataTable.Rows[0][nameof(GridColumnsName.GoodName)].ToString(), out result);
                gridEX1.RootTable.Columns[nameof(GridColumnsName.GoodName)].Visible = result;
                result = false;
                if (dataTable.Columns[nameof(GridColumnsName.GoodCode)] != null)
                    bool.TryParse(dataTable.Rows[0][nameof(GridColumnsName.GoodCode)].ToString(), out result);
                gridEX1.RootTable.Columns[nameof(GridColumnsName.GoodCode)].Visible = result;
                result = false;
                if (dataTable.Columns[nameof(GridColumnsName.UnitPrice)] != null)
                    bool.TryParse(dataTable.Rows[0][nameof(GridColumnsName.UnitPrice)].ToString(), out result);
                gridEX1.RootTable.Columns[nameof(GridColumnsName.UnitPrice)].Visible = result;
                result = false;
                if (dataTable.Columns[nameof(GridColumnsName.Count)] != null)
                    bool.TryParse(dataTable.Rows[0][nameof(GridColumnsName.Count)].ToString(), out result);
                gridEX1.RootTable.Columns[nameof(GridColumnsName.Count)].Visible = result;
                result = false;
                if (dataTable.Columns[nameof(GridColumnsName.Unit)] != null)
                    bool.TryParse(dataTable.Rows[0][nameof(GridColumnsName.Unit)].ToString(), out result);
                gridEX1.RootTable.Columns[nameof(GridColumnsName.Unit)].Visible = result;
                result = false;
                if (dataTable.Columns[nameof(GridColumnsName.ManualDiscount)] != null)
                    bool.TryParse(dataTable.Rows[0][nameof(GridColumnsName.ManualDiscount)].ToString(), out result);
                gridEX1.RootTable.Columns[nameof(GridColumnsName.ManualDiscount)].Visible = result;
                // Applied again after the saved value, so a saved true cannot show manual discount
                // when discounts are not allowed.
                if (!_allowDiscount)
                    gridEX1.RootTable.Columns[nameof(GridColumnsName.ManualDiscount)].Visible = false;
                result = false;
                if (dataTable.Columns[nameof(GridColumnsName.AutoDiscount)] != null)
                    bool.TryParse(dataTable.Rows[0][nameof(GridColumnsName.AutoDiscount)].ToString(), out result);
                gridEX1.RootTable.Columns[nameof(GridColumnsName.AutoDiscount)].Visible = result;
                result = false;
                if (dataTable.Columns[nameof(GridColumnsName.TaxAndToll)] != null)
                    bool.TryParse(dataTable.Rows[0][nameof(GridColumnsName.TaxAndToll)].ToString(), out result);
                gridEX1.RootTable.Columns[nameof(GridColumnsName.TaxAndToll)].Visible = result;
                result = false;
                if (dataTable.Columns[nameof(GridColumnsName.TotalPrice)] != null)
                    bool.TryParse(dataTable.Rows[0][nameof(GridColumnsName.TotalPrice)].ToString(), out result);
                gridEX1.RootTable.Columns[nameof(GridColumnsName.TotalPrice)].Visible = result;
                result = false;
                if (dataTable.Columns[nameof(GridColumnsName.RowDescription)] != null)
                    bool.TryParse(dataTable.Rows[0][nameof(GridColumnsName.RowDescription)].ToString(), out result);
                gridEX1.RootTable.Columns[nameof(GridColumnsName.RowDescription)].Visible = result;
                // ShowPrice holds a Guid rather than a bool. An unparsable value sets _showPriceID
                // to Guid.Empty and hides the column. A missing column leaves _showPriceID at
                // whatever value it already had.
                if (dataTable.Columns[nameof(GridColumnsName.ShowPrice)] != null)
                    Guid.TryParse(dataTable.Rows[0][nameof(GridColumnsName.ShowPrice)].ToString(), out _showPriceID);
                if (_showPriceID != Guid.Empty)
                {
                    gridEX1.RootTable.Columns[nameof(GridColumnsName.ShowPrice)].Caption = Property.GetPropName(_showPriceID);
                    gridEX1.RootTable.Columns[nameof(GridColumnsName.ShowPrice)].Visible = true;
                }
                else
                    gridEX1.RootTable.Columns[nameof(GridColumnsName.ShowPrice)].Visible = false;
                // GoodSerial visibility is not read from the saved settings at all.
                gridEX1.RootTable.Columns[nameof(GridColumnsName.GoodSerial)].Visible = RV2.Maduls.GoodSerial;
            }
        }
        catch (Exception ex)
        {
            // On an exception, columns not yet reached keep the visibility they already had.
            LogExceptions.LogThis("SaleUserControl", "SetColumnVisibility", ex, false);
        }
    }

    /// <summary>
    /// Raises Exit with this control as the argument, and does nothing when no handler is attached.
    /// </summary>
    public void OnExit()
    {
        if (Exit == null)
            return;
        Exit.Invoke(this);
    }

    /// <summary>
    /// Returns whether the control may close. When exit is not yet allowed, it raises the toolbar's
    /// exit event so handlers can change AllowExit, and then checks the flag again.
    /// </summary>
    public bool Close()
    {
        if (!toolbar1.AllowExit)
            toolbar1.RaiseExitEvent(CloseReason.UserClosing);
        if (toolbar1.AllowExit)
        {
            if (_dtDocDetails != null)
                _dtDocDetails.Dispose();
            _dtDocDetails = null;
            // When an existing document is being edited, and it is not an order being turned into
            // an invoice, DeleteCopy is called for its header.
            if (_isEdit && !_isOrderToInvoice && _headerDocID != Guid.Empty)
                SaleDeletedHeaderDocClass.DeleteCopy(_headerDocID);
        }
        // This removal runs whether or not exit was allowed. Settings are saved only when the
        // table existed, and any failure is ignored.
        try
        {
            if (Settings.Default.DSSaveSaleAndBuyTemporary != null)
            {
                if (Settings.Default.DSSaveSaleAndBuyTemporary.Tables[_controlName] != null)
                {
                    Settings.Default.DSSaveSaleAndBuyTemporary.Tables.Remove(_controlName);
                    Settings.Default.Save();
                }
            }
        }
        catch { }
        return toolbar1.AllowExit;
    }

    /// <summary>
    /// Returns false only when the detail table has rows and the toolbar is not in Saved mode. A
    /// null or empty table allows closing.
    /// </summary>
    public bool CanClose()
    {
        if (_dtDocDetails != null && _dtDocDetails.Rows.Count > 0 && toolbar1.Mode != ToolbarMode.Saved)
            return false;
        return true;
    }

    /// <summary>
    /// Returns the CashID of the given header, or Guid.Empty when there is no row. A DBNull value
    /// fails the cast, is logged, and also yields Guid.Empty.
    /// </summary>
    private static Guid GetCashID(Guid headerID)
    {
        try
        {
            System.Data.SqlClient.SqlConnection sqlConnection = new(DataBaseClass.ConnectionString);
            // The column name comes from the enum's ToString inside brackets, while the header id
            // is passed as a parameter.
            System.Data.SqlClient.SqlDataAdapter sqlDataAdapter = new("SELECT CashID FROM tblSaleHeaderDocs WHERE [" + SaleHeaderDocClass.Fields.HeaderID.ToString() + "] = @HeaderID", sqlConnection);
            sqlDataAdapter.SelectCommand.Parameters.AddWithValue("@HeaderID", headerID);
            sqlDataAdapter.SelectCommand.CommandTimeout = 999999999;
            DataTable dataTable = new();
            sqlDataAdapter.Fill(dataTable);
            if (dataTable.Rows.Count > 0)
            {
                return (Guid)dataTable.Rows[0][0];
            }
            else
                return Guid.Empty;
        }
        catch (Exception ex)
        {
            LogExceptions.LogThis("ShowSaleForm", nameof(GetCashID), ex, true);
            return Guid.Empty;
        }
    }

    /// <summary>
    /// Returns GetMoneyDocID from the first link row for this sale document. The is Guid check
    /// turns any non-Guid value into Guid.Empty rather than throwing.
    /// </summary>
    private static Guid GetByCashID(Guid headerID)
    {
        try
        {
            System.Data.SqlClient.SqlConnection sqlConnection = new(DataBaseClass.ConnectionString);
            System.Data.SqlClient.SqlDataAdapter sqlDataAdapter = new("SELECT GetMoneyDocID FROM tblConMoeinConsAndDocs WHERE SaleDocID = @SaleDocID AND GetMoneyDocID IS NOT NULL", sqlConnection);
            sqlDataAdapter.SelectCommand.Parameters.AddWithValue("@SaleDocID", headerID);
            sqlDataAdapter.SelectCommand.CommandTimeout = 999999999;
            DataTable dataTable = new();
            sqlDataAdapter.Fill(dataTable);
            if (dataTable.Rows.Count > 0 && dataTable.Rows[0][0] is Guid)
            {
                return (Guid)dataTable.Rows[0][0];
            }
            else
                return Guid.Empty;
        }
        catch (Exception ex)
        {
            LogExceptions.LogThis("SaleUserControl", nameof(GetByCashID), ex, true);
            return Guid.Empty;
        }
    }

    /// <summary>
    /// Returns every cheque link row for the sale document, or an empty table when there are none.
    /// It returns null on an error, so callers must check for null.
    /// </summary>
    public static DataTable GetCheques(Guid headerID)
    {
        try
        {
            System.Data.SqlClient.SqlConnection sqlConnection = new(DataBaseClass.ConnectionString);
            System.Data.SqlClient.SqlDataAdapter sqlDataAdapter = new("SELECT * FROM tblConChequeAndSaleDoc WHERE [" + SaleHeaderDocClass.ConChequeAndSaleDocFields.SaleDocID.ToString() + "] = @SaleDocID", sqlConnection);
            sqlDataAdapter.SelectCommand.Parameters.AddWithValue("@SaleDocID", headerID);
            DataTable dataTable = new();
            sqlDataAdapter.Fill(dataTable);
            return dataTable;
        }
        catch (Exception ex)
        {
            LogExceptions.LogThis("ShowSaleForm", nameof(GetCheques), ex, true);
            return null;
        }
    }

    /// <summary>
    /// Returns the GetByCredit amount of the header. A DBNull or non-numeric value turns into an
    /// empty or unparsable string, which TryParse makes 0.
    /// </summary>
    public static long GetPayByCredit(Guid headerID)
    {
        try
        {
            System.Data.SqlClient.SqlConnection sqlConnection = new(DataBaseClass.ConnectionString);
            System.Data.SqlClient.SqlDataAdapter sqlDataAdapter = new("SELECT GetByCredit FROM tblSaleHeaderDocs WHERE [" + SaleHeaderDocClass.Fields.HeaderID.ToString() + "] = @HeaderID", sqlConnection);
            sqlDataAdapter.SelectCommand.Parameters.AddWithValue("@HeaderID", headerID);
            DataTable dataTable = new();
            sqlDataAdapter.Fill(dataTable);
            if (dataTable.Rows.Count > 0)
            {
                long.TryParse(dataTable.Rows[0][0].ToString(), out long result);
                return result;
            }
            else
                return 0;
        }
        catch (Exception ex)
        {
            LogExceptions.LogThis("ShowSaleForm", nameof(GetPayByCredit), ex, true);
            return 0;
        }
    }

    public void GetFocus()
    {
        goodTextBox.Focus();
    }

    /// <summary>
    /// Returns 0 unless the discount model is SaleInvoice and the total is non-zero. It also
    /// returns 0 for a cart customer, and in these early returns lblDiscountTable keeps its old
    /// text.
    /// </summary>
    private int CalculateSaleInvoiceDiscount()
    {
        if (SaleSettingsClass.DiscountModel != SaleSettingsClass.DiscountModelEnum.SaleInvoice || nebTotalAmount.Value == 0m)
            return 0;
        if (_customerIsCart)
            return 0;
        int num = 0;
        lblDiscountTable.Text = string.Empty;

        if (ConCustomerGroupsClass.GetAllCustomerGroups(_customerID, true) is { } allCustomerGroups)
        {
            for (int index = 0; index < allCustomerGroups.Rows.Count; ++index)
            {
                if (CustomerGroupsClass.GetCustomerGroupDiscountInSaleDoc((Guid)allCustomerGroups.Rows[index][ConCustomerGroupsClass.Fields.CustomerGroupID.ToString()]) is { } inSaleDoc)
                {
                    for (int i = 0; i < inSaleDoc.Rows.Count; ++i)
                    {
                        // Unparsable band values become 0, so a missing FromAmount matches any
                        // positive total.
                        long.TryParse(inSaleDoc.Rows[i][CustomerGroupsClass.DiscountTableFields.FromAmount.ToString()].ToString(), out long fromAmount);
                        long.TryParse(inSaleDoc.Rows[i][CustomerGroupsClass.DiscountTableFields.ToAmount.ToString()].ToString(), out long toAmount);
                        int.TryParse(inSaleDoc.Rows[i][CustomerGroupsClass.DiscountTableFields.Percent.ToString()].ToString(), out int percent);
                        // A band matches when the total is above FromAmount and no more than
                        // ToAmount, and a ToAmount of 0 means no upper limit. Matching percentages
                        // from all groups and bands are added. For a total of 1,500,000, a 5% band
                        // from 1,000,000 to 2,000,000 and a 3% band from 500,000 to 0 give 8.
                        if (nebTotalAmount.Value > fromAmount)
                        {
                            if (nebTotalAmount.Value <= toAmount || toAmount == 0L)
                            {
                                // The format "#,#" prints 0 as an empty string, so the upper limit
                                // is shown as "0" instead. A line then reads like "-> %5 :
                                // 2,000,000 - 1,000,000".
                                string str = $"{toAmount:#,#}";
                                if (str == string.Empty)
                                    str = "0";
                                lblDiscountTable.Text = lblDiscountTable.Text + "-> %" + percent + " : " + str + " - " + $"{fromAmount:#,#}";
                                lblDiscountTable.Text = lblDiscountTable.Text + Environment.NewLine;
                                num += percent;
                            }
                        }
                    }
                }
            }
        }
        return num;
    }

    /// <summary>
    /// Returns the tier price for the quantity, -1 when there is no price list or no tier matches,
    /// and 0 when the price is unparsable.
    /// </summary>
    private long GetPriceOfList(Guid unitID, decimal count)
    {
        if (_dtPriceList != null && _dtPriceList.Rows.Count > 0)
        {
            if (unitID == Guid.Empty)
                unitID = NumberClassID;
            // A tier covers FromCount up to but not including ToCount, and rows are sorted by
            // FromCount. For a count of 12 with tiers 1–10 and 10–50, the 10–50 row is used.
            if (_dtPriceList.Select(GoodPriceListClass.Fields.FromCount.ToString() + " <= '" + count + "' AND " + GoodPriceListClass.Fields.ToCount.ToString() + " > '" + count + "' AND " + GoodPriceListClass.Fields.Unit.ToString() + " = '" + unitID + "'", GoodPriceListClass.Fields.FromCount.ToString()) is { Length: > 0 } rows)
            {
                long.TryParse(rows[0][GoodPriceListClass.Fields.Price.ToString()].ToString(), out long result);
                return result;
            }
        }
        return -1;
    }

    /// <summary>
    /// Always sets name to _className and ignores ctl. The ref parameter passes the name back to
    /// the caller.
    /// </summary>
    private void GetDataTableCashName(Control ctl, ref string name)
    {
        name = _className;
    }

    /// <summary>
    /// Takes the selected cash's remaining balance from the ledger and writes it back only when the
    /// stored cash amount differs.
    /// </summary>
    public static void CheckCashAmount()
    {
        long amount = 0;
        string description = string.Empty;
        MoeinClass.GetReminderAccount(DBTables.Cash, CashClass.SelectedCash, ref amount, ref description, true);
        if (CashClass.GetCashAmount(CashClass.SelectedCash) == amount)
            return;
        CashDocClass.SetCashAmount(amount, CashClass.SelectedCash);
    }

    /// <summary>
    /// Does the same check for each bank branch, comparing the ledger balance with the branch's
    /// Account column, where an unparsable value counts as 0. An exception silently stops the
    /// remaining branches.
    /// </summary>
    private void CheckBranchAmount()
    {
        try
        {
            if (BranchClass.GetAllBranchs(false) is { Rows.Count: > 0 } branches)
            {
                for (int index = 0; index < branches.Rows.Count; ++index)
                {
                    long amount = 0;
                    string description = string.Empty;
                    MoeinClass.GetReminderAccount(DBTables.BankBranch, (Guid)branches.Rows[index][BranchClass.Fields.BranchID.ToString()], ref amount, ref description, true);
                    long.TryParse(branches.Rows[index][BranchClass.Fields.Account.ToString()].ToString(), out long result);
                    if (result != amount)
                        BranchClass.SetBranchAmount(amount, (Guid)branches.Rows[index][BranchClass.Fields.BranchID.ToString()]);
                }
            }
        }
        catch { }
    }

    /// <summary>
    /// Unhooks the static settings-changed events so those static events no longer refer to this
    /// control. This runs on both the disposing and finalizer paths.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        GlobalSettingsClass.GlobalSettingsChangedForSale -= GlobalSettingsClass_GlobalSettingsChanged;
        SaleSettingsClass.SaleSettingsChanged -= SaleSettingsClass_SaleSettingsChanged;
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }
}
