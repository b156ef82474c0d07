/*
 * Shows a sale report filtered by date and time range, cash, user, customer, customer group, good,
 * good groups and good property conditions, in one of three layouts chosen in cmbShowType, and can
 * print it. The Load handler fills the pickers, and each check box enables its own inputs.
 * btnShow_Click checks the inputs, turns the group and property choices into SQL fragments, calls
 * SaleHeaderDocClass.MainSaleReport, and reads totals from fixed table positions in the returned
 * DataSet. The chosen table is kept in _dtResult; the grid shows it and
 * saleDetailReport_InitReport prints it, while _dtResultNumbers and _firstDate feed the
 * profit-formula link and the printed date range. Property conditions collect in _dtPropsAndValues
 * through AddCondition and the And, Or and delete buttons, and CreateConditionText redraws them
 * after every change. A static field holds the single open instance, which Constructor hands out
 * and OnClosed clears.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ValvoTo.Classes.Cash;
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Moein;
using ValvoTo.Classes.Sale;
using ValvoTo.Classes.Users;
using ValvoTo.Forms.Engin;
using ValvoTo.Forms.Global;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalReports.Sale;
using ExtendedGridEX;
using Janus.Windows.EditControls;
using Janus.Windows.GridEX;
using MyMessageBoxNamespace;
using ValvoTo.Classes.CS;
using ValvoTo.Classes;
using PropertyCollection = ValvoTo.Classes.Goods.PropertyCollection;

namespace ValvoTo.Forms.Sale
{
    public partial class ReportSaleDetailForm : ForInheritForm
    {
        #region Property Is Singelton

        /// <summary>
        /// The one live instance handed out by Constructor(). It is null until the first call and
        /// again after the form closes, so the next call builds a fresh form.
        /// </summary>
        private static ReportSaleDetailForm _reportSaleGoodFormInstance;

        #endregion //Property Is Singelton

        #region Fields

        /// <summary>
        /// Table bound to the grid and copied for printing. btnShow_Click sets it to table 0, to a
        /// widened copy of table 0, or to table 8, depending on cmbShowType. MainGridEX_LinkClicked
        /// also searches it for the ProfitOfRIWOI value.
        /// </summary>
        private DataTable _dtResult;
        /// <summary>
        /// Table 1 of the last report result. MainGridEX_LinkClicked filters it by sale document ID
        /// and passes the matching rows to the profit-formula dialog.
        /// </summary>
        private DataTable _dtResultNumbers;
        /// <summary>
        /// Date parsed from table 4 of the last result. When the date filter is off, the printed
        /// report shows it as the start of the range.
        /// </summary>
        private DateTime _firstDate;
        /// <summary>
        /// Property conditions entered by the user, one row each, with columns PropID, PropName,
        /// Value (display text), RealValueValue (the value matched in the query) and AndOr (the
        /// connector to the next row). Stays null until AddCondition first creates it.
        /// </summary>
        private DataTable _dtPropsAndValues = null;

        #endregion // Fields

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ReportSaleDetailForm"/> class.
        /// </summary>
        public ReportSaleDetailForm()
        {
            // Builds every control and wires the event handlers set in the designer part,
            // including the Load handler that fills the lists.
            InitializeComponent();
        }

        #endregion //Constructor

        #region Methods

        #region Overrides
        /// <summary>
        /// Handles the Closed event of the form.
        /// </summary>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected override void OnClosed(EventArgs e)
        {
            // Disposes the cached instance and then clears the field, so Constructor() creates a
            // new form next time and never activates a closed one.
            if (_reportSaleGoodFormInstance != null)
                _reportSaleGoodFormInstance.Dispose(true);

            _reportSaleGoodFormInstance = null;
            base.OnClosed(e);
        }

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="T:System.Windows.Forms.Control"/> and its child controls and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds only designer components; the controls are released by
            // base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion // Overrides

        #region Singelton Constructor

        /// <summary>
        /// Constructor of the form
        /// </summary>
        /// <returns></returns>
        public static ReportSaleDetailForm Constructor()
        {
            // First call, or first call after a close: create the form. The caller is still
            // responsible for showing it.
            if (_reportSaleGoodFormInstance == null)
            {
                _reportSaleGoodFormInstance = new ReportSaleDetailForm();
            }
            else
            {
                // The form is already open, so bring it to the front and return the same object.
                _reportSaleGoodFormInstance.Activate();
            }
            return _reportSaleGoodFormInstance;
        }

        #endregion Singelton Constructor

        #region Form Events

        /// <summary>
        /// Handles the Load event of the form.
        /// </summary>
        private void ReportGoodCardexForm_Load(object sender, EventArgs e)
        {
            // Index 0 is the grouped sales layout, so btnShow_Click reads table 0 until the user
            // picks another layout.
            cmbShowType.SelectedIndex = 0;
            // Both ends of the date range start at the current moment. The time fields keep their
            // designer values of 00:00 and 23:59, which together cover the whole day.
            pccFrom.CurrentDate = pccTo.CurrentDate = DateTime.Now;
            // Listing cash boxes needs a separate permission. Without it the cash filter is
            // disabled and cmbCash stays unbound.
            if (CheckUserPermission.CheckPermission(ClassesNameEnum.SelectCashInSaleReports, UserAllowsEnum.AllowSelect, "انتخاب صندوق", false))
            {
                cmbCash.DataSource = CashClass.GetAllCash(false, false);
                cmbCash.DisplayMember = CashClass.Fields.CashName.ToString();
                cmbCash.ValueMember = CashClass.Fields.CashID.ToString();
            }
            else
            {
                chkCash.Enabled = cmbCash.Enabled = false;
            }
            // The user list is bound for every user, but it only takes effect as a filter when
            // chkUser is checked.
            cmbUsers.DataSource = UsersClass.GetAllUsers(false);
            cmbUsers.DisplayMember = UsersClass.Fields.UserName.ToString();
            cmbUsers.ValueMember = UsersClass.Fields.UserID.ToString();

            // Builds the property list for conditions. The chattel serial property is removed, and
            // a pseudo-property whose ID is BaseObjects.GoodNameIDForLabeling is inserted at index
            // 0. btnShow_Click recognises that ID and filters on the good name instead of on a
            // property value.
            PropertyCollection propColl = Property.GetAllProps(true);
            propColl.Remove(propColl[BaseObjects.ChattelGoodSerial]);
            Property newProp = new Property();
            newProp.PropertyID = BaseObjects.GoodNameIDForLabeling;
            newProp.PropertyName = "نام کالا";
            propColl.Insert(0,newProp);

            // DisplayMember and ValueMember name the Property fields, so SelectedValue is the
            // PropertyID Guid that AddCondition and cmbProperties_SelectedIndexChanged test for.
            cmbProperties.DataSource = propColl;
            cmbProperties.DisplayMember = Property.PropertyFields.PropertyName.ToString();
            cmbProperties.ValueMember = Property.PropertyFields.PropertyID.ToString();

            // Bound here and again on toolbar refresh, so new customer groups can appear without
            // reopening the form.
            RefreshCustomerGroups();

            // Hooked in code, not in the designer. It serves the ProfitFormula column, which
            // btnShow_Click turns into a link column.
            extendedGridEXView1.MainGridEX.LinkClicked += new ColumnActionEventHandler(MainGridEX_LinkClicked);

            // Users without profit-and-loss permission cannot change the profit method, so the
            // designer default (average buy price) is always sent to the report.
            if (!CheckUserPermission.CheckPermission(ClassesNameEnum.ProfitAndLoss, UserAllowsEnum.AllowSelect))
            {
                grpProfit.Enabled = false;
            }
        }

        #endregion // Form Events

        #region Toolbar

        /// <summary>
        /// Handles the RefreshButtonClick event of the toolbar1 control.
        /// </summary>
        private void toolbar1_RefreshButtonClick(object obj, EventArgs e)
        {
            // Only the customer group list is reloaded; cash, users and properties keep the lists
            // they got in Load.
            RefreshCustomerGroups();
        }

        /// <summary>
        /// Handles the ExitButtonClick event of the toolbar1 control.
        /// </summary>
        private void toolbar1_ExitButtonClick(object obj, EventArgs e)
        {
            Close();
        }
        #endregion // Toolbar

        #region Events

        /// <summary>
        /// Runs the report. The steps are: permission check, at least one filter, validation of
        /// each checked filter, building the query arguments, fetching the DataSet, filling the
        /// totals, choosing the table for the layout, and arranging the grid columns.
        /// </summary>
        private void btnShow_Click(object sender, EventArgs e)
        {
            // The title shown in the permission message is passed as the third argument.
            if (!CheckUserPermission.CheckPermission(ClassesNameEnum.SaleGoodReport, UserAllowsEnum.AllowSelect, "گزارش فروش کالا"))
                return;

            // With no filter checked at all, the report is not run; the grid is emptied and the
            // totals keep their old text.
            if (!chkDate.Checked && !chkCash.Checked && !chkUser.Checked && !chkCustomer.Checked && !chkGood.Checked && !chkGroup.Checked && !chkProp.Checked && !chkCustomerGroup.Checked)
            {
                extendedGridEXView1.MainGridEX.DataSource = null;
                return;
            }
            // Each checked filter must have a value. These checks return before any query, leaving
            // the grid untouched.
            if (chkCustomer.Checked && txtCustomer.SelectedID == Guid.Empty)
            {
                MyMessageBox.Show("لطفا مشتری را انتخاب نمایید", "انتخاب مشتری", MyMessageBoxIcon.Warning);
                return;
            }
            if (chkGood.Checked && goodTextBox.SelectedGood == null)
            {
                MyMessageBox.Show("لطفا کالا را انتخاب نمایید", "انتخاب ویژگی", MyMessageBoxIcon.Warning);
                return;
            }
            // btnSelectGroup.Tag holds the GroupCollection chosen in btnSelectGroup_Click, and is
            // null when nothing was chosen.
            if (chkGroup.Checked && btnSelectGroup.Tag == null)
            {
                MyMessageBox.Show("لطفا گروه را انتخاب نمایید", "انتخاب ویژگی", MyMessageBoxIcon.Warning);
                return;
            }
            if (chkProp.Checked)
            {
                // A checked property filter needs at least one condition row. _dtPropsAndValues
                // stays null until AddCondition runs, and btnDeleteProps can empty it again.
                if (_dtPropsAndValues == null || _dtPropsAndValues.Rows.Count == 0)
                {
                    MyMessageBox.Show("لطفا ویژگی و مقدار آن را تعیین نمایید", "انتخاب ویژگی", MyMessageBoxIcon.Warning);
                    return;
                }
            }
            // SelectedValue is a Guid only when a customer group is selected in the bound list.
            if (chkCustomerGroup.Checked && !(cmbCustomerGroup.SelectedValue is Guid))
            {
                MyMessageBox.Show("لطفا گروه مشتری را انتخاب نمایید", "گروه مشتری", MyMessageBoxIcon.Warning);
                return;
            }
            try
            {
                // Guid.Empty is passed for each ID filter that is not in use. The checks below set
                // a real ID only when the box is checked and a value is selected.
                Guid cashID = Guid.Empty;
                if (chkCash.Checked && (cmbCash.SelectedValue is Guid))
                    cashID = (Guid)cmbCash.SelectedValue;

                Guid userID = Guid.Empty;
                if (chkUser.Checked && (cmbUsers.SelectedValue is Guid))
                    userID = (Guid)cmbUsers.SelectedValue;

                Guid csID = Guid.Empty;
                if (chkCustomer.Checked && txtCustomer.SelectedID != Guid.Empty)
                    csID = txtCustomer.SelectedID;

                Guid csGroupId = Guid.Empty;
                if (chkCustomerGroup.Checked && (cmbCustomerGroup.SelectedValue is Guid))
                    csGroupId = (Guid)cmbCustomerGroup.SelectedValue;

                Guid goodId = Guid.Empty;
                if (chkGood.Checked && goodTextBox.SelectedGood != null)
                    goodId = goodTextBox.SelectedGood.GoodID;

                // Group filter as a SQL fragment; it stays empty when the group filter is off.
                string groupsText = string.Empty;
                if (chkGroup.Checked && btnSelectGroup.Tag is GroupCollection)
                {
                    // The utility builds the condition text for the chosen groups into groupsText
                    // through the ref argument, using the given table prefix.
                    ValvoToUtilityClass.GetGroupsWhere((GroupCollection)btnSelectGroup.Tag, "dbo.tblSaleDetailDocs.", ref  groupsText);

                    // If the built text starts with " OR", those three characters are cut off so
                    // the fragment does not begin with a dangling OR. For example " OR x OR y"
                    // becomes " x OR y".
                    if (groupsText.StartsWith(" OR"))
                        groupsText = groupsText.Substring(3, groupsText.Length - 3);
                    // The result is wrapped in parentheses so it combines as one term with the
                    // other conditions. GroupID is renamed to GoodGroupID throughout, e.g.
                    // "dbo.tblSaleDetailDocs.GroupID" becomes "dbo.tblSaleDetailDocs.GoodGroupID".
                    groupsText = "(" + groupsText.Replace("GroupID" , "GoodGroupID") + ")";
                }

                // Property conditions as one SQL fragment. Every row adds a clause followed by its
                // AndOr connector, and the last connector is trimmed after the loop.
                string otherProperties = string.Empty;
                if (chkProp.Checked && _dtPropsAndValues != null)
                {
                    for (var i = 0; i < _dtPropsAndValues.Rows.Count; i++)
                    {
                        // The pseudo-property added in Load: match any good whose name contains
                        // the text. Single quotes are doubled so the value stays inside the N'...'
                        // literal.
                        if (_dtPropsAndValues.Rows[i]["PropID"].ToString().ToUpper() == BaseObjects.GoodNameIDForLabeling.ToString().ToUpper())
                        {
                            otherProperties += " dbo.tblGoods.GoodName LIKE N'%" + _dtPropsAndValues.Rows[i]["RealValueValue"].ToString().Replace("'", "''") + "%' " + _dtPropsAndValues.Rows[i]["AndOr"] + "";
                        }
                        else
                        {
                            // Real properties: keep sale lines whose good has an instance value
                            // row with this property ID and exactly this value. For list
                            // properties the value is the good ID stored by AddCondition.
                            otherProperties += " dbo.tblSaleDetailDocs.GoodID IN (SELECT InstanceID FROM tblInstanceValues WHERE PropertyID = CONVERT(varchar(36), '" + _dtPropsAndValues.Rows[i]["PropID"] + "') AND IPValue = N'" + _dtPropsAndValues.Rows[i]["RealValueValue"].ToString().Replace("'", "''") + "') " + _dtPropsAndValues.Rows[i]["AndOr"] + "";
                        }
                    }
                    // Drops the last three characters, which removes the final connector in both
                    // cases. "...') And" becomes "...') " and "...') Or" becomes "...')", so the
                    // fragment never ends in AND or OR.
                    otherProperties = otherProperties.Substring(0, otherProperties.Length - 3);
                }

                // The last two flags select the profit method. Both false means the average buy
                // price; rdoAverage is not read directly.
                DataSet dsResults = SaleHeaderDocClass.MainSaleReport(pccFrom.CurrentDate, (int)nudFromHour.Value, (int)nudFromMinute.Value, pccTo.CurrentDate, (int)nudToHour.Value, (int)nudToMinute.Value, chkDate.Checked, cashID, userID, csID,csGroupId, goodId, groupsText, otherProperties, rdoAverageByDate.Checked, rdoLastBuyPrice.Checked);
                // No tables means nothing to show: the totals revert to "---" and the grid is
                // emptied.
                if (dsResults.Tables.Count == 0)
                {
                    lblTotalAmount.Text = "---";
                    lblTotalCount.Text = "---";
                    lblTotalDiscount.Text = "---";
                    extendedGridEXView1.MainGridEX.DataSource = null;
                    return;
                }
                else if (dsResults.Tables.Count > 9)
                {
                    lblTotalCount.Text = dsResults.Tables[2].Rows[0][0].ToString();
                    // The count arrives as text with three decimals; ".000" is removed so whole
                    // counts print as, say, "12" rather than "12.000". Fractional counts keep
                    // their decimals.
                    lblTotalCount.Text = lblTotalCount.Text.Replace(".000", "");
                    long totalSaleAmount;
                    // When TryParse fails, totalSaleAmount is 0. The "#,#" format turns 1234567
                    // into "1,234,567", but turns 0 into an empty string, which the next check
                    // replaces with "0".
                    long.TryParse(dsResults.Tables[3].Rows[0][0].ToString(), out totalSaleAmount);
                    lblTotalAmount.Text = string.Format("{0:#,#}", totalSaleAmount);

                    if (lblTotalAmount.Text == String.Empty)
                        lblTotalAmount.Text = "0";

                    long totalDiscount;
                    long.TryParse(dsResults.Tables[6].Rows[0][0].ToString(), out totalDiscount);
                    lblTotalDiscount.Text = string.Format("{0:#,#}", totalDiscount);
                    if (lblTotalDiscount.Text == String.Empty)
                        lblTotalDiscount.Text = "0";


                    // _firstDate is kept for printing. It is left unchanged when table 4 is empty
                    // or its value does not parse.
                    if (dsResults.Tables[4].Rows.Count > 0)
                        DateTime.TryParse(dsResults.Tables[4].Rows[0][0].ToString(), out _firstDate);

                    long totalProfit;
                    long.TryParse(dsResults.Tables[5].Rows[0][0].ToString(), out totalProfit);
                    lblProfit.Text = string.Format("{0:#,#}", totalProfit);

                    if (lblProfit.Text == String.Empty)
                        lblProfit.Text = "0";

                    Decimal totalBuy;
                    // Parsed as decimal, unlike the other totals, so a fractional buy total also
                    // parses. "#,#" shows it rounded with thousand separators.
                    decimal.TryParse(dsResults.Tables[10].Rows[0][0].ToString(), out totalBuy);
                    lblTotalBuy.Text = string.Format("{0:#,#}", totalBuy);
                    if (lblTotalBuy.Text == String.Empty)
                        lblTotalBuy.Text = "0";

                }

                // Layout 2 (sale details) uses table 8. It is read only when the DataSet has more
                // than seven tables.
                if (cmbShowType.SelectedIndex == 2 && dsResults.Tables.Count > 7)
                    _dtResult = dsResults.Tables[8];//بدون گروه بندی;

                // Layout 0 (grouped sales) shows table 0 as it is.
                if (cmbShowType.SelectedIndex == 0)
                    _dtResult = dsResults.Tables[0];//با گروه بندی;

                // Layout 1 adds one column per price property plus LastBuyPrice to each good row.
                // The work runs per row, so it makes rows × (price properties + 1) calls.
                if (cmbShowType.SelectedIndex == 1)
                {
                    // Copied so the added columns do not change table 0 of dsResults.
                    _dtResult = dsResults.Tables[0].Copy();//با گروه بندی;
                    PropertyCollection prices = PricePropertiesClass.GetAllPriceProperties();
                    for (int i = 0; i < prices.Count; i++)
                        _dtResult.Columns.Add(prices[i].PropertyName);

                    _dtResult.Columns.Add("LastBuyPrice" , typeof(long));

                    for (int i = 0; i < _dtResult.Rows.Count; i++)
                    {
                        // Each row of table 0 must have a GoodID Guid. A row without one throws,
                        // and the catch below logs the error.
                        Guid goodID = (Guid)_dtResult.Rows[i]["GoodID"];
                        for (int j = 0; j < prices.Count; j++)
                        {
                            // Each price property becomes its own column, named after the
                            // property, holding that good's stored value.
                            string priceValue = Good.GetPropValue(goodID, prices[j].PropertyID);
                            _dtResult.Rows[i][prices[j].PropertyName] = priceValue;
                        }

                        Guid supplierID = Guid.Empty;
                        long unitPrice1 = 0, unitPrice2 = 0;
                        // Fills the ref arguments with the good's last supplier and buy unit
                        // prices; only unitPrice1 is shown. When the lookup sets nothing, the
                        // value stays 0.
                        CSClass.GetLastSupplierANDBuyUnitPrice(goodID, true, true, ref supplierID, ref unitPrice1, ref unitPrice2);


                        _dtResult.Rows[i]["LastBuyPrice"] = unitPrice1;
                    }


                }

                // Kept for MainGridEX_LinkClicked, which finds the profit-formula detail rows by
                // sale document ID.
                _dtResultNumbers = dsResults.Tables[1];//فاکتورها با ستون ردیف

                // Passed by ref, so the call may replace _dtResult. Binding comes after it, so the
                // grid and later printing both use the resulting table.
                ValvoToUtilityClass.ChangeColumnType_DecimalToDouble(ref _dtResult);

                // Binding rebuilds RootTable columns from _dtResult; the loop below then sets
                // format, visibility and order.
                extendedGridEXView1.SetDataSource(_dtResult, true);

                // Date columns show times only if the global setting allows it, and the grid's own
                // print command uses the globally selected printer.
                extendedGridEXView1.ShowTimeInDateTimeColumns = GlobalSettingsClass.ShowDateAndTime;
                extendedGridEXView1.PrinterSetting.PrinterName = GlobalSettingsClass.SelectedPrinter;
                if (extendedGridEXView1.MainGridEX.RootTable != null)
                {
                    // First pass over all columns. Numeric columns, plus SaleCount, GoodCount and
                    // TotalAmount, are right-aligned; then every column is hidden, so only the
                    // columns listed below appear.
                    foreach (GridEXColumn column in extendedGridEXView1.MainGridEX.RootTable.Columns)
                    {
                        if (column.Type == typeof(long) || column.Type == typeof(int)  || column.Key == "SaleCount" || column.Key == "GoodCount" || column.Key == "TotalAmount")
                        {
                            column.FormatMode = FormatMode.UseStringFormat;
                            column.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                            // Thousand separators apply to amounts only. Counts, customer codes
                            // and document numbers are shown without them, e.g. document 10250
                            // stays "10250" and not "10,250".
                            if (column.Key != "SaleCount" && column.Key != "GoodCount" && column.Key != "CSCode" && column.Key!= "SequenceDocNumber")
                                column.FormatString = "{0:#,#}";
                        }

                        column.Visible = false;
                    }

                    // c is the next display position. Each column that exists is captioned, given
                    // position c and shown, then c moves on; missing columns leave no gap.
                    int c = 0;
                    // Layout 1 order: name, code, sale count, the price property columns, last buy
                    // price, stock and profit. Profit here is not gated by the profit permission.
                    if (cmbShowType.SelectedIndex == 1)
                    {
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns["GoodName"] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns["GoodName"].Caption = "نام کالا";
                            extendedGridEXView1.MainGridEX.RootTable.Columns["GoodName"].Position = c;
                            extendedGridEXView1.MainGridEX.RootTable.Columns["GoodName"].Visible = true;
                            c++;
                        }
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns["GoodCode"] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns["GoodCode"].Caption = "کد کالا";
                            extendedGridEXView1.MainGridEX.RootTable.Columns["GoodCode"].Position = c;
                            extendedGridEXView1.MainGridEX.RootTable.Columns["GoodCode"].Visible = true;
                            c++;
                        }

                        if (extendedGridEXView1.MainGridEX.RootTable.Columns["SaleCount"] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns["SaleCount"].Caption = "تعداد فروش";
                            extendedGridEXView1.MainGridEX.RootTable.Columns["SaleCount"].Position = c;
                            extendedGridEXView1.MainGridEX.RootTable.Columns["SaleCount"].Visible = true;
                            c++;
                        }



                        // Read again here, so the columns shown match the names added when
                        // _dtResult was filled.
                        PropertyCollection pricePropertyColl = PricePropertiesClass.GetAllPriceProperties();
                        for (int i = 0; i < pricePropertyColl.Count; i++)
                        {
                            if (extendedGridEXView1.MainGridEX.RootTable.Columns[pricePropertyColl[i].PropertyName] != null)
                            {
                                extendedGridEXView1.MainGridEX.RootTable.Columns[pricePropertyColl[i].PropertyName].Caption = pricePropertyColl[i].PropertyName;
                                extendedGridEXView1.MainGridEX.RootTable.Columns[pricePropertyColl[i].PropertyName].Position = c;
                                extendedGridEXView1.MainGridEX.RootTable.Columns[pricePropertyColl[i].PropertyName].Visible = true;
                                c++;
                            }
                        }

                        if (extendedGridEXView1.MainGridEX.RootTable.Columns["LastBuyPrice"] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns["LastBuyPrice"].Caption = "آخرین قیمت خرید";
                            extendedGridEXView1.MainGridEX.RootTable.Columns["LastBuyPrice"].Position = c;
                            extendedGridEXView1.MainGridEX.RootTable.Columns["LastBuyPrice"].Visible = true;
                            c++;
                        }


                        if (extendedGridEXView1.MainGridEX.RootTable.Columns["GoodCount"] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns["GoodCount"].Caption = "موجودی";
                            extendedGridEXView1.MainGridEX.RootTable.Columns["GoodCount"].Position = c;
                            extendedGridEXView1.MainGridEX.RootTable.Columns["GoodCount"].Visible = true;
                            c++;
                        }

                        if (extendedGridEXView1.MainGridEX.RootTable.Columns["Profit"] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns["Profit"].Caption = "سود و زیان";
                            extendedGridEXView1.MainGridEX.RootTable.Columns["Profit"].Position = c;
                            extendedGridEXView1.MainGridEX.RootTable.Columns["Profit"].Visible = true;
                            c++;
                        }
                    }
                    else
                    {
                        // Layouts 0 and 2 share one order, running from document number, date and
                        // customer through seller and good, then prices, counts, discount, tax and
                        // amount, then profit and stock. Columns that only one layout returns are
                        // simply skipped in the other.
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns["SequenceDocNumber"] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns["SequenceDocNumber"].Caption = "شماره سند";
                            extendedGridEXView1.MainGridEX.RootTable.Columns["SequenceDocNumber"].Position = c;
                            extendedGridEXView1.MainGridEX.RootTable.Columns["SequenceDocNumber"].Visible = true;
                            c++;
                        }
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns["Date"] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns["Date"].Caption = "تاریخ";
                            extendedGridEXView1.MainGridEX.RootTable.Columns["Date"].Position = c;
                            extendedGridEXView1.MainGridEX.RootTable.Columns["Date"].Visible = true;
                            c++;
                        }
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns["CSCode"] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns["CSCode"].Caption = "کد مشتری";
                            extendedGridEXView1.MainGridEX.RootTable.Columns["CSCode"].Position = c;
                            extendedGridEXView1.MainGridEX.RootTable.Columns["CSCode"].Visible = true;
                            c++;
                        }
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns["CSFullName"] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns["CSFullName"].Caption = "مشتری";
                            extendedGridEXView1.MainGridEX.RootTable.Columns["CSFullName"].Position = c;
                            extendedGridEXView1.MainGridEX.RootTable.Columns["CSFullName"].Visible = true;
                            c++;
                        }
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns["PersonelFullName"] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns["PersonelFullName"].Caption = "فروشنده";
                            extendedGridEXView1.MainGridEX.RootTable.Columns["PersonelFullName"].Position = c;
                            extendedGridEXView1.MainGridEX.RootTable.Columns["PersonelFullName"].Visible = true;
                            c++;
                        }
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns["GoodCode"] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns["GoodCode"].Caption = "کد کالا";
                            extendedGridEXView1.MainGridEX.RootTable.Columns["GoodCode"].Position = c;
                            extendedGridEXView1.MainGridEX.RootTable.Columns["GoodCode"].Visible = true;
                            c++;
                        }
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns["GoodName"] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns["GoodName"].Caption = "نام کالا";
                            extendedGridEXView1.MainGridEX.RootTable.Columns["GoodName"].Position = c;
                            extendedGridEXView1.MainGridEX.RootTable.Columns["GoodName"].Visible = true;
                            c++;
                        }
                        // The same column is a single line's price in layout 2 and an average over
                        // the group in layout 0, so its caption depends on the layout.
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns["UnitPrice"] != null)
                        {
                            if(cmbShowType.SelectedIndex == 2)
                                extendedGridEXView1.MainGridEX.RootTable.Columns["UnitPrice"].Caption = "قیمت واحد";
                            if (cmbShowType.SelectedIndex == 0)
                                extendedGridEXView1.MainGridEX.RootTable.Columns["UnitPrice"].Caption = "میانگین قیمت واحد";
                            extendedGridEXView1.MainGridEX.RootTable.Columns["UnitPrice"].Position = c;
                            extendedGridEXView1.MainGridEX.RootTable.Columns["UnitPrice"].Visible = true;
                            c++;
                        }
                        // In layout 0 the caption states that the count already has returns and
                        // gifts subtracted.
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns["SaleCount"] != null)
                        {
                            if (cmbShowType.SelectedIndex == 2)
                                extendedGridEXView1.MainGridEX.RootTable.Columns["SaleCount"].Caption = "تعداد";
                            if (cmbShowType.SelectedIndex == 0)
                                extendedGridEXView1.MainGridEX.RootTable.Columns["SaleCount"].Caption = "تعداد با کسر مرجوعی و هدیه";
                            extendedGridEXView1.MainGridEX.RootTable.Columns["SaleCount"].Position = c;
                            extendedGridEXView1.MainGridEX.RootTable.Columns["SaleCount"].Visible = true;
                            c++;
                        }
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns["GiftCount"] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns["GiftCount"].Caption = "هدیه";
                            extendedGridEXView1.MainGridEX.RootTable.Columns["GiftCount"].Position = c;
                            extendedGridEXView1.MainGridEX.RootTable.Columns["GiftCount"].Visible = true;
                            c++;
                        }
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns["ReturnCountWithInvoice"] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns["ReturnCountWithInvoice"].Caption = "مرجوعی با فاکتور";
                            extendedGridEXView1.MainGridEX.RootTable.Columns["ReturnCountWithInvoice"].Position = c;
                            extendedGridEXView1.MainGridEX.RootTable.Columns["ReturnCountWithInvoice"].Visible = true;
                            c++;
                        }
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns["Discount"] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns["Discount"].Caption = "تخفیف";
                            extendedGridEXView1.MainGridEX.RootTable.Columns["Discount"].Position = c;
                            extendedGridEXView1.MainGridEX.RootTable.Columns["Discount"].Visible = true;
                            c++;
                        }
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns["TaxAndToll"] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns["TaxAndToll"].Caption = "مالیات و عوارض";
                            extendedGridEXView1.MainGridEX.RootTable.Columns["TaxAndToll"].Position = c;
                            extendedGridEXView1.MainGridEX.RootTable.Columns["TaxAndToll"].Visible = true;
                            c++;
                        }
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns["ReturnCountWithoutInvoice"] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns["ReturnCountWithoutInvoice"].Caption = "مرجوعی بدون فاکتور";
                            extendedGridEXView1.MainGridEX.RootTable.Columns["ReturnCountWithoutInvoice"].Position = c;
                            extendedGridEXView1.MainGridEX.RootTable.Columns["ReturnCountWithoutInvoice"].Visible = true;
                            c++;
                        }
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns["BuyUnitPrice"] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns["BuyUnitPrice"].Caption = "قیمت خرید";
                            extendedGridEXView1.MainGridEX.RootTable.Columns["BuyUnitPrice"].Position = c;
                            extendedGridEXView1.MainGridEX.RootTable.Columns["BuyUnitPrice"].Visible = true;
                            c++;
                        }
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns["TotalAmount"] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns["TotalAmount"].Caption = "مبلغ";
                            extendedGridEXView1.MainGridEX.RootTable.Columns["TotalAmount"].Position = c;
                            extendedGridEXView1.MainGridEX.RootTable.Columns["TotalAmount"].Visible = true;
                            c++;
                        }
                        // Profit columns are shown only to users allowed to see profit and loss.
                        // The profit formula text column is shown only in layout 2 with the
                        // by-date method.
                        if (CheckUserPermission.CheckPermission(ClassesNameEnum.ProfitAndLoss, UserAllowsEnum.AllowSelect))
                        {
                            if (extendedGridEXView1.MainGridEX.RootTable.Columns["Profit"] != null)
                            {
                                extendedGridEXView1.MainGridEX.RootTable.Columns["Profit"].Caption = "سود/زیان";
                                extendedGridEXView1.MainGridEX.RootTable.Columns["Profit"].Position = c;
                                extendedGridEXView1.MainGridEX.RootTable.Columns["Profit"].Visible = true;

                                c++;
                            }
                            if (cmbShowType.SelectedIndex == 2 && rdoAverageByDate.Checked)
                            {
                                if (extendedGridEXView1.MainGridEX.RootTable.Columns["ProfitFormulaText"] != null)
                                {
                                    extendedGridEXView1.MainGridEX.RootTable.Columns["ProfitFormulaText"].Caption = "نحوه محاسبه سود";
                                    extendedGridEXView1.MainGridEX.RootTable.Columns["ProfitFormulaText"].Position = c;
                                    extendedGridEXView1.MainGridEX.RootTable.Columns["ProfitFormulaText"].Visible = true;

                                    c++;
                                }
                            }
                        }
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns["GoodCount"] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns["GoodCount"].Caption = "موجودی";
                            extendedGridEXView1.MainGridEX.RootTable.Columns["GoodCount"].Position = c;
                            extendedGridEXView1.MainGridEX.RootTable.Columns["GoodCount"].Visible = true;
                            c++;
                        }
                    }
                    // In every layout ProfitFormula becomes a link column. A click reaches
                    // MainGridEX_LinkClicked, which opens the formula for that row.
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["ProfitFormula"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["ProfitFormula"].Caption = "نحوه محاسبه سود و زيان";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["ProfitFormula"].ColumnType = ColumnType.Link;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["ProfitFormula"].Position = c;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["ProfitFormula"].Visible = true;
                        c++;

                    }

                    // Columns are sized once to fit headers and cells instead of being stretched
                    // to the grid width, so wide reports scroll horizontally.
                    extendedGridEXView1.MainGridEX.ColumnAutoResize = false;
                    extendedGridEXView1.MainGridEX.ColumnAutoSizeMode = ColumnAutoSizeMode.AllCellsAndHeader;
                    extendedGridEXView1.MainGridEX.AutoSizeColumns();
                }//if (extendedGridEXView1.MainGridEX.RootTable != null)

            }//try
            catch (Exception ex)
            {
                // Any failure while querying or arranging the grid is logged through
                // LogExceptions, and the grid keeps whatever it was bound to before.
                LogExceptions.LogThis("ReportSaleGoodForm", "btnShow_Click", ex, true);
            }
            // Reset after every run, whether the try block succeeded or failed.
            toolbar1.Mode = ToolbarMode.None;
        }

        private void chkCustomerID_CheckedChanged(object sender, EventArgs e)
        {
            txtCustomer.Enabled = chkCustomer.Checked;
        }

        private void chkDate_CheckedChanged(object sender, EventArgs e)
        {
            // One check box controls both dates and all four time fields. btnShow_Click still
            // passes their values, and chkDate.Checked tells the report whether to use them.
            nudToHour.Enabled = nudToMinute.Enabled = pccTo.Enabled = nudFromHour.Enabled = nudFromMinute.Enabled = pccFrom.Enabled = chkDate.Checked;
        }

        private void chkCash_CheckedChanged(object sender, EventArgs e)
        {
            cmbCash.Enabled = chkCash.Checked;
        }

        private void chkUser_CheckedChanged(object sender, EventArgs e)
        {
            cmbUsers.Enabled = chkUser.Checked;
        }

        /// <summary>
        /// A single good excludes the group and property filters. Clearing those boxes raises their
        /// own handlers, which disable their inputs.
        /// </summary>
        private void chkGood_CheckedChanged(object sender, EventArgs e)
        {
            goodTextBox.Enabled = chkGood.Checked;
            if(chkGood.Checked)
                chkGroup.Checked = chkProp.Checked = false;
        }

        /// <summary>
        /// Group and property filters can be combined with each other, but either one clears the
        /// single-good filter.
        /// </summary>
        private void chkGroup_CheckedChanged(object sender, EventArgs e)
        {
            btnSelectGroup.Enabled = chkGroup.Checked;
            if(chkGroup.Checked)
                chkGood.Checked = false;
        }

        private void chkProp_CheckedChanged(object sender, EventArgs e)
        {
            // All condition-editing controls follow the box. Existing rows in _dtPropsAndValues
            // are kept when it is unchecked, but btnShow_Click ignores them then.
            cmbProperties.Enabled = txtPropValue.Enabled = btnAnd.Enabled = btnOr.Enabled = btnDeleteProps.Enabled = cmbListValue.Enabled = btnAddCondition.Enabled = chkProp.Checked;
            if (chkProp.Checked)
                chkGood.Checked = false;
        }

        private void btnSelectGroup_Click(object sender, EventArgs e)
        {
            // Cleared before the dialog opens, so cancelling or choosing nothing leaves no group
            // selected and btnShow_Click asks for one.
            btnSelectGroup.Tag = null;
            lblSelectedGroup.Text = "---";
            SelectGroupForm selectForm = new SelectGroupForm(true);
            if (selectForm.ShowDialog() == DialogResult.OK && selectForm.SelectedGroups != null && selectForm.SelectedGroups.Count > 0)
            {
                // The whole GroupCollection goes into Tag for btnShow_Click, while the label shows
                // only the first group's name.
                btnSelectGroup.Tag = selectForm.SelectedGroups;
                lblSelectedGroup.Text = "گروه: " + selectForm.SelectedGroups[0].GroupName;
            }
        }

        /// <summary>
        /// Handles the Click event of the btnPrint control.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Printing happens in saleDetailReport_InitReport, which is subscribed before Load is
            // called.
            SaleDetailReport cr = new SaleDetailReport();
            cr.InitReport += saleDetailReport_InitReport;
            cr.Load();
        }

        /// <summary>
        /// Handles the Click event of the btnDeleteProps control.
        /// </summary>
        private void btnDeleteProps_Click(object sender, EventArgs e)
        {
            if (_dtPropsAndValues == null || _dtPropsAndValues.Rows.Count == 0)
                return;

            // Removes only the most recently added condition. Each click removes one more, and an
            // empty table does nothing.
            _dtPropsAndValues.Rows.RemoveAt(_dtPropsAndValues.Rows.Count - 1);
            CreateConditionText();
        }

        /// <summary>
        /// Handles the InitReport event of the saleDetailReport control.
        /// </summary>
        private void saleDetailReport_InitReport(object sender, EventArgs e)
        {
            // Fills the report's text fields from the form and the last totals, binds a
            // string-typed copy of _dtResult, and sends it straight to the printer. Nothing is
            // printed before btnShow_Click has set _dtResult.
            try
            {
                ReportClass rpt = (SaleDetailReport)sender;
                if (rpt == null || _dtResult == null)
                    return;

                // Clone copies only the columns. Their types are switched to string before any row
                // is added, so each value is converted to text as it is copied.
                DataTable dtResult = _dtResult.Clone();

                //All as string we can use format in crystal reports
                for (int j = 0; j < dtResult.Columns.Count; j++)
                    dtResult.Columns[j].DataType = typeof(string);

                for (int i = 0; i < _dtResult.Rows.Count; i++)
                {
                    DataRow row = dtResult.NewRow();
                    for (int j = 0; j < _dtResult.Columns.Count; j++)
                        row[j] = _dtResult.Rows[i][j];
                    dtResult.Rows.Add(row);

                }

                // With the date filter on, the printed range is the calendar text exactly as shown
                // on the form.
                if (chkDate.Checked)
                {
                    ((TextObject)rpt.ReportDefinition.ReportObjects["txtDateFrom"]).Text = pccFrom.Text;
                    ((TextObject)rpt.ReportDefinition.ReportObjects["txtDateTo"]).Text = pccTo.Text;
                }
                else
                {
                    // Without the date filter, the range runs from _firstDate to today. The local
                    // names are crossed: fromDate holds today and fills txtDateTo, while toDate
                    // holds _firstDate and fills txtDateFrom.
                    string fromDate = string.Empty;
                    UserControls.Engin.PersianCalenderCombo.ConvertDate.ConvertDominiDateToPersianDate(ref fromDate, DateTime.Now);
                    // Kept to ten characters, the length of a date with no time part; shorter
                    // strings are left as they are.
                    if (fromDate.Length > 10)
                        fromDate = fromDate.Substring(0, 10);

                    string toDate = string.Empty;
                    UserControls.Engin.PersianCalenderCombo.ConvertDate.ConvertDominiDateToPersianDate(ref toDate, _firstDate);
                    if (toDate.Length > 10)
                        toDate = toDate.Substring(0, 10);

                    ((TextObject)rpt.ReportDefinition.ReportObjects["txtDateFrom"]).Text = toDate;
                    ((TextObject)rpt.ReportDefinition.ReportObjects["txtDateTo"]).Text = fromDate;
                }
                // Cash and user fields are filled only when those filters were used; otherwise
                // they keep the report's design text.
                if (chkCash.Checked)
                    ((TextObject)rpt.ReportDefinition.ReportObjects["txtCash"]).Text = cmbCash.Text;
                if (chkUser.Checked)
                    ((TextObject)rpt.ReportDefinition.ReportObjects["txtUser"]).Text = cmbUsers.Text;


                ((TextObject)rpt.ReportDefinition.ReportObjects["txtTotalCount"]).Text = lblTotalCount.Text;
                ((TextObject)rpt.ReportDefinition.ReportObjects["txtTotalAmount"]).Text = lblTotalAmount.Text;
                ((TextObject)rpt.ReportDefinition.ReportObjects["txtCashReminder"]).Text = lblTotalAmount.Text;
                ((TextObject)rpt.ReportDefinition.ReportObjects["txtTotalDiscount"]).Text = lblTotalDiscount.Text;
                ((TextObject)rpt.ReportDefinition.ReportObjects["txtTotalProfit"]).Text = lblProfit.Text;

                // The cash remainder printed is for the cash chosen in the filter when one is set,
                // and otherwise for CashClass.SelectedCash.
                Guid cashId = CashClass.SelectedCash;
                if (chkCash.Checked && (cmbCash.SelectedValue is Guid) && (Guid)cmbCash.SelectedValue != Guid.Empty)
                    cashId = (Guid)cmbCash.SelectedValue;

                long cashReminder = 0;
                string cashFlow = string.Empty;
                // Writes the account's balance into cashReminder through the ref argument. This
                // value replaces the total amount written into txtCashReminder above.
                MoeinClass.GetReminderAccount(DBTables.Cash, cashId, ref cashReminder, ref cashFlow, false);
                ((TextObject)rpt.ReportDefinition.ReportObjects["txtCashReminder"]).Text = string.Format("{0:#,#}", cashReminder);

                //Don't remove this line
                rpt.PrintOptions.ApplyPageMargins(new PageMargins(0, 0, 0, 0));

                // The string copy is bound here, after all text fields are set and just before
                // printing.
                rpt.SetDataSource(dtResult);
                // Printer choice in order: the sale settings printer, then the global printer, and
                // otherwise the report's own default.
                if (!String.IsNullOrEmpty(SaleSettingsClass.Printer))
                    rpt.PrintOptions.PrinterName = SaleSettingsClass.Printer;
                else if (!String.IsNullOrEmpty(GlobalSettingsClass.SelectedPrinter))
                    rpt.PrintOptions.PrinterName = GlobalSettingsClass.SelectedPrinter;
                // Prints one copy, uncollated, from page 1 up to page 100000, a limit that in
                // practice covers the whole report. The report is disposed straight afterwards.
                rpt.PrintToPrinter(1, false, 1, 100000);
                rpt.Dispose();

            }
            catch (Exception ex)
            {
                // Failures in this handler, such as a text object missing from the report design,
                // are logged and nothing is printed.
                LogExceptions.LogThis("ReportSaleGoodForm", "saleDetailReport_InitReport", ex, true);
            }
        }


        private void txtPropValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the value box adds the condition, the same as clicking btnAddCondition.
            if (e.KeyChar == '\r')
                AddCondition();
        }

        private void btnAddCondition_Click(object sender, EventArgs e)
        {
            AddCondition();
        }


        private void btnAnd_Click(object sender, EventArgs e)
        {
            // Sets the connector on the last row, which joins it to the next condition added. A
            // later AddCondition gives the new row "And" again.
            if (_dtPropsAndValues != null && _dtPropsAndValues.Rows.Count > 0)
                _dtPropsAndValues.Rows[_dtPropsAndValues.Rows.Count - 1]["AndOr"] = "And";

            CreateConditionText();
        }

        private void btnOr_Click(object sender, EventArgs e)
        {

            if (_dtPropsAndValues != null && _dtPropsAndValues.Rows.Count > 0)
                _dtPropsAndValues.Rows[_dtPropsAndValues.Rows.Count - 1]["AndOr"] = "Or";

            CreateConditionText();
        }

        /// <summary>
        /// Only enables the list; btnShow_Click reads the selection only when the box is checked.
        /// </summary>
        private void chkCustomerGroup_CheckedChanged(object sender, EventArgs e)
        {
            cmbCustomerGroup.Enabled = chkCustomerGroup.Checked;
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the cmbProperties control.
        /// </summary>
        private void cmbProperties_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The free-text value box is the default. It is swapped for a list of goods only when
            // the property refers to a group, so exactly one value input is visible at a time.
            cmbListValue.Visible = false;
            txtPropValue.Visible = true;
            if (cmbProperties.SelectedValue is Guid)
            {
                // The pseudo good-name property from Load is not a stored property, so Load is
                // expected to return null for it and the text box stays.
                Property property = Property.Load((Guid)cmbProperties.SelectedValue);
                if (property != null && property.PropertyType == PropertyTypeEnum.RefrenceToGroup)
                {
                    Group referenceToGroup = Group.Load(property.RefrenceToGroupID);
                    if (referenceToGroup != null)
                    {
                        // A group-reference property takes its value from the goods of the
                        // referenced group. AddCondition then stores the good's ID as the value to
                        // match.
                        cmbListValue.DataSource = referenceToGroup.Goods;
                        cmbListValue.DisplayMember = Good.Fields.GoodName.ToString();
                        cmbListValue.ValueMember = Good.Fields.GoodID.ToString();
                        cmbListValue.Visible = true;
                        txtPropValue.Visible = false;
                    }
                }
            }
        }

        private void extendedGridEXView1_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            try
            {
                // Opens the good editor for the double-clicked record, but only in layouts whose
                // result has a GoodID column. Group and total rows are ignored.
                if (extendedGridEXView1.MainGridEX.CurrentRow != null && extendedGridEXView1.MainGridEX.CurrentRow.RowType == RowType.Record && extendedGridEXView1.MainGridEX.CurrentRow.Table.Columns["GoodID"] != null)
                {
                    UpdateGoodForm updateForm = new UpdateGoodForm(Good.Load((Guid)extendedGridEXView1.MainGridEX.CurrentRow.Cells["GoodID"].Value), false);
                    updateForm.ShowDialog();
                    updateForm.Dispose();
                }
            }
            catch { }
        }

        private void MainGridEX_LinkClicked(object sender, ColumnActionEventArgs e)
        {
            try
            {
                // Runs only for record rows that have an ID Guid, after a report has filled
                // _dtResultNumbers. The row must also have GoodID and LastSaleDate cells,
                // otherwise the catch below logs the error.
                if (extendedGridEXView1.MainGridEX.CurrentRow != null && extendedGridEXView1.MainGridEX.CurrentRow.RowType == RowType.Record && extendedGridEXView1.MainGridEX.CurrentRow.Table.Columns["ID"] != null && extendedGridEXView1.MainGridEX.CurrentRow.Cells["ID"].Value is Guid && _dtResultNumbers != null)
                {
                    Guid saleHeaderDocID = (Guid)extendedGridEXView1.MainGridEX.CurrentRow.Cells["ID"].Value;
                    Guid goodID = (Guid)extendedGridEXView1.MainGridEX.CurrentRow.Cells["GoodID"].Value;

                    // Detail rows for this sale document are taken from table 1. The Guid is
                    // written into the filter as a quoted string.
                    DataRow[] rows = _dtResultNumbers.Select("ID = '" + saleHeaderDocID + "'");
                    // Looks for a row of the same document with a positive ProfitOfRIWOI and uses
                    // the first one found; riwoiProfit stays 0 when there is none.
                    DataRow[] resultWithRIWOIProfit = _dtResult.Select("ID = '" + saleHeaderDocID + "' AND ProfitOfRIWOI > 0");

                    long riwoiProfit = 0;
                    if (resultWithRIWOIProfit.Length > 0)
                        long.TryParse(resultWithRIWOIProfit[0]["ProfitOfRIWOI"].ToString(), out riwoiProfit);
                    
                    if (rows.Length > 0)
                    {
                        // The last sale date arrives as Persian calendar text and is converted to
                        // a DateTime. If the conversion does not set saleDate, it stays
                        // DateTime.Now.
                        string persianDate_ClosestSaleDate = extendedGridEXView1.MainGridEX.CurrentRow.Cells["LastSaleDate"].Value.ToString();
                        DateTime saleDate = DateTime.Now;
                        UserControls.Engin.PersianCalenderCombo.ConvertDate.ConvertPersianDateToDominiDate(persianDate_ClosestSaleDate, ref saleDate);

                        // The dialog gets the detail rows, the extra profit, the good, the profit
                        // method flag and the sale date.
                        ShowProfitFormulaForm showProfitFormulaForm = new ShowProfitFormulaForm(rows, riwoiProfit, goodID, rdoAverageByDate.Checked , saleDate);
                        showProfitFormulaForm.ShowDialog();
                    }
                    else
                    {
                        // Shown when table 1 has no rows for the clicked document.
                        MyMessageBox.Show("موردی یافت نشد!", "نمایش جزئیات", MyMessageBoxIcon.Warning);
                    }

                }//if (extendedGridEXView1.MainGridEX.CurrentRow != null && extendedGridEXView1.MainGridEX.CurrentRow.RowType == RowType.Record && extendedGridEXView1.MainGridEX.CurrentRow.Table.Columns["ID"] != null && extendedGridEXView1.MainGridEX.CurrentRow.Cells["ID"].Value is Guid && _dtResultNumbers != null)
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis("ReportSaleDetailForm", "MainGridEX_LinkClicked", ex, true);
            }
        }

        #endregion //Events

        #region Private

        /// <summary>
        /// Adds the condition.
        /// </summary>
        private void AddCondition()
        {
            // Only the visible input is checked. An empty text or an unselected list item adds
            // nothing and does not redraw.
            if (txtPropValue.Visible && txtPropValue.Text == String.Empty)
                return;
            if (cmbListValue.Visible && cmbListValue.SelectedValue == null)
                return;

            // Created on first use with a fixed set of columns. btnShow_Click, CreateConditionText
            // and MainGridEX_LinkClicked all read these column names.
            if (_dtPropsAndValues == null || _dtPropsAndValues.Columns.Count == 0)
                {
                _dtPropsAndValues = new DataTable();
                _dtPropsAndValues.Columns.Add("PropID", typeof(Guid));
                _dtPropsAndValues.Columns.Add("PropName", typeof(string));
                _dtPropsAndValues.Columns.Add("Value", typeof(string));
                _dtPropsAndValues.Columns.Add("RealValueValue", typeof(string));
                _dtPropsAndValues.Columns.Add("AndOr", typeof(string));
            }

            // Nothing is added when no property is selected, but the text is still redrawn.
            if (cmbProperties.SelectedValue is Guid)
            {
                DataRow newRow = _dtPropsAndValues.NewRow();
                newRow["PropID"] = (Guid)cmbProperties.SelectedValue;
                newRow["PropName"] = cmbProperties.Text;
                if (txtPropValue.Visible)
                {
                    // For free text, the shown value and the matched value are the same string.
                    newRow["Value"] = txtPropValue.Text;
                    newRow["RealValueValue"] = txtPropValue.Text;
                }
                if (cmbListValue.Visible)
                {
                    // For a list, the good name is shown while its ID is stored as the value that
                    // the query matches.
                    newRow["Value"] = cmbListValue.Text;
                    newRow["RealValueValue"] = (Guid)cmbListValue.SelectedValue;
                }
                // Every new row starts with "And" as its connector; btnOr can change it
                // afterwards.
                newRow["AndOr"] = "And";
                _dtPropsAndValues.Rows.Add(newRow);
            }
            CreateConditionText();
        }

        /// <summary>
        /// Creates the condition text.
        /// </summary>
        private void CreateConditionText()
        {
            // Redraws all conditions from scratch, so the box always matches _dtPropsAndValues
            // after any add, delete or connector change.
            txtPropConditions.Clear();
            if (_dtPropsAndValues != null)
            {
                for (int i = 0; i < _dtPropsAndValues.Rows.Count; i++)
                {
                    // Compares against the display name given to the good-name pseudo-property in
                    // Load, so this row is shown as a "contains" test instead of an equality.
                    if (_dtPropsAndValues.Rows[i]["PropName"].ToString() == "نام کالا")
                    {
                        txtPropConditions.AppendText("(" + _dtPropsAndValues.Rows[i]["PropName"] + " شامل ");
                    }
                    else
                    {
                        txtPropConditions.AppendText("(" + _dtPropsAndValues.Rows[i]["PropName"] + " = ");
                    }
                    // Each row prints as "(name = value) " followed by its connector. The last
                    // row's connector is shown too, although btnShow_Click trims it from the
                    // query.
                    txtPropConditions.AppendText(_dtPropsAndValues.Rows[i]["Value"] + ") ");
                    txtPropConditions.AppendText(_dtPropsAndValues.Rows[i]["AndOr"].ToString().Replace("And", " و ").Replace("Or", " یا "));
                    // " و " is three characters and " یا " is four, so in both cases the last
                    // three characters contain the connector's letters. Those are coloured red.
                    txtPropConditions.Select(txtPropConditions.Text.Length - 3, 3);
                    txtPropConditions.SelectionColor = Color.Red;
                    // A trailing space is added and set back to black, so the next row does not
                    // continue in red.
                    txtPropConditions.AppendText(" ");
                    txtPropConditions.Select(txtPropConditions.Text.Length - 1, 1);
                    txtPropConditions.SelectionColor = Color.Black;
                }
            }
        }

        /// <summary>
        /// Rebinds the customer group list from the database. The current selection is not
        /// restored, so after a refresh the selection may be different.
        /// </summary>
        private void RefreshCustomerGroups()
        {
            cmbCustomerGroup.DataSource = CustomerGroupsClass.GetAllGroups(false);
            cmbCustomerGroup.DisplayMember = CustomerGroupsClass.Fields.CustomerGroupName.ToString();
            cmbCustomerGroup.ValueMember = CustomerGroupsClass.Fields.CustomerGroupID.ToString();
        }

        #endregion //Private

        #endregion //Methods
    }
}
