/*
 * Moves a quantity of one item from a chosen warehouse into waste. It writes a header document and
 * then a detail row for that quantity. Picking an item in the item box runs AfterSelectGood, which
 * loads total stock, the average purchase price and the item's earlier transfers into the grid.
 * Choosing a store then reads that store's stock and caps the typed quantity. Save runs AllowSave,
 * asks for confirmation, inserts the header and then the detail, and on success reloads the grid
 * and resets the inputs. The fields _selectedGood and _selectedSupplierID are set by the selection
 * handlers and read by save, and the form lives as one static instance created by Constructor and
 * cleared in OnClosed.
 */
using System;
using System.Windows.Forms;
using ValvoTo.Forms.Global;
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.Store;
using ValvoTo.Classes.Global;
using MyMessageBoxNamespace;
using ValvoTo.Classes.CS;
using Janus.Windows.GridEX;
using ValvoTo.UserControls.Global;
using ValvoTo.Classes.EnterGood;
using ValvoTo.Forms.Engin;

namespace ValvoTo.Forms.Store
{
    /// <summary>
    /// The toolbar, the grid, the panels and the wall label are used here without being declared,
    /// so they come from BaseInfoForInheritForm. This class adds the transfer inputs and their
    /// handlers.
    /// </summary>
    public class StoreToWasteForm : BaseInfoForInheritForm
    {
        /// <summary>
        /// Holds the single open form. Constructor sets it and OnClosed sets it back to null.
        /// </summary>
        private static StoreToWasteForm _storeToWasteFormInstance;

        /// <summary>
        /// The item currently on screen, or null when none is chosen. Save, the store-change
        /// handler and RefreshGrid all read it.
        /// </summary>
        private Classes.Goods.Good _selectedGood;
        /// <summary>
        /// Set by the supplier list or by a code lookup. Guid.Empty means no supplier, which save
        /// replaces with the unknown-supplier ID.
        /// </summary>
        private Guid _selectedSupplierID;
        
        /// <summary>
        /// Disposed in Dispose only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private UserControls.Engin.MyTextBoxUserControl txtDescription;
        private System.Windows.Forms.Label label3;
        private UserControls.Engin.MyComboBoxUserControl cmbStores;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;

        private System.Windows.Forms.Label lblNotPermissionForUsers;
        private System.Windows.Forms.Label label5;
        private UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo pccDate;
        private System.Windows.Forms.Label label7;
        private UserControls.Engin.MyNumberEditBoxUserControl nebCount;
        private UserControls.Engin.MyNumberEditBoxUserControl nebCurrentCount;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private UserControls.Engin.MyComboBoxUserControl cmbCauseWaste;
        private System.Windows.Forms.Label label11;
        private UserControls.Engin.MyNumberEditBoxUserControl nebStoreCount;
        private System.Windows.Forms.Label label12;
        private UserControls.Engin.MyNumberEditBoxUserControl nebUnitPrice;
        private UserControls.Global.GoodTextBoxUserControl goodTextBoxUserControl1;
        private ListTextBoxUserControl txtSupplier;
        private UserControls.Engin.MyNumberEditBoxUserControl nebSupplierCode;
        private Label label100;
        
        /// <summary>
        /// سازنده کلاس
        /// </summary>
        public StoreToWasteForm()
        {
            // InitializeComponent sets every toolbar button visible, so the hiding below must come
            // after it or it would be overwritten.
            InitializeComponent();

            //اطلاعاتی که در رابط گرافیکی استاندارد لازم نیست
            this.toolbar1.NewButtonVisible = false;
            this.toolbar1.EditButtonVisible = false;
            this.toolbar1.CancelButtonVisible = false;
            this.toolbar1.DeleteButtonVisible = false;
            this.toolbar1.PrintButtonVisible = false;
        }

        /// <summary>
        /// سازنده کلاس به صورت 
        /// </summary>
        /// <returns>خود کلاس</returns>
        public static StoreToWasteForm Constructor()
        {
            // Only one instance is kept. A second request brings the open form to front instead of
            // creating another.
            if (_storeToWasteFormInstance == null)
                _storeToWasteFormInstance = new StoreToWasteForm();
            else
                _storeToWasteFormInstance.Activate();
            return _storeToWasteFormInstance;
        }
        #region Other Method
        private void StoreToWasteForm_Load(object sender, EventArgs e)
        {
            // The first display goes through the same reset as the Refresh button.
            toolbar1.RaiseRefreshEvent();
        }
        #endregion

        #region Toolbar Events

        /// <summary>
        /// Resets the inputs and reloads both lists. Load also reaches this handler through
        /// RaiseRefreshEvent.
        /// </summary>
        private void toolbar1_RefreshButtonClick(object obj, EventArgs e)
        {
            // The document date is reset to the current moment on each refresh.
            this.pccDate.CurrentDate = DateTime.Now;
            RefreshStores();
            RefreshCauseWaste();

            // Refresh re-applies the current item, which may be null, and clears the grid when
            // there is no item.
            AfterSelectGood(_selectedGood, true);

            // Save stays enabled even when no item is chosen. AllowSave then rejects the attempt
            // with a message.
            toolbar1.Mode = ToolbarMode.None;
            toolbar1.SaveButtonEnabled = true;
        }

        /// <summary>
        /// Runs in this order: validation, confirmation, header insert, detail insert, then reset.
        /// Each step runs only if the one before it passed.
        /// </summary>
        private void toolbar1_SaveButtonClick(object obj, EventArgs e)
        {
            // AllowSave shows its own warning, so a false result simply leaves the form unchanged.
            if (AllowSave())
            {
                // Answering No returns before anything is written.
                if (MyMessageBox.Show("آیا از انتقال کالای انتخاب شده اطمینان دارید؟", "ثبت سند انبار به انبار ضایعات", MyMessageBoxButton.YesNo, MyMessageBoxDefaultButton.Button2, MyMessageBoxIcon.Question) == DialogResult.No)
                    return;

                // The warehouse is optional. An empty supplier falls back to the unknown-supplier
                // ID, so the header always gets a non-empty supplier.
                if (_selectedSupplierID == Guid.Empty)
                    _selectedSupplierID = Classes.Global.BaseObjects.UnKnownSupplierID;
                // The cause is sent as the combo's text, not a bound value, so a cause typed by
                // hand is stored exactly as typed. The store is cast to Guid, which AllowSave has
                // already checked.
                MethodReturn mr = Classes.Store.StoreWasteHeaderDoc.Insert(pccDate.CurrentDate, _selectedSupplierID, (Guid)this.cmbStores.SelectedValue, this.cmbCauseWaste.Text, this.txtDescription.Text);
                if (mr.WorkProperly == true)
                {
                    // The detail row is tied to the header by the header's InsertedRowID, so it
                    // runs only after the header insert succeeded. The (long) cast drops any
                    // fraction of the price, e.g. 1250.75 becomes 1250.
                    mr = Classes.Store.StoreWasteDetailDoc.Insert(mr.InsertedRowID,
                                                                  _selectedGood.GroupID,
                                                                  _selectedGood.GoodID,
                                                                  this.nebCount.Value,
                                                                  (Guid)this.cmbStores.SelectedValue,
                                                                  (long)nebUnitPrice.Value, "انتقال به انبار ضایعات", _selectedGood.GoodName);
                    if (mr.WorkProperly == false)
                    {
                        
                        // After a failed detail insert, stock and price are re-read and the store
                        // and cause are cleared, so they must be picked again before retrying.
                        AfterSelectGood(_selectedGood,false);                        
                        // An empty message falls back to the generic save-stopped text.
                        if (mr.Message != string.Empty)
                            MyMessageBox.Show(mr.Message, "خطا", MyMessageBoxIcon.Error);
                        else
                            MyMessageBox.Show(Properties.MyStrings.Default.SaveStopUnknownReason, "خطا", MyMessageBoxIcon.Error);
                    }
                }
                else
                {                    
                    // The header insert failed, so the detail is never attempted. The inputs are
                    // reset in the same way as after a detail failure.
                    AfterSelectGood(_selectedGood, false);
                    if (mr.Message != string.Empty)
                        MyMessageBox.Show(mr.Message, "خطا", MyMessageBoxIcon.Error);
                    else
                        MyMessageBox.Show(Properties.MyStrings.Default.SaveStopUnknownReason, "خطا", MyMessageBoxIcon.Error);
                }

                // At this point mr holds the result of the last insert that ran, so true here
                // means both the header and the detail were written.
                if (mr.WorkProperly == true)
                {
                    // Saved is shown only briefly, because the mode is set back to None once the
                    // reset below is done.
                    toolbar1.Mode = ToolbarMode.Saved;
                    this.txtDescription.Text = string.Empty;
                    // The cause list is read again from GetCausesWaste after the write.
                    RefreshCauseWaste();
                    // The grid is reloaded while _selectedGood is still set, so it lists the new
                    // transfer. The reset below passes false so this list is kept on screen.
                    RefreshGrid();
                    // Clearing the item first makes AfterSelectGood take its null branch, which
                    // zeroes every amount and clears the store, cause and date.
                    _selectedGood = null;
                    AfterSelectGood(_selectedGood, false);
                    toolbar1.Mode = ToolbarMode.None;
                }
            }
        }

        private void toolbar1_HelpButtonClick(object obj, EventArgs e)
        {
        }
        #endregion

        #region Other Events
        /// <summary>
        /// همزمان با انتخاب یک کالا
        /// </summary>
        /// <param name="good">اطلاعات نوع كالای انتخاب شده</param>
        private void goodTextBoxUserControl1_GoodSelected(ValvoTo.Classes.Goods.Good good)
        {
            // A picked item always refills the grid through RefreshGrid. The clearGrid flag only
            // matters when the item is null.
            AfterSelectGood(good, true);
        }

        /// <summary>
        /// Before any store is picked, nebStoreCount is 0, so any typed quantity is forced down to
        /// 0 by the second check.
        /// </summary>
        private void nebCount_TextChanged(object sender, EventArgs e)
        {
            // The total-stock cap is applied first, then the per-warehouse cap. With 10 in total
            // and 4 in the chosen store, typing 12 ends at 4.
            if (nebCount.Value > nebCurrentCount.Value)
                nebCount.Value = nebCurrentCount.Value;

            // Example: with total stock 10, store stock 0 and 5 typed, the first check keeps 5 and
            // this check sets it to 0.
            if (nebCount.Value > nebStoreCount.Value)
                nebCount.Value = nebStoreCount.Value;
        }
        #endregion

        /// <summary>
        /// Setting SelectedIndex to -1 in RefreshStores or AfterSelectGood lands in the else branch
        /// when the index actually changes. That zeroes the store stock and the quantity.
        /// </summary>
        private void cmbStores_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Per-warehouse stock is read only when both a store and an item with an ID are
            // chosen. Otherwise the store stock and the quantity are both zeroed, so no amount is
            // kept against an unknown store.
            if (cmbStores.SelectedValue != null && cmbStores.SelectedValue is Guid && _selectedGood != null && _selectedGood.GoodID != Guid.Empty)
            {
                // After the store stock is read, the lines below lower an existing quantity to it.
                // Example: 7 typed and 3 in this store gives 3.
                nebStoreCount.Value = Classes.Goods.Good.GetStoreCount(this._selectedGood.GoodID, (Guid)this.cmbStores.SelectedValue);
                if (nebCount.Value > nebStoreCount.Value)
                    nebCount.Value = nebStoreCount.Value;
            }
            else
            {
                nebStoreCount.Value = 0;
                nebCount.Value = 0;
            }
        }

        /// <summary>
        /// Opens the item editor for the double-clicked row, using that row's GoodID cell.
        /// </summary>
        private void extendedGridEXView1_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            try
            {
                // Only record rows whose table has a GoodID column open the item editor, shown
                // modally and disposed afterwards.
                if (extendedGridEXView1.CurrentRow != null && extendedGridEXView1.CurrentRow.RowType == RowType.Record &&
                    extendedGridEXView1.CurrentRow.Table.Columns["GoodID"] != null)
                {
                    // The GoodID cell value is cast to Guid, so a row whose cell is not a Guid
                    // throws here. The catch below then absorbs it.
                    UpdateGoodForm frm = new UpdateGoodForm(Good.Load((Guid)extendedGridEXView1.CurrentRow.Cells["GoodID"].Value), false);
                    frm.ShowDialog();
                    // Any exception while loading or showing the editor is swallowed, so a failed
                    // double-click does nothing visible.
                    frm.Dispose();
                }
            }
            catch { }
        }

        private void toolbar1_ExitButtonClick(object obj, EventArgs e)
        {
            // Close passes through StoreToWasteForm_FormClosing, where the toolbar decides whether
            // closing goes ahead.
            this.Close();
        }
   
        /// <summary>
        /// Runs for every close reason, including the Exit button. The close reason is passed on to
        /// the toolbar's exit event.
        /// </summary>
        private void StoreToWasteForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            toolbar1.Mode = ToolbarMode.None;
            // The mode is set to None before asking the toolbar. Closing is cancelled unless the
            // toolbar then allows exit.
            if (!toolbar1.AllowExit)
                toolbar1.RaiseExitEvent(e.CloseReason);
            e.Cancel = !toolbar1.AllowExit;
        }

        #region Member Customer
        /// <summary>
        /// Keeps the code box and the stored supplier ID in step with the chosen list item.
        /// </summary>
        private void txtSupplier_ItemSelected(Guid id, string code)
        {
            this.nebSupplierCode.Text = code;
            _selectedSupplierID = id;
        }
        
        private void nebSupplierCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The '\r' character is the Enter key, so lookup happens only when Enter is pressed.
            if (e.KeyChar == '\r')
            {
                // Pressing Enter in the code box looks up the supplier by its number. An unknown
                // code clears only the name text.
                Guid customerID = CSClass.GetSupplierID((Int64)nebSupplierCode.Value);
                if (customerID != Guid.Empty)
                {
                    txtSupplier.ItemType = ListTextBoxUserControl.ItemTypeEnum.Suppliers;
                    txtSupplier.SelectedID = customerID;
                    // The name is fetched by the found ID and written into the list box so it
                    // shows the matched supplier.
                    txtSupplier.Text = CSClass.GetCSName(customerID);
                    // Reuses the selection handler so the code box and _selectedSupplierID stay in
                    // step.
                    txtSupplier_ItemSelected(customerID, nebSupplierCode.Text);
                }
                else
                    txtSupplier.Text = string.Empty;
            }
        }
        private void txtSupplier_TextChange()
        {
            // A blank supplier name clears both the code and the ID, so saving falls back to the
            // unknown supplier.
            if (txtSupplier.Text.Trim() == string.Empty)
            {
                nebSupplierCode.Value = 0;
                _selectedSupplierID = Guid.Empty;
            }
        }
        #endregion
        
        /// <summary>
        /// بارگذاری لیست انبارها
        /// </summary>
        private void RefreshStores()
        {
            // Binding StoreID as the value member makes SelectedValue a Guid, which the store
            // handler, AllowSave and save all test or cast.
            cmbStores.DataSource = Classes.Store.StoreClass.GetAllStores(false, true);
            cmbStores.DisplayMember = Classes.Store.StoreClass.Fields.StoreName.ToString();
            cmbStores.ValueMember = Classes.Store.StoreClass.Fields.StoreID.ToString();
            // No warehouse is preselected, so the user must choose one before AllowSave passes.
            cmbStores.SelectedIndex = -1;
        }

        /// <summary>
        /// بارگذاری انواع علل ضایع شدن کالا
        /// </summary>
        private void RefreshCauseWaste()
        {
            // Only a display member is set, so the rest of the form reads this combo through its
            // Text property.
            cmbCauseWaste.DataSource = Classes.Store.StoreWasteHeaderDoc.GetCausesWaste();
            cmbCauseWaste.DisplayMember = Classes.Store.StoreWasteHeaderDoc.Fields.CauseWaste.ToString();
        }

        /// <summary>
        /// همزمان با انتخاب کالا، اطلاعات آن در فرم نمایش داده می شود
        /// </summary>
        /// <param name="good">کالای انتخاب شده</param>
        /// <param name="clearGrid">آیا جدول خالی شود یا نه؟</param>
        private void AfterSelectGood(Classes.Goods.Good good, bool clearGrid)
        {
            // A non-null item loads its figures and keeps the description and date. A null item
            // resets every input, and clears the grid only when asked.
            if (good != null)
            {
                _selectedGood = good;
                // Save is re-enabled here because a previous save leaves the form in an edit-free
                // state.
                this.toolbar1.SaveButtonEnabled = true;

                // This is stock across all warehouses. The double is converted to decimal for the
                // box.
                double totalExit = Classes.Goods.Good.GetGoodTotalCount(good.GoodID);
                // Example: a total of 12.5 from GetGoodTotalCount is shown as 12.5.
                nebCurrentCount.Value = (decimal)totalExit;

                // The average purchase price is taken as of the current moment, not the document
                // date.
                this.nebUnitPrice.Value = (decimal)EnterGoodClass.GetAvrageBuyPriceOfGood(good.GoodID, false, DateTime.Now);

                // The store is cleared whenever an item is picked, so the per-warehouse stock is
                // only shown after a store is chosen for that item.
                this.cmbStores.SelectedIndex = -1;
                this.cmbCauseWaste.Text = string.Empty;
                // RefreshGrid reads _selectedGood, so the assignment above must run first or the
                // grid would load for the previous item.
                RefreshGrid();
            }
            else
            {
                // Save passes false, so the list it has just reloaded stays visible after the
                // inputs are cleared.
                if (clearGrid)
                    extendedGridEXView1.MainGridEX.DataSource = null;
                _selectedGood = null;
                // One chained assignment zeroes store stock, total stock and quantity together.
                this.nebStoreCount.Value = nebCurrentCount.Value = nebCount.Value = 0;
                nebUnitPrice.Value = 0;

                // The null branch also resets the date and clears the description.
                this.pccDate.CurrentDate = DateTime.Now;
                txtDescription.Text = string.Empty;
                this.cmbStores.SelectedIndex = -1;
                this.cmbCauseWaste.Text = string.Empty;
            }
        }

        /// <summary>
        /// بارگذاری اطلاعات جدول
        /// </summary>
        private void RefreshGrid()
        {
            // With no item, the grid is emptied rather than queried.
            if (_selectedGood != null)
            {
                // GetBeforTransfer returns the earlier transfers of the current item, keyed by its
                // GoodID.
                System.Data.DataTable dt = Classes.Store.StoreWasteHeaderDoc.GetBeforTransfer(_selectedGood.GoodID);
                // SetGrid fills the grid with the table. It also receives the permission notice
                // label, which fills the bottom panel and starts hidden.
                ValvoTo.Classes.Store.StoreWasteHeaderDoc.SetGrid(extendedGridEXView1, lblNotPermissionForUsers, dt);
            }
            else
                extendedGridEXView1.MainGridEX.DataSource = null;
        }


        /// <summary>
        /// Checks run in order, and the first failure shows its message and stops. The
        /// per-warehouse cap is applied while typing in nebCount_TextChanged.
        /// </summary>
        private bool AllowSave()
        {
            // An item is valid only with both a GoodID and a GroupID, because the detail insert
            // sends both.
            if (_selectedGood == null || _selectedGood.GoodID == Guid.Empty || _selectedGood.GroupID == Guid.Empty)
            {
                MyMessageBox.Show("لطفا کالا را مشخص نمایید", "کالا نامشخص", MyMessageBoxIcon.Warning);
                return false;
            }
            else if (this.cmbStores.SelectedValue == null || !(cmbStores.SelectedValue is Guid))
            {
                MyMessageBox.Show("لطفا انبار مبدا را مشخص نمایید", "انبار مبدا نامشخص", MyMessageBoxIcon.Warning);
                cmbStores.CheckForcing();
                return false;
            }

            else if (nebCount.Value > nebCurrentCount.Value)
            {
                // This compares against total stock only. The per-store limit is enforced while
                // typing.
                MyMessageBox.Show("مقدار انتخاب شده از مقدار موجود بیشتر است", "مقدار نادرست", MyMessageBoxIcon.Warning);
                return false;
            }
            else if (nebCount.Value <= 0)
            {
                // Zero is rejected here, which includes a quantity that the caps above forced down
                // to 0.
                MyMessageBox.Show("مقداری که باید انتقال داده شود نامشخص است", "مقدار نامشخص", MyMessageBoxIcon.Warning);
                nebCount.CheckForcing();
                return false;
            }
            else if (this.cmbCauseWaste.Text.Trim() == string.Empty)
            {
                // The cause is required here even though its combo is not marked IsForce. A value
                // of only spaces counts as empty.
                MyMessageBox.Show("لطفا علت ضایع شدن را مشخص نمایید", "علت ضایع شدن نامشخص", MyMessageBoxIcon.Warning);
                return false;
            }
            // Reached only when every check above has passed.
            return true;
        }

        //---------------------------------------------------------------------------------------------#
        //---------------------------------------Windows Form Designer Codes---------------------------#
        //---------------------------------------------------------------------------------------------#

        protected override void OnClosed(EventArgs e)
        {
            // The static reference is cleared so the next Constructor call builds a new form
            // instead of returning a disposed one.
            if (_storeToWasteFormInstance != null)
                _storeToWasteFormInstance.Dispose(true);
            _storeToWasteFormInstance = null;
            // Base close handling runs after the static reference is cleared.
            base.OnClosed(e);
        }

        /// <summary>
        /// Disposes the components container when disposing is true, then hands off to the base
        /// class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Lays out the controls and wires every handler in this class. These are the toolbar
        /// events, the grid double-click, the store change, the quantity TextChanged, the item
        /// selection, the supplier select and text change, the code key press, FormClosing and
        /// Load. Removing a wiring line here silently disconnects its handler. The item box is
        /// added straight to the form rather than to pnlControls.
        /// </summary>
        private void InitializeComponent()
        {
            this.label2 = new System.Windows.Forms.Label();
            this.cmbStores = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            this.label3 = new System.Windows.Forms.Label();
            this.txtDescription = new ValvoTo.UserControls.Engin.MyTextBoxUserControl();
            this.label4 = new System.Windows.Forms.Label();
            this.lblNotPermissionForUsers = new System.Windows.Forms.Label();
            this.pccDate = new UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo();
            this.label5 = new System.Windows.Forms.Label();
            this.nebCurrentCount = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.nebCount = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.label7 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.cmbCauseWaste = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            this.label11 = new System.Windows.Forms.Label();
            this.nebStoreCount = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.label12 = new System.Windows.Forms.Label();
            this.nebUnitPrice = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.goodTextBoxUserControl1 = new ValvoTo.UserControls.Global.GoodTextBoxUserControl();
            this.txtSupplier = new ValvoTo.UserControls.Global.ListTextBoxUserControl();
            this.nebSupplierCode = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.label100 = new System.Windows.Forms.Label();
            this.pnlControls.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar1
            // 
            this.toolbar1.CancelButtonVisible = true;
            this.toolbar1.DeleteButtonVisible = true;
            this.toolbar1.EditButtonVisible = true;
            this.toolbar1.ExitButtonVisible = true;
            this.toolbar1.FullScreenButtonVisible = true;
            this.toolbar1.HelpButtonVisible = true;
            this.toolbar1.NewButtonVisible = true;
            this.toolbar1.PrintButtonVisible = true;
            this.toolbar1.RefreshButtonVisible = true;
            this.toolbar1.SaveButtonVisible = true;
            this.toolbar1.ShortCutButtonVisible = true;
            this.toolbar1.Size = new System.Drawing.Size(654, 31);
            this.toolbar1.SaveButtonClick += new UserControls.Global.SaveEventHandler(this.toolbar1_SaveButtonClick);
            this.toolbar1.RefreshButtonClick += new UserControls.Global.RefreshEventHandler(this.toolbar1_RefreshButtonClick);
            this.toolbar1.ExitButtonClick += new UserControls.Global.ExitEventHandler(this.toolbar1_ExitButtonClick);
            this.toolbar1.HelpButtonClick += new UserControls.Global.HelpEventHandler(this.toolbar1_HelpButtonClick);
            // 
            // extendedGridEXView1
            // 
            this.extendedGridEXView1.ShowCommandBar = true;
            this.extendedGridEXView1.Size = new System.Drawing.Size(654, 132);
            this.extendedGridEXView1.TabStop = false;
            this.extendedGridEXView1.RowDoubleClick += new ExtendedGridEX.RowDoubleClickEventHandler(this.extendedGridEXView1_RowDoubleClick);
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.txtSupplier);
            this.pnlControls.Controls.Add(this.nebSupplierCode);
            this.pnlControls.Controls.Add(this.label100);
            this.pnlControls.Controls.Add(this.label12);
            this.pnlControls.Controls.Add(this.nebUnitPrice);
            this.pnlControls.Controls.Add(this.label11);
            this.pnlControls.Controls.Add(this.nebStoreCount);
            this.pnlControls.Controls.Add(this.cmbCauseWaste);
            this.pnlControls.Controls.Add(this.label10);
            this.pnlControls.Controls.Add(this.label9);
            this.pnlControls.Controls.Add(this.label7);
            this.pnlControls.Controls.Add(this.nebCount);
            this.pnlControls.Controls.Add(this.nebCurrentCount);
            this.pnlControls.Controls.Add(this.label5);
            this.pnlControls.Controls.Add(this.pccDate);
            this.pnlControls.Controls.Add(this.label4);
            this.pnlControls.Controls.Add(this.txtDescription);
            this.pnlControls.Controls.Add(this.label3);
            this.pnlControls.Controls.Add(this.cmbStores);
            this.pnlControls.Controls.Add(this.label2);
            this.pnlControls.Location = new System.Drawing.Point(26, 1);
            this.pnlControls.Size = new System.Drawing.Size(628, 273);
            this.pnlControls.TabIndex = 0;
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.lblNotPermissionForUsers);
            this.pnlBottom.Location = new System.Drawing.Point(0, 311);
            this.pnlBottom.Size = new System.Drawing.Size(654, 132);
            this.pnlBottom.Controls.SetChildIndex(this.lblNotPermissionForUsers, 0);
            this.pnlBottom.Controls.SetChildIndex(this.extendedGridEXView1, 0);
            // 
            // pnlTop
            // 
            this.pnlTop.Location = new System.Drawing.Point(0, 31);
            this.pnlTop.Size = new System.Drawing.Size(654, 277);
            // 
            // splitter
            // 
            this.splitter.Location = new System.Drawing.Point(0, 308);
            this.splitter.Size = new System.Drawing.Size(654, 3);
            // 
            // lblWall
            // 
            this.lblWall.Location = new System.Drawing.Point(6, 2);
            this.lblWall.Size = new System.Drawing.Size(629, 40);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(527, 126);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 13);
            this.label2.TabIndex = 299;
            this.label2.Text = "از انبار:";
            // 
            // cmbStores
            // 
            this.cmbStores.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbStores.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbStores.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbStores.FormattingEnabled = true;
            this.cmbStores.IsForce = true;
            this.cmbStores.Location = new System.Drawing.Point(355, 122);
            this.cmbStores.Name = "cmbStores";
            this.cmbStores.Property = null;
            this.cmbStores.Size = new System.Drawing.Size(167, 21);
            this.cmbStores.TabIndex = 0;
            this.cmbStores.SelectedIndexChanged += new System.EventHandler(this.cmbStores_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(263, 180);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(51, 13);
            this.label3.TabIndex = 301;
            this.label3.Text = "توضیحات:";
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescription.ChangeFocusOnEnter = true;
            this.txtDescription.IsEnglishBox = false;
            this.txtDescription.IsForce = false;
            this.txtDescription.Location = new System.Drawing.Point(32, 176);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Property = null;
            this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescription.Size = new System.Drawing.Size(226, 55);
            this.txtDescription.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(543, 255);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(73, 13);
            this.label4.TabIndex = 304;
            this.label4.Text = "انتقالات قبلی:";
            // 
            // lblNotPermissionForUsers
            // 
            this.lblNotPermissionForUsers.BackColor = System.Drawing.Color.White;
            this.lblNotPermissionForUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNotPermissionForUsers.Location = new System.Drawing.Point(0, 0);
            this.lblNotPermissionForUsers.Name = "lblNotPermissionForUsers";
            this.lblNotPermissionForUsers.Size = new System.Drawing.Size(654, 132);
            this.lblNotPermissionForUsers.TabIndex = 11;
            this.lblNotPermissionForUsers.Text = "شما اجازه دیدن اسناد انبار به انبار ضایعات را ندارید";
            this.lblNotPermissionForUsers.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNotPermissionForUsers.Visible = false;
            // 
            // pccDate
            // 
            this.pccDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pccDate.CurrentDate = new System.DateTime(2013, 1, 19, 15, 15, 29, 0);
            this.pccDate.FormDayColor = System.Drawing.Color.Empty;
            this.pccDate.FormWeekColor = System.Drawing.Color.Empty;
            this.pccDate.Location = new System.Drawing.Point(32, 149);
            this.pccDate.MaximumSize = new System.Drawing.Size(873, 20);
            this.pccDate.MinimumSize = new System.Drawing.Size(130, 20);
            this.pccDate.Name = "pccDate";
            this.pccDate.Property = null;
            this.pccDate.Size = new System.Drawing.Size(226, 20);
            this.pccDate.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(263, 153);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(32, 13);
            this.label5.TabIndex = 306;
            this.label5.Text = "تاریخ:";
            // 
            // nebCurrentCount
            // 
            this.nebCurrentCount.AllowDot = false;
            this.nebCurrentCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebCurrentCount.IsForce = false;
            this.nebCurrentCount.IsNumber = false;
            this.nebCurrentCount.IsPhone = false;
            this.nebCurrentCount.Location = new System.Drawing.Point(355, 95);
            this.nebCurrentCount.MaxLength = 30;
            this.nebCurrentCount.Name = "nebCurrentCount";
            this.nebCurrentCount.Property = null;
            this.nebCurrentCount.RaiseEvent = true;
            this.nebCurrentCount.ReadOnly = true;
            this.nebCurrentCount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebCurrentCount.Size = new System.Drawing.Size(167, 21);
            this.nebCurrentCount.TabIndex = 4;
            this.nebCurrentCount.TabStop = false;
            this.nebCurrentCount.Text = "0";
            this.nebCurrentCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebCurrentCount.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // nebCount
            // 
            this.nebCount.AllowDot = true;
            this.nebCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebCount.IsForce = true;
            this.nebCount.IsNumber = false;
            this.nebCount.IsPhone = false;
            this.nebCount.Location = new System.Drawing.Point(355, 203);
            this.nebCount.MaxLength = 30;
            this.nebCount.Name = "nebCount";
            this.nebCount.Property = null;
            this.nebCount.RaiseEvent = true;
            this.nebCount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebCount.Size = new System.Drawing.Size(167, 21);
            this.nebCount.TabIndex = 1;
            this.nebCount.Text = "0";
            this.nebCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebCount.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nebCount.TextChanged += new System.EventHandler(this.nebCount_TextChanged);
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(527, 99);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 13);
            this.label7.TabIndex = 311;
            this.label7.Text = "موجودی کل:";
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(527, 207);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 13);
            this.label9.TabIndex = 313;
            this.label9.Text = "مقدار انتقال:";
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(263, 126);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(83, 13);
            this.label10.TabIndex = 314;
            this.label10.Text = "علت ضایع شدن:";
            // 
            // cmbCauseWaste
            // 
            this.cmbCauseWaste.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbCauseWaste.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbCauseWaste.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbCauseWaste.FormattingEnabled = true;
            this.cmbCauseWaste.IsForce = false;
            this.cmbCauseWaste.Location = new System.Drawing.Point(32, 122);
            this.cmbCauseWaste.Name = "cmbCauseWaste";
            this.cmbCauseWaste.Property = null;
            this.cmbCauseWaste.Size = new System.Drawing.Size(226, 21);
            this.cmbCauseWaste.TabIndex = 4;
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(527, 153);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(81, 13);
            this.label11.TabIndex = 318;
            this.label11.Text = "موجودی در انبار:";
            // 
            // nebStoreCount
            // 
            this.nebStoreCount.AllowDot = false;
            this.nebStoreCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebStoreCount.IsForce = false;
            this.nebStoreCount.IsNumber = false;
            this.nebStoreCount.IsPhone = false;
            this.nebStoreCount.Location = new System.Drawing.Point(355, 149);
            this.nebStoreCount.MaxLength = 30;
            this.nebStoreCount.Name = "nebStoreCount";
            this.nebStoreCount.Property = null;
            this.nebStoreCount.RaiseEvent = true;
            this.nebStoreCount.ReadOnly = true;
            this.nebStoreCount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebStoreCount.Size = new System.Drawing.Size(167, 21);
            this.nebStoreCount.TabIndex = 6;
            this.nebStoreCount.TabStop = false;
            this.nebStoreCount.Text = "0";
            this.nebStoreCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebStoreCount.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label12
            // 
            this.label12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(527, 180);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(98, 13);
            this.label12.TabIndex = 320;
            this.label12.Text = "میانگین قیمت خرید:";
            // 
            // nebUnitPrice
            // 
            this.nebUnitPrice.AllowDot = false;
            this.nebUnitPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebUnitPrice.IsForce = false;
            this.nebUnitPrice.IsNumber = false;
            this.nebUnitPrice.IsPhone = false;
            this.nebUnitPrice.Location = new System.Drawing.Point(355, 176);
            this.nebUnitPrice.MaxLength = 30;
            this.nebUnitPrice.Name = "nebUnitPrice";
            this.nebUnitPrice.Property = null;
            this.nebUnitPrice.RaiseEvent = true;
            this.nebUnitPrice.ReadOnly = true;
            this.nebUnitPrice.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebUnitPrice.Size = new System.Drawing.Size(167, 21);
            this.nebUnitPrice.TabIndex = 7;
            this.nebUnitPrice.TabStop = false;
            this.nebUnitPrice.Text = "0";
            this.nebUnitPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebUnitPrice.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // goodTextBoxUserControl1
            // 
            this.goodTextBoxUserControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.goodTextBoxUserControl1.BackColor = System.Drawing.Color.Transparent;
            this.goodTextBoxUserControl1.EnabledSearchButton = true;
            this.goodTextBoxUserControl1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.goodTextBoxUserControl1.IsSaleForm = false;
            this.goodTextBoxUserControl1.Location = new System.Drawing.Point(58, 54);
            this.goodTextBoxUserControl1.Name = "goodTextBoxUserControl1";
            this.goodTextBoxUserControl1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.goodTextBoxUserControl1.SearchChattelsGood = false;
            this.goodTextBoxUserControl1.SelectedGood = null;
            this.goodTextBoxUserControl1.ShortName = false;
            this.goodTextBoxUserControl1.ShowGoodsList = true;
            this.goodTextBoxUserControl1.Size = new System.Drawing.Size(589, 69);
            this.goodTextBoxUserControl1.TabIndex = 0;
            this.goodTextBoxUserControl1.GoodSelected += new ValvoTo.UserControls.Global.GoodSelectedEventHandler(this.goodTextBoxUserControl1_GoodSelected);
            // 
            // txtSupplier
            // 
            this.txtSupplier.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSupplier.BackColor = System.Drawing.Color.Transparent;
            this.txtSupplier.CheckActivity = true;
            this.txtSupplier.FindMoreThanOne = false;
            this.txtSupplier.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.txtSupplier.ItemType = ValvoTo.UserControls.Global.ListTextBoxUserControl.ItemTypeEnum.Suppliers;
            this.txtSupplier.Location = new System.Drawing.Point(32, 94);
            this.txtSupplier.Name = "txtSupplier";
            this.txtSupplier.RaiseEvent = false;
            this.txtSupplier.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtSupplier.SelectedID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.txtSupplier.Size = new System.Drawing.Size(167, 26);
            this.txtSupplier.TabIndex = 2;
            this.txtSupplier.ItemSelected += new ValvoTo.UserControls.Global.ItemSelectedEventHandler(this.txtSupplier_ItemSelected);
            this.txtSupplier.TextChange += new ValvoTo.UserControls.Global.ItemTextChangeEventHandler(this.txtSupplier_TextChange);
            // 
            // nebSupplierCode
            // 
            this.nebSupplierCode.AllowDot = false;
            this.nebSupplierCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebSupplierCode.IsForce = false;
            this.nebSupplierCode.IsNumber = true;
            this.nebSupplierCode.IsPhone = false;
            this.nebSupplierCode.Location = new System.Drawing.Point(198, 94);
            this.nebSupplierCode.MaxLength = 28;
            this.nebSupplierCode.Name = "nebSupplierCode";
            this.nebSupplierCode.Property = null;
            this.nebSupplierCode.RaiseEvent = true;
            this.nebSupplierCode.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebSupplierCode.Size = new System.Drawing.Size(60, 21);
            this.nebSupplierCode.TabIndex = 3;
            this.nebSupplierCode.Text = "0";
            this.nebSupplierCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebSupplierCode.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nebSupplierCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.nebSupplierCode_KeyPress);
            // 
            // label100
            // 
            this.label100.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label100.AutoSize = true;
            this.label100.BackColor = System.Drawing.Color.Transparent;
            this.label100.ForeColor = System.Drawing.Color.Black;
            this.label100.Location = new System.Drawing.Point(263, 95);
            this.label100.MinimumSize = new System.Drawing.Size(0, 20);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(39, 20);
            this.label100.TabIndex = 323;
            this.label100.Text = "کد/نام:";
            this.label100.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // StoreToWasteForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(654, 443);
            this.Controls.Add(this.goodTextBoxUserControl1);
            this.Name = "StoreToWasteForm";
            this.Text = "انتقال به انبار ضایعات";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.StoreToWasteForm_FormClosing);
            this.Load += new System.EventHandler(this.StoreToWasteForm_Load);
            this.Controls.SetChildIndex(this.toolbar1, 0);
            this.Controls.SetChildIndex(this.pnlTop, 0);
            this.Controls.SetChildIndex(this.splitter, 0);
            this.Controls.SetChildIndex(this.pnlBottom, 0);
            this.Controls.SetChildIndex(this.goodTextBoxUserControl1, 0);
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            this.pnlBottom.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
