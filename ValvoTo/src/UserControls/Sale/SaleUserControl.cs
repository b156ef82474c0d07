/*
 * Drives one sale or order invoice editor built on a Janus grid bound to a detail table of goods.
 * One constructor starts from a customer ID or a phone number, and the other opens an existing
 * header document. The Load handler runs once: it restores the layout, reads permissions, raises
 * the toolbar refresh and new actions, opens the document to edit or an unsaved one, and starts
 * the timer. Goods arrive from the good text box or from scale and online feeds. Each feed row is
 * looked up by code and either raises the count of an existing line or loads the good as a new
 * line. Toolbar handlers reset, clear, delete or re-edit lines, using _bRaiseEvents to mark
 * changes made by code.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.EditControls;
using ValvoTo.UserControls.Engin;
using ValvoTo.UserControls.Global;
using ValvoTo.Classes;
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.Sale;
using ValvoTo.Classes.CS;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Store;
using ValvoTo.Classes.StokTaking;
using ValvoTo.Forms.Engin;
using ValvoTo.Forms;
using ValvoTo.Properties;
using Janus.Windows.UI.Dock;

namespace ValvoTo.UserControls.Sale
{
    public partial class SaleUserControl : ForInheritUserControl
    {
        #region Fields
        /// <summary>
        /// Cleared at the end of the Load handler, so the layout, permission and subscription work
        /// there runs only on the first Load.
        /// </summary>
        bool _bRaiseLoad = true;
        /// <summary>
        /// Seeds _controlName, which GetDataTableCashName receives by reference during Load.
        /// </summary>
        const string _className = "Sale";
        Good _selectedGood;
        /// <summary>
        /// Switched off around changes made by code, such as rebinding the price combo or moving
        /// the grid row, and back on afterwards; the customer constructor switches it on only while
        /// it replays a customer selection.
        /// </summary>
        bool _bRaiseEvents;
        Guid _customerID = Guid.Empty;
        /// <summary>
        /// When not empty, the refresh handler selects this price in cmbSalePrices instead of
        /// SaleSettingsClass.DefaultSalePrice.
        /// </summary>
        Guid _customerDefaultPrice = Guid.Empty;
        Guid _oldCustomerID = Guid.Empty;
        bool _openDocForEditIsWorking;
        Guid _showPriceID = Guid.Empty;
        Guid _personnelID = Guid.Empty;
        Guid _specialMessageID = Guid.Empty;
        Guid _descriptionID = Guid.Empty;
        /// <summary>
        /// Both constructors set this to false; the New handler sets it back to true after every
        /// run, whatever the user chose in the save prompt.
        /// </summary>
        bool _clearCustomers = true;
        /// <summary>
        /// Replaced by StokTakingClass.GetAllGoodGroupsInStokTaking on New, with an empty list used
        /// when that returns null, so later code can count on a non-null list.
        /// </summary>
        ArrayList _stokTakingGroupsList = new ArrayList();
        DataTable _dtSeller = new DataTable();
        DataTable _dtGoodSeller = new DataTable();
        DataTable _dtPriceList = new DataTable();
        /// <summary>
        /// Filled from user permissions in Load; after an edit, it alone decides whether the plain
        /// save button is enabled, while save-and-print is always enabled.
        /// </summary>
        bool _allowSaveWithoutPrint = true;
        bool _allowDiscount = true;
        string _controlName = _className;
        /// <summary>
        /// Holds the invoice lines; each feed searches it by GoodID to choose between adding to a
        /// line and creating one, and New disposes it and builds a fresh table.
        /// </summary>
        DataTable _dtDocDetails;
        DataTable _dtDocDetailsBeforEdit;
        bool _negativCount;
        double _totalCount;
        bool _customerIsCart;
        decimal _cartDiscount;
        bool _isOrder;
        /// <summary>
        /// Readonly and set only by the header-document constructor, so it is false for a control
        /// built by the customer constructor.
        /// </summary>
        readonly bool _isOrderToInvoice;
        Guid _headerDocID;
        /// <summary>
        /// Readonly and set only by the customer constructor; it decides whether the sale and order
        /// radio buttons are shown.
        /// </summary>
        readonly bool _callBySaleForm;
        SaleInvoicePrintFieldsClass _saleInvoicePrintFields;
        Guid _cartIDForPony = Guid.Empty;
        Guid _lastHeaderID;
        long _payble, _reminderAccount;
        string _customerReminderState, _customerCellPhon;
        long _preGetCash, _preGetCart;
        Guid _preGetCashID, _preGetCartID;
        Guid _preGetOrderDestinationID;
        bool _isEdit;
        bool _closeFormAfterSave;
        long _savedInvoiceNumber;
        string _editDocNumber;
        long _savedDocNumber;
        DataTable _dtDocDetailsForLateralAndLabelPrint;
        string _lateralPrinterDescription;
        string _customerNameForLateralPrint;
        DataTable _dtCustomerGroups;
        DataTable _dtBarcodeScanerCartIDs;
        System.Windows.Forms.Label lblToolTip;
        Keys _lastKey;
        bool _bRaisegridEX1_KeyPress = true;
        public event ChangeCustomerEventHandler CustomerChanged;
        public event ExitEventHandler Exit;
        public event SaleEventHandler Sale;
        public event GridChangedEventHandler GridChanged;
        public bool IsTheFirstTab { get; set; }
        #endregion
        #region Controls
        System.ComponentModel.IContainer components;
        UIPanel uiPanel4;
        UIPanelInnerContainer uiPanel4Container;
        UIPanelManager uiPanelManager1;
        UIPanelGroup uiPanel0;
        UIPanel pnlMoreUsageGoods;
        UIPanelInnerContainer pnlMoreUsageGoodsContainer;
        UIPanel pnlCourier;
        UIPanelInnerContainer pnlCourierContainer;
        UIPanel pnlGoodInfo;
        UIPanelInnerContainer pnlGoodInfoContainer;
        ShowMoreUsageGoodsUserControl showMoreUsageGoodsUserControl1;
        System.Windows.Forms.Panel panel1;
        ToolbarUserControl toolbar1;
        Janus.Windows.GridEX.GridEX gridEX1;
        System.Windows.Forms.Panel panel3;
        System.Windows.Forms.Panel panel2;
        UIPanel pnlCustomer;
        UIPanelInnerContainer pnlCustomerContainer;
        System.Windows.Forms.Panel pnlInnerGoodInfo;
        System.Windows.Forms.Panel panel6;
        System.Windows.Forms.Panel panel4;
        MyPictureBoxUserControl pcbImage;
        System.Windows.Forms.Panel panel7;
        Janus.Windows.GridEX.GridEX grxStoreCount;
        System.Windows.Forms.Label lblGoodName;
        System.Windows.Forms.Label label2;
        System.Windows.Forms.Label lblGroup;
        System.Windows.Forms.Label label5;
        MyComboBoxUserControl cmbSalePrices;
        System.Windows.Forms.Label label8;
        System.Windows.Forms.Label lblAVGBuyDependCount;
        System.Windows.Forms.Label label4;
        TableLayoutPanel tableLayoutPanel2;
        System.Windows.Forms.Label label3;
        System.Windows.Forms.Label label6;
        System.Windows.Forms.Label label10;
        System.Windows.Forms.Label lblTax;
        System.Windows.Forms.Label label23;
        System.Windows.Forms.Label label11;
        System.Windows.Forms.Label label12;
        System.Windows.Forms.Label label15;
        System.Windows.Forms.Label label16;
        MyComboBoxUserControl cmbSpecialMessage;
        MyNumberEditBoxUserControl nebDecrease;
        MyNumberEditBoxUserControl nebTotalBuy;
        MyNumberEditBoxUserControl nebGotMoney;
        MyNumberEditBoxUserControl nebTotalPaybleAmount;
        MyNumberEditBoxUserControl nebBeforInvoiceAmount;
        MyNumberEditBoxUserControl nebTotalAmount;
        System.Windows.Forms.Label label17;
        MyNumberEditBoxUserControl nebTotalTax;
        MyNumberEditBoxUserControl nebTotalDiscount;
        MyNumericUpDownUserControl nudInvoiceRialDiscount;
        MyNumericUpDownUserControl nudInvoicePercentDiscount;
        System.Windows.Forms.Label label18;
        System.Windows.Forms.Label label22;
        System.Windows.Forms.Label label14;
        UIButton btnDeleteMessage0;
        UIButton btnSaveMessage0;
        System.Windows.Forms.Label lblTotalCount;
        System.Windows.Forms.Label label28;
        MyJanusButtonUserControl btnSaveNewPrice;
        MyNumberEditBoxUserControl nebCustomerCode;
        System.Windows.Forms.Label label29;
        System.Windows.Forms.Label lblCustomerReminderState;
        System.Windows.Forms.Label label30;
        System.Windows.Forms.Label lblDiscountTable;
        System.Windows.Forms.Label lblDiscontType;
        System.Windows.Forms.Label label34;
        RichTextBox rtxtCustomerGroups;
        SelectCourierUserControl selectCourierUserControl1;
        System.Windows.Forms.Label lblCustomerReminderAccount;
        System.Windows.Forms.Label lblReminderCredit;
        System.Windows.Forms.Label lblUsageCredit;
        System.Windows.Forms.Label lblTotalCredit;
        System.Windows.Forms.Label label41;
        System.Windows.Forms.Label label42;
        System.Windows.Forms.Label label43;
        /// <summary>
        /// Started as the last step of the one-time Load work.
        /// </summary>
        System.Windows.Forms.Timer timer1;
        System.Windows.Forms.Label label36;
        System.Windows.Forms.Panel panel5;
        System.Windows.Forms.Label label38;
        TableLayoutPanel tableLayoutPanel1;
        System.Windows.Forms.Label label44;
        System.Windows.Forms.Label lblCustomerReminderAccountAndCheque;
        System.Windows.Forms.Label lblCustomerReminderStateAndCheque;
        System.Windows.Forms.Label label47;
        GoodTextBoxUserControl goodTextBox;
        System.Windows.Forms.Label label1;
        System.Windows.Forms.Panel panel8;
        UIButton btnReturnLastInvoice0;
        UIButton btnEditLastInvoice0;
        MyRadioButtonUserControl rdoOrder;
        MyRadioButtonUserControl rdoSale;
        MyCheckedBoxUserControl chkAddDiscountToAccount;
        System.Windows.Forms.Label lblDiscountAccountState;
        System.Windows.Forms.Label lblDiscountAccount;
        System.Windows.Forms.Label label20;
        System.Windows.Forms.Label lblCode;
        System.Windows.Forms.Label label13;
        System.Windows.Forms.Panel pnlListTypeProps;
        System.Windows.Forms.Label label7;
        ContextMenuStrip contextMenuStrip1;
        ToolStripMenuItem tsmCopy;
        UIPanel pnlSeller;
        UIPanelInnerContainer pnlSellerContainer;
        System.Windows.Forms.Panel pnlPersonnel;
        System.Windows.Forms.Label label19;
        MyNumberEditBoxUserControl nebSellerCode;
        MyComboBoxUserControl cmbSellers;
        System.Windows.Forms.Label label21;
        System.Windows.Forms.Label lblCommissionMode;
        System.Windows.Forms.Label label25;
        System.Windows.Forms.Label lblsellerReminderAccount;
        System.Windows.Forms.Label lblsellerReminderState;
        System.Windows.Forms.Label label33;
        System.Windows.Forms.Label lblSellerCommissionForThisInvoice;
        System.Windows.Forms.Label label27;
        ListTextBoxUserControl txtCustomers;
        UIButton btnClearCustomer0;
        UIButton btnEditCustomer0;
        System.Windows.Forms.Panel pnlGoodInfoChild;
        System.Windows.Forms.Label lblCustomerTotalBuyLocal;
        System.Windows.Forms.Label label31;
        System.Windows.Forms.Label label37;
        System.Windows.Forms.Label label26;
        MyNumberEditBoxUserControl txtGoodCount;
        Splitter splitter1;
        UIButton btnDeleteDescription0;
        UIButton btnSaveDescription0;
        MyComboBoxUserControl cmbDescription;
        System.Windows.Forms.Label lblLastBuyPriceWithDiscount;
        System.Windows.Forms.Label label39;
        System.Windows.Forms.Label lblLastBuyPriceWithOutDiscount;
        System.Windows.Forms.Label label40;
        System.Windows.Forms.Label lblAVGBuy;
        System.Windows.Forms.Label label32;
        System.Windows.Forms.Label label48;
        System.Windows.Forms.Label lblCustomerTotalBuyClub;
        System.Windows.Forms.Label label46;
        System.Windows.Forms.Label lblLastSaleToCS;
        System.Windows.Forms.Label label49;
        System.Windows.Forms.Label lblPersonel;
        System.Windows.Forms.Panel pnlPersonelCommision;
        Janus.Windows.GridEX.GridEX grxPersonnelPercent;
        System.Windows.Forms.Panel panel9;
        UIButton btnShowMoeinDetail0;
        UIButton btnShowSaleDocs0;
        MyNumberEditBoxUserControl nebReminder;
        System.Windows.Forms.Label label24;
        #endregion
        #region Ctors
        /// <summary>
        /// Builds a blank editor for the sale form or another caller. isOrder picks which radio
        /// button is checked, and the radio buttons are visible only when callBySaleForm is true.
        /// An empty csID means the phone number is placed in the customer box for lookup. A
        /// non-empty csID loads that customer's code, name, cart flag and cart discount, and
        /// replays the selection handler.
        /// </summary>
        public SaleUserControl(bool isOrder, bool callBySaleForm, Guid csID, string phoneNumber)
        {
            InitializeComponent();
            _isOrder = isOrder;
            // The order radio is set to the opposite of the sale radio, so exactly one of the two
            // is checked whatever isOrder is.
            rdoSale.Checked = !isOrder;
            rdoOrder.Checked = !rdoSale.Checked;
            _callBySaleForm = callBySaleForm;
            rdoSale.Visible = rdoOrder.Visible = callBySaleForm;
            LoadLastDoc();
            _customerID = csID;
            if (csID == Guid.Empty)
            {
                _clearCustomers = false;
                txtCustomers.Text = phoneNumber;
                txtCustomers.Focus();
            }
            if (_customerID != Guid.Empty)
            {
                _clearCustomers = false;
                // Both the control flag and the text box flag are raised before SelectedID and
                // Text are set, and dropped again once the customer data is loaded.
                _bRaiseEvents = true;
                txtCustomers.RaiseEvent = true;
                txtCustomers.ItemType = ListTextBoxUserControl.ItemTypeEnum.Customers;
                txtCustomers.SelectedID = _customerID;
                nebCustomerCode.Value = CSClass.GetCSCode(_customerID);
                txtCustomers.Text = CSClass.GetCSName(_customerID);
                txtCustomers.RaiseEvent = true;
                // Called directly with the ID and the code text, so the customer-dependent setup
                // runs as if the user had picked the customer from the list.
                txtCustomer_SelectedItem(_customerID, nebCustomerCode.Text);
                _customerIsCart = CSClass.IsCart(_customerID);
                _cartDiscount = CSClass.GetCartDiscount(_customerID);
                txtCustomers.RaiseEvent = false;
                _bRaiseEvents = false;
            }
        }
        /// <summary>
        /// Opens the document identified by headerID, for example to edit an invoice or turn an
        /// order into an invoice. The sale and order radio buttons are always hidden here. The
        /// edit-last and return-last invoice buttons are disabled while isEdit is true.
        /// </summary>
        public SaleUserControl(bool isOrder, Guid headerID, bool isEdit, bool closeFormAfterSave, bool isOrderToInvoice)
        {
            InitializeComponent();
            _closeFormAfterSave = closeFormAfterSave;
            _isEdit = isEdit;
            _isOrder = isOrder;
            _isOrderToInvoice = isOrderToInvoice;
            _headerDocID = headerID;
            rdoSale.Visible = rdoOrder.Visible = false;
            btnEditLastInvoice0.Enabled = btnReturnLastInvoice0.Enabled = !_isEdit;
            LoadLastDoc();
        }
        #endregion
        #region Events
        /// <summary>
        /// One-time setup run when the control loads. It restores layout from settings, reads
        /// permissions, raises refresh and then new on the toolbar, and opens either the document
        /// from the header ID or an unsaved document. It then applies store, barcode, serial and
        /// Pak module rules.
        /// </summary>
        private void SaleUserControl_Load(object sender, EventArgs e)
        {
            if (!_bRaiseLoad)
                return;
            GetDataTableCashName(this, ref _controlName);
            // Layout restore is best effort: any failure, such as a saved panel name that
            // FindPanel cannot find, is swallowed and the default layout stays.
            try
            {
                // Panel 0 of the manager is closed when the right panel setting is off; the
                // splitter height, panel width and active panel are restored only when it is on.
                uiPanelManager1.Panels[0].Closed = !Settings.Default.SaleRightPanelVisible;
                if (Settings.Default.SaleRightPanelVisible)
                {
                    panel3.Height = SaleSettingsClass.SplitterPosition;
                    uiPanel0.Width = SaleSettingsClass.RightPannelSize;
                    uiPanelManager1.FindPanel(SaleSettingsClass.SelectedPannelName).Activate();
                }
            }
            catch { }
            // Both save buttons start disabled; the edit handler turns them back on once there is
            // something to save.
            toolbar1.SaveAndPrintButtonEnabled = false;
            toolbar1.SaveButtonEnabled = false;
            _allowSaveWithoutPrint = CheckUserPermission.CheckPermission(ClassesNameEnum.SaveWithoutPrint, UserAllowsEnum.AllowUpdate, "ذخیره بدون چاپ", false);
            _allowDiscount = CheckUserPermission.CheckPermission(ClassesNameEnum.SaleDiscount, UserAllowsEnum.AllowUpdate, "تخفیف دستی", false);
            // The invoice percent and rial discount boxes are usable only with the manual discount
            // permission.
            nudInvoicePercentDiscount.Enabled = nudInvoiceRialDiscount.Enabled = _allowDiscount;
            // Refresh is raised before New, so the settings, price list, sellers and tax label are
            // in place before a blank detail table is built.
            toolbar1.RaiseRefreshEvent();
            toolbar1.RaiseNewEvent();
            // Subscribes to static events on the settings classes, which then hold a reference to
            // this control.
            GlobalSettingsClass.GlobalSettingsChangedForSale += GlobalSettingsClass_GlobalSettingsChanged;
            SaleSettingsClass.SaleSettingsChanged += SaleSettingsClass_SaleSettingsChanged;
            OpenDocForEdit();
            // With no header ID, an unsaved document is opened as well.
            if (_headerDocID == Guid.Empty)
                OpenUnSavedDoc();
            timer1.Start();
            _bRaiseLoad = false;
            // The seller panel is found by the name "pnlSeller", so that panel must keep this
            // name; it is shown only when the Personnel module is on.
            uiPanelManager1.FindPanel("pnlSeller").Visible = RV2.Maduls.Personnel;
            // Selecting the store is restricted only when there are more than two stores; with two
            // or fewer, the store grid stays enabled whatever the permission.
            if (StoreClass.GetStoreCount() > 2 && !CheckUserPermission.CheckPermission(ClassesNameEnum.SelectStoreInSaleDoc, UserAllowsEnum.AllowSelect, "انتخاب انبار"))
                grxStoreCount.Enabled = false;
            if (GlobalSettingsClass.ActiveWireLessBarCode)
                _dtBarcodeScanerCartIDs = BarcodeScanerIDCartsClass.GetAll();
            // Without the GoodSerial module, AddNewRow is forced off, which the edit handler also
            // reads to stop after the first matching line.
            if (!RV2.Maduls.GoodSerial)
                SaleSettingsClass.AddNewRow = false;
            if (RV2.Maduls.Pak == 1)
            {
                rdoSale.Enabled = rdoOrder.Enabled = false;
            }
        }
        /// <summary>
        /// Adds one good picked in the good text box; the true argument is the same one the feeds
        /// pass when they create a new line.
        /// </summary>
        private void goodTextBox_GoodSelected(Good good)
        {
            LoadGood(good, true);
        }
        /// <summary>
        /// Loads each good of the collection in turn through the same path as a single selection.
        /// </summary>
        private void goodTextBox_LSGGoodsSelected(GoodCollection gc)
        {
            foreach (Good good in gc)
                LoadGood(good, true);
        }
        /// <summary>
        /// Record the FID and scale number of each LSG batch; _lsgOnlineGoods collects every merged
        /// batch for the repeat check.
        /// </summary>
        ArrayList _lsgFID = new ArrayList(), _lsgSN = new ArrayList();
        DataTable _lsgOnlineGoods = new DataTable();
        /// <summary>
        /// Takes one batch from an LSG scale. The batch is ignored if one with the same FID and
        /// ScaleNumber was already merged. Otherwise each PLU row is matched to a good and its
        /// Amount is added to an existing line or loaded as a new line. Any exception is swallowed,
        /// so a failing row stops the rest of the batch without notice.
        /// </summary>
        private void goodTextBox_LSGOnlineGoodsSelected(DataTable dt, int fid, int sn)
        {
            try
            {
                // Repeat check: the good text is cleared and nothing is merged or loaded. For
                // example, a second batch with FID 5 and scale 2 after an earlier one with the
                // same pair is dropped.
                if (_lsgOnlineGoods.Rows.Count > 0 && _lsgOnlineGoods.Select("FID = '" + fid + "' AND ScaleNumber = '" + sn + "'").Length > 0)
                {
                    goodTextBox.Text = string.Empty;
                    return;
                }
                // The batch is merged and its keys recorded before the rows are processed, so a
                // batch that fails part way still counts as seen.
                _lsgOnlineGoods.Merge(dt);
                _lsgFID.Add(fid);
                _lsgSN.Add(sn);
                if (dt != null)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        Good good = null;
                        // A code that matches no good leaves good null, and that row is skipped.
                        Good.GetGoodsByCode(dt.Rows[i]["PLU"].ToString(), false, ref good);
                        if (good != null)
                        {
                            double Cnt;
                            // If Amount does not parse, TryParse leaves Cnt at 0.
                            double.TryParse(dt.Rows[i]["Amount"].ToString(), out Cnt);
                            // A good already on the invoice is not added again: it is loaded
                            // without a new line, the grid is moved to its row, and the amount is
                            // added to that line's count.
                            if (_dtDocDetails.Select(GridColumnsName.GoodID + " = '" + good.GoodID.ToString() + "'").Length > 0)
                            {
                                LoadGood(good, false);
                                for (int j = 0; j < gridEX1.RowCount; j++)
                                {
                                    // Rows are matched by comparing the upper-case string forms of
                                    // the row's GoodID cell and _selectedGood.GoodID.
                                    if (gridEX1.GetRow(j).Cells[GridColumnsName.GoodID.ToString()].Value.ToString().ToUpper() == _selectedGood.GoodID.ToString().ToUpper())
                                    {
                                        // The row move is done with _bRaiseEvents off, so it
                                        // counts as a change made by code.
                                        _bRaiseEvents = false;
                                        gridEX1.MoveToRowIndex(j);
                                        _bRaiseEvents = true;
                                        break;
                                    }
                                }
                                AddCount(Cnt, true, true);
                            }
                            else
                            {
                                // For a new line, the feed's amount is placed in the good text box
                                // count before LoadGood with true adds the row.
                                goodTextBox.Count = (decimal)Cnt;
                                LoadGood(good, true);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Collects every batch from the Vista feed through Merge.
        /// </summary>
        DataTable _dtVistaGoods = new DataTable();
        /// <summary>
        /// Handles a Vista batch. Unlike the LSG handler, it has no repeat check and no exception
        /// guard. Rows use the GoodCode and GoodCount columns. Goods coded "1000" or "2000" also
        /// carry their price from the Amount column when they become a new line.
        /// </summary>
        private void goodTextBox_VistaOnlineGoodsSelected(DataTable dt)
        {
            _dtVistaGoods.Merge(dt);
            if (dt != null)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    Good good = null;
                    Good.GetGoodsByCode(dt.Rows[i]["GoodCode"].ToString(), false, ref good);
                    if (good != null)
                    {
                        double Cnt;
                        double.TryParse(dt.Rows[i]["GoodCount"].ToString(), out Cnt);

                        if (_dtDocDetails.Select(GridColumnsName.GoodID + " = '" + good.GoodID.ToString() + "'").Length > 0)
                        {
                            LoadGood(good, false);
                            for (int j = 0; j < gridEX1.RowCount; j++)
                            {
                                if (gridEX1.GetRow(j).Cells[GridColumnsName.GoodID.ToString()].Value.ToString().ToUpper() == _selectedGood.GoodID.ToString().ToUpper())
                                {
                                    _bRaiseEvents = false;
                                    gridEX1.MoveToRowIndex(j);
                                    _bRaiseEvents = true;
                                    break;
                                }
                            }
                            AddCount(Cnt, true, true);
                        }
                        else
                        {
                            long price1 = 0;
                            // Only these two codes read a price. For example, Amount " 25000 " is
                            // trimmed and gives 25000, while any other code keeps price1 at 0, and
                            // that 0 is still written to the good text box.
                            if (good.GoodCode == "1000" || good.GoodCode == "2000")
                                long.TryParse(dt.Rows[i]["Amount"].ToString().Trim(), out price1);
                            goodTextBox.Count = (decimal)Cnt;
                            goodTextBox.Price = price1;//مبلغ نهای فاکتور نرخی کالای مشخصی را بدون محاسبه مالیات و عوارض از راه دور
                            LoadGood(good, true);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Holds the latest POS scale batch; each call replaces it instead of merging.
        /// </summary>
        DataTable _dtPosScale = new DataTable();
        /// <summary>
        /// Handles a POS scale batch using the GoodCode and GoodCount columns, with the same
        /// add-or-create rule as the other feeds and no price read.
        /// </summary>
        private void goodTextBox_PosScaleGoodsSelected(DataTable dt)
        {
            _dtPosScale = dt;
            if (dt != null)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    Good good = null;
                    Good.GetGoodsByCode(dt.Rows[i]["GoodCode"].ToString(), false, ref good);
                    if (good != null)
                    {
                        double Cnt;
                        double.TryParse(dt.Rows[i]["GoodCount"].ToString(), out Cnt);
                        if (_dtDocDetails.Select(GridColumnsName.GoodID + " = '" + good.GoodID.ToString() + "'").Length > 0)
                        {

                            LoadGood(good, false);
                            for (int j = 0; j < gridEX1.RowCount; j++)
                            {
                                if (gridEX1.GetRow(j).Cells[GridColumnsName.GoodID.ToString()].Value.ToString().ToUpper() == _selectedGood.GoodID.ToString().ToUpper())
                                {
                                    _bRaiseEvents = false;
                                    gridEX1.MoveToRowIndex(j);
                                    _bRaiseEvents = true;
                                    break;
                                }
                            }
                            AddCount(Cnt, true, true);
                        }
                        else
                        {
                            goodTextBox.Count = (decimal)Cnt;
                            LoadGood(good, true);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Record the FID, scale number and date of every Dibal batch. Nothing checks them for
        /// repeats here, so each call appends a new entry.
        /// </summary>
        ArrayList _dibalFID = new ArrayList(), _dibalSN = new ArrayList(), _dibalDate = new ArrayList();
        /// <summary>
        /// Handles a Dibal batch: the keys are recorded first, then each ItemCode row is matched to
        /// a good and its Amount is added to a line or loaded as a new one.
        /// </summary>
        private void goodTextBox_DibalOnlineGoodsSelected(DataTable dt, int fid, int sn, string date)
        {
            _dibalFID.Add(fid);
            _dibalDate.Add(date);
            _dibalSN.Add(sn);
            if (dt != null)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    Good good = null;
                    Good.GetGoodsByCode(dt.Rows[i]["ItemCode"].ToString(), false, ref good);
                    if (good != null)
                    {
                        double Cnt;
                        double.TryParse(dt.Rows[i]["Amount"].ToString(), out Cnt);
                        if (_dtDocDetails.Select(GridColumnsName.GoodID + " = '" + good.GoodID.ToString() + "'").Length > 0)
                        {
                            LoadGood(good, false);
                            for (int j = 0; j < gridEX1.RowCount; j++)
                            {
                                if (gridEX1.GetRow(j).Cells[GridColumnsName.GoodID.ToString()].Value.ToString().ToUpper() == _selectedGood.GoodID.ToString().ToUpper())
                                {
                                    _bRaiseEvents = false;
                                    gridEX1.MoveToRowIndex(j);
                                    _bRaiseEvents = true;
                                    break;
                                }
                            }
                            AddCount(Cnt, true, true);
                        }
                        else
                        {
                            goodTextBox.Count = (decimal)Cnt;
                            LoadGood(good, true);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Record the FID and WS value of every Radin batch, one entry per call.
        /// </summary>
        ArrayList _radinFID = new ArrayList(), _radinWS = new ArrayList();
        /// <summary>
        /// Handles a Radin batch the same way as Dibal, reading ItemCode and Amount, but records
        /// only FID and WS.
        /// </summary>
        private void goodTextBox_RadinOnlineGoodsSelected(DataTable dt, int fid, int ws)
        {
            _radinFID.Add(fid);
            _radinWS.Add(ws);
            if (dt != null)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    Good good = null;
                    Good.GetGoodsByCode(dt.Rows[i]["ItemCode"].ToString(), false, ref good);
                    if (good != null)
                    {
                        double Cnt;
                        double.TryParse(dt.Rows[i]["Amount"].ToString(), out Cnt);
                        if (_dtDocDetails.Select(GridColumnsName.GoodID + " = '" + good.GoodID.ToString() + "'").Length > 0)
                        {
                            LoadGood(good, false);
                            for (int j = 0; j < gridEX1.RowCount; j++)
                            {
                                if (gridEX1.GetRow(j).Cells[GridColumnsName.GoodID.ToString()].Value.ToString().ToUpper() == _selectedGood.GoodID.ToString().ToUpper())
                                {
                                    _bRaiseEvents = false;
                                    gridEX1.MoveToRowIndex(j);
                                    _bRaiseEvents = true;
                                    break;
                                }
                            }
                            AddCount(Cnt, true, true);
                        }
                        else
                        {
                            goodTextBox.Count = (decimal)Cnt;
                            LoadGood(good, true);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Reloads settings-driven data: it applies the settings, resets the sale settings,
        /// refreshes the messages and descriptions, rebinds the sale price list, refreshes sellers
        /// and couriers, updates the tax label and recalculates the row amounts. It then reloads
        /// the barcode cart IDs if wireless barcode is active, sets column visibility and puts
        /// focus back on the good text box.
        /// </summary>
        private void toolbar1_RefreshButtonClick(object obj, EventArgs e)
        {
            ApplySettings();
            SaleSettingsClass.Reset();
            RefreshSpecialMessage();
            RefreshDescription();
            // _bRaiseEvents stays off while the price combo is rebound and its value chosen, and
            // is turned back on before sellers are refreshed.
            _bRaiseEvents = false;
            ValvoTo.Classes.Goods.PropertyCollection pc = PricePropertiesClass.GetAllPriceProperties();
            if (pc != null && pc.Count > 0)
            {
                cmbSalePrices.DataSource = pc;
                cmbSalePrices.DisplayMember = Property.PropertyFields.PropertyName.ToString();
                cmbSalePrices.ValueMember = Property.PropertyFields.PropertyID.ToString();
                try
                {
                    // The customer's default price wins over the default sale price; if the chosen
                    // ID is not in the list, the exception is swallowed and the combo keeps
                    // whatever the binding selected.
                    if (_customerDefaultPrice == Guid.Empty)
                        cmbSalePrices.SelectedValue = SaleSettingsClass.DefaultSalePrice;
                    else
                        cmbSalePrices.SelectedValue = _customerDefaultPrice;

                }
                catch { }
            }
            else
            {
                // With no price properties, the combo is left unbound.
                cmbSalePrices.DataSource = null;
            }
            _bRaiseEvents = true;
            RefreshSellers(true);
            selectCourierUserControl1.RefreshCouriers();
            // The label shows Tax and Toll combined inside the parentheses.
            lblTax.Text = "جمع مالیات و عوارض (" + (GlobalSettingsClass.Tax + GlobalSettingsClass.Toll) + "%):";
            // The row amounts are recalculated after the tax label and price list are updated.
            CalculateRowAmounts(true);
            if (GlobalSettingsClass.ActiveWireLessBarCode)
                _dtBarcodeScanerCartIDs = BarcodeScanerIDCartsClass.GetAll();
            SetColumnsVisibility();
            goodTextBox.Focus();
        }
        /// <summary>
        /// Starts a blank invoice. If lines exist, the user is asked whether to save first: Yes
        /// raises save and leaves the lines in place, Cancel keeps everything, and No clears. With
        /// no lines, it clears without asking.
        /// </summary>
        private void toolbar1_NewButtonClick(object obj, EventArgs e)
        {
            bool allowClear = true;
            if (_dtDocDetails != null && _dtDocDetails.Rows.Count > 0)
            {
                DialogResult r = MyMessageBoxNamespace.MyMessageBox.Show(Properties.MyStrings.Default.SaveDoc, "ذخیره سند",
                MyMessageBoxNamespace.MyMessageBoxButton.YesNoCancel, MyMessageBoxNamespace.MyMessageBoxDefaultButton.Button1, MyMessageBoxNamespace.MyMessageBoxIcon.Question);
                if (r == DialogResult.Yes)
                {
                    allowClear = false;
                    // Clearing is left to the save path here, so an invoice whose save is
                    // cancelled or fails is not wiped.
                    toolbar1.RaiseSaveEvent();

                }
                if (r == DialogResult.Cancel)
                {
                    allowClear = false;
                }
                if (r == DialogResult.No)
                {
                    allowClear = true;
                }
            }
            if (allowClear)
            {
                // The clear runs with _bRaiseEvents off: the control is cleared, the old table is
                // disposed and unbound from the grid, a new detail table and seller table are
                // built, sellers are refreshed and the grid is refetched, and events are switched
                // back on before the settings reset.
                _bRaiseEvents = false;
                ClearControl();
                if (_dtDocDetails != null) _dtDocDetails.Dispose();
                _dtDocDetails = null;
                gridEX1.DataSource = null;
                _dtDocDetails = SaleDetailDocClass.GetDetailTable();
                CreateDTGoodSeller();
                RefreshSellers(false);
                RefetchGrid(0);
                _stokTakingGroupsList = StokTakingClass.GetAllGoodGroupsInStokTaking();
                if (_stokTakingGroupsList == null)
                {
                    _stokTakingGroupsList = new ArrayList();
                }
                _bRaiseEvents = true;
                SaleSettingsClass.Reset();
            }
            goodTextBox.Focus();
            _clearCustomers = true;
        }
        /// <summary>
        /// Deletes with -1 as the row argument and true as the flag, then returns focus to the good
        /// text box for the next scan.
        /// </summary>
        private void toolbar1_DeleteButtonClick(object obj, EventArgs e)
        {
            DeleteRow(-1, true);
            goodTextBox.Focus();
        }
        /// <summary>
        /// Opens the good editor for the selected good. If the user confirms, each invoice line
        /// holding that good is deleted and the good is reloaded, so the line picks up the edited
        /// data. Afterwards the toolbar goes into edit mode, whether or not a good was selected.
        /// </summary>
        private void toolbar1_EditButtonClick(object obj, EventArgs e)
        {
            if (_selectedGood != null)
            {
                UpdateGoodForm frm = new UpdateGoodForm(_selectedGood, true);
                // The form may already be disposed right after construction; in that case no
                // dialog is shown, and Dispose is still called.
                if (!frm.IsDisposed)
                {
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        if (_dtDocDetails != null)
                            for (int row = 0; row < _dtDocDetails.Rows.Count; row++)
                            {
                                if (((Guid)_dtDocDetails.Rows[row][GridColumnsName.GoodID.ToString()]) == _selectedGood.GoodID)
                                {
                                    // The good is kept in a local before DeleteRow, so the reload
                                    // does not depend on _selectedGood after the delete.
                                    Good selectedGood = _selectedGood;
                                    // DeleteRow receives row + 1 here, while the delete button
                                    // passes -1.
                                    DeleteRow(row + 1, false);
                                    // Any price left in the good text box is cleared before the
                                    // reload.
                                    goodTextBox.Price = 0;
                                    LoadGood(selectedGood, true);
                                    // With AddNewRow off, a good has a single line, so the scan
                                    // stops after the first match; with it on, the scan goes on to
                                    // later lines.
                                    if (!SaleSettingsClass.AddNewRow)
                                        break;
                                }
                            }
                    }
                }
                frm.Dispose();
            }
            // Save-and-print is always enabled after an edit, but plain save depends on the
            // save-without-print permission read in Load.
            toolbar1.Mode = ToolbarMode.Edit;
            toolbar1.NewButtonEnabled = true;
            toolbar1.SaveAndPrintButtonEnabled = true;
            toolbar1.SaveButtonEnabled = _allowSaveWithoutPrint;
        }
        #endregion
    }
}
