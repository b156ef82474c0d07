/*
 * Edits and stores the settings of saved label designs. RefreshDesighnNames rebinds the design
 * combo from storage and, while _bRaiseEvent is false, selects a design and calls ShowSettings
 * itself. ShowSettings copies the selected design row into the controls and reads the chattel and
 * sale flags. It then calls RefreshPropList, which builds the available properties from those
 * flags, and rebuilds the selected list through SelectProp. Change handlers clear _saved, and the
 * Design and Exit buttons check it before leaving unsaved edits. The cmbSize item order, the width
 * and height pairs in ShowSettings and the pairs in Save form one table that must stay in step.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.Labeling;
using Janus.Windows.GridEX;
using MyMessageBoxNamespace;
using ValvoTo.Classes;
using ValvoTo.Properties;
using ValvoTo.Forms.Global;

namespace ValvoTo.Forms.Labeling
{
    /// <summary>
    /// Settings form for one label design at a time. Only one instance is kept open, through
    /// Constructor; it writes size, rows, spacing, printer, direction, pacing and selected
    /// properties back to that design.
    /// </summary>
    public class LabelingSettingForm : ForInheritForm
    {
        #region Properties
        /// <summary>
        /// Set in Constructor and cleared in OnClosed. Creating the form through the public
        /// parameterless constructor does not set it.
        /// </summary>
        private static LabelingSettingForm _labelingSettingFormInstance;
        /// <summary>
        /// While false, the design combo's SelectedIndexChanged skips ShowSettings and the row
        /// counter skips marking the form dirty. RefreshDesighnNames holds it false while it
        /// rebinds and selects.
        /// </summary>
        private bool _bRaiseEvent = true;
        /// <summary>
        /// Dirty flag. The Design button and Exit read it to decide whether to ask for a save.
        /// </summary>
        bool _saved = true;
        /// <summary>
        /// Describes the kind of the current design. ShowSettings overwrites it from the selected
        /// design row, the new and edit dialogs read and return it, and Save stores it.
        /// RefreshPropList and RefreshDesighnNames both depend on it.
        /// </summary>
        bool _isChattel = false;
        /// <summary>
        /// Passed to GetCurrentDesign together with _isChattel to pick which design is shown after
        /// a refresh.
        /// </summary>
        bool _isSale = false;
        #endregion

        #region Ctor

        /// <summary>
        /// Only builds the controls. Printers and designs are loaded later in the Load handler,
        /// after the permission checks.
        /// </summary>
        public LabelingSettingForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the open instance and brings it forward, or creates one if none exists. The
        /// reference is cleared in OnClosed, so the next call after closing builds a fresh form.
        /// </summary>
        public static LabelingSettingForm Constructor()
        {
            if (_labelingSettingFormInstance == null)
            {
                // The form is returned without being shown. Load, and with it all data loading,
                // runs only when the caller first shows it.
                _labelingSettingFormInstance = new LabelingSettingForm();
            }
            else
            {
                // Activate only brings the existing form to the front. It does not reload its
                // data.
                _labelingSettingFormInstance.Activate();
            }
            return _labelingSettingFormInstance;
        }
        #endregion

        #region LoadMethods
        /// <summary>
        /// If either permission check fails, the form stays open without printers or designs.
        /// </summary>
        private void LabelingSettingForm_Load(object sender, EventArgs e)
        {
            // Both checks pass the same caption string but test different classes, and each must
            // pass before anything is loaded.
            if (!CheckUserPermission.CheckPermission(ClassesNameEnum.GoodGroups, UserAllowsEnum.AllowSelect, "گروه بندی کالاها/ویژگی های گروه"))
                return;
            if (!CheckUserPermission.CheckPermission(ClassesNameEnum.PropertyOfGroups, UserAllowsEnum.AllowSelect, "گروه بندی کالاها/ویژگی های گروه"))
                return;
            // PerformClick runs btnRefreshPrints_Click, which fills the printer list.
            btnRefreshPrints.PerformClick();
            // true makes RefreshDesighnNames also select the current design and load its settings
            // into the controls.
            RefreshDesighnNames(true);
            // Loading the current design sets the size, spacing and printer controls, and their
            // change handlers clear this flag. It is reset so a freshly opened form counts as
            // unchanged.
            _saved = true;
        }
        #endregion

        #region Events

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Save shows its own error, warning and success messages, so its result is not needed
            // here.
            Save();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // A null selection, or an item that is not a ListBoxItem, makes the click do nothing.
            ListBoxItem item = lstAllProps.SelectedItem as ListBoxItem;
            if (item != null)
            {
                bool foundItem = false;
                foreach (ListBoxItem foundedItem in lstSelectedProps.Items)
                {
                    if (foundedItem.ID == item.ID)
                    {
                        foundItem = true;
                        break;
                    }
                }
                // Duplicates are matched on ID, so a property can appear only once in the selected
                // list.
                if (!foundItem && lstSelectedProps.Items.IndexOf(item.ID) == -1)
                {
                    // The item is rebuilt from its ID by SelectProp, so its caption comes from the
                    // same lookup ShowSettings uses when it loads stored properties.
                    SelectProp(item.ID);
                    _saved = false;
                }
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            ListBoxItem item = lstSelectedProps.SelectedItem as ListBoxItem;
            if (item != null)
            {
                // Only the list changes here. Storage is updated on Save, which receives the IDs
                // still in this list.
                lstSelectedProps.Items.Remove(item);
                _saved = false;
            }
        }

        /// <summary>
        /// Bound to nudRow. Spacing between rows only matters with two or more rows. The enable
        /// toggle runs even while events are suppressed; only the dirty flag waits on _bRaiseEvent.
        /// </summary>
        private void nudCount_ValueChanged(object sender, EventArgs e)
        {
            // Example: raising nudRow from 1 to 2 enables nudSpace. Going back to 1 disables it,
            // but its value is kept.
            if (nudRow.Value > 1)
            {
                nudSpace.Enabled = true;
            }
            else
            {
                nudSpace.Enabled = false;
            }
            if (!_bRaiseEvent)
                return;
            _saved = false;
        }

        /// <summary>
        /// The designer works on the stored design, so unsaved settings must be saved first.
        /// Answering No, or a failed Save, cancels opening it.
        /// </summary>
        private void btnDesignLabel_Click(object sender, EventArgs e)
        {
            if (!_saved)
            {
                if (MyMessageBox.Show("ابتدا تغییرات باید ذخیره شوند، آیا مایل به ذخیره تغییرات میباشید؟", "ذخیره تغییرات", MyMessageBoxButton.YesNo, MyMessageBoxDefaultButton.Button1, MyMessageBoxIcon.Question) == DialogResult.No)
                    return;
            }
            // This second check only runs when the answer was Yes or nothing was unsaved, because
            // No returns above.
            if (!_saved)
            {
                if (!Save())
                    return;
            }
            // With no design selected, SelectedValue is not a Guid and nothing opens.
            if (!(cmbDesignNames.SelectedValue is Guid))
                return;
            // ShowDialog blocks until the designer closes. A modal form is not disposed on close,
            // hence the explicit Dispose after it.
            DesignLabelForm myForm = new DesignLabelForm((Guid)cmbDesignNames.SelectedValue);
            myForm.ShowDialog();
            myForm.Dispose();
        }

        private void btnNewDesign_Click(object sender, EventArgs e)
        {
            // An empty name with Guid.Empty asks ManageTinyClass for a new design. The chattel and
            // sale flags are passed in and read back after the dialog closes.
            ManageTinyClass designForm = new ManageTinyClass(ManageTinyClass.ClassesType.LabelingDesign, string.Empty, Guid.Empty);
            designForm.IsChattel = _isChattel;
            designForm.IsSale = _isSale;
            designForm.ShowDialog();
            // Runs before the flags are read back from the dialog, so GetCurrentDesign still sees
            // the flags from before the dialog opened.
            RefreshDesighnNames(true);
            _isChattel = designForm.IsChattel;
            _isSale = designForm.IsSale;
            // Selects the new design by the name entered in the dialog.
            cmbDesignNames.Text = designForm.ClassName;
            if (designForm != null)
                designForm.Dispose();
        }

        private void btnEditDesign_Click(object sender, EventArgs e)
        {
            // Editing needs a selected design ID. Without one the click does nothing.
            if (cmbDesignNames.SelectedValue is Guid)
            {
                Guid currentDesignID = (Guid)cmbDesignNames.SelectedValue;
                // The current name and ID are passed so that the dialog edits this design instead
                // of creating a new one.
                ManageTinyClass myDesignForm = new ManageTinyClass(ManageTinyClass.ClassesType.LabelingDesign, cmbDesignNames.Text, currentDesignID);
                myDesignForm.IsChattel = _isChattel;
                myDesignForm.IsSale = _isSale;
                myDesignForm.ShowDialog();
                // false keeps the list from auto-selecting a design, so the edited one is
                // reselected by ID below and its settings reloaded.
                RefreshDesighnNames(false);
                _isChattel = myDesignForm.IsChattel;
                _isSale = myDesignForm.IsSale;
                // Events are enabled again here, so this may fire SelectedIndexChanged.
                // ShowSettings is called anyway, so the settings reload even when the index did
                // not change.
                cmbDesignNames.SelectedValue = currentDesignID;
                ShowSettings();
                if (myDesignForm != null) myDesignForm.Dispose();
            }
        }

        private void btnDeleteDesign_Click(object sender, EventArgs e)
        {
            // The confirmation is asked before the selection check, so it appears even when no
            // design is selected.
            if (MyMessageBox.Show("از حذف طرح اطمینان دارید؟", "حذف طرح", MyMessageBoxButton.YesNo, MyMessageBoxDefaultButton.Button1, MyMessageBoxIcon.Question) == DialogResult.No)
                return;
            // With no design selected, SelectedValue is not a Guid and nothing is deleted.
            if (!(cmbDesignNames.SelectedValue is Guid))
                return;
            MethodReturn result = LabelDesignClass.Delete((Guid)cmbDesignNames.SelectedValue);
            // The list is reloaded even when deletion fails, before the error is shown.
            RefreshDesighnNames(true);
            if (!result.WorkProperly)
            {
                MyMessageBox.Show(result.Message, "خطا", MyMessageBoxIcon.Error);
            }
        }

        private void btnRefreshPrints_Click(object sender, EventArgs e)
        {
            // Each installed printer name is added to the combo items. ShowSettings later matches
            // the design's stored printer by this name text.
            foreach (string printerName in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
            {
                this.cmbPrinters.Items.Add(printerName);
            }
        }

        private void cmbDesignNames_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_bRaiseEvent)
                return;
            ShowSettings();
        }

        /// <summary>
        /// These text checks depend on the exact item strings added to cmbSize in
        /// InitializeComponent. Right-to-left is offered only for "10 * 45".
        /// </summary>
        private void cmbSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While hidden, chkRightToLeft keeps its checked state except on A4, where it is
            // cleared below. Save writes its state either way.
            chkRightToLeft.Visible = true;
            if (cmbSize.Text != "10 * 45")
            {
                chkRightToLeft.Visible = false;
            }
            // The A4 sheet size prints a single row. Setting nudRow to 1 also disables spacing
            // through nudCount_ValueChanged.
            if (cmbSize.Text == "17 * 31(A4)")
            {
                nudRow.Value = 1;
                // Disabled so the row count stays at 1 while A4 is chosen. Choosing any other size
                // enables it again.
                nudRow.Enabled = false;
                chkRightToLeft.Checked = false;
                chkRightToLeft.Visible = false;
            }
            else
            {
                nudRow.Enabled = true;
            }
            // This also runs when ShowSettings changes the index, not only when the user picks a
            // size.
            _saved = false;
        }

        private void cmbPrinters_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also fires when ShowSettings sets the printer text and that changes the selected
            // item.
            _saved = false;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Wired to Activated in InitializeComponent. Its body is empty, so activation does nothing
        /// extra.
        /// </summary>
        private void LabelingSettingForm_Activated(object sender, EventArgs e)
        {
        }

        private void nudSpace_ValueChanged(object sender, EventArgs e)
        {
            // Not guarded by _bRaiseEvent, so value changes made by ShowSettings also mark the
            // form as changed.
            _saved = false;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // With nothing unsaved, the form closes at once without a prompt.
            if (!_saved)
            {
                // Cancel leaves the form open and changes nothing. Yes saves through btnOk.
                DialogResult result = MyMessageBox.Show(MyStrings.Default.SaveChange, "ذخیره تغییرات", MyMessageBoxButton.YesNoCancel, MyMessageBoxDefaultButton.Button1, MyMessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                    btnOk.PerformClick();
                // No closes the form without writing anything.
                if (result == DialogResult.No)
                {
                    Close();
                    return;
                }
            }
            else
                Close();
        }

        /// <summary>
        /// Adds one property to the selected list by ID. The four fixed IDs get the same captions
        /// RefreshPropList uses. Any other ID is looked up among all properties, and an ID not
        /// found there is silently skipped.
        /// </summary>
        private void SelectProp(Guid id)
        {
            // The four fixed IDs are checked before the property lookup, so they never reach
            // GetAllProps.
            if (id == BaseObjects.CustomerIDForLabeling)
            {
                ListBoxItem item = new ListBoxItem("مشتری", BaseObjects.CustomerIDForLabeling);
                lstSelectedProps.Items.Add(item);
                return;
            }
            if (id == BaseObjects.SaleDocNumberIDForLabeling)
            {
                ListBoxItem item = new ListBoxItem("شماره سند فروش", BaseObjects.SaleDocNumberIDForLabeling);
                lstSelectedProps.Items.Add(item);
                return;
            }
            if (id == BaseObjects.GoodNameIDForLabeling)
            {
                ListBoxItem item = new ListBoxItem("نام کالا", BaseObjects.GoodNameIDForLabeling);
                lstSelectedProps.Items.Add(item);
                return;
            }
            if (id == BaseObjects.SupplierIDForLabeling)
            {
                ListBoxItem item = new ListBoxItem("تامین کننده", BaseObjects.SupplierIDForLabeling);
                lstSelectedProps.Items.Add(item);
                return;
            }
            // GetAllProps is called on every lookup, which means once per stored property when
            // ShowSettings rebuilds the list.
            Classes.Goods.PropertyCollection allProps = Classes.Goods.Property.GetAllProps(true);
            if (allProps != null)
            {
                // Indexed by property ID. A null result means the ID is unknown, and nothing is
                // added.
                Classes.Goods.Property prop = allProps[id];
                if (prop != null)
                {
                    ListBoxItem item = new ListBoxItem(prop.PropertyName, id);
                    lstSelectedProps.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// به روز رسانی لیست طرح ها
        /// </summary>
        /// <param name="refreshCMB">در صورت مخفی بودن عنوان طرح نمایش داده شود</param>
        private void RefreshDesighnNames(bool refreshCMB)
        {
            // Rebinding and selecting below would otherwise fire ShowSettings several times.
            // ShowSettings is called explicitly instead.
            _bRaiseEvent = false;
            // Clearing DataSource first makes the new table bind fresh. DisplayMember and
            // ValueMember are set after it.
            cmbDesignNames.DataSource = null;
            DataTable allLabelDesign = LabelDesignClass.GetAllDesign();
            cmbDesignNames.DataSource = allLabelDesign;
            // Items show the design name, and SelectedValue yields the ID column, which the rest
            // of the form casts to Guid.
            cmbDesignNames.DisplayMember = LabelDesignClass.Fields.DesignName.ToString();
            cmbDesignNames.ValueMember = LabelDesignClass.Fields.ID.ToString();
            if (refreshCMB)
            {
                // With refreshCMB true, the design GetCurrentDesign returns for the current
                // chattel and sale flags is selected. Without one, the first design is selected.
                DataTable table = LabelDesignClass.GetCurrentDesign(_isChattel, _isSale);
                if (table != null && table.Rows.Count > 0)
                {
                    cmbDesignNames.SelectedValue = (Guid)table.Rows[0][LabelDesignClass.Fields.ID.ToString()];
                    ShowSettings();
                }
                else
                {
                    // When the table is empty, nothing is selected and ShowSettings is not called,
                    // so the controls keep their earlier values.
                    if (cmbDesignNames.Items.Count > 0)
                    {
                        cmbDesignNames.SelectedIndex = 0;
                        ShowSettings();
                    }
                }
            }
            // Re-enabled last. Selection changes after this point run ShowSettings through the
            // combo handler again.
            _bRaiseEvent = true;
        }

        /// <summary>
        /// Fixed entries always come first. Customer and sale document number are listed only for
        /// sale designs. When GoodsGroup is null, only these fixed entries are shown.
        /// </summary>
        private void RefreshPropList()
        {
            // Rebuilt from scratch on each call, so the list always follows the flags of the
            // design loaded last.
            lstAllProps.Items.Clear();
            // اضافه کردن نام کالا
            ListBoxItem productCode = new ListBoxItem("نام کالا", BaseObjects.GoodNameIDForLabeling);
            lstAllProps.Items.Add(productCode);
            // اضافه کردن تامین کننده
            ListBoxItem supplierName = new ListBoxItem("تامین کننده", BaseObjects.SupplierIDForLabeling);
            lstAllProps.Items.Add(supplierName);
            if (_isSale)
            {
                // اضافه کردن مشتری
                ListBoxItem customerName = new ListBoxItem("مشتری", BaseObjects.CustomerIDForLabeling);
                lstAllProps.Items.Add(customerName);
                // اضافه کردن شماره سند فروش
                ListBoxItem SaleDocNumber = new ListBoxItem("شماره سند فروش", BaseObjects.SaleDocNumberIDForLabeling);
                lstAllProps.Items.Add(SaleDocNumber);
            }
            // GoodsGroup is only tested for null here. Its value is not otherwise used by this
            // method.
            if (BaseObjects.GoodsGroup == null)
            {
                return;
            }
            else
            {
                // Non-chattel designs list every property except the chattel serial. Chattel
                // designs list only that serial.
                if (!_isChattel)
                {
                    // Example: with properties A and B plus the chattel serial, a non-chattel
                    // design lists the fixed entries followed by A and B.
                    foreach (Classes.Goods.Property prop in Classes.Goods.Property.GetAllProps(true))
                    {
                        if (prop.PropertyID == BaseObjects.ChattelGoodSerial)
                            continue;
                        ListBoxItem item = new ListBoxItem(prop.PropertyName, prop.PropertyID);
                        lstAllProps.Items.Add(item);
                    }
                }
                else
                {
                    foreach (Classes.Goods.Property prop in Classes.Goods.Property.GetAllProps(true))
                    {
                        if (prop.PropertyID != BaseObjects.ChattelGoodSerial)
                            continue;
                        ListBoxItem item = new ListBoxItem(prop.PropertyName, prop.PropertyID);
                        lstAllProps.Items.Add(item);
                        // break stops at the first match, so at most one property is added here.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// نمایش تنظیمات طرح جاری
        /// </summary>
        private void ShowSettings()
        {
            // Width and height are mapped back to a cmbSize index. The order here must match both
            // the item list and Save. Example: width 45, height 15 selects index 0, shown as "15 *
            // 45". A pair with no match leaves cmbSize as it was. A field that fails to parse
            // reads as 0.
            if (cmbDesignNames.SelectedItem is DataRowView)
            {
                DataRowView selectedView = (DataRowView)cmbDesignNames.SelectedItem;
                int width;
                int.TryParse(selectedView.Row[LabelDesignClass.Fields.Width.ToString()].ToString(), out width);
                int height;
                int.TryParse(selectedView.Row[LabelDesignClass.Fields.Height.ToString()].ToString(), out height);
                // These are independent if statements, and all twelve pairs differ, so at most one
                // index is set.
                if (width == 45 && height == 15)
                {
                    cmbSize.SelectedIndex = 0;
                }
                if (width == 31 && height == 21)
                {
                    cmbSize.SelectedIndex = 1;
                }
                if (width == 35 && height == 25)
                {
                    cmbSize.SelectedIndex = 2;
                }
                if (width == 45 && height == 30)
                {
                    cmbSize.SelectedIndex = 3;
                }
                if (width == 40 && height == 25)
                {
                    cmbSize.SelectedIndex = 4;
                }
                if (width == 50 && height == 30)
                {
                    cmbSize.SelectedIndex = 5;
                }
                if (width == 55 && height == 45)
                {
                    cmbSize.SelectedIndex = 6;
                }
                if (width == 70 && height == 10)
                {
                    cmbSize.SelectedIndex = 7;
                }
                if (width == 50 && height == 25)
                {
                    cmbSize.SelectedIndex = 8;
                }
                if (width == 50 && height == 20)
                {
                    cmbSize.SelectedIndex = 9;
                }
                if (width == 55 && height == 50)
                {
                    cmbSize.SelectedIndex = 10;
                }

                // Index 11 is the A4 entry. Selecting it runs cmbSize_SelectedIndexChanged, which
                // forces nudRow to 1 and disables it before the stored row count is applied below.
                if (width == 31 && height == 17)
                {
                    cmbSize.SelectedIndex = 11;
                }
                int row;
                int.TryParse(selectedView.Row[LabelDesignClass.Fields.PrintCount.ToString()].ToString(), out row);
                // nudRow allows at most 3. A larger stored count disables the control instead of
                // setting it.
                if (row <= 3)
                {
                    // Setting Value runs nudCount_ValueChanged, which toggles nudSpace. During a
                    // refresh, _bRaiseEvent is false, so that handler leaves _saved alone.
                    nudRow.Value = (decimal)row;
                }
                else
                {
                    // nudRow keeps its previous value. Only cmbSize_SelectedIndexChanged, for a
                    // non-A4 size, enables it again.
                    nudRow.Enabled = false;
                }
                bool rightToLeft;
                // bool.TryParse accepts "True" or "False" in any letter case. Any other text reads
                // as false.
                bool.TryParse(selectedView.Row[LabelDesignClass.Fields.RightToLeft.ToString()].ToString(), out rightToLeft);
                chkRightToLeft.Checked = rightToLeft;

                bool withSleep;
                bool.TryParse(selectedView.Row[LabelDesignClass.Fields.WithSleep.ToString()].ToString(), out withSleep);
                chkWithSleep.Checked = withSleep;
                
                // The chattel and sale flags must be read before RefreshPropList, which builds the
                // available list from them.
                bool.TryParse(selectedView.Row[LabelDesignClass.Fields.IsChattel.ToString()].ToString(), out _isChattel);
                bool.TryParse(selectedView.Row[LabelDesignClass.Fields.IsSale.ToString()].ToString(), out _isSale);
                int space;
                int.TryParse(selectedView.Row[LabelDesignClass.Fields.Space.ToString()].ToString(), out space);
                // nudSpace accepts 0 to 5. Assigning a different value here runs
                // nudSpace_ValueChanged.
                nudSpace.Value = (decimal)space;
                // The stored printer is matched by its name text against the items filled by
                // btnRefreshPrints_Click.
                cmbPrinters.Text = selectedView.Row[LabelDesignClass.Fields.PrinterName.ToString()].ToString();
                RefreshPropList();
            }
            // The selected properties are rebuilt from storage on every call, so unsaved additions
            // and removals are lost.
            lstSelectedProps.Items.Clear();
            // Stored property IDs for the selected design are read in table row order. Each goes
            // through SelectProp, so IDs it cannot resolve are dropped.
            DataTable labelProps = LabelingPropsClass.GetProps((Guid)cmbDesignNames.SelectedValue);
            for (int i = 0; i < labelProps.Rows.Count; i++)
            {
                SelectProp((Guid)labelProps.Rows[i][LabelingPropsClass.Fields.PropID.ToString()]);
            }
        }

        /// <summary>
        /// Returns false when no design is selected, no printer is chosen or the update fails. Only
        /// a true result means both the design fields and its properties were written.
        /// </summary>
        private bool Save()
        {
            // No message is shown for this case. btnDesignLabel_Click then stays on this form.
            if (!(cmbDesignNames.SelectedValue is Guid))
                return false;

            // Only the printer is validated. An empty or blank name stops the save before anything
            // is written.
            if (cmbPrinters.Text.Trim() == string.Empty)
            {
                MyMessageBox.Show("لطفا نوع چاپگر را مشخص نمایید", "هشدار", MyMessageBoxIcon.Warning);
                return false;
            }
            // The index-to-size table must mirror ShowSettings and the cmbSize item order. An
            // index with no entry saves width and height as 0.
            int selectedWidth = 0;
            int selectedHeight = 0;
            if (cmbSize.SelectedIndex == 0)
            {
                selectedWidth = 45;
                selectedHeight = 15;
            }
            if (cmbSize.SelectedIndex == 1)
            {
                selectedWidth = 31;
                selectedHeight = 21;
            }
            if (cmbSize.SelectedIndex == 2)
            {
                selectedWidth = 35;
                selectedHeight = 25;
            }
            if (cmbSize.SelectedIndex == 3)
            {
                selectedWidth = 45;
                selectedHeight = 30;
            }
            if (cmbSize.SelectedIndex == 4)
            {
                selectedWidth = 40;
                selectedHeight = 25;
            }
            if (cmbSize.SelectedIndex == 5)
            {
                selectedWidth = 50;
                selectedHeight = 30;
            }
            if (cmbSize.SelectedIndex == 6)
            {
                selectedWidth = 55;
                selectedHeight = 45;
            }
            if (cmbSize.SelectedIndex == 7)
            {
                selectedWidth = 70;
                selectedHeight = 10;
            }
            if (cmbSize.SelectedIndex == 8)
            {
                selectedWidth = 50;
                selectedHeight = 25;
            }
            if (cmbSize.SelectedIndex == 9)
            {
                selectedWidth = 50;
                selectedHeight = 20;
            }
            if (cmbSize.SelectedIndex == 10)
            {
                selectedWidth = 55;
                selectedHeight = 50;
            }

            // Example: index 11, the A4 entry, saves width 31 and height 17. ShowSettings maps
            // that pair back to index 11.
            if (cmbSize.SelectedIndex == 11)
            {
                selectedWidth = 31;
                selectedHeight = 17;
            }
            // The design name comes from the combo text and is passed with every setting. A failed
            // update returns before the property list is touched.
            MethodReturn result = LabelDesignClass.Update((Guid)cmbDesignNames.SelectedValue, cmbDesignNames.Text,
                                                          selectedWidth,
                                                          selectedHeight, (int)nudRow.Value, cmbPrinters.Text,
                                                          (int)nudSpace.Value, chkRightToLeft.Checked,chkWithSleep.Checked,
                                                          _isChattel, _isSale);
            if (!result.WorkProperly)
            {
                MyMessageBox.Show(result.Message, "خطا", MyMessageBoxIcon.Error);
                return false;
            }

            // Insert runs for every selected property, including ones already stored. The
            // collected IDs are then passed to Delete with the design ID.
            ArrayList props = new ArrayList();
            foreach (ListBoxItem item in lstSelectedProps.Items)
            {
                LabelingPropsClass.Insert((Guid)cmbDesignNames.SelectedValue, item.ID);
                props.Add(item.ID);
            }
            LabelingPropsClass.Delete((Guid)cmbDesignNames.SelectedValue, props);
            MyMessageBox.Show(MyStrings.Default.SaveSuccessFull, "ذخیره تنظیمات", MyMessageBoxIcon.Information);
            // _saved is set before the refresh. Unguarded change handlers that fire while
            // reloading can clear it again.
            _saved = true;
            // Reselects a design by the current flags and redisplays its settings from storage,
            // including the stored property list.
            RefreshDesighnNames(true);
            return true;
        }

        #endregion

        #region Dispose
        /// <summary>
        /// Clears the single instance so Constructor creates a new form next time.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            _labelingSettingFormInstance = null;
            base.OnClosed(e);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// InitializeComponent never assigns it, so Dispose skips it while it stays null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Limited to 1 through 3 in InitializeComponent. ShowSettings tests stored counts against
        /// that upper bound.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudRow;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ListBox lstAllProps;
        private System.Windows.Forms.ListBox lstSelectedProps;
        private Janus.Windows.EditControls.UIButton btnAdd;
        private Janus.Windows.EditControls.UIButton btnRemove;
        private UserControls.Engin.MyJanusButtonUserControl btnCancel;
        private UserControls.Engin.MyJanusButtonUserControl btnOk;
        private UserControls.Engin.MyJanusButtonUserControl btnDesignLabel;
        private Janus.Windows.EditControls.UIButton btnDeleteDesign;
        private Janus.Windows.EditControls.UIButton btnEditDesign;
        private Janus.Windows.EditControls.UIButton btnNewDesign;
        private UserControls.Engin.MyComboBoxUserControl cmbDesignNames;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label8;
        private UserControls.Engin.MyComboBoxUserControl cmbPrinters;
        private Janus.Windows.EditControls.UIButton btnRefreshPrints;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// The order of its items defines the indices that ShowSettings and Save map to widths and
        /// heights.
        /// </summary>
        private UserControls.Engin.MyComboBoxUserControl cmbSize;
        /// <summary>
        /// Limited to 0 through 5, and starts disabled until nudRow goes above 1.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudSpace;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private UserControls.Engin.MyCheckedBoxUserControl chkRightToLeft;
        /// <summary>
        /// Starts checked, so the control shows pacing enabled until a design is loaded.
        /// </summary>
        private UserControls.Engin.MyCheckedBoxUserControl chkWithSleep;

        /// <summary>
        /// Wires each handler. nudRow goes to nudCount_ValueChanged, btnOk to btnSave_Click and
        /// btnCancel to btnExit_Click. btnCancel is also the form's CancelButton, so Esc runs the
        /// same exit path.
        /// </summary>
        private void InitializeComponent()
        {
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.nudRow = new System.Windows.Forms.NumericUpDown();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.lstAllProps = new System.Windows.Forms.ListBox();
            this.lstSelectedProps = new System.Windows.Forms.ListBox();
            this.btnRemove = new Janus.Windows.EditControls.UIButton();
            this.btnAdd = new Janus.Windows.EditControls.UIButton();
            this.btnCancel = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnOk = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnDesignLabel = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnDeleteDesign = new Janus.Windows.EditControls.UIButton();
            this.btnEditDesign = new Janus.Windows.EditControls.UIButton();
            this.btnNewDesign = new Janus.Windows.EditControls.UIButton();
            this.cmbDesignNames = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            this.label1 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbPrinters = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            this.btnRefreshPrints = new Janus.Windows.EditControls.UIButton();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbSize = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            this.nudSpace = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.chkRightToLeft = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkWithSleep = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            ((System.ComponentModel.ISupportInitialize)(this.nudRow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSpace)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(573, 97);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "تعداد ردیف:";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(573, 128);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "ویژگی ها:";
            // 
            // nudRow
            // 
            this.nudRow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nudRow.Location = new System.Drawing.Point(483, 93);
            this.nudRow.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nudRow.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRow.Name = "nudRow";
            this.nudRow.Size = new System.Drawing.Size(84, 21);
            this.nudRow.TabIndex = 6;
            this.nudRow.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudRow.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRow.ValueChanged += new System.EventHandler(this.nudCount_ValueChanged);
            // 
            // folderBrowserDialog1
            // 
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // lstAllProps
            // 
            this.lstAllProps.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lstAllProps.FormattingEnabled = true;
            this.lstAllProps.Location = new System.Drawing.Point(352, 123);
            this.lstAllProps.Name = "lstAllProps";
            this.lstAllProps.Size = new System.Drawing.Size(215, 251);
            this.lstAllProps.TabIndex = 8;
            // 
            // lstSelectedProps
            // 
            this.lstSelectedProps.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lstSelectedProps.FormattingEnabled = true;
            this.lstSelectedProps.Location = new System.Drawing.Point(15, 123);
            this.lstSelectedProps.Name = "lstSelectedProps";
            this.lstSelectedProps.Size = new System.Drawing.Size(215, 251);
            this.lstSelectedProps.TabIndex = 11;
            // 
            // btnRemove
            // 
            this.btnRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRemove.Image = global::ValvoTo.Properties.Resources.NormalS;
            this.btnRemove.ImageSize = new System.Drawing.Size(32, 24);
            this.btnRemove.Location = new System.Drawing.Point(251, 255);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(75, 29);
            this.btnRemove.TabIndex = 10;
            this.btnRemove.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.Image = global::ValvoTo.Properties.Resources.Previouse;
            this.btnAdd.ImageSize = new System.Drawing.Size(32, 24);
            this.btnAdd.Location = new System.Drawing.Point(251, 220);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 29);
            this.btnAdd.TabIndex = 9;
            this.btnAdd.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.No;
            this.btnCancel.Image = global::ValvoTo.Properties.Resources.Exit;
            this.btnCancel.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
            this.btnCancel.ImageSize = new System.Drawing.Size(24, 24);
            this.btnCancel.Location = new System.Drawing.Point(171, 386);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(95, 30);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "خروج";
            this.btnCancel.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnCancel.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.btnOk.Image = global::ValvoTo.Properties.Resources.OK;
            this.btnOk.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
            this.btnOk.ImageSize = new System.Drawing.Size(24, 24);
            this.btnOk.Location = new System.Drawing.Point(373, 386);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(95, 30);
            this.btnOk.TabIndex = 12;
            this.btnOk.Text = "تایید";
            this.btnOk.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnOk.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDesignLabel
            // 
            this.btnDesignLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnDesignLabel.Image = global::ValvoTo.Properties.Resources.Desighn;
            this.btnDesignLabel.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
            this.btnDesignLabel.ImageSize = new System.Drawing.Size(24, 24);
            this.btnDesignLabel.Location = new System.Drawing.Point(272, 386);
            this.btnDesignLabel.Name = "btnDesignLabel";
            this.btnDesignLabel.Size = new System.Drawing.Size(95, 30);
            this.btnDesignLabel.TabIndex = 13;
            this.btnDesignLabel.Text = "طراحی لیبل";
            this.btnDesignLabel.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnDesignLabel.Click += new System.EventHandler(this.btnDesignLabel_Click);
            // 
            // btnDeleteDesign
            // 
            this.btnDeleteDesign.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteDesign.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnDeleteDesign.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnDeleteDesign.HighlightActiveButton = false;
            this.btnDeleteDesign.Image = global::ValvoTo.Properties.Resources.Delete;
            this.btnDeleteDesign.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Left;
            this.btnDeleteDesign.Location = new System.Drawing.Point(153, 12);
            this.btnDeleteDesign.Name = "btnDeleteDesign";
            this.btnDeleteDesign.Size = new System.Drawing.Size(22, 22);
            this.btnDeleteDesign.TabIndex = 3;
            this.btnDeleteDesign.ToolTipText = "حذف طرح";
            this.btnDeleteDesign.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnDeleteDesign.Click += new System.EventHandler(this.btnDeleteDesign_Click);
            // 
            // btnEditDesign
            // 
            this.btnEditDesign.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEditDesign.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnEditDesign.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnEditDesign.HighlightActiveButton = false;
            this.btnEditDesign.Image = global::ValvoTo.Properties.Resources.Edit;
            this.btnEditDesign.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Left;
            this.btnEditDesign.Location = new System.Drawing.Point(182, 12);
            this.btnEditDesign.Name = "btnEditDesign";
            this.btnEditDesign.Size = new System.Drawing.Size(22, 22);
            this.btnEditDesign.TabIndex = 2;
            this.btnEditDesign.ToolTipText = "ویرایش نام طرح";
            this.btnEditDesign.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnEditDesign.Click += new System.EventHandler(this.btnEditDesign_Click);
            // 
            // btnNewDesign
            // 
            this.btnNewDesign.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNewDesign.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnNewDesign.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnNewDesign.HighlightActiveButton = false;
            this.btnNewDesign.Image = global::ValvoTo.Properties.Resources.New;
            this.btnNewDesign.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Left;
            this.btnNewDesign.Location = new System.Drawing.Point(211, 12);
            this.btnNewDesign.Name = "btnNewDesign";
            this.btnNewDesign.Size = new System.Drawing.Size(22, 22);
            this.btnNewDesign.TabIndex = 1;
            this.btnNewDesign.ToolTipText = "طرح جدید";
            this.btnNewDesign.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnNewDesign.Click += new System.EventHandler(this.btnNewDesign_Click);
            // 
            // cmbDesignNames
            // 
            this.cmbDesignNames.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbDesignNames.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbDesignNames.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbDesignNames.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDesignNames.FormattingEnabled = true;
            this.cmbDesignNames.IsForce = true;
            this.cmbDesignNames.Location = new System.Drawing.Point(251, 12);
            this.cmbDesignNames.Name = "cmbDesignNames";
            this.cmbDesignNames.Property = null;
            this.cmbDesignNames.Size = new System.Drawing.Size(316, 21);
            this.cmbDesignNames.TabIndex = 0;
            this.cmbDesignNames.SelectedIndexChanged += new System.EventHandler(this.cmbDesignNames_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(573, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 13);
            this.label1.TabIndex = 16;
            this.label1.Text = "نام طرح:";
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(573, 71);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(35, 13);
            this.label8.TabIndex = 24;
            this.label8.Text = "چاپگر:";
            // 
            // cmbPrinters
            // 
            this.cmbPrinters.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbPrinters.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbPrinters.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbPrinters.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrinters.FormattingEnabled = true;
            this.cmbPrinters.IsForce = false;
            this.cmbPrinters.Location = new System.Drawing.Point(251, 66);
            this.cmbPrinters.Name = "cmbPrinters";
            this.cmbPrinters.Property = null;
            this.cmbPrinters.Size = new System.Drawing.Size(316, 21);
            this.cmbPrinters.TabIndex = 5;
            this.cmbPrinters.SelectedIndexChanged += new System.EventHandler(this.cmbPrinters_SelectedIndexChanged);
            // 
            // btnRefreshPrints
            // 
            this.btnRefreshPrints.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefreshPrints.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnRefreshPrints.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnRefreshPrints.HighlightActiveButton = false;
            this.btnRefreshPrints.Image = global::ValvoTo.Properties.Resources.Refresh;
            this.btnRefreshPrints.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Left;
            this.btnRefreshPrints.ImageSize = new System.Drawing.Size(22, 22);
            this.btnRefreshPrints.Location = new System.Drawing.Point(204, 63);
            this.btnRefreshPrints.Name = "btnRefreshPrints";
            this.btnRefreshPrints.Size = new System.Drawing.Size(30, 27);
            this.btnRefreshPrints.TabIndex = 15;
            this.btnRefreshPrints.ToolTipText = "به روز رسانی";
            this.btnRefreshPrints.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnRefreshPrints.Click += new System.EventHandler(this.btnRefreshPrints_Click);
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(573, 44);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 13);
            this.label4.TabIndex = 27;
            this.label4.Text = "اندازه:";
            // 
            // cmbSize
            // 
            this.cmbSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbSize.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbSize.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSize.FormattingEnabled = true;
            this.cmbSize.IsForce = false;
            this.cmbSize.Items.AddRange(new object[] {
            "15 * 45",
            "21 * 31",
            "25 * 35",
            "30 * 45",
            "25 * 40",
            "30 * 50",
            "45 * 55",
            "10 * 45",
            "25 * 50",
            "20 * 50",
            "55 * 50",
            "17 * 31(A4)"});
            this.cmbSize.Location = new System.Drawing.Point(483, 39);
            this.cmbSize.Name = "cmbSize";
            this.cmbSize.Property = null;
            this.cmbSize.Size = new System.Drawing.Size(84, 21);
            this.cmbSize.TabIndex = 4;
            this.cmbSize.SelectedIndexChanged += new System.EventHandler(this.cmbSize_SelectedIndexChanged);
            // 
            // nudSpace
            // 
            this.nudSpace.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nudSpace.Enabled = false;
            this.nudSpace.Location = new System.Drawing.Point(296, 93);
            this.nudSpace.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudSpace.Name = "nudSpace";
            this.nudSpace.Size = new System.Drawing.Size(84, 21);
            this.nudSpace.TabIndex = 7;
            this.nudSpace.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudSpace.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudSpace.ValueChanged += new System.EventHandler(this.nudSpace_ValueChanged);
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(382, 97);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(95, 13);
            this.label5.TabIndex = 28;
            this.label5.Text = "فاصله بین ردیف ها:";
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(247, 97);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(50, 13);
            this.label6.TabIndex = 30;
            this.label6.Text = "میلی متر";
            // 
            // chkRightToLeft
            // 
            this.chkRightToLeft.AutoSize = true;
            this.chkRightToLeft.Location = new System.Drawing.Point(392, 42);
            this.chkRightToLeft.Name = "chkRightToLeft";
            this.chkRightToLeft.Property = null;
            this.chkRightToLeft.Size = new System.Drawing.Size(86, 17);
            this.chkRightToLeft.TabIndex = 31;
            this.chkRightToLeft.Text = "چپ به راست";
            this.chkRightToLeft.UseVisualStyleBackColor = true;
            this.chkRightToLeft.Visible = false;
            // 
            // chkWithSleep
            // 
            this.chkWithSleep.AutoSize = true;
            this.chkWithSleep.Checked = true;
            this.chkWithSleep.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkWithSleep.Location = new System.Drawing.Point(88, 67);
            this.chkWithSleep.Name = "chkWithSleep";
            this.chkWithSleep.Property = null;
            this.chkWithSleep.Size = new System.Drawing.Size(110, 17);
            this.chkWithSleep.TabIndex = 32;
            this.chkWithSleep.Text = "ارسال چاپ با وقفه";
            this.chkWithSleep.UseVisualStyleBackColor = true;
            // 
            // LabelingSettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(639, 426);
            this.Controls.Add(this.chkWithSleep);
            this.Controls.Add(this.chkRightToLeft);
            this.Controls.Add(this.nudSpace);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmbSize);
            this.Controls.Add(this.btnRefreshPrints);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.cmbPrinters);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnDeleteDesign);
            this.Controls.Add(this.btnEditDesign);
            this.Controls.Add(this.btnNewDesign);
            this.Controls.Add(this.cmbDesignNames);
            this.Controls.Add(this.btnDesignLabel);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.lstSelectedProps);
            this.Controls.Add(this.lstAllProps);
            this.Controls.Add(this.nudRow);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label6);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LabelingSettingForm";
            this.Text = "تنظیمات لیبلینگ";
            this.Activated += new System.EventHandler(this.LabelingSettingForm_Activated);
            this.Load += new System.EventHandler(this.LabelingSettingForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudRow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSpace)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

  


    }
}
