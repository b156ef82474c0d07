/*
 * Runs a point-of-sale screen that builds one sales document in the DataTable _dtDocDetails, which
 * backs gridEX1, and then saves, deletes rows, starts a new document or reprints. Goods reach the
 * document from goodTextBox events: one good, a group of goods, or a batch of rows from a scale or
 * wireless barcode feed. Each of these paths ends in LoadGood, AddRow or AddCount. DoNew builds
 * _dtDocDetails, and the load handler calls it before any handler can call Select on the table.
 * The _bRaiseEvents flag is cleared around programmatic grid moves and table rebuilds so that
 * grid-change handling does not run for them. The full-screen buttons detach the host form from
 * its MDI parent and later restore it.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Janus.Windows.EditControls;
using Janus.Windows.GridEX;
using Janus.Windows.UI.Dock;
using MyMessageBoxNamespace;
using System.Linq;
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.Sale;
using ValvoTo.Classes.Users;
using ValvoTo.Forms.Global;
using ValvoTo.Forms.Sale;
using ValvoTo.Classes.Global;
using ValvoTo.UserControls.Global;

namespace ValvoTo.UserControls.Sale
{
    public partial class QuickSaleUserControl : ForInheritUserControl
    {
        #region Constants And Fields

        private const string _className = "QuickSale";
        private Good _selectedGood;
        /// <summary>
        /// A new control starts with the regular customer from BaseObjects.
        /// </summary>
        private Guid _customerID = BaseObjects.RegularCustomerID;
        private bool _customerIsCart;
        private decimal _cartDiscount;
        /// <summary>
        /// Shared guard: it is set false while code moves the grid or rebuilds the table, and set
        /// true again afterwards, so event handlers can ignore those changes.
        /// </summary>
        private bool _bRaiseEvents;
        /// <summary>
        /// Starts true and is cleared at the end of the first load, so the load logic and its event
        /// subscriptions run only once.
        /// </summary>
        private bool _bRaiseLoad = true;
        private DataTable _dtDocDetails;
        private DataTable _dtPriceList = new DataTable();
        private Guid _cartIDForPony = System.Guid.Empty;
        private bool _negativCount;
        private double _totalCount;
        private SaleInvoicePrintFieldsClass _saleInvoicePrintFields;
        private long _savedInvoiceNumber;
        private DataTable _dtDocDetailsForLateralAndLabelPrint;
        /// <summary>
        /// The Load handler refills this list from stock taking in DoNew, and it is replaced with
        /// an empty list when that call returns null, so it is never null after a reset.
        /// </summary>
        private ArrayList _stokTakingGroupsList = new ArrayList();
        private string _lateralPrinterDescription;
        private string _customerNameForLateralPrint;
        /// <summary>
        /// Filled only during load and only when wireless barcode input is active; otherwise it
        /// stays null, and the Enter-key handler checks for null before using it.
        /// </summary>
        private DataTable _dtBarcodeScanerCartIDs;
        /// <summary>
        /// These default to true until the load handler replaces them with the result of the
        /// current user's permission check.
        /// </summary>
        private bool _allowSaveWithoutPrint = true;
        private bool _allowDiscount = true;
        private System.ComponentModel.IContainer components;
        private Janus.Windows.UI.Dock.UIPanel uiPanel4;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanel4Container;
        private Janus.Windows.UI.Dock.UIPanelManager uiPanelManager1;
        private System.Windows.Forms.Panel panel1;
        private Janus.Windows.GridEX.GridEX gridEX1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Timer timer1;
        private ValvoTo.UserControls.Global.GoodTextBoxUserControl goodTextBox;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebTotalPaybleAmount;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebGotMoney;
        private System.Windows.Forms.Label label11;
        private Janus.Windows.UI.Dock.UIPanel uipnlButtons;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer ButtonsContainer;
        private ValvoTo.UserControls.Sale.ShowMoreUsageGoodsUserControl showMoreUsageGoodsUserControl1;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnSaveWitoutPrint;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnPrintLastDoc;
        private System.Windows.Forms.Button btnDelete;
        private ValvoTo.UserControls.Sale.KeyboardUserControl keyboardUserControl1;
        private System.Windows.Forms.Button btnFullScreen;
        private System.Windows.Forms.Button btnNormalScreen;
        private Janus.Windows.EditControls.UIButton btnExit;
        private ShortCuts.ShortCutButton btnSetShortCuts;
        private System.Windows.Forms.Label label1;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebBeforInvoiceAmount;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl txtGoodCount;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnKeyboard;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// The FID and SN lists are appended together for each scale batch, so the same index in
        /// both lists describes the same batch. The Dibal and Radin lists follow the same pattern.
        /// </summary>
        private ArrayList _lsgFID = new ArrayList();
        private ArrayList _lsgSN = new ArrayList();
        private ArrayList _dibalFID = new ArrayList();
        private ArrayList _dibalSN = new ArrayList();
        private ArrayList _dibalDate = new ArrayList();
        private ArrayList _radinFID = new ArrayList();
        private ArrayList _radinWS = new ArrayList();
        private DataTable _lsgOnlineGoods = new DataTable();
        private DataTable _dtVistaGoods = new DataTable();
        private DataTable _dtPosScale = new DataTable();
        private Guid _showPriceID = System.Guid.Empty;
        private bool _bRaisegridEX1_KeyPress = true;
        private long _totalTax;
        private long _decrease;
        private long _totalDiscount;
        private long _savedDocNumber;
        private Keys _lastKey;
        private System.Windows.Forms.Button btnLockScreen;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Button btnMoreUsageGood;
        private Janus.Windows.UI.Dock.UIPanel uiPanelKeyboard;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanelKeyboardContainer;
        private ValvoTo.UserControls.Global.ListTextBoxUserControl txtCustomers;
        private bool _allowClose;
        /// <summary>
        /// One-shot timer used only when the cash setting opens the quick sale alone. It switches
        /// to full screen shortly after load and then stops.
        /// </summary>
        private System.Windows.Forms.Timer _tmrOpenQuickSale = new System.Windows.Forms.Timer();

        #endregion
        #region Events

        public event ChangeCustomerEventHandler CustomerChanged;
        public event ExitEventHandler Exit;
        public event SaleEventHandler Sale;
        public event GridChangedEventHandler GridChanged;

        #endregion //Events
        #region Constructor

        public QuickSaleUserControl()
        {
            // The two panels at indices 0 and 1 of the panel manager start hidden.
            InitializeComponent();
            showMoreUsageGoodsUserControl1.IsForQuickSale = true;
            uiPanelManager1.Panels[0].Visible = false;
            uiPanelManager1.Panels[1].Visible = false;
        }

        #endregion //Constructor

        private void SaleUserControl_Load(object sender, EventArgs e)
        {
            // Returns at once on any load after the first, because _bRaiseLoad is cleared below.
            if (!_bRaiseLoad)
            {
                return;
            }

            try
            {
                // Restores the saved splitter height, right-panel width and active panel. Any
                // exception here, such as a missing panel name, is swallowed so the rest of
                // loading still runs.
                if (Properties.Settings.Default.SaleRightPanelVisible)
                {
                    panel3.Height = SaleSettingsClass.SplitterPosition;
                    uipnlButtons.Width = SaleSettingsClass.RightPannelSize;
                    uiPanelManager1.FindPanel(SaleSettingsClass.SelectedPannelName).Activate();
                }
            }
            catch
            {
            }

            _allowSaveWithoutPrint = CheckUserPermission.CheckPermission(ClassesNameEnum.SaveWithoutPrint,
                                                                         UserAllowsEnum.AllowUpdate, "ذخیره بدون چاپ",
                                                                         false);
            _allowDiscount = CheckUserPermission.CheckPermission(ClassesNameEnum.SaleDiscount,
                                                                 UserAllowsEnum.AllowUpdate, "تخفیف دستی", false);

            // DoNew(false) runs while _dtDocDetails is still null, so no save prompt appears and
            // it only builds the empty table. OpenUnSavedDoc runs after it, so it finds the table
            // already built.
            RefreshForm();
            DoNew(false);
            goodTextBox.Focus();

            GlobalSettingsClass.GlobalSettingsChangedForSale +=
                GlobalSettingsClass_GlobalSettingsChanged;
            SaleSettingsClass.SaleSettingsChanged +=
                SaleSettingsClass_SaleSettingsChanged;
            OpenUnSavedDoc();
            timer1.Start();
            // Cleared only after the global and sale settings events are subscribed, so a later
            // Load does not subscribe them a second time.
            _bRaiseLoad = false;

            if (GlobalSettingsClass.ActiveWireLessBarCode)
            {
                _dtBarcodeScanerCartIDs = BarcodeScanerIDCartsClass.GetAll();
            }

            // When RV2.Maduls.GoodSerial is false, the sale setting AddNewRow is forced off.
            if (!RV2.Maduls.GoodSerial)
            {
                SaleSettingsClass.AddNewRow = false;
            }

            // Shows the button for the mode the other one switches to: in full screen, the
            // normal-screen button comes to the front.
            if (ParentForm is ForInheritForm)
            {
                if (((ForInheritForm)ParentForm).IsFullScreen)
                {
                    btnNormalScreen.BringToFront();
                    btnFullScreen.SendToBack();
                }
                else
                {
                    btnNormalScreen.SendToBack();
                    btnFullScreen.BringToFront();
                }
				
                btnLockScreen.SendToBack();
            }

            if (ValvoTo.Classes.Cash.CashClass.OpenJustQuickSale)
            {
                // Waits 500 ms before clicking the full-screen button, presumably so the switch
                // happens once loading has finished rather than inside the Load handler.
                _tmrOpenQuickSale.Tick += new EventHandler(_tmrOpenQuickSale_Tick);
                _tmrOpenQuickSale.Interval = 500;
                _tmrOpenQuickSale.Start();
            }
			
            // The keyboard keeps its width, and its height comes from the saved QuickSaleSplite1
            // setting.
            keyboardUserControl1.Size = new System.Drawing.Size(keyboardUserControl1.Size.Width, ValvoTo.Properties.Settings.Default.QuickSaleSplite1);
            gridEX1.ColumnButtonClick += new ColumnActionEventHandler(GridEX1_ColumnButtonClick);
        }

        private void _tmrOpenQuickSale_Tick(object sender, EventArgs e)
        {
            // Simulates the click once and then stops the timer, so the switch happens only one
            // time.
            btnFullScreen.PerformClick();
            _tmrOpenQuickSale.Stop();
        }

        public bool IsTheFirstTab { get; set; }

        #region Controls Events

        private void goodTextBox_GoodSelected(Good good)
        {
            LoadGood(good, true);
        }

        /// <summary>
        /// Adds each good in the collection in turn, the same way as a single selection.
        /// </summary>
        private void goodTextBox_LSGGoodsSelected(GoodCollection gc)
        {
            foreach (Good item in gc)
            {
                LoadGood(item, true);
            }
        }

        private void goodTextBox_LSGOnlineGoodsSelected(DataTable dt, int fid, int sn)
        {
            // The incoming rows are merged into _lsgOnlineGoods before the null check, and the FID
            // and SN are stored as a pair.
            _lsgOnlineGoods.Merge(dt);
            _lsgFID.Add(fid);
            _lsgSN.Add(sn);
            if (dt != null)
            {
                // Each row's PLU is looked up as a good code. Rows with no matching good are
                // skipped. If Amount does not parse, TryParse leaves count at 0.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    Good g = null;
                    Good.GetGoodsByCode(dt.Rows[i]["PLU"].ToString(), false, ref g);

                    if (g != null)
                    {
                        double count;
                        double.TryParse(dt.Rows[i]["Amount"].ToString(), out count);

                        // If the good already has a line in the document, that line is selected
                        // and its count is increased. Otherwise a new line is added with the scale
                        // amount as its starting count.
                        if (_dtDocDetails.Select(GridColumnsName.GoodID + " = '" +
                                                 g.GoodID + "'").Length != 0)
                        {
                            LoadGood(g, false);
                            for (int j = 0; j < gridEX1.RowCount; j++)
                            {
                                // Matches the grid row by comparing GoodID strings without regard
                                // to case, and compares with _selectedGood rather than g, so it
                                // relies on the state that LoadGood(g, false) leaves behind.
                                if ((gridEX1.GetRow(j).Cells[GridColumnsName.GoodID.ToString()].Value.
                                     ToString().ToUpper() ==
                                     _selectedGood.GoodID.ToString().ToUpper()))
                                {
                                    // Events are suppressed only for the programmatic row move, so
                                    // the move does not trigger grid-change handling before
                                    // AddCount runs.
                                    _bRaiseEvents = false;
                                    gridEX1.MoveToRowIndex(j);
                                    _bRaiseEvents = true;
                                    break;
                                }
                            }
                            AddCount(count, true, true);
                        }
                        else
                        {
                            // The count is placed on the text box before LoadGood(g, true), which
                            // is what lets the new line start with the scale amount instead of a
                            // default.
                            goodTextBox.Count = (decimal)count;
                            LoadGood(g, true);
                        }
                    }
                }
            }
        }

        private void goodTextBox_VistaOnlineGoodsSelected(DataTable dt)
        {
            // Replaces any earlier batch rather than merging into it. The good code and count come
            // from the GoodCode and GoodCount columns.
            _dtVistaGoods = dt;
            if (dt != null)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    Good g = null;
                    Good.GetGoodsByCode(dt.Rows[i]["GoodCode"].ToString(), false, ref g);

                    if (g != null)
                    {
                        double count;
                        double.TryParse(dt.Rows[i]["GoodCount"].ToString(), out count);

                        if (_dtDocDetails.Select(GridColumnsName.GoodID + " = '" +
                                                 g.GoodID + "'").Length != 0)
                        {
                            LoadGood(g, false);
                            for (int j = 0; j < gridEX1.RowCount; j++)
                            {
                                if ((gridEX1.GetRow(j).Cells[GridColumnsName.GoodID.ToString()].Value.
                                     ToString().ToUpper() ==
                                     _selectedGood.GoodID.ToString().ToUpper()))
                                {
                                    _bRaiseEvents = false;
                                    gridEX1.MoveToRowIndex(j);
                                    _bRaiseEvents = true;
                                    break;
                                }
                            }
                            AddCount(count, true, true);
                        }
                        else
                        {
                            // Only goods with code "1000" or "2000" take a price from the row's
                            // Amount column. Any other good gets price 0 on the text box, and so
                            // does a value that does not parse.
                            long price = 0;
                            if (g.GoodCode == "1000" || g.GoodCode == "2000")
                                long.TryParse(dt.Rows[i]["Amount"].ToString().Trim(), out price);

                            goodTextBox.Count = (decimal)count;
                            goodTextBox.Price = price;
                            LoadGood(g, true);
                        }
                    }
                }
            }
        }

        private void goodTextBox_PosScaleGoodsSelected(DataTable dt)
        {
            // Keeps only the latest POS scale batch, then adds or increases lines the same way as
            // the other scale handlers.
            _dtPosScale = dt;
            if (dt != null)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    Good g = null;
                    Good.GetGoodsByCode(dt.Rows[i]["GoodCode"].ToString(), false, ref g);

                    if (g != null)
                    {
                        double count;
                        double.TryParse(dt.Rows[i]["GoodCount"].ToString(), out count);

                        if (_dtDocDetails.Select(GridColumnsName.GoodID + " = '" +
                                                 g.GoodID + "'").Length != 0)
                        {
                            LoadGood(g, false);
                            for (int j = 0; j < gridEX1.RowCount; j++)
                            {
                                if ((gridEX1.GetRow(j).Cells[GridColumnsName.GoodID.ToString()].Value.
                                     ToString().ToUpper() ==
                                     _selectedGood.GoodID.ToString().ToUpper()))
                                {
                                    _bRaiseEvents = false;
                                    gridEX1.MoveToRowIndex(j);
                                    _bRaiseEvents = true;
                                    break;
                                }
                            }
                            AddCount(count, true, true);
                        }
                        else
                        {
                            goodTextBox.Count = (decimal)count;
                            LoadGood(g, true);
                        }
                    }
                }
            }
        }

        private void goodTextBox_DibalOnlineGoodsSelected(DataTable dt, int fid, int sn, string date)
        {
            // Records this batch's FID, date and SN at the same index in three parallel lists.
            // Items are read from the ItemCode and Amount columns.
            _dibalFID.Add(fid);
            _dibalDate.Add(date);
            _dibalSN.Add(sn);
            if (dt != null)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    Good g = null;
                    Good.GetGoodsByCode(dt.Rows[i]["ItemCode"].ToString(), false, ref g);

                    if (g != null)
                    {
                        double count;
                        double.TryParse(dt.Rows[i]["Amount"].ToString(), out count);

                        if (_dtDocDetails.Select(GridColumnsName.GoodID + " = '" +
                                                 g.GoodID + "'").Length != 0)
                        {
                            LoadGood(g, false);
                            for (int j = 0; j < gridEX1.RowCount; j++)
                            {
                                if ((gridEX1.GetRow(j).Cells[GridColumnsName.GoodID.ToString()].Value.
                                     ToString().ToUpper() ==
                                     _selectedGood.GoodID.ToString().ToUpper()))
                                {
                                    _bRaiseEvents = false;
                                    gridEX1.MoveToRowIndex(j);
                                    _bRaiseEvents = true;
                                    break;
                                }
                            }
                            AddCount(count, true, true);
                        }
                        else
                        {
                            goodTextBox.Count = (decimal)count;
                            LoadGood(g, true);
                        }
                    }
                }
            }
        }



        private void goodTextBox_RadinOnlineGoodsSelected(DataTable dt, int fid, int ws)
        {
            // Records the batch's FID and WS as a pair, then adds or increases lines by ItemCode
            // and Amount.
            _radinFID.Add(fid);
            _radinWS.Add(ws);
            if (dt != null)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    Good g = null;
                    Good.GetGoodsByCode(dt.Rows[i]["ItemCode"].ToString(), false, ref g);

                    if (g != null)
                    {
                        double count;
                        double.TryParse(dt.Rows[i]["Amount"].ToString(), out count);

                        if (_dtDocDetails.Select(GridColumnsName.GoodID + " = '" +
                                                 g.GoodID + "'").Length != 0)
                        {
                            LoadGood(g, false);
                            for (int j = 0; j < gridEX1.RowCount; j++)
                            {
                                if ((gridEX1.GetRow(j).Cells[GridColumnsName.GoodID.ToString()].Value.
                                     ToString().ToUpper() ==
                                     _selectedGood.GoodID.ToString().ToUpper()))
                                {
                                    _bRaiseEvents = false;
                                    gridEX1.MoveToRowIndex(j);
                                    _bRaiseEvents = true;
                                    break;
                                }
                            }
                            AddCount(count, true, true);
                        }
                        else
                        {
                            goodTextBox.Count = (decimal)count;
                            LoadGood(g, true);
                        }
                    }
                }
            }
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            // When the cash setting DontNewAndExit is on, the button does not start a new document
            // and only returns focus to the good input.
            if (!ValvoTo.Classes.Cash.CashClass.DontNewAndExit)
            {
                DoNew(false);
            }
            goodTextBox.Focus();
        }

        /// <summary>
        /// Save(false) is the save path that does not print; btnSave passes true.
        /// </summary>
        private void btnSaveWitoutPrint_Click(object sender, EventArgs e)
        {
            Save(false);
            goodTextBox.Focus();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Save(true);
            goodTextBox.Focus();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            DoDelete();
            goodTextBox.Focus();
        }

        private void btnPrintLastDoc_Click(object sender, EventArgs e)
        {
            // Prints only if a saved document is kept in memory; DoPrintLastDoc checks this.
            DoPrintLastDoc();
            goodTextBox.Focus();
        }

        private void btnFullScreen_Click(object sender, EventArgs e)
        {
            if (ParentForm != null)
            {
                var f = ParentForm as ForInheritForm;
                if (f != null)
                {
                    // Full screen applies only to a form hosted as an MDI child. Its MDI parent is
                    // stored in a shared static so the normal-screen button can find it again, and
                    // then the form is detached by giving it its Owner as MdiParent.
                    if (f.MdiParent != null)
                    {
                        ValvoToUtilityClass.MdiParentFormForFullScreen = f.MdiParent;
                        f.MdiParent = f.Owner;
                        f.FormBorderStyle = FormBorderStyle.None;
                        f.WindowState = FormWindowState.Maximized;
                        f.IsFullScreen = true;
                        f.OnFullScreen();
                        btnNormalScreen.Visible = true;
                        btnFullScreen.Visible = false;
                        btnKeyboard.BringToFront();
                    }
                    else
                    {
                        // A form that is not an MDI child is only maximized, and the button states
                        // stay as they are.
                        f.WindowState = FormWindowState.Maximized;
                    }
                }
            }

            goodTextBox.Focus();
        }

        private void btnNormalScreen_Click(object sender, EventArgs e)
        {
            try
            {
                if (ParentForm != null)
                {
                    var f = ParentForm as ForInheritForm;
                    // Restoring needs the MDI parent stored by btnFullScreen_Click. If nothing was
                    // stored, the form is only set back to a normal window state.
                    if (f != null && ValvoToUtilityClass.MdiParentFormForFullScreen != null)
                    {
                        var main = ValvoToUtilityClass.MdiParentFormForFullScreen as
                            ValvoTo.Forms.Global.ValvoToMainForm;
                        // Hands the form back to the main window through ShowForms(f, false), but
                        // only when the stored parent is a ValvoToMainForm.
                        if (main != null) main.ShowForms(f, false);

                        f.IsFullScreen = false;
                        f.OnFullScreen();
                        btnNormalScreen.Visible = false;
                        btnFullScreen.Visible = true;
                        btnKeyboard.BringToFront();
                    }
                    else
                    {
                        if (f != null)
                            f.WindowState = FormWindowState.Normal;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged under the "ToolbarUserControl" tag rather than this control's
                // name.
                LogExceptions.LogThis("ToolbarUserControl", "btnNormalScreen", ex, true);
            }

            goodTextBox.Focus();
        }

        #endregion //Controls Events
        #region Defaults

        /// <summary>
        /// Despite its name, saveDoc means that the document should be cleared and rebuilt. It
        /// starts true, so an empty or missing document is always reset without a prompt.
        /// </summary>
        private void DoNew(bool fromClosing)
        {
            bool saveDoc = true;
            if (_dtDocDetails != null && _dtDocDetails.Rows.Count > 0)
            {
                DialogResult dr;

                // When the quick sale is opened alone and the call comes from closing, the prompt
                // offers only Yes and No, so the user cannot cancel the close.
                if (ValvoTo.Classes.Cash.CashClass.OpenJustQuickSale & fromClosing)
                {
                    dr =
                    MyMessageBox.Show(ValvoTo.Properties.MyStrings.Default.SaveDoc, "ذخیره سند",
                                      MyMessageBoxButton.YesNo,
                                      MyMessageBoxDefaultButton.Button1, MyMessageBoxIcon.Question);
                }
                else
                {
                    dr =
                   MyMessageBox.Show(ValvoTo.Properties.MyStrings.Default.SaveDoc, "ذخیره سند",
                                     MyMessageBoxButton.YesNoCancel,
                                     MyMessageBoxDefaultButton.Button1, MyMessageBoxIcon.Question);
                }
                // Yes saves and prints and skips the reset here. Cancel also skips the reset. No,
                // or any other dialog result, leaves saveDoc true and discards the lines.
                if (dr == DialogResult.Yes)
                {
                    saveDoc = false;
                    Save(true);
                }
                if (dr == DialogResult.Cancel)
                    saveDoc = false;
                if (dr == DialogResult.No)
                    saveDoc = true;
            }


            if (saveDoc)
            {
                // Events stay off while the grid is unbound and the table is rebuilt, so handlers
                // never see a half-built table.
                _bRaiseEvents = false;
                ClearControl();
                if (_dtDocDetails != null) _dtDocDetails.Dispose();
                _dtDocDetails = null;
                // The grid is unbound before the new table is created, so it never keeps a
                // reference to the disposed one.
                gridEX1.DataSource = null;
                _dtDocDetails = new DataTable();

                // Builds 27 columns. Money amounts are long, counts are decimal, and
                // ManualDiscount is stored as a string next to its long ManualDiscountReal value.
                _dtDocDetails.Columns.Add(GridColumnsName.TempID.ToString(), typeof(Guid));
                _dtDocDetails.Columns.Add(GridColumnsName.GoodID.ToString(), typeof(Guid));
                _dtDocDetails.Columns.Add(GridColumnsName.Row.ToString(), typeof(int));
                _dtDocDetails.Columns.Add(GridColumnsName.GoodName.ToString(), typeof(string));
                _dtDocDetails.Columns.Add(GridColumnsName.Count.ToString(), typeof(decimal));
                _dtDocDetails.Columns.Add(GridColumnsName.UnitPrice.ToString(), typeof(long));
                _dtDocDetails.Columns.Add(GridColumnsName.BaseUnitPrice.ToString(), typeof(long));
                _dtDocDetails.Columns.Add(GridColumnsName.Unit.ToString(), typeof(string));
                _dtDocDetails.Columns.Add(GridColumnsName.ManualDiscount.ToString(), typeof(string));
                _dtDocDetails.Columns.Add(GridColumnsName.ManualDiscountReal.ToString(), typeof(long));
                _dtDocDetails.Columns.Add(GridColumnsName.AutoDiscount.ToString(), typeof(long));
                _dtDocDetails.Columns.Add(GridColumnsName.HaseTax.ToString(), typeof(bool));
                _dtDocDetails.Columns.Add(GridColumnsName.HaseToll.ToString(), typeof(bool));
                _dtDocDetails.Columns.Add(GridColumnsName.TaxAndToll.ToString(), typeof(long));
                _dtDocDetails.Columns.Add(GridColumnsName.TotalPrice.ToString(), typeof(long));
                _dtDocDetails.Columns.Add(GridColumnsName.GoodGroupID.ToString(), typeof(Guid));
                _dtDocDetails.Columns.Add(GridColumnsName.MainCount.ToString(), typeof(decimal));
                _dtDocDetails.Columns.Add(GridColumnsName.GoodCode.ToString(), typeof(string));
                _dtDocDetails.Columns.Add(GridColumnsName.DetailDocID.ToString(), typeof(string));
                _dtDocDetails.Columns.Add(GridColumnsName.StoreID.ToString(), typeof(Guid));
                _dtDocDetails.Columns.Add(GridColumnsName.RowDescription.ToString(), typeof(string));
                _dtDocDetails.Columns.Add(GridColumnsName.StoreExitDetailID.ToString(), typeof(Guid));
                _dtDocDetails.Columns.Add(GridColumnsName.AVGBuyDependCount.ToString(), typeof(long));
                _dtDocDetails.Columns.Add(GridColumnsName.UnitID.ToString(), typeof(Guid));
                _dtDocDetails.Columns.Add(GridColumnsName.GoodSerial.ToString(), typeof(string));

                _dtDocDetails.Columns.Add(GridColumnsName.GiftCount.ToString(), typeof(decimal));
                _dtDocDetails.Columns.Add(GridColumnsName.ShowPrice.ToString(), typeof(long));
                // Rebinds the grid to the new empty table through RefetchGrid(0).
                RefetchGrid(0);

                _stokTakingGroupsList = ValvoTo.Classes.StokTaking.StokTakingClass.GetAllGoodGroupsInStokTaking();
                if (_stokTakingGroupsList == null)
                {
                    _stokTakingGroupsList = new ArrayList();
                }

                _bRaiseEvents = true;
                // Sale settings are reset only when the document is actually cleared, not when the
                // user cancels or chooses Yes.
                SaleSettingsClass.Reset();

            }
            goodTextBox.Focus();
        }

        private void DoDelete()
        {
            // Passes -1 and true to DeleteRow, so the row to delete is chosen by DeleteRow rather
            // than by an index given here.
            DeleteRow(-1, true);
            goodTextBox.Focus();
        }

        private void DoPrintLastDoc()
        {
            // Printing needs print fields with at least one detail row from a previous save.
            // Without them a warning is shown instead.
            if (_saleInvoicePrintFields != null && _saleInvoicePrintFields.DtDetails != null && _saleInvoicePrintFields.DtDetails.Rows.Count > 0)
            {
                // DoPrint runs on a new thread so the UI thread is not blocked while printing.
                var th = new Thread(DoPrint);
                th.Start();
            }
            else
                MyMessageBox.Show("لطفا ابتدا فاکتور را ذخیره نمایید", "هشدار",
                                  MyMessageBoxIcon.Warning);
        }

        #endregion
        #region Private Members

        private void txtGoodCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Acts only on Enter (character 13).
            if (e.KeyChar == 13)
            {
                // Text wrapped in dollar signs, for example "$123$", is passed to a modal
                // ReadDocNumberForm, and the box is cleared afterwards. This is never treated as a
                // good code.
                if (goodTextBox.Text.StartsWith("$") && goodTextBox.Text.EndsWith("$"))
                {
                    #region کوتاه کردن شماره سند


                    var readDocForm = new ReadDocNumberForm(goodTextBox.Text);
                    readDocForm.ShowDialog();
                    readDocForm.Dispose();
                    goodTextBox.Text = string.Empty;
                    #endregion //کوتاه کردن شماره سند
                }
                else
                    #region از رادیوی کد بارکد خوان

                    if (GlobalSettingsClass.ActiveWireLessBarCode && _dtBarcodeScanerCartIDs != null && _dtBarcodeScanerCartIDs.Rows.Count > 0)
                    {
                        // _negativCount is true only while a cart is being unpacked, and it is set
                        // back to false at the end of this branch.
                        _negativCount = true;
                        DataRow[] foundRows;
                        // Single quotes are doubled so the text stays a valid DataTable.Select
                        // literal; for example, ab'c becomes 'ab''c'.
                        foundRows =
                            _dtBarcodeScanerCartIDs.Select(BarcodeScanerIDCartsClass.Fields.Pony + " = '" +
                                                           goodTextBox.Text.Replace("'", "''") + "'");
                        // If the text matches no cart, nothing is added and the text is left in
                        // the box.
                        if (foundRows.Length != 0)
                        {
                            _cartIDForPony = (Guid)foundRows[0][BarcodeScanerIDCartsClass.Fields.ID.ToString()];
                            System.Data.DataTable dtGoods = ValvoTo.Classes.Global.BarcodeScanerIDCartsClass.GetGoods(_cartIDForPony);

                            if (dtGoods.Rows.Count > 0)
                            {
                                for (int i = 0; i < dtGoods.Rows.Count; i++)
                                {
                                    // Each cart row's good is loaded by ID and given a new line.
                                    // Rows whose good is not found are skipped.
                                    Guid goodid = (Guid)dtGoods.Rows[i]["GoodID"];
                                    _selectedGood = ValvoTo.Classes.Goods.Good.Load(goodid);
                                    if (_selectedGood != null)
                                    {
                                        AddRow();

                                        double count = 0;
                                        double.TryParse(dtGoods.Rows[i]["Count"].ToString(), out count);

                                        // AddRow already produces the line, so only counts above 1
                                        // are applied. A count of 1, or an unparsable value that
                                        // becomes 0, leaves the line as AddRow made it.
                                        if (count > 1)
                                        {
                                            AddCount(count, false, false);
                                        }
                                    }
                                }

                                // Once the cart has been unpacked, the last good loaded is
                                // selected again with LoadGood(_selectedGood, false), and the
                                // input is cleared for the next scan.
                                LoadGood(_selectedGood, false);
                                goodTextBox.Text = string.Empty;
                            }
                            else
                            {
                                // The cart was found but holds no goods, so the user is warned
                                // instead.
                                MyMessageBox.Show("کالایی انتخاب نشده است", "هشدار", MyMessageBoxIcon.Warning);
                            }
                        }

                        _negativCount = false;
                    }


                    #endregion
            }
        }

        #endregion
    }
}
