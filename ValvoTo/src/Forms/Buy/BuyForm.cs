/*
 * Runs the window for entering a purchase invoice or purchase order: header fields (automatic and
 * manual numbers, dates, supplier, marketer, store), a goods grid and the totals. The grid is
 * bound to the detail table `_dtDocDetails`, and `_goodCollection` holds the matching goods keyed
 * by GoodID; deleting a row removes the row from both and renumbers the Row column. Toolbar events
 * drive the lifecycle: Load raises Refresh and then New, and only after that opens a stored
 * document or the unsaved one. `_headerDocID` decides between editing a stored document and
 * starting a new one, and the two constructors set the order and invoice flags that the captions,
 * the store combo and the help form depend on.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using ValvoTo.Classes.Bank_Branch_Cheque;
using ValvoTo.Classes.Buy;
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Store;
using ValvoTo.Forms.CS;
using ValvoTo.Forms.Engin;
using ValvoTo.Properties;
using ValvoTo.UserControls.Engin;
using ValvoTo.UserControls.Global;
using CyveVel;
using ValvoTo.Forms.Global;
using MyMessageBoxNamespace;

#endregion

namespace ValvoTo.Forms.Buy
{
    public partial class BuyForm : ForInheritForm
    {
        #region define

        private bool _bRaiseEventOfGrid = false;
        private bool _gridColumnWithChangedManual = false;

        private bool _editRow = false;
        private int _selectedRow = 0;
        /// <summary>
        /// Detail rows behind the grid; its Row column holds each row's 1-based position, and the
        /// table is disposed, nulled and rebuilt by CreateDetailsTable whenever New clears the
        /// form.
        /// </summary>
        private DataTable _dtDocDetails;
        private DataTable _dtDocDetailsBeforEdit;
        /// <summary>
        /// Goods already placed on the document, matched to detail rows by GoodID; New swaps in a
        /// fresh empty collection and Delete removes the first entry with the selected GoodID.
        /// </summary>
        private GoodCollection _goodCollection = new GoodCollection();
        /// <summary>
        /// Price properties loaded once by each constructor from PricePropertiesClass.
        /// </summary>
        private Classes.Goods.PropertyCollection _priceProps;
        /// <summary>
        /// Good last loaded into the entry panel; while it is null the edit-good button does
        /// nothing.
        /// </summary>
        private Good _currentGood = null;
        /// <summary>
        /// When true, reading SelectedRowID while it is Guid.Empty pops a "select a good first"
        /// message.
        /// </summary>
        private bool _showSelectedRowMessage = true;
        /// <summary>
        /// Header id of the document being edited; Load opens it for editing when it is not
        /// Guid.Empty, and New resets it only when the toolbar is in Saved mode.
        /// </summary>
        private Guid _headerDocID;
        private bool _askQuestionForExit = false;
        private bool _calByBuy;
        private bool _formActivated = false;
        /// <summary>
        /// Store pushed into cmbStores after the document is opened in Load; it starts as
        /// Guid.Empty.
        /// </summary>
        private Guid _storeBeforEdit = Guid.Empty;
        private bool _isOrderToInvoice;
        private bool _isOrder;
        private bool _isInvoice;

        #endregion

        #region controls

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlRight;
        private System.Windows.Forms.Panel pnlBottom;
        private ValvoTo.UserControls.Global.ToolbarUserControl toolbar1;
        private System.Windows.Forms.Panel pnlTop;
        private Janus.Windows.EditControls.UIGroupBox grpManual;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label21;
        private Janus.Windows.EditControls.UIGroupBox grpAuto;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.Label lblInvoiceNumber;
        private Janus.Windows.EditControls.UIGroupBox grpSupplier;
        private Janus.Windows.EditControls.UIButton btnEditMarketer;
        private Janus.Windows.EditControls.UIButton btnEditSupplier;
        private System.Windows.Forms.Label label100;
        private System.Windows.Forms.Label lblCompany;
        private ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo pccAutoDate;
        private ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo pccManualDate;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebSupplierCode;
        private ValvoTo.UserControls.Engin.MyComboBoxUserControl cmbMarketer;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebAutoDocNumber;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebManualDocNumber;
        private System.Windows.Forms.Label lblLastManualDocNumber;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblLastAutoDocNumber;
        private System.Windows.Forms.Label label4;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebLastPrice;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label lblSelectedGood;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebBuyPrice;
        private System.Windows.Forms.Label lblLastSupplier;
        private System.Windows.Forms.Label label2;
        private ValvoTo.UserControls.Global.GoodPricesUserControl goodPricesUserControl1;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.CheckBox chkTax;
        private Janus.Windows.EditControls.UIButton btnRegGood;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblQty;
        private System.Windows.Forms.Label label10;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebCount;
        private System.Windows.Forms.Label label11;
        private ValvoTo.UserControls.Global.MyNumericUpDownUserControl nudDiscountPercent;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label20;
        private ValvoTo.UserControls.Global.MyNumericUpDownUserControl nudInvoicePercentDiscount;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label22;
        private ValvoTo.UserControls.Engin.MyTextBoxUserControl txtDescription;
        private ValvoTo.UserControls.Engin.MyComboBoxUserControl cmbUnits;
        private System.Windows.Forms.Label lblMainUnitName1;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label lblConvertedCount;
        private ValvoTo.UserControls.Engin.MyComboBoxUserControl cmbStores;
        private System.Windows.Forms.Label label29;
        private Janus.Windows.EditControls.UIButton btnEditGood;
        private System.Windows.Forms.Label lblMainCount;
        private System.Windows.Forms.Label lblMainUnitName2;
        private ValvoTo.UserControls.Global.MyNumericUpDownUserControl nudDiscountRial;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebRowTotalAmount;
        private ValvoTo.UserControls.Global.MyNumericUpDownUserControl nudInvoiceRialDiscount;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebReminderSupplierAccount;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label lblSupplierState;
        private System.Windows.Forms.Label lblSelectedUnitName;
        private System.Windows.Forms.CheckBox chkToll;
        private System.Windows.Forms.CheckBox chkPrintLabelAfterRegGood;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebTotalAmount;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label24;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebTotalDiscount;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebPayble;
        private System.Windows.Forms.Label lblTax;
        private System.Windows.Forms.Label label33;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebTotalTax;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebReminderAccountWithCheque;
        private System.Windows.Forms.Label lblReminderStateWithCheque;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label lblScrollBottom;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblScrollTop;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.Splitter splitter3;
        private System.Windows.Forms.Label lblCurrentCount;
        private System.Windows.Forms.Label label13;
        private ValvoTo.UserControls.Engin.MyRadioButtonUserControl rdoOrderBy;
        private ValvoTo.UserControls.Engin.MyRadioButtonUserControl rdoBuy;
        private ValvoTo.UserControls.Global.ListTextBoxUserControl txtSupplier;
        private ValvoTo.UserControls.Global.GoodTextBoxUserControl goodTextBox;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebOurCredit;
        private System.Windows.Forms.Label label15;
        private Janus.Windows.EditControls.UIGroupBox grpBuyOutlay;
        private ValvoTo.UserControls.Engin.MyRadioButtonUserControl rdoBuyOutlayCart;
        private ValvoTo.UserControls.Engin.MyRadioButtonUserControl rdoBuyOutlayCash;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebBuyOutlay;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private ValvoTo.UserControls.Engin.MyComboBoxUserControl cmbAccountNumbers;
        private ValvoTo.UserControls.Engin.MyComboBoxUserControl cmbBanks;
        private ValvoTo.UserControls.Engin.MyRadioButtonUserControl rdoAddOutlayToDoc;
        private System.Windows.Forms.DataGridView datagridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn GoodID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Row;
        private System.Windows.Forms.DataGridViewTextBoxColumn GoodCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn GoodName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Count;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnitPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn Discount;
        private System.Windows.Forms.DataGridViewTextBoxColumn RowDiscount;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tax;
        private System.Windows.Forms.DataGridViewCheckBoxColumn isGift;
        private System.Windows.Forms.DataGridViewTextBoxColumn MainUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn TotalPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn HasTax;
        private System.Windows.Forms.DataGridViewTextBoxColumn HasToll;
        private System.Windows.Forms.DataGridViewTextBoxColumn CountBeforEdit;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnitPriceBeforEdit;
        private System.Windows.Forms.DataGridViewTextBoxColumn BuyDetailID;
        private System.Windows.Forms.DataGridViewTextBoxColumn StoreEnterDetailID;
        private System.Windows.Forms.DataGridViewTextBoxColumn GoodGroupID;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebTotalCount;
        private System.Windows.Forms.Label label27;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebLastDiscount;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label lblLastDiscountPercent;
        private Janus.Windows.EditControls.UIButton btnShowBuyDocs;
        private Janus.Windows.EditControls.UIButton btnShowMoeinDetail;

        #endregion

        #region Propertys

        /// <summary>
        /// False only while New clears the panels and rebuilds the detail table, then set back to
        /// true; code that checks it can tell those programmatic changes apart from user edits.
        /// </summary>
        private bool _bRaiseEvents = true;

        /// <summary>
        /// Setting this changes the window caption to the order or the invoice title and disables
        /// the store combo for orders, so it must run after InitializeComponent has created
        /// cmbStores.
        /// </summary>
        public bool IsOrder
        {
            get => _isOrder;

            set
            {
                _isOrder = value;
                if (_isOrder)
                    Text = "سفارش خرید";
                else
                    Text = "فاکتور خرید";

                cmbStores.Enabled = !value;
            }
        }

        /// <summary>
        /// The getter has a side effect: each read while the value is Guid.Empty and
        /// `_showSelectedRowMessage` is true shows an information box, so a single failed read in
        /// Delete gives the user one prompt.
        /// </summary>
        private Guid SelectedRowID
        {
            get
            {
                if (_selectedRowID == Guid.Empty && _showSelectedRowMessage)
                    MyMessageBoxNamespace.MyMessageBox.Show("لطفا ابتدا کالای مورد نظر را انتخاب نمایید", "کالا نامشخص است", MyMessageBoxNamespace.MyMessageBoxIcon.Information);

                return _selectedRowID;
            }
            set => _selectedRowID = value;
        }

        private Guid _selectedRowID;
        private bool _closeFormAfterSave;

        #endregion

        /// <summary>
        /// Constructor for a new document: styles the grid, loads price properties, applies the
        /// order flag and stores the caller and close-after-save flags. For an invoice (isOrder
        /// false), rdoBuy is checked and both radios are visible; for an order, rdoOrderBy is
        /// checked and both radios are hidden.
        /// </summary>
        public BuyForm(bool isOrder, bool callByBuy, bool closeFormAfterSave)
        {
            InitializeComponent();

            // One bold 12-point font is set on the row template and shared through a single style
            // object for the cells, the column headers and the row headers, so every part of the
            // grid uses the same font.
            this.datagridView.RowTemplate.DefaultCellStyle.Font = new Font("IRANSans(FaNum)", 12, FontStyle.Bold);
            var gridCellStyle = new DataGridViewCellStyle { Font = new Font("IRANSans(FaNum)", 12, FontStyle.Bold) };
            this.datagridView.DefaultCellStyle = gridCellStyle;
            this.datagridView.ColumnHeadersDefaultCellStyle = gridCellStyle;
            this.datagridView.RowHeadersDefaultCellStyle = gridCellStyle;
            // AllCells sizing measures every cell's content, so columns and rows grow with the
            // bold font and long good names.
            this.datagridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.datagridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;

            _priceProps = PricePropertiesClass.GetAllPriceProperties();
            IsOrder = isOrder;
            rdoBuy.Checked = !_isOrder;
            rdoOrderBy.Checked = !rdoBuy.Checked;
            // Only this constructor sets `_calByBuy`; the constructor for stored documents leaves
            // it false.
            _calByBuy = callByBuy;
            rdoBuy.Visible = rdoOrderBy.Visible = !isOrder;
            _closeFormAfterSave = closeFormAfterSave;
            // Makes the prices control work from the buy price for new documents; the other
            // constructor does not set this.
            goodPricesUserControl1.SetByBuyPrice = true;
        }

        /// <summary>
        /// Constructor for opening a stored document by header id; it skips the grid styling and
        /// always hides the buy and order radios, so the document type cannot change while editing.
        /// </summary>
        public BuyForm(Guid headerDocID, bool isOrder, bool isInvoice, bool isOrderToInvoice, bool closeFormAfterSave)
        {
            InitializeComponent();

            _priceProps = PricePropertiesClass.GetAllPriceProperties();
            IsOrder = isOrder;
            _isInvoice = isInvoice;
            _isOrderToInvoice = isOrderToInvoice;
            _headerDocID = headerDocID;
            rdoBuy.Visible = rdoOrderBy.Visible = false;
            _closeFormAfterSave = closeFormAfterSave;
        }

        /// <summary>
        /// The order matters: Refresh loads stores and captions, New builds an empty detail table
        /// and proposes the next automatic number, and only then is the stored or unsaved document
        /// loaded over that empty state.
        /// </summary>
        private void BuyForm_Load(object sender, EventArgs e)
        {
            GlobalSettingsClass.Reset();
            pccManualDate.CurrentDate = DateTime.Now;
            // Refresh runs before New, so on the first load `_dtDocDetails` may still be null; any
            // exception in Refresh ends it early inside its own empty catch.
            toolbar1.RaiseRefreshEvent();
            toolbar1.RaiseNewEvent();
            
            if (_headerDocID != Guid.Empty)
                OpenDocForEdit();
            else
                OpenUnSavedDoc();

            // Restores the document's store after the open step, because RefreshStores in Refresh
            // has just rebound the combo.
            cmbStores.SelectedValue = _storeBeforEdit;

            // Subscribes on every Load, so the form reacts to global buy-settings changes while it
            // is open.
            GlobalSettingsClass.GlobalSettingsChangedForBuy += GlobalSettingsClass_GlobalSettingsChanged;
            goodTextBox.ShortName = true;
            // A saved width is used only above 150; for example, a stored 120 keeps the designer
            // width, while 300 widens the right panel to 300.
            if (Settings.Default.BuyRightPannelSize > 150)
            {
                pnlRight.Size = new Size(Settings.Default.BuyRightPannelSize, pnlRight.Size.Height);
            }

            SetColumnsVisibility();

            // When RV2.Maduls.Pak equals 1, the buy and order radios are locked and the user
            // cannot switch the document type.
            if (RV2.Maduls.Pak == 1)
            {
                rdoBuy.Enabled = false;
                rdoOrderBy.Enabled = false;
            }
        }

        /// <summary>
        /// Reloads stores, rebinds the grid, rewrites the tax captions, resets the toolbar mode and
        /// recalculates every row and then the totals; row amounts must be computed before the
        /// totals that sum them. An exception skips the remaining steps without any message.
        /// </summary>
        private void toolbar1_RefreshButtonClick(object obj, EventArgs e)
        {
            try
            {
                RefreshStores();
                RefetchGrid();
                chkTax.Text = "مالیات " + GlobalSettingsClass.Tax + @"%";
                chkToll.Text = "عوارض " + GlobalSettingsClass.Toll + @"%";
                // The combined caption adds the two rates; for example, Tax 9 and Toll 3 give a
                // label ending in "(12%)".
                lblTax.Text = "جمع مالیات و عوارض (" + (GlobalSettingsClass.Toll + GlobalSettingsClass.Tax) + @"%)";
                SetMode(ToolbarMode.None);
                CalculateAllRowAmount();
                CalculateTotalAmount();

                // The bank list is bound only when card payment of the buy outlay is selected,
                // using BankID as the value and BankName as the display text.
                if (rdoBuyOutlayCart.Checked)
                {
                    cmbBanks.DataSource = BankClass.GetAllBanks();
                    cmbBanks.ValueMember = BankClass.Fields.BankID.ToString();
                    cmbBanks.DisplayMember = BankClass.Fields.BankName.ToString();
                }
                SetColumnsVisibility();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Starts a new document. If the grid has rows, a Yes/No/Cancel prompt decides: Yes raises
        /// Save and leaves the form as it is, Cancel does nothing, and No clears everything. With a
        /// null or empty table the form is cleared with no prompt.
        /// </summary>
        private void toolbar1_NewButtonClick(object obj, EventArgs e)
        {
            try
            {
                bool bFullRefresh = true;

                if (_dtDocDetails != null && _dtDocDetails.Rows.Count > 0)
                {
                    var res = MyMessageBox.Show(MyStrings.Default.SaveDoc,
                        "ذخیره سند", MyMessageBoxButton.YesNoCancel, MyMessageBoxDefaultButton.Button1, MyMessageBoxIcon.Question);
                    if (res == DialogResult.Yes)
                    {
                        bFullRefresh = false;
                        toolbar1.RaiseSaveEvent();
                    }
                    if (res == DialogResult.Cancel)
                        bFullRefresh = false;
                    if (res == DialogResult.No)
                        bFullRefresh = true;
                }

                if (bFullRefresh)
                {
                    // Only a saved document's id is dropped here; in any other mode `_headerDocID`
                    // keeps its value through the clear.
                    if (toolbar1.Mode == ToolbarMode.Saved)
                        _headerDocID = Guid.Empty;

                    _goodCollection = new GoodCollection();
                    SetMode(ToolbarMode.None);

                    // Events are suppressed for the whole clearing block and switched back on only
                    // at its end; an exception in between skips that reset and leaves them off.
                    _bRaiseEvents = false;
                    ClearControl(pnlBottom.Controls);
                    ClearControl(grpSupplier.Controls);
                    ClearControl(grpManual.Controls);
                    ClearControl(grpAuto.Controls);
                    ClearControl(tableLayoutPanel2.Controls);
                    ClearControl(grpBuyOutlay.Controls);
                    lblLastAutoDocNumber.Text = lblLastManualDocNumber.Text = "0";
                    // The old table is disposed and nulled before CreateDetailsTable, so
                    // RefetchGrid binds the grid to a fresh empty table.
                    if (_dtDocDetails != null)
                        _dtDocDetails.Dispose();
                    _dtDocDetails = null;
                    CreateDetailsTable();
                    RefetchGrid();

                    // Proposes the next automatic number; for example, a last number of 57 shows
                    // 57 in the label and 58 in the number box.
                    var lastAuto = BuyHeaderDocClass.GetLastAutoDocNumber();
                    lblLastAutoDocNumber.Text = lastAuto.ToString();
                    nebAutoDocNumber.Text = (lastAuto + 1).ToString();

                    _bRaiseEvents = true;
                }
            }
            catch
            {
            }
        }

        void toolbar1_CancelButtonClick(object obj, EventArgs e)
        {
            SetMode(ToolbarMode.Cancel);
        }

        /// <summary>
        /// Deletes the current grid row. The selected id is taken from the GoodID cell only when
        /// that cell holds a Guid; otherwise it becomes Guid.Empty, which makes the next read of
        /// SelectedRowID show the selection prompt and skip the delete.
        /// </summary>
        void toolbar1_DeleteButtonClick(object obj, EventArgs e)
        {
            try
            {
                if (datagridView.CurrentRow != null &&
                    datagridView.Columns[GridColumnsName.GoodID.ToString()] != null &&
                    datagridView.CurrentRow.Cells[GridColumnsName.GoodID.ToString()].Value is Guid)
                    SelectedRowID = (Guid)datagridView.CurrentRow.Cells[GridColumnsName.GoodID.ToString()].Value;
                else
                    SelectedRowID = Guid.Empty;

                if (SelectedRowID != Guid.Empty)
                {
                    var dialogRes = MyMessageBox.Show(ValvoToUtilityClass.GetDeleteMessage("کالا"), "حذف",
                                                      MyMessageBoxButton.YesNo,
                                                      MyMessageBoxIcon.Question);
                    if (dialogRes == DialogResult.Yes)
                    {
                        // Removes only the first good with this id; the loop breaks at that point,
                        // so any later duplicates of the same GoodID stay in the collection.
                        for (int i = 0; i < _goodCollection.Count; i++)
                            if (_goodCollection[i].GoodID == SelectedRowID)
                            {
                                _goodCollection.RemoveAt(i);
                                break;
                            }

                        // The detail row is found by its Row number, not by GoodID, using a quoted
                        // DataTable.Select filter built from the current cell's value; only the
                        // first match is removed.
                        DataRow[] dataRows = _dtDocDetails.Select(GridColumnsName.Row + " = '" +
                                                           datagridView.CurrentRow.Cells[GridColumnsName.Row.ToString()]
                                                                       .Value + "'");
                        if (dataRows.Length > 0)
                            _dtDocDetails.Rows.Remove(dataRows[0]);

                        // Renumbers the remaining rows from 1; for example, deleting row 2 of rows
                        // 1, 2, 3 leaves rows 1 and 2, so Row values stay contiguous for later
                        // lookups by Row.
                        for (int i = 0; i < _dtDocDetails.Rows.Count; i++)
                            _dtDocDetails.Rows[i][GridColumnsName.Row.ToString()] = (i + 1);

                        // Rebind first, then recompute the totals so they reflect the reduced
                        // table, then return the toolbar to its idle mode.
                        RefetchGrid();
                        CalculateTotalAmount();
                        SetMode(ToolbarMode.None);
                    }
                }
            }
            catch
            {
            }
        }

        private void toolbar1_EditButtonClick(object obj, EventArgs e)
        {
            DoEdit(true);
        }

        /// <summary>
        /// The two save buttons differ only in the flag passed to Save: true here for Save and
        /// Print, false for plain Save.
        /// </summary>
        void toolbar1_SaveAndPrintButtonClick(object obj, EventArgs e)
        {
            Save(true);
        }

        void toolbar1_SaveButtonClick(object obj, EventArgs e)
        {
            Save(false);
        }

        void toolbar1_PrintButtonClick(object obj, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the buy-order help for orders and the buy help otherwise, as modeless windows.
        /// </summary>
        void toolbar1_HelpButtonClick(object obj, EventArgs e)
        {
            if (!_isOrder)
            {
                var helpForm = new Help.BuyHelpForm();
                helpForm.Show();
            }
            else
            {
                var helpForm = new Help.BuyOrderHelpForm();
                helpForm.Show();
            }
        }

        void toolbar1_ExitButtonClick(object obj, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// After the modal column chooser closes and is disposed, SetColumnsVisibility reapplies
        /// the column choices to the grid.
        /// </summary>
        void toolbar1_SettingsButtonClick(object obj, EventArgs e)
        {
            var settingsForm = new SelectBuyGridColumnForm();
            settingsForm.ShowDialog();
            settingsForm.Dispose();
            SetColumnsVisibility();
        }

        /// <summary>
        /// Focus moves to the buy price only when LoadGood reports success; a failed load leaves
        /// the focus where it is.
        /// </summary>
        private void goodTextBox_GoodSelected(Good good)
        {
            if (LoadGood(good, true))
                nebBuyPrice.Focus();
        }

        /// <summary>
        /// Opens supplier management, preselecting the current supplier unless it is empty or the
        /// unknown supplier. The dialog is shown only if the form did not dispose itself while
        /// being built. Afterwards a non-empty SentSupplierID is written back with its name looked
        /// up by CSClass, so a preselected supplier is reapplied even when nothing changed.
        /// </summary>
        private void btnEditSupplier_Click(object sender, EventArgs e)
        {
            var supForm = new ManageSupplierForm();
            if (txtSupplier.SelectedID != Guid.Empty && txtSupplier.SelectedID != BaseObjects.UnKnownSupplierID)
                supForm.SentSupplierID = txtSupplier.SelectedID;

            if (!supForm.IsDisposed)
                supForm.ShowDialog();

            if (supForm.SentSupplierID != Guid.Empty)
            {
                txtSupplier.SelectedID = supForm.SentSupplierID;
                txtSupplier.Text = Classes.CS.CSClass.GetCSName(supForm.SentSupplierID);
            }
            supForm.Dispose();
        }

        /// <summary>
        /// Requires a chosen supplier, passes the current marketer when the combo holds a Guid, and
        /// reloads the marketer list before selecting the returned id, so a marketer added in the
        /// dialog is already in the combo when it is selected.
        /// </summary>
        private void btnEditMarketer_Click(object sender, EventArgs e)
        {
            if (txtSupplier.SelectedID == Guid.Empty)
            {
                return;
            }
            Guid mSelectedID = Guid.Empty;
            if (cmbMarketer.SelectedValue != null && cmbMarketer.SelectedValue is Guid)
                mSelectedID = (Guid)cmbMarketer.SelectedValue;
            var ownerForm = new ManageMarketerForm(txtSupplier.SelectedID, txtSupplier.Text, mSelectedID);
            if (!ownerForm.IsDisposed)
                ownerForm.ShowDialog();
            RefreshMarketers();
            if (ownerForm.MarketerID != Guid.Empty)
                cmbMarketer.SelectedValue = ownerForm.MarketerID;
            ownerForm.Dispose();
        }

        /// <summary>
        /// Edits the loaded good in a dialog and, only on OK, reloads that same good object into
        /// the entry panel so changed prices and units are shown.
        /// </summary>
        private void btnEditGood_Click(object sender, EventArgs e)
        {
            if (_currentGood != null)
            {
                var upForm = new UpdateGoodForm(_currentGood, true);
                if (!upForm.IsDisposed)
                    if (upForm.ShowDialog() == DialogResult.OK)
                    {
                        LoadGood(_currentGood, true);
                    }
                upForm.Dispose();
            }
        }
    }
}
