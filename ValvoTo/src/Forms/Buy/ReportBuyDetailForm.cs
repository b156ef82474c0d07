/*
 * Builds a filtered purchase-detail report. Each checkbox turns on its matching inputs. The show
 * button checks that every enabled filter has a value, turns the filters into IDs and SQL WHERE
 * fragments, and calls BuyHeaderDocClass.BuyDetailReport. It then binds the first returned table
 * to the grid and fills the total labels from the later tables. Property conditions are collected
 * into _dtPropsAndValues one at a time, linked with And/Or, and redrawn as colored text after
 * every change. The checkbox handlers keep the single-good filter apart from the group and
 * property filters. Constructor hands out one shared instance, and OnClosed clears it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ValvoTo.Classes.Cash;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.Users;
using Janus.Windows.GridEX;
using MyMessageBoxNamespace;
using ValvoTo.Classes.Buy;
using ValvoTo.Forms.Engin;
using ValvoTo.Forms.Global;
namespace ValvoTo.Forms.Buy
{
    public partial class ReportBuyDetailForm : ForInheritForm
    {
        #region Constructors & Destructors

        /// <summary>
        /// Only builds the controls. The combo boxes and calendars are filled later, in the Load
        /// handler.
        /// </summary>
        public ReportBuyDetailForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Disposes the shared instance and sets it to null. The next Constructor call then builds
        /// a new form instead of activating this closed one.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            if (_reportSaleGoodFormInstance != null)
                _reportSaleGoodFormInstance.Dispose(true);
            _reportSaleGoodFormInstance = null;
            base.OnClosed(e);
        }

        #endregion
        #region Constructor & Instance

        /// <summary>
        /// Shared by every caller in the process. It holds the open report form, or null when none
        /// has been created or the last one was closed.
        /// </summary>
        private static ReportBuyDetailForm _reportSaleGoodFormInstance;

        /// <summary>
        /// On the first call, creates the form. On later calls, brings the existing form to the
        /// front and returns it. In both cases the form is returned without being shown, so the
        /// caller decides how to display it.
        /// </summary>
        public static ReportBuyDetailForm Constructor()
        {
            if (_reportSaleGoodFormInstance == null)
            {
                _reportSaleGoodFormInstance = new ReportBuyDetailForm();
            }
            else
            {
                _reportSaleGoodFormInstance.Activate();
            }
            return _reportSaleGoodFormInstance;
        }

        #endregion
        #region Fields and Properties

        /// <summary>
        /// The first table of the last report, after its decimal columns are converted. It is the
        /// grid's data source.
        /// </summary>
        DataTable _dtResult;
        /// <summary>
        /// Set from the fifth result table when that table has rows. When the parse fails, TryParse
        /// leaves it at DateTime.MinValue.
        /// </summary>
        DateTime _firstDate;

        #endregion
        #region Form Events

        /// <summary>
        /// Null until the first condition is added. Each row is one property condition: the
        /// property ID and name, the shown value, the value compared in SQL (RealValueValue), and
        /// the connector (AndOr) that joins it to the next row.
        /// </summary>
        private DataTable _dtPropsAndValues;
        /// <summary>
        /// Sets both calendars to the current moment. It then binds the cash, user and property
        /// lists, and each combo's SelectedValue is an ID.
        /// </summary>
        private void ReportGoodCardexForm_Load(object sender, EventArgs e)
        {
            pccFrom.CurrentDate = pccTo.CurrentDate = DateTime.Now;
            cmbCash.DataSource = CashClass.GetAllCash(false, false);
            cmbCash.DisplayMember = CashClass.Fields.CashName.ToString();
            cmbCash.ValueMember = CashClass.Fields.CashID.ToString();
            cmbUsers.DataSource = UsersClass.GetAllUsers(false);
            cmbUsers.DisplayMember = UsersClass.Fields.UserName.ToString();
            cmbUsers.ValueMember = UsersClass.Fields.UserID.ToString();
            var props = Property.GetAllProps(true);
            // Removes the entry keyed by BaseObjects.ChattelGoodSerial before binding, so that
            // property cannot be picked as a condition.
            props.Remove(props[BaseObjects.ChattelGoodSerial]);
            cmbProperties.DataSource = props;
            cmbProperties.DisplayMember = Property.PropertyFields.PropertyName.ToString();
            cmbProperties.ValueMember = Property.PropertyFields.PropertyID.ToString();
        }
        private void toolbar1_ExitButtonClick(object obj, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Runs the report. First the permission check, then the filter checks; any failure returns
        /// before the database is queried.
        /// </summary>
        private void btnShow_Click(object sender, EventArgs e)
        {
            //ایا کاربر مجوز موردنظر 
            if (!CheckUserPermission.CheckPermission(ClassesNameEnum.BuyHeaderDoc, UserAllowsEnum.AllowSelect, "سند خرید")) return;
            // With no filter checked, the grid is emptied and no query runs. The total labels keep
            // whatever they showed before.
            if (!chkDate.Checked && !chkCash.Checked &&
                !chkUser.Checked && !chkCustomer.Checked && !chkGood.Checked && !chkGroup.Checked && !chkProp.Checked)
            {
                extendedGridEXView1.MainGridEX.DataSource = null;
                return;
            }
            // A checked filter with nothing chosen stops here with a warning, instead of quietly
            // querying without that filter.
            if (chkCustomer.Checked && txtSupplier.SelectedID == Guid.Empty)
            {
                MyMessageBox.Show("لطفا تامین کننده را انتخاب نمایید",
                        "انتخاب تامین کننده", MyMessageBoxIcon.Warning);
                return;
            }
            if (chkGood.Checked && goodTextBox.SelectedGood == null)
            {
                MyMessageBox.Show("لطفا کالا را انتخاب نمایید",
                        "انتخاب ویژگی", MyMessageBoxIcon.Warning);
                return;
            }
            // The group filter needs a selection stored in the button's Tag by
            // btnSelectGroup_Click.
            if (chkGroup.Checked && btnSelectGroup.Tag == null)
            {
                MyMessageBox.Show("لطفا گروه را انتخاب نمایید",
                        "انتخاب ویژگی", MyMessageBoxIcon.Warning);
                return;
            }
            if (chkProp.Checked)
            {
                if (_dtPropsAndValues == null || _dtPropsAndValues.Rows.Count == 0)
                {
                    MyMessageBox.Show("لطفا ویژگی و مقدار آن را تعیین نمایید",
                        "انتخاب ویژگی", MyMessageBoxIcon.Warning);
                    return;
                }
            }
            try
            {
                // Each ID stays Guid.Empty when its checkbox is off or no value is selected, and
                // is passed that way to the report.
                Guid cashId = Guid.Empty;
                if (chkCash.Checked && cmbCash.SelectedValue is Guid)
                {
                    cashId = ((Guid)(cmbCash.SelectedValue));
                }
                Guid userId = Guid.Empty;
                if (chkUser.Checked && cmbUsers.SelectedValue is Guid)
                {
                    userId = ((Guid)(cmbUsers.SelectedValue));
                }
                Guid supplierId = Guid.Empty;
                if (chkCustomer.Checked && txtSupplier.SelectedID != Guid.Empty)
                {
                    supplierId = txtSupplier.SelectedID;
                }

                Guid goodId = Guid.Empty;
                if (chkGood.Checked && goodTextBox.SelectedGood != null)
                {
                    goodId = goodTextBox.SelectedGood.GoodID;
                }

                // GetGroupsWhere fills the text with conditions using the given table prefix. A
                // leading " OR" is cut off: for example, " OR a OR b" becomes " a OR b", which is
                // then wrapped as "( a OR b)". Every occurrence of "GroupID" is then renamed to
                // "GoodGroupID".
                string GroupWhere = string.Empty;
                if (chkGroup.Checked && btnSelectGroup.Tag is GroupCollection)
                {
                    ValvoToUtilityClass.GetGroupsWhere((GroupCollection)btnSelectGroup.Tag
                        , "dbo.tblBuyDetailDocs.", ref GroupWhere);
                    if (GroupWhere.StartsWith(" OR"))
                    {
                        GroupWhere = GroupWhere.Substring(3, GroupWhere.Length - 3);
                    }
                    GroupWhere = "(" + GroupWhere.Replace("GroupID", "GoodGroupID") + ")";
                }

                // Each condition row becomes "dbo.tblBuyDetailDocs.GoodID IN (SELECT InstanceID
                // ... WHERE PropertyID = ... AND IPValue = N'...')" followed by that row's
                // connector. Single quotes in the value are doubled so the value stays inside its
                // string literal.
                string Prop_Value_Where = string.Empty;
                if (chkProp.Checked && _dtPropsAndValues != null)
                {
                    for (int i2 = 0; i2 < _dtPropsAndValues.Rows.Count; i2++)
                    {
                        Prop_Value_Where += " dbo.tblBuyDetailDocs.GoodID IN (SELECT InstanceID FROM tblInstanceValues " +
                             "WHERE PropertyID = CONVERT(varchar(36), '" + _dtPropsAndValues.Rows[i2]["PropID"] +
                             "') AND IPValue = N'" + Convert.ToString(_dtPropsAndValues.Rows[i2]["RealValueValue"]).Replace("'", "''") + "') " + _dtPropsAndValues.Rows[i2]["AndOr"];
                    }
                    // The last row's connector has nothing after it, so its length is trimmed from
                    // the end. For example, "A And B Or" loses the final "Or" (2 characters),
                    // while a trailing "And" loses 3.
                    int lastAndOrLength = Convert.ToString(_dtPropsAndValues.Rows[_dtPropsAndValues.Rows.Count - 1]["AndOr"]).Length;
                    Prop_Value_Where = Prop_Value_Where.Substring(0, Prop_Value_Where.Length - lastAndOrLength);
                }

                // Passes the from and to dates with their hour and minute boxes, and whether date
                // filtering is on. rdoAutoDate.Checked selects the automatic date; otherwise the
                // manual date is used, which is the designer default.
                DataSet br = BuyHeaderDocClass.BuyDetailReport(pccFrom.CurrentDate, (int)nudFromHour.Value, (int)nudFromMinute.Value,
                    pccTo.CurrentDate, (int)nudToHour.Value, (int)nudToMinute.Value, chkDate.Checked, rdoAutoDate.Checked,
                    cashId, userId, supplierId, goodId, GroupWhere, Prop_Value_Where);
                
                // An empty result resets every total to "---" and clears the grid.
                if (br.Tables.Count == 0)
                {
                    lblTotalAmount.Text = "---";
                    lblTotalCount.Text = "---";
                    lblTotalDiscount.Text = "---";
                    extendedGridEXView1.MainGridEX.DataSource = null;
                    return;
                }

                // The totals are read only when at least five tables come back: table 1 count,
                // table 2 amount, table 3 discount, table 4 first date. With one to four tables,
                // the labels keep their old text and only the grid is refreshed.
                if (br.Tables.Count > 4)
                {
                    lblTotalCount.Text = br.Tables[1].Rows[0][0].ToString();
                    // Drops a ".000" fraction, so "12.000" shows as "12" while "12.500" is
                    // unchanged.
                    lblTotalCount.Text = lblTotalCount.Text.Replace(".000", "");

                    decimal amount = 0;
                    decimal.TryParse(br.Tables[2].Rows[0][0].ToString(), out amount);
                    // The "#,#" format prints 1234567 as "1,234,567" (using the culture's group
                    // separator) but prints 0 as an empty string. That is why an empty label is
                    // replaced by "0".
                    lblTotalAmount.Text = string.Format("{0:#,#}", amount);
                    if (lblTotalAmount.Text == string.Empty) lblTotalAmount.Text = "0";

                    decimal discount = 0;
                    // TryParse leaves discount at 0 when the text is not a number.
                    decimal.TryParse(br.Tables[3].Rows[0][0].ToString(), out discount);
                    lblTotalDiscount.Text = string.Format("{0:#,#}", discount);
                    if (lblTotalDiscount.Text == string.Empty) lblTotalDiscount.Text = "0";

                    if (br.Tables[4].Rows.Count > 0)
                    {
                        DateTime.TryParse(br.Tables[4].Rows[0][0].ToString(), out _firstDate);
                    }
                }

                _dtResult = br.Tables[0];
                // Runs before SetDataSource, so the grid builds its columns from the converted
                // table.
                ValvoToUtilityClass.ChangeColumnType_DecimalToDouble(ref _dtResult);

                extendedGridEXView1.SetDataSource(_dtResult, true);
                extendedGridEXView1.ShowTimeInDateTimeColumns = GlobalSettingsClass.ShowDateAndTime;
                extendedGridEXView1.PrinterSetting.PrinterName = GlobalSettingsClass.SelectedPrinter;

                #region SetFormatString

                // Integer columns and the three named quantity/amount columns are right-aligned.
                // All of them except BuyCount and GoodCount get thousands separators. Every column
                // is then hidden, and only the columns listed below are shown again with captions.
                if (extendedGridEXView1.MainGridEX.RootTable != null)
                {
                    foreach (GridEXColumn column in extendedGridEXView1.MainGridEX.RootTable.Columns)
                    {
                        if (column.Type == typeof(long) || column.Type == typeof(int) ||
                            column.Key == "BuyCount" || column.Key == "GoodCount" ||
                            column.Key == "TotalAmount")
                        {
                            column.FormatMode = FormatMode.UseIndexSpecifiedInFormatString;
                            column.TextAlignment = TextAlignment.Far;
                            if (column.Key != "BuyCount" && column.Key != "GoodCount")
                            {
                                column.FormatString = "{0:#,#}";
                            }
                        }
                        column.Visible = false;
                    }
                    // Next display position. It goes up only when a column exists, so a missing
                    // column leaves no gap: without AutoDate, ManualDate takes position 1.
                    int i2 = 0;

                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["SequenceDocNumber"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["SequenceDocNumber"].Caption = "شماره سند";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["SequenceDocNumber"].Position = i2;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["SequenceDocNumber"].Visible = true;
                        i2++;
                    }

                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["AutoDate"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["AutoDate"].Caption = "تاریخ خودکار";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["AutoDate"].Position = i2;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["AutoDate"].Visible = true;
                        i2++;
                    }

                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["ManualDate"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["ManualDate"].Caption = "تاریخ دستی";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["ManualDate"].Position = i2;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["ManualDate"].Visible = true;
                        i2++;
                    }

                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["CSCode"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["CSCode"].Caption = "کد تامین کننده";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["CSCode"].Position = i2;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["CSCode"].Visible = true;
                        // Clears the thousands format the loop may have set if this column is an
                        // integer type, so the code prints without separators.
                        extendedGridEXView1.MainGridEX.RootTable.Columns["CSCode"].FormatString = string.Empty;
                        i2++;
                    }

                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["CSFullName"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["CSFullName"].Caption = "تامین کننده";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["CSFullName"].Position = i2;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["CSFullName"].Visible = true;
                        i2++;
                    }

                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["GoodCode"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["GoodCode"].Caption = "کد کالا";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["GoodCode"].Position = i2;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["GoodCode"].Visible = true;
                        i2++;
                    }

                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["GoodName"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["GoodName"].Caption = "نام کالا";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["GoodName"].Position = i2;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["GoodName"].Visible = true;
                        i2++;
                    }
                    
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["UnitPrice"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["UnitPrice"].Caption = "قیمت واحد";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["UnitPrice"].Position = i2;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["UnitPrice"].Visible = true;
                        i2++;
                    }

                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["IsGift"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["IsGift"].Caption = "هدیه";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["IsGift"].Position = i2;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["IsGift"].Visible = true;
                        i2++;
                    }

                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["BuyCount"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["BuyCount"].Caption = "تعداد";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["BuyCount"].Position = i2;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["BuyCount"].Visible = true;
                        i2++;
                    }

                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["ReturnCount"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["ReturnCount"].Caption = "مرجوعی با فاکتور";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["ReturnCount"].Position = i2;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["ReturnCount"].Visible = true;
                        i2++;
                    }

                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["Discount"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Discount"].Caption = "تخفیف";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Discount"].Position = i2;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Discount"].Visible = true;
                        i2++;
                    }

                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["Tax"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Tax"].Caption = "مالیات و عوارض";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Tax"].Position = i2;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Tax"].Visible = true;
                        i2++;
                    }
                    
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["TotalAmount"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["TotalAmount"].Caption = "مبلغ";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["TotalAmount"].Position = i2;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["TotalAmount"].Visible = true;
                        i2++;
                    }

                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["GoodCount"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["GoodCount"].Caption = "موجودی (در حال حاضر)";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["GoodCount"].Position = i2;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["GoodCount"].Visible = true;
                        i2++;
                    }

                    // Sizes the columns to their data once the captions and positions are final.
                    extendedGridEXView1.MainGridEX.ColumnAutoResize = false;
                    extendedGridEXView1.MainGridEX.ColumnAutoSizeMode = ColumnAutoSizeMode.DataWidth;
                    extendedGridEXView1.MainGridEX.AutoSizeColumns();
                }
                #endregion

            }
            catch (Exception ex) { LogExceptions.LogThis("ReportSaleGoodForm", "btnShow_Click", ex, true); }
        }

        private void chkCustomerID_CheckedChanged(object sender, EventArgs e)
        {
            txtSupplier.Enabled = chkCustomer.Checked;
        }
        /// <summary>
        /// Turns the date mode, calendars and time boxes on or off together with the date filter.
        /// chkDate starts checked, so they start enabled.
        /// </summary>
        private void chkDate_CheckedChanged(object sender, EventArgs e)
        {
            rdoManualDate.Enabled = rdoAutoDate.Enabled = pccFrom.Enabled = pccTo.Enabled =
                nudFromHour.Enabled = nudFromMinute.Enabled = nudToHour.Enabled = nudToMinute.Enabled = chkDate.Checked;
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
        /// A single good excludes the group and property filters. Unchecking them here raises their
        /// own handlers, which disable their inputs; their "uncheck good" branch does not run
        /// because they are now unchecked.
        /// </summary>
        private void chkGood_CheckedChanged(object sender, EventArgs e)
        {
            goodTextBox.Enabled = chkGood.Checked;
            if (chkGood.Checked) { chkGroup.Checked = chkProp.Checked = false; }
        }
        /// <summary>
        /// The group filter and the single-good filter cannot both be on, so choosing a group
        /// clears the good checkbox.
        /// </summary>
        private void chkGroup_CheckedChanged(object sender, EventArgs e)
        {
            btnSelectGroup.Enabled = chkGroup.Checked;
            if (chkGroup.Checked) { chkGood.Checked = false; }
        }
        /// <summary>
        /// All property-condition controls follow the checkbox, and checking it clears the
        /// single-good filter.
        /// </summary>
        private void chkProp_CheckedChanged(object sender, EventArgs e)
        {
            cmbProperties.Enabled = txtPropValue.Enabled = btnAnd.Enabled = btnOr.Enabled = btnDeleteProps.Enabled = cmbListValue.Enabled = btnAddCondition.Enabled = chkProp.Checked;
            if (chkProp.Checked) { chkGood.Checked = false; }
        }

        /// <summary>
        /// The old selection is cleared before the dialog opens, so cancelling or choosing nothing
        /// leaves no group selected. On success, Tag holds the whole GroupCollection, but the label
        /// names only the first group.
        /// </summary>
        private void btnSelectGroup_Click(object sender, EventArgs e)
        {
            btnSelectGroup.Tag = null; lblSelectedGroup.Text = "---";
            SelectGroupForm groupForm = new SelectGroupForm(true);
            if (groupForm.ShowDialog() == DialogResult.OK)
            {
                if (groupForm.SelectedGroups != null && groupForm.SelectedGroups.Count > 0)
                {
                    btnSelectGroup.Tag = groupForm.SelectedGroups;
                    lblSelectedGroup.Text = "گروه: " + groupForm.SelectedGroups[0].GroupName;
                }
            }
        }
        /// <summary>
        /// Removes only the most recently added condition, then redraws the text.
        /// </summary>
        private void btnDeleteProps_Click(object sender, EventArgs e)
        {
            if (_dtPropsAndValues == null || _dtPropsAndValues.Rows.Count == 0) return;
            _dtPropsAndValues.Rows.RemoveAt(_dtPropsAndValues.Rows.Count - 1);
            CreateConditionText();
        }
        /// <summary>
        /// Pressing Enter in the value box adds the condition, the same as the add button.
        /// </summary>
        private void txtPropValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { AddCondition(); }
        }
        private void btnAddCondition_Click(object sender, EventArgs e)
        {
            AddCondition();
        }
        /// <summary>
        /// Sets the connector on the last row, which joins it to the next condition. New rows start
        /// with "And", so this matters mainly after Or was chosen. With no rows it only redraws.
        /// </summary>
        private void btnAnd_Click(object sender, EventArgs e)
        {
            if (_dtPropsAndValues != null && _dtPropsAndValues.Rows.Count > 0)
            {
                _dtPropsAndValues.Rows[_dtPropsAndValues.Rows.Count - 1]["AndOr"] = "And";
            }
            CreateConditionText();
        }
        /// <summary>
        /// Changes the last row's connector to "Or". It takes effect in the WHERE text only if
        /// another condition is added after this row.
        /// </summary>
        private void btnOr_Click(object sender, EventArgs e)
        {
            if (_dtPropsAndValues != null && _dtPropsAndValues.Rows.Count > 0)
            {
                _dtPropsAndValues.Rows[_dtPropsAndValues.Rows.Count - 1]["AndOr"] = "Or";
            }
            CreateConditionText();
        }
        /// <summary>
        /// Shows the plain text box by default. For a property that refers to a group, it swaps in
        /// a list of that group's goods, and the list's values are GoodIDs.
        /// </summary>
        private void cmbProperties_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbListValue.Visible = false;
            txtPropValue.Visible = true;
            if (cmbProperties.SelectedValue is Guid)
            {
                var p = Property.Load((Guid)cmbProperties.SelectedValue);
                if (p != null && p.PropertyType == PropertyTypeEnum.RefrenceToGroup)
                {
                    var g = Group.Load(p.RefrenceToGroupID);
                    if (g != null)
                    {
                        cmbListValue.DataSource = g.Goods;
                        cmbListValue.DisplayMember = Good.Fields.GoodName.ToString();
                        cmbListValue.ValueMember = Good.Fields.GoodID.ToString();
                        cmbListValue.Visible = true;
                        txtPropValue.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Opens the good's edit form modally for the clicked record row. Group and total rows are
        /// skipped, and so is a result without a GoodID column. The GoodID column is hidden in the
        /// grid but still present in the data.
        /// </summary>
        private void extendedGridEXView1_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            try
            {
                if (extendedGridEXView1.MainGridEX.CurrentRow != null &&
                    extendedGridEXView1.MainGridEX.CurrentRow.RowType == RowType.Record &&
                    extendedGridEXView1.MainGridEX.CurrentRow.Table.Columns["GoodID"] != null)
                {
                    UpdateGoodForm frm = new UpdateGoodForm(Good.Load((Guid)extendedGridEXView1.MainGridEX.CurrentRow.Cells["GoodID"].Value), false);
                    frm.ShowDialog();
                    frm.Dispose();
                }
            }
            catch
            {

            }
        }
        #endregion
        #region Methods

        /// <summary>
        /// Returns early when the visible value input is empty. The table is created the first time
        /// it is needed. A row is added only when a property is selected, and the text is redrawn
        /// either way.
        /// </summary>
        private void AddCondition()
        {
            if (txtPropValue.Visible && txtPropValue.Text == string.Empty) return;
            if (cmbListValue.Visible && cmbListValue.SelectedValue == null) return;
            if (_dtPropsAndValues == null || _dtPropsAndValues.Columns.Count == 0)
            {
                _dtPropsAndValues = new DataTable();
                _dtPropsAndValues.Columns.Add("PropID", typeof(Guid));
                _dtPropsAndValues.Columns.Add("PropName", typeof(string));
                _dtPropsAndValues.Columns.Add("Value", typeof(string));
                _dtPropsAndValues.Columns.Add("RealValueValue", typeof(string));
                _dtPropsAndValues.Columns.Add("AndOr", typeof(string));
            }
            if (cmbProperties.SelectedValue is Guid)
            {
                DataRow newRow = _dtPropsAndValues.NewRow();
                newRow["PropID"] = (Guid)cmbProperties.SelectedValue;
                newRow["PropName"] = cmbProperties.Text;
                // The text box shows and stores the same text. For a list value, the display shows
                // the good's name while RealValueValue holds its GoodID.
                if (txtPropValue.Visible)
                {
                    newRow["Value"] = txtPropValue.Text;
                    newRow["RealValueValue"] = txtPropValue.Text;
                }
                if (cmbListValue.Visible)
                {
                    newRow["Value"] = cmbListValue.Text;
                    newRow["RealValueValue"] = (Guid)cmbListValue.SelectedValue;
                }

                // Every new row starts with "And". btnAnd or btnOr can change it until the next
                // row is added.
                newRow["AndOr"] = "And";

                _dtPropsAndValues.Rows.Add(newRow);
            }

            CreateConditionText();
        }

        /// <summary>
        /// Rebuilds the whole text on each call. Each row appears as "(name = value) " followed by
        /// its connector in Persian.
        /// </summary>
        private void CreateConditionText()
        {
            txtPropConditions.Clear();
            if (_dtPropsAndValues == null) return;
            for (int i = 0; i < _dtPropsAndValues.Rows.Count; i++)
            {
                txtPropConditions.AppendText("(" + _dtPropsAndValues.Rows[i]["PropName"] + " = ");
                txtPropConditions.AppendText(_dtPropsAndValues.Rows[i]["Value"] + ") ");
                txtPropConditions.AppendText(_dtPropsAndValues.Rows[i]["AndOr"].ToString().Replace("And", " و ").Replace("Or", " یا "));
                // Colors the last three characters red to mark the connector. The single space
                // appended next is colored black, so text added after it does not stay red.
                txtPropConditions.Select(txtPropConditions.Text.Length - 3, 3);
                txtPropConditions.SelectionColor = Color.Red;
                txtPropConditions.AppendText(" ");
                txtPropConditions.Select(txtPropConditions.Text.Length - 1, 1);
                txtPropConditions.SelectionColor = Color.Black;
            }
        }
        #endregion
    }
}
