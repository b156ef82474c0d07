/*
 * A WinForms user control for picking a good by code, barcode or name. Text that starts with a
 * non-digit turns on name search, which fills a drop-down GridEX under the text box and grows the
 * control to show it; Enter or a row pick then calls LoadGood. LoadGood first tries the configured
 * scale barcode layouts, which may set Count and Price or pass the barcode to an online scale
 * lookup and raise one of the scale events, and otherwise looks the text up as a code and raises
 * GoodSelected or GoodsSelected. OnGoodSelected records SelectedGood, shows its name and code in
 * the blue label and keeps the code for the copy menu. Handlers share the _bRaiseEvents,
 * _listBoxIsSelected and _txtCodeIsSelected flags, so text the control writes itself starts no new
 * search and moving focus between box and grid keeps the list open.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.Scale;
using ValvoTo.Forms.Engin;
using ValvoTo.Forms.Global;
using Janus.Windows.GridEX;
using MyMessageBoxNamespace;

namespace ValvoTo.UserControls.Global
{
	public partial class GoodTextBoxUserControl : ForInheritUserControl
	{
        private bool _searchChattelsGood = false;
        /// <summary>
        /// Backs ShortName; only changes the label caption and the check box position.
        /// </summary>
        private bool _shoerName = false;
        /// <summary>
        /// True while the grid has focus or the mouse is over it, so that leaving the text box for
        /// the grid keeps the grid visible.
        /// </summary>
        private bool _listBoxIsSelected = false;
        /// <summary>
        /// True from the text box's Enter to its Leave; lstGoodNames_Leave reads it so the grid
        /// stays open when focus returns to the text box.
        /// </summary>
        private bool _txtCodeIsSelected = false;
        /// <summary>
        /// Height of the control with the grid hidden. TextChanged grows the control to this plus
        /// the grid height, and lstGoodNames_VisibleChanged shrinks it back.
        /// </summary>
        private int _orginalH = 69;
        /// <summary>
        /// Re-entrancy guard: set to false around every text the control writes into txtGoodCode,
        /// so txtGoodCode_TextChanged and dataGridView1_CurrentCellChanged return at once instead
        /// of searching again or overwriting the text.
        /// </summary>
        private bool _bRaiseEvents = true;

        /// <summary>
        /// Quantity taken from a scale barcode by LoadGood; LoadGood resets it to 1 at the start of
        /// each lookup.
        /// </summary>
        private decimal _count = 1;
        /// <summary>
        /// Price taken from a scale barcode when ScaleSettingsClass.PandPrice is set; LoadGood
        /// resets it to 0 at the start of each lookup.
        /// </summary>
        private long _price = 0;
        /// <summary>
        /// True only while name search was switched on by txtGoodCode_TextChanged itself, so a
        /// later text starting with a digit switches it off again, but never when the user checked
        /// it.
        /// </summary>
        private bool _autoOnCHK = false;

        public event GoodSelectedEventHandler GoodSelected;
        public event GoodsSelectedEventHandler GoodsSelected;
        public event LSGGoodsSelectedEventHandler LSGGoodsSelected;
        public event LSGOnlineGoodsSelectedEventHandler LSGOnlineGoodsSelected;
        public event DibalOnlineGoodsSelectedEventHandler DibalOnlineGoodsSelected;
        public event RadinOnlineGoodsSelectedEventHandler RadinOnlineGoodsSelected;
        public event VistaOnlineGoodsSelectedEventHandler VistaOnlineGoodsSelected;
        public event PosScaleGoodsSelectedEventHandler PosScaleGoodsSelected;

        /// <summary>
        /// Last good passed to OnGoodSelected, or null after the text is cleared or nothing
        /// matched.
        /// </summary>
        public Good SelectedGood { get; set; }

        public bool SearchChattelsGood
        {
            get { return _searchChattelsGood; }
            set { _searchChattelsGood = value; }
        }

        public bool EnabledSearchButton
        {
            get { return btnSearchGood0.Enabled; }
            set { btnSearchGood0.Enabled = value; }
        }

        public bool IsSaleForm { get; set; }

        /// <summary>
        /// Changing the value swaps the label between its short and long captions and moves the
        /// check box to 150 or 200 pixels left of the control's right edge; setting the same value
        /// again does nothing.
        /// </summary>
        public bool ShortName
        {
            get { return _shoerName; }
            set
            {
                if (_shoerName != value)
                {
                    _shoerName = value;

                    if (value)
                    {
                        lblGoodCode.Text = "کالا:";
                        chkSearchName.Location = new Point(this.Size.Width - 150, chkSearchName.Location.Y);
                    }
                    else
                    {
                        lblGoodCode.Text = "کالا (کد/نام):";
                        chkSearchName.Location = new Point(this.Size.Width - 200, chkSearchName.Location.Y);
                    }
                }
            }
        }

        /// <summary>
        /// Reads and writes the inner text box. Setting it to null or empty also clears
        /// SelectedGood and resets the label to "---".
        /// </summary>
        public string Text
        {
            get { return txtGoodCode.Text; }
            set
            {
                txtGoodCode.Text = value;
                if (string.IsNullOrEmpty(value))
                {
                    lblSelectedGood.Text = "---";
                    SelectedGood = null;
                }
            }
        }

        public decimal Count
        {
            get { return _count; }
            set { _count = value; }
        }

        public long Price
        {
            get { return _price; }
            set { _price = value; }
        }

        public bool QuickSearchNameIsOn
        {
            get { return chkSearchName.Checked; }
        }

        public bool GoodNameListVisibility
        {
            get { return dataGridView1.Visible; }
        }

        public bool ShowGoodsList
        {
            get { return _showGoodsList; }
            set { _showGoodsList = value; }
        }

        #region Class Functions

        /// <summary>
        /// IsSaleForm is false until a host sets it, which keeps stock-only filtering off in name
        /// searches.
        /// </summary>
        public GoodTextBoxUserControl()
        {
            IsSaleForm = false;

            InitializeComponent();

            _orginalH = 69;
        }

        #endregion

        #region Controls Events

        /// <summary>
        /// Opens the search dialog and takes only the first chosen good. The text box then shows
        /// its good code, or its GS1 code when the good code is missing or empty; with no choice
        /// the label goes back to "---".
        /// </summary>
        private void btnSearchGood_Click(object sender, EventArgs e)
        {
            SearchGoodForm frmSearchGood = new SearchGoodForm(true);
            if (!frmSearchGood.IsDisposed)
                frmSearchGood.ShowDialog();

            if (frmSearchGood.SelectedGoods != null && frmSearchGood.SelectedGoods.Count > 0)
            {
                Good selected = frmSearchGood.SelectedGoods[0];
                OnGoodSelected(selected);

                // OnGoodSelected has already run at this point, so this text is only for display;
                // if it sets off TextChanged, no second selection is raised.
                if (selected.Properties[BaseObjects.GoodCodePropertyID] != null && selected.Properties[BaseObjects.GoodCodePropertyID].Value != null && selected.Properties[BaseObjects.GoodCodePropertyID].Value.ToString() != string.Empty)
                    txtGoodCode.Text = selected.Properties[BaseObjects.GoodCodePropertyID].Value.ToString();
                else if (selected.Properties[BaseObjects.GoodGS1CodePropertyID] != null && selected.Properties[BaseObjects.GoodGS1CodePropertyID].Value != null)
                    txtGoodCode.Text = selected.Properties[BaseObjects.GoodGS1CodePropertyID].Value.ToString();
            }
            else
            {
                lblSelectedGood.Text = "---";
            }

            frmSearchGood.Dispose();
        }

        private void txtGoodCode_Enter(object sender, EventArgs e)
        {
            _txtCodeIsSelected = true;
            txtGoodCode.Focus();
        }

        private void txtGoodCode_Leave(object sender, EventArgs e)
        {
            // Text holding "=" or "+" anywhere is dropped on leaving; a lone "-" or "_" is dropped
            // as well.
            if (txtGoodCode.Text.IndexOf("=") != -1 || txtGoodCode.Text.IndexOf("+") != -1)
                txtGoodCode.Text = string.Empty;

            if (txtGoodCode.Text.Length == 1)
            {
                if (txtGoodCode.Text.IndexOf("=") != -1 || txtGoodCode.Text.IndexOf("+") != -1 || txtGoodCode.Text.IndexOf("-") != -1 || txtGoodCode.Text.IndexOf("_") != -1)
                    txtGoodCode.Text = string.Empty;
            }

            // If the user is moving into the grid by mouse or arrow key, the grid must stay open;
            // otherwise leaving the box closes it.
            if (!_listBoxIsSelected)
                dataGridView1.Visible = false;
            else
                dataGridView1.Visible = true;

            _txtCodeIsSelected = false;
        }

        private void txtGoodCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyChar 27 is Escape: it hides the list and clears the box. Enter turns the digits
            // into ASCII digits before the lookup.
            if (e.KeyChar == 27)
                dataGridView1.Visible = false;

            if (e.KeyChar == '\r')
            {
                txtGoodCode.Text = ValvoToUtilityClass.ConvertToEnglishNumber(txtGoodCode.Text);
                LoadGood();
            }
            else if (e.KeyChar == 27)
                txtGoodCode.Text = string.Empty;

            // Passes the key on to the control's own KeyPress subscribers after local handling.
            this.OnKeyPress(e);
        }

        private void txtGoodCode_KeyDown(object sender, KeyEventArgs e)
        {
            // The host sees KeyDown first; Down only moves focus into the grid when the list is
            // showing, and sets _listBoxIsSelected so the text box's Leave keeps it visible.
            this.OnKeyDown(e);
            if (e.KeyData == Keys.Down && dataGridView1.Visible)
            {
                _listBoxIsSelected = true;
                dataGridView1.Focus();
            }
        }

        private void txtGoodCode_KeyUp(object sender, KeyEventArgs e)
        {
            // Same filtering as on Leave, applied on every key release so the characters never
            // stay in the box.
            if (txtGoodCode.Text.IndexOf("=") != -1 || txtGoodCode.Text.IndexOf("+") != -1)
            {
                txtGoodCode.Text = string.Empty;
                return;
            }

            if (txtGoodCode.Text.Length == 1)
            {
                if (txtGoodCode.Text.IndexOf("=") != -1 || txtGoodCode.Text.IndexOf("+") != -1 || txtGoodCode.Text.IndexOf("-") != -1 || txtGoodCode.Text.IndexOf("_") != -1)
                    txtGoodCode.Text = string.Empty;
            }
        }

        /// <summary>
        /// Runs the live name search. It auto-checks name search for non-digit text, rewrites the
        /// text in a normalized form, queries goods by name, lays out the result columns, then
        /// sizes and shows the grid. Each exit resets _bRaiseEvents to true.
        /// </summary>
        private void txtGoodCode_TextChanged(object sender, EventArgs e)
        {
            if (!_bRaiseEvents)
                return;



            // Drops the previous result set before any new search, so an early return leaves the
            // grid empty.
            dataGridView1.DataSource = null;

            if (txtGoodCode.Text.Length > 0)
            {
                // Only the first character decides: "abc1" turns name search on, "1abc" turns it
                // off, but only if it had been turned on automatically.
                if (!Char.IsDigit(txtGoodCode.Text[0]))
                {
                    if (!chkSearchName.Checked)
                    {
                        // Setting Checked can run chkSearchName_CheckedChanged, which clears
                        // _autoOnCHK, so the flag is set only after the assignment.
                        chkSearchName.Checked = true;
                        _autoOnCHK = true;
                    }
                }
                else
                {
                    if (_autoOnCHK)
                        chkSearchName.Checked = false;
                }
            }


            // Clearing the box also clears the selection, the same as setting Text to empty.
            if (txtGoodCode.Text == String.Empty)
            {
                dataGridView1.Visible = false;
                _bRaiseEvents = true;
                lblSelectedGood.Text = "---";
                SelectedGood = null;
                return;
            }

            // From here the rewrite below and any focus changes must not call this handler again.
            _bRaiseEvents = false;

            // Replaces Arabic yeh and kaf with their Persian forms and strips apostrophes. Writing
            // empty and then using AppendText leaves the caret at the end of the rewritten text.
            string kbStr = txtGoodCode.Text.Replace("ي", "ی").Replace("ك", "ک").Replace("'", "");
            txtGoodCode.Text = string.Empty;
            txtGoodCode.AppendText(kbStr);

            // A single "=", "+" or "-" is treated as a stray key and cleared instead of searched.
            if (txtGoodCode.Text.Length == 1)
            {
                if (txtGoodCode.Text.IndexOf("=") != -1 || txtGoodCode.Text.IndexOf("+") != -1 || txtGoodCode.Text.IndexOf("-") != -1)
                {
                    txtGoodCode.Text = string.Empty;
                    dataGridView1.Visible = false;
                    _bRaiseEvents = true;
                    return;
                }
            }

            // Name search needs both the check box and the select permission on goods; otherwise
            // only the guard is reset and the grid stays as it was.
            if (chkSearchName.Checked && CheckUserPermission.CheckPermission(ClassesNameEnum.Good, UserAllowsEnum.AllowSelect, "کالاها"))
            {
                // With SearchSecondChar on, a one-character entry does not search; the box is left
                // as typed with no list.
                if (GoodTextBoxSettingsClass.SearchSecondChar && txtGoodCode.Text.Length <= 1)
                {
                }
                else
                {
                    // The stock-only filter applies only on sale forms: with IsSaleForm false it
                    // is forced off whatever the setting says.
                    bool mojoodi = GoodTextBoxSettingsClass.JustHasCount;
                    if (!IsSaleForm)
                        mojoodi = false;

                    DataTable dt = Good.SearchGoodByName(txtGoodCode.Text.Replace("ي", "ی").Replace("ك", "ک").Replace("'", "''"), SearchChattelsGood, mojoodi, IsSaleForm);

                    // No matches hides the list instead of showing an empty grid.
                    if (dt == null || dt.Rows.Count == 0)
                    {
                        dataGridView1.Visible = false;
                        _bRaiseEvents = true;
                        return;
                    }

                    dataGridView1.DataSource = dt;
                    // RetrieveStructure rebuilds the GridEX columns from the new table, so the
                    // layout code below must run after each binding.
                    dataGridView1.RetrieveStructure();

                    //convert decimal to double
                    ValvoToUtilityClass.ChangeColumnType_DecimalToDouble(ref dt);

                    // Columns that exist are placed in this order: code, name, price, count.
                    // position counts only the ones found, so a missing code column puts the name
                    // first.
                    int position = 0;
                    bool visibleCode = false;
                    bool visibleName = false;
                    bool visiblePrice = false;
                    bool visibleCount = false;

                    //set columns caption
                    if (dataGridView1.RootTable.Columns["GoodCode"] != null)
                    {
                        dataGridView1.RootTable.Columns["GoodCode"].Position = position;
                        dataGridView1.RootTable.Columns["GoodCode"].Caption = "کد کالا";
                        dataGridView1.RootTable.Columns["GoodCode"].HeaderAlignment = TextAlignment.Center;
                        visibleCode = true;
                        position++;
                    }
                    if (dataGridView1.RootTable.Columns["GoodName"] != null)
                    {
                        dataGridView1.RootTable.Columns["GoodName"].Position = position;
                        if (!GoodTextBoxSettingsClass.JustHasCount)
                            dataGridView1.RootTable.Columns["GoodName"].Caption = "نام کالا";
                        else
                            dataGridView1.RootTable.Columns["GoodName"].Caption = "نام کالا (فقط کالاهایی که موجودی دارند)";
                        dataGridView1.RootTable.Columns["GoodName"].HeaderAlignment = TextAlignment.Center;
                        visibleName = true;
                        position++;
                    }
                    if (dataGridView1.RootTable.Columns["UnitPrice"] != null)
                    {
                        dataGridView1.RootTable.Columns["UnitPrice"].Position = position;
                        dataGridView1.RootTable.Columns["UnitPrice"].Caption = "قیمت";
                        dataGridView1.RootTable.Columns["UnitPrice"].HeaderAlignment = TextAlignment.Center;
                        dataGridView1.RootTable.Columns["UnitPrice"].TextAlignment = TextAlignment.Far;
                        visiblePrice = true;
                        position++;
                    }
                    if (dataGridView1.RootTable.Columns["GoodCount"] != null)
                    {
                        dataGridView1.RootTable.Columns["GoodCount"].FormatMode = FormatMode.Automatic;
                        dataGridView1.RootTable.Columns["GoodCount"].TextAlignment = TextAlignment.Far;
                        dataGridView1.RootTable.Columns["GoodCount"].FormatString = "{0:#.###}";
                        dataGridView1.RootTable.Columns["GoodCount"].Position = position;
                        dataGridView1.RootTable.Columns["GoodCount"].Caption = "موجودی";
                        dataGridView1.RootTable.Columns["GoodCount"].HeaderAlignment = TextAlignment.Center;
                        dataGridView1.RootTable.Columns["GoodCount"].TextAlignment = TextAlignment.Far;
                        visibleCount = true;
                    }

                    // Column widths are fitted to the text box. Example: a 353-pixel box with all
                    // four columns gives code 70, count 80, price 90, leaving 113, and the name
                    // gets 113 - 25 = 88.
                    int remainingWidth = txtGoodCode.Size.Width;

                    //resize columns
                    if (visibleCode) { dataGridView1.RootTable.Columns["GoodCode"].Width = 70; remainingWidth -= 70; }
                    if (visibleCount) { dataGridView1.RootTable.Columns["GoodCount"].Width = 80; remainingWidth -= 80; }
                    if (visiblePrice) { dataGridView1.RootTable.Columns["UnitPrice"].Width = 90; remainingWidth -= 90; }
                    if (visibleName) { dataGridView1.RootTable.Columns["GoodName"].Width = remainingWidth - 25; }

                    //show column header when one column is different [Price]
                    if (dataGridView1.RootTable.Columns["UnitPrice"] != null || dataGridView1.RootTable.Columns["GoodCount"] != null)
                        dataGridView1.ColumnHeaders = InheritableBoolean.True;
                    else
                        dataGridView1.ColumnHeaders = InheritableBoolean.False;

                    // Focusing the grid runs lstGoodNames_Enter, but with _bRaiseEvents still
                    // false it does not overwrite the text; MoveFirst makes the first row current,
                    // then focus goes back so typing continues.
                    if (dataGridView1.RowCount > 0)
                    {
                        dataGridView1.Focus();
                        dataGridView1.MoveFirst();
                        txtGoodCode.Focus();
                    }

                    // Grid height is row count times (16 + FontSize), capped at 300, and anything
                    // below 100 is raised to 150. Example: 3 rows at size 10 give 78, so 150; 5
                    // rows give 130, kept; 20 rows give 520, so 300.
                    int height = 300;
                    try
                    {
                        height = dt.Rows.Count * (16 + GoodTextBoxSettingsClass.FontSize);
                    }
                    catch { }
                    if (height > 300)
                        height = 300;
                    if (height < 100)
                        height = 150;

                    // The control itself grows to make room for the grid under the text box and is
                    // brought to the front so the list overlaps nearby controls.
                    this.Size = new Size(this.Size.Width, _orginalH + height);
                    this.BringToFront();

                    dataGridView1.Size = new Size(txtGoodCode.Size.Width, height);
                    dataGridView1.Location = new Point(txtGoodCode.Location.X, dataGridView1.Location.Y);
                    dataGridView1.Visible = true;
                    dataGridView1.BringToFront();
                }
            }
            _bRaiseEvents = true;
        }

        /// <summary>
        /// While the grid is being used, moving to another row copies that row's name into the text
        /// box, with the guard set so no new search starts.
        /// </summary>
        private void dataGridView1_CurrentCellChanged(object sender, EventArgs e)
        {
            if (_listBoxIsSelected && _bRaiseEvents)
            {
                _bRaiseEvents = false;
                txtGoodCode.Text = string.Empty;
                if (dataGridView1.RootTable != null && dataGridView1.CurrentRow != null && dataGridView1.RootTable.Columns["GoodName"] != null && dataGridView1.CurrentRow.Cells["GoodName"].Value != null)
                    txtGoodCode.AppendText(dataGridView1.CurrentRow.Cells["GoodName"].Value.ToString());
                _bRaiseEvents = true;
            }
        }

        /// <summary>
        /// Escape closes the list and returns to the text box. Enter copies the current row's name
        /// into the box, closes the list and loads that good through LoadGood.
        /// </summary>
        private void lstGoodNames_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 27)
            {
                dataGridView1.Visible = false;
                txtGoodCode.Focus();
            }
            if (e.KeyChar == '\r')
            {
                // Marks Enter as handled so the grid does not act on it as well.
                e.Handled = true;

                _bRaiseEvents = false;
                txtGoodCode.Text = string.Empty;
                if (dataGridView1.RootTable != null && dataGridView1.CurrentRow != null && dataGridView1.RootTable.Columns["GoodName"] != null && dataGridView1.CurrentRow.Cells["GoodName"].Value != null)
                    txtGoodCode.AppendText(dataGridView1.CurrentRow.Cells["GoodName"].Value.ToString());
                dataGridView1.Visible = false;
                txtGoodCode.Focus();
                _bRaiseEvents = true;

                LoadGood();
            }
        }

        /// <summary>
        /// Entering the grid copies the current row's name into the box, unless the entry comes
        /// from txtGoodCode_TextChanged's own focus move, when _bRaiseEvents is false.
        /// </summary>
        private void lstGoodNames_Enter(object sender, EventArgs e)
        {
            _listBoxIsSelected = true;
            if (_listBoxIsSelected && _bRaiseEvents)
            {
                _bRaiseEvents = false;
                txtGoodCode.Text = string.Empty;
                if (dataGridView1.RootTable != null && dataGridView1.CurrentRow != null && dataGridView1.RootTable.Columns["GoodName"] != null && dataGridView1.CurrentRow.Cells["GoodName"].Value != null)
                    txtGoodCode.AppendText(dataGridView1.CurrentRow.Cells["GoodName"].Value.ToString());
                _bRaiseEvents = true;
            }
        }

        /// <summary>
        /// Leaving the grid closes it, unless focus has gone back to the text box, whose own Leave
        /// decides later.
        /// </summary>
        private void lstGoodNames_Leave(object sender, EventArgs e)
        {
            _listBoxIsSelected = false;
            if (!_txtCodeIsSelected)
                dataGridView1.Visible = false;
        }

        /// <summary>
        /// Same as Enter in the grid: the clicked row's name fills the box and is loaded.
        /// </summary>
        private void dataGridView1_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            _bRaiseEvents = false;
            txtGoodCode.Text = string.Empty;
            if (dataGridView1.RootTable != null && dataGridView1.CurrentRow != null && dataGridView1.RootTable.Columns["GoodName"] != null && dataGridView1.CurrentRow.Cells["GoodName"].Value != null)
                txtGoodCode.AppendText(dataGridView1.CurrentRow.Cells["GoodName"].Value.ToString());
            dataGridView1.Visible = false;
            txtGoodCode.Focus();
            _bRaiseEvents = true;

            LoadGood();
        }

        /// <summary>
        /// Mouse position over the grid drives _listBoxIsSelected, so a click in the grid that
        /// takes focus from the text box does not hide the grid first.
        /// </summary>
        private void lstGoodNames_MouseLeave(object sender, EventArgs e)
        {
            _listBoxIsSelected = false;
        }

        private void lstGoodNames_MouseMove(object sender, MouseEventArgs e)
        {
            _listBoxIsSelected = true;
        }

        /// <summary>
        /// Hiding the grid, from any handler, shrinks the control back to its base height; focus
        /// always returns to the text box.
        /// </summary>
        private void lstGoodNames_VisibleChanged(object sender, EventArgs e)
        {
            if (!dataGridView1.Visible)
                this.Size = new Size(this.Size.Width, _orginalH);

            txtGoodCode.Focus();
        }

        /// <summary>
        /// Any change of the check box, by the user or by the code, ends the automatic state, so a
        /// user-set check is not undone by the next digit.
        /// </summary>
        private void chkSearchName_CheckedChanged(object sender, EventArgs e)
        {
            txtGoodCode.Focus();
            _autoOnCHK = false;
        }

        #endregion

        #region Global functions

        /// <summary>
        /// Hides the base Focus so that focusing the control puts the caret in the text box.
        /// </summary>
        new public void Focus()
        {
            txtGoodCode.Focus();
        }

        /// <summary>
        /// Resolves the text box contents to a good. Empty text, or text that starts or ends with
        /// "$", is ignored. Scale barcode layouts are tried first when a scale is linked; otherwise
        /// the text is looked up as a code.
        /// </summary>
        public void LoadGood()
        {
            if (txtGoodCode.Text.Trim() != String.Empty && !txtGoodCode.Text.StartsWith("$") && !txtGoodCode.Text.EndsWith("$"))
            {
                // Count and Price go back to 1 and 0 here, so values from an earlier barcode never
                // carry over to a plain code.
                Good good = new Good(true);
                _count = 1;
                _price = 0;

                string barcodetext = txtGoodCode.Text;
                // Stays true only for a plain code; a scale barcode already carries its quantity,
                // so the stock-based count below is skipped.
                bool loadbarcode = true;

                //Digital Scale
                if (ScaleSettingsClass.CashHaseRelationWithBalance)
                {
                    if (ScaleSettingsClass.DigitBalanceFlag)
                    {
                        // 13 characters starting with either flag: characters 2 to 6 are the good
                        // code. With flag 1, characters 7 to 11 are a count in thousandths, e.g.
                        // "01500" gives 1.5. If a parse fails, TryParse leaves _count at 0.
                        if ((txtGoodCode.Text.StartsWith(ScaleSettingsClass.DigitBalanceFlag1.ToString()) || txtGoodCode.Text.StartsWith(ScaleSettingsClass.DigitBalanceFlag2.ToString())) && txtGoodCode.Text.Length == 13)
                        {
                            barcodetext = txtGoodCode.Text.Substring(2, 5);
                            if (txtGoodCode.Text.StartsWith(ScaleSettingsClass.DigitBalanceFlag1.ToString()))
                            {
                                decimal.TryParse(txtGoodCode.Text.Substring(7, 5), out _count);
                                _count /= 1000;
                            }
                            if (txtGoodCode.Text.StartsWith(ScaleSettingsClass.DigitBalanceFlag2.ToString()))
                            {
                                // With flag 2 the count is parsed with no division: two digits
                                // when DigitBalanceFromKilo is set, five when DigitBalanceFromGram
                                // is set; if both are set, the five-digit value wins.
                                if (ScaleSettingsClass.DigitBalanceFromKilo)
                                    decimal.TryParse(txtGoodCode.Text.Substring(7, 2), out _count);
                                if (ScaleSettingsClass.DigitBalanceFromGram)
                                    decimal.TryParse(txtGoodCode.Text.Substring(7, 5), out _count);
                            }
                            loadbarcode = false;
                        }
                    }
                    if (ScaleSettingsClass.PandBalanceFlag)
                    {
                        // 26-character layout: characters 17 to 22 are the code, parsed as a
                        // number so "000123" is looked up as "123"; characters 3 to 8 are the
                        // count in thousandths, and characters 9 to 16 the price when PandPrice is
                        // set.
                        if ((txtGoodCode.Text.StartsWith(ScaleSettingsClass.PandBalanceFlag1.ToString()) || txtGoodCode.Text.StartsWith(ScaleSettingsClass.PandBalanceFlag2.ToString())) && txtGoodCode.Text.Length == 26)
                        {
                            barcodetext = txtGoodCode.Text.Substring(17, 6);
                            long goodcode = 0;
                            long.TryParse(barcodetext, out goodcode);
                            barcodetext = goodcode.ToString();
                            decimal.TryParse(txtGoodCode.Text.Substring(3, 6), out _count);
                            _count /= 1000;
                            loadbarcode = false;
                            if (ScaleSettingsClass.PandPrice)
                                long.TryParse(txtGoodCode.Text.Substring(9, 8), out _price);
                        }
                    }
                    // This layout reuses the 13-character slicing above; the count is read only
                    // when the text also starts with DigitBalanceFlag1.
                    if (ScaleSettingsClass.ConnectToLSGOnline && txtGoodCode.Text.Trim().StartsWith("25") && txtGoodCode.Text.Trim().Length == 13)
                    {
                        barcodetext = txtGoodCode.Text.Substring(2, 5);
                        if (txtGoodCode.Text.StartsWith(ScaleSettingsClass.DigitBalanceFlag1.ToString()))
                        {
                            decimal.TryParse(txtGoodCode.Text.Substring(7, 5), out _count);
                            _count /= 1000;
                        }
                        loadbarcode = false;
                    }
                    // The 14-character form goes to the LSG online service: characters 3 and 4
                    // give one number and the rest from 5 the other. The result is raised through
                    // LSGOnlineGoodsSelected and the local code lookup is skipped.
                    if (ScaleSettingsClass.ConnectToLSGOnline && txtGoodCode.Text.Trim().StartsWith("25") && txtGoodCode.Text.Trim().Length == 14)
                    {
                        int no;
                        int.TryParse(txtGoodCode.Text.Trim().Substring(5, (txtGoodCode.Text.Length - 5)), out no);
                        int terziun;
                        int.TryParse(txtGoodCode.Text.Trim().Substring(3, 2), out terziun);
                        DataTable goods = LSGClass.GetSaleOnlineGoods(no.ToString(), terziun.ToString());
                        if (goods != null && goods.Rows.Count > 0)
                            LSGOnlineGoodsSelected.Invoke(goods, no, terziun);
                        else
                            MyMessageBox.Show("کالایی با این بارکد یافت نشد", "LSG", MyMessageBoxIcon.Information);
                        return;
                    }
                    // Radin lookup for 23-character text: characters 0 to 6 and 13 to 14 give the
                    // two numbers; a hit raises RadinOnlineGoodsSelected, a miss shows a message,
                    // and the method returns in both cases.
                    if (ScaleSettingsClass.ConnectToRadinOnline && txtGoodCode.Text.Length == 23)
                    {
                        int no;
                        int.TryParse(txtGoodCode.Text.Trim().Substring(0, 7), out no);
                        int terziun;
                        int.TryParse(txtGoodCode.Text.Trim().Substring(13, 2), out terziun);
                        DataTable goods = RadinClass.GetSaleOnlineGoods(no, terziun);
                        if (goods != null && goods.Rows.Count > 0)
                            RadinOnlineGoodsSelected.Invoke(goods, no, terziun);
                        else
                            MyMessageBox.Show("کالایی با این بارکد یافت نشد", "Radin", MyMessageBoxIcon.Information);
                        return;
                    }
                    // Vista Plus lookup for 14-character text: characters 3 and 4 and then 5 to 13
                    // give the numbers. Errors from the lookup or its handlers are swallowed, and
                    // the method returns in all cases.
                    if (ScaleSettingsClass.ConnectToVistaPlus && txtGoodCode.Text.Length == 14 && txtGoodCode.Text.StartsWith("25"))
                    {
                        try
                        {
                            int terziunNo;
                            int.TryParse(txtGoodCode.Text.Trim().Substring(3, 2), out terziunNo);
                            int goodNo;
                            int.TryParse(txtGoodCode.Text.Trim().Substring(5, 9), out goodNo);
                            DataTable goods = VistaPlusClass.GetSaleOnlineGoods(goodNo.ToString(), terziunNo.ToString());
                            if (goods != null && goods.Rows.Count > 0)
                                VistaOnlineGoodsSelected.Invoke(goods);
                            else
                                MyMessageBox.Show("کالایی با این بارکد یافت نشد", "Vista Plus", MyMessageBoxIcon.Information);
                        }
                        catch (Exception)
                        {
                        }
                        return;
                    }
                    // POS scale lookup passes the whole 10-character text; as above, errors are
                    // swallowed and the code lookup is skipped.
                    if (ScaleSettingsClass.ConnectToPseScale && txtGoodCode.Text.Length == 10 && txtGoodCode.Text.StartsWith("0"))
                    {
                        try
                        {
                            DataTable goods = PosScaleClass.GetGoods(txtGoodCode.Text);
                            if (goods != null && goods.Rows.Count > 0)
                                PosScaleGoodsSelected.Invoke(goods);
                            else
                                MyMessageBox.Show("کالایی با این بارکد یافت نشد", "Vista Plus", MyMessageBoxIcon.Information);
                        }
                        catch (Exception)
                        {
                        }
                        return;
                    }
                }

                // The lookup fills good when one good matches and returns the table of candidates;
                // either one good, several rows, or nothing decides which event is raised.
                DataTable goods2 = Good.GetGoodsByCode(barcodetext, _searchChattelsGood, ref good);
                if (good != null)
                {
                    if (loadbarcode)
                    {
                        // Defaults to allowing negative stock. bool.TryParse sets false when the
                        // property text does not parse, so an unreadable value also turns on the
                        // stock check.
                        bool negative = true;
                        Property p = good.Properties[BaseObjects.GoodNegativeCountPropertyID];
                        if (p != null && p is Property)
                            bool.TryParse(p.ToString(), out negative);
                        if (!negative)
                        { 
                            // For goods that may not go negative, the default count shrinks to fit
                            // low stock. Example: 0.05 in stock passes the first two tests and
                            // gives 0.01; 0.5 gives 0.1; 0 or less gives 1; 1 or more leaves 1.
                            double totalCount=Good.GetGoodTotalCount(good.GoodID);

                            if (totalCount < 1)
                                _count = 0.1m;
                            if (totalCount < 0.1)
                                _count = 0.01m;
                            if (totalCount < 0.01)
                                _count = 0.001m;
                            if (totalCount <= 0)
                                _count = 1;
                        }
                    }
                    OnGoodSelected(good);
                }
                else if (goods2.Rows.Count > 0)
                {
                    // Several matches: host subscribers get the whole table first, then, if
                    // ShowGoodsList is on, the user may pick one, which is raised again as a
                    // single good.
                    OnGoodsSelected(goods2);

                    lblSelectedGood.Text = "---";
                    if (ShowGoodsList)
                    {
                        ShowFoundGoodsForm frmShowFoundGoods = new ShowFoundGoodsForm(goods2);
                        if (!frmShowFoundGoods.IsDisposed)
                            if (frmShowFoundGoods.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            {
                                if (frmShowFoundGoods.SelectedGood != null)
                                    OnGoodSelected(frmShowFoundGoods.SelectedGood);
                            }
                    }
                }
                else
                {
                    // No match still raises GoodSelected, with null, so the host can react to an
                    // unknown code.
                    OnGoodSelected(null);
                }
            }
        }

        /// <summary>
        /// Raises GoodsSelected only when someone subscribes.
        /// </summary>
        public void OnGoodsSelected(DataTable dt)
        {
            if (GoodsSelected != null)
                GoodsSelected(dt);
        }

        /// <summary>
        /// Records the good, writes its name and " (code) " into the label and stores the code for
        /// the copy menu. Subscribers are called last, after the grid is hidden; with none, a null
        /// good leaves the label as it was.
        /// </summary>
        public void OnGoodSelected(Good good)
        {
            SelectedGood = good;

            Property pCode = null;

            if (good != null)
            {
                lblSelectedGood.Text = good.GoodName;

                pCode = good.Properties[BaseObjects.GoodCodePropertyID];
                if (pCode != null && pCode.Value != null)
                {
                    _code = pCode.Value.ToString();

                    if (_code != string.Empty)
                        lblSelectedGood.Text += " " + "(" + _code + ") ";
                }
                else
                    _code = string.Empty;
            }

            if (GoodSelected != null)
            {
                if (good != null)
                {
                    lblSelectedGood.Text = good.GoodName;

                    if (pCode != null && pCode.Value != null)
                    {
                        _code = pCode.Value.ToString();

                        if (_code != string.Empty)
                            lblSelectedGood.Text += " " + "(" + _code + ") ";
                    }
                    else
                        _code = string.Empty;
                }
                else
                {
                    lblSelectedGood.Text = "---";
                    _code = string.Empty;
                }

                dataGridView1.Visible = false;
                GoodSelected(good);
            }
        }

        /// <summary>
        /// Good code of the last selected good, read by the copy menu item; empty when the good has
        /// none.
        /// </summary>
        private string _code = string.Empty;
        /// <summary>
        /// Backs ShowGoodsList; when false, LoadGood raises GoodsSelected for several matches
        /// without opening the picker.
        /// </summary>
        private bool _showGoodsList = true;
        /// <summary>
        /// Copies only a non-empty code, so the clipboard is left alone when nothing with a code is
        /// selected.
        /// </summary>
        private void tsmCopy_Click(object sender, EventArgs e)
        {
            if (_code != string.Empty)
                Clipboard.SetText(_code);
        }

        #endregion

        /// <summary>
        /// The settings dialog may change the font size, so the grid font is rebuilt after it
        /// closes; other settings are read at the next search.
        /// </summary>
        private void btnGoodTextBoxSettings_Click(object sender, EventArgs e)
        {
            GoodTextBoxSettingsForm frm = new GoodTextBoxSettingsForm();
            frm.ShowDialog();
            frm.Dispose();

            dataGridView1.Font = new Font(dataGridView1.Font.FontFamily, GoodTextBoxSettingsClass.FontSize);
        }

        /// <summary>
        /// Keeps the list as wide as the text box, whose width changes with docking.
        /// </summary>
        private void txtGoodCode_SizeChanged(object sender, EventArgs e)
        {
            dataGridView1.Size = new Size(txtGoodCode.Size.Width, dataGridView1.Size.Height);
        }

        public void SelectAll()
        {
            txtGoodCode.SelectAll();
        }

        /// <summary>
        /// Applies the saved font size once the control loads, before the first search.
        /// </summary>
        private void GoodTextBoxUserControl_Load(object sender, EventArgs e)
        {
            dataGridView1.Font = new Font(dataGridView1.Font.FontFamily, GoodTextBoxSettingsClass.FontSize);
        }

        /// <summary>
        /// Shows a good's name in the box and its code in the label without searching, raising
        /// events or changing SelectedGood; a null good changes nothing.
        /// </summary>
        public void JustShowName(Good g)
        {
            if (g != null)
            {
                _bRaiseEvents = false;
                txtGoodCode.Text = g.GoodName;
                lblSelectedGood.Text = g.GoodCode;
                _bRaiseEvents = true;
            }
        }
    }

}
