/*
 * Runs the customer-maintenance screen. A grid lists customers, and selecting a row copies its
 * cells into the edit panel through DoEdit; the toolbar's New, Edit, Save, Delete, Cancel, Search
 * and Refresh handlers move the screen between modes through SetMode, which enables or clears the
 * panel and the grid. A save goes AllowSave → CSClass.Insert or CSClass.Update → group membership
 * → grid refresh and reselection → SetMode(Saved). Several fields carry state between these
 * handlers: _bRaiseEvent mutes grid selection while a refresh reloads rows,
 * _showSelectCustomerMessage controls the warning raised by the SelectedCustomerID getter,
 * _lastCode holds the customer code, and _dtExteraCellPhones carries the extra mobile numbers from
 * DoEdit or the extra-phones dialog into the save. Constructor hands out one shared instance,
 * which OnClosed releases.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ValvoTo.Classes.Global;
using ValvoTo.UserControls.Engin;
using ValvoTo.UserControls.Engin.PersianCalenderCombo;
using ValvoTo.Classes.CS;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using Janus.Windows.GridEX;
using ValvoTo.Classes.Moein;
using ValvoTo.Classes.SMS;
using ValvoTo.Forms.SMS;
using ValvoTo.Properties;
using MyMessageBoxNamespace;

namespace ValvoTo.Forms.CS
{
    /// <summary>
    /// فرم مشتریان
    /// </summary>
    public partial class ManageCustomersForm : ValvoTo.Forms.Global.BaseInfoForInheritForm
    {
        /// <summary>
        /// Shared instance that Constructor returns. OnClosed sets it back to null, so the next
        /// Constructor call builds a new form. The two public constructors do not register
        /// themselves here.
        /// </summary>
        private static ManageCustomersForm _manageCustomersFormInstance;
        /// <summary>
        /// شناسه مشتری انتخاب شده
        /// </summary>
        private Guid _selecteCustomerID;
        /// <summary>
        /// Reading this property has a side effect. When the stored ID is Guid.Empty and
        /// _showSelectCustomerMessage is true, it shows a warning box before returning. Handlers
        /// driven by grid selection or mouse clicks clear that flag first, so they fail silently
        /// instead.
        /// </summary>
        private Guid SelectedCustomerID
        {
            get
            {
                if (_selecteCustomerID == Guid.Empty && _showSelectCustomerMessage)
                    MyMessageBox.Show("لطفا ابتدا مشتری مورد نظر را انتخاب نمایید", "مشتری نامشخص", MyMessageBoxIcon.Warning);

                // The stored value is returned whether or not the warning was shown. Callers still
                // have to compare it with Guid.Empty themselves.
                return _selecteCustomerID;
            }

            // The setter only stores the value and never shows a message, so resetting to
            // Guid.Empty stays silent.
            set
            { _selecteCustomerID = value; }
        }
        /// <summary>
        /// شناسه مشتری ارسال شده
        /// </summary>
        public Guid SentCustomerID { get; set; }

        /// <summary>
        /// Customer code used by the insert or update call and shown in lblLastCode. GetLastCode
        /// fills it with either the first unused code or the highest existing code. The save path
        /// overwrites it with the code it actually writes.
        /// </summary>
        private long _lastCode;
        /// <summary>
        /// Turned off around DoEdit(false) calls from grid events so the SelectedCustomerID getter
        /// does not pop up a warning while the user is only browsing.
        /// </summary>
        private bool _showSelectCustomerMessage = true;
        /// <summary>
        /// Set to false while Refresh reloads the grid, so the SelectionChanged events fired by
        /// reloading do not push rows into the edit panel.
        /// </summary>
        private bool _bRaiseEvent = true;
        /// <summary>
        /// True only until the first refresh finishes. This makes a customer passed in through
        /// SentCustomerID open in Edit mode once; later refreshes show the full list.
        /// </summary>
        private bool _showSentCustomer = true;
        /// <summary>
        /// DoEdit sets this to false when a customer belongs to another store. It is passed to
        /// CSClass.Update, and DoEdit also disables nebCode while it is false. SetMode sets it back
        /// to true in the resting modes.
        /// </summary>
        private bool _editCode = true;
        /// <summary>
        /// One-row table with the CP1–CP3 and CPLN1–CPLN3 columns. SetMode's reset sets it to null,
        /// and the save then sends empty strings for all six values unless DoEdit or the
        /// extra-phones dialog has filled it in the meantime.
        /// </summary>
        private DataTable _dtExteraCellPhones;

        // ctor.
        public ManageCustomersForm()
        {
            InitializeComponent();
            // The designer turns every toolbar button on, including Print. No print handler is
            // attached, so Print is hidden here.
            toolbar1.PrintButtonVisible = false;

            // The grid lives inside the navigation user control, so its events are wired in code
            // here rather than in the designer.
            exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.SelectionChanged += new EventHandler(MainGridEX_SelectionChanged);
            exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.RowDoubleClick += new RowActionEventHandler(MainGridEX_RowDoubleClick);
            // Mouse clicks reload the panel even when SelectionChanged does not fire, for example
            // when the user clicks the row that is already current.
            exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.MouseClick += ExtendedGridEXView_MouseClick;
            // Hierarchical mode lets child tables show under customer rows. This is why
            // SetSelectedRowID may have to walk up to a parent record row.
            exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.Hierarchical = true;
        }
        /// <summary>
        /// Opens the form focused on one customer. It does the same wiring as the default
        /// constructor and then stores the ID, which the first refresh in Load uses to show that
        /// customer alone and open it in Edit mode. This instance is not stored in the shared
        /// field.
        /// </summary>
        public ManageCustomersForm(Guid sentCustomerID)
        {
            InitializeComponent();

            //حذف چاپ
            toolbar1.PrintButtonVisible = false;

            exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.SelectionChanged += new EventHandler(MainGridEX_SelectionChanged);
            exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.MouseClick += ExtendedGridEXView_MouseClick;
            exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.RowDoubleClick += new RowActionEventHandler(MainGridEX_RowDoubleClick);
            exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.Hierarchical = true;

            SentCustomerID = sentCustomerID;
        }
        /// <summary>
        /// متد Factory
        /// ایجاد یک شی از کلاس
        /// </summary>
        /// <returns>یک شی آماده و معتبر از کلاس</returns>
        public static ManageCustomersForm Constructor()
        {
            // Factory for the single shared form. The first call creates the form. Later calls
            // activate the existing form and return it, and the caller is still responsible for
            // showing it.
            if (_manageCustomersFormInstance == null)
            {
                _manageCustomersFormInstance = new ManageCustomersForm();
            }
            else
            {
                _manageCustomersFormInstance.Activate();
            }
            return _manageCustomersFormInstance;
        }
        /// <summary>
        /// Order matters here. The code label is filled first, then the birthday picker gets its
        /// default date. The refresh then loads the grid, may open the sent customer, and sets the
        /// toolbar mode. Permission and server checks come last and adjust individual controls.
        /// </summary>
        private void ManageCustomersForm_Load(object sender, EventArgs e)
        {
            GetLastCode();

            // defDt starts as the current time and is passed by ref, so the converter can
            // overwrite it with the fixed Persian-calendar default used for the
            // birthday/establishment picker.
            DateTime defDt = DateTime.Now;
            ConvertDate.ConvertPersianDateToDominiDate("1360/01/01", ref defDt);
            pccBirthday_Estabilish_Date.CurrentDate = defDt;

            // در ابتدای باز شدن فرم، باید اطلاعات نمایش داده شوند
            toolbar1.RaiseRefreshEvent();

            // chkIsBoth, which marks a customer as also being a supplier, stays enabled only when
            // the user has both insert and delete permission on suppliers. Failing either check
            // disables it.
            if (!ValvoTo.Classes.Global.CheckUserPermission.CheckPermission(ClassesNameEnum.Supplier, UserAllowsEnum.AllowInsert, "تامین کنندگان", false))
                chkIsBoth.Enabled = false;
            if (!ValvoTo.Classes.Global.CheckUserPermission.CheckPermission(ClassesNameEnum.Supplier, UserAllowsEnum.AllowDelete, "تامین کنندگان", false))
                chkIsBoth.Enabled = false;
            // Club-edit permission only matters for customers shared through the center server, so
            // the check box is shown only when that connection is configured.
            chkAllowClubEdit.Visible = GlobalSettingsClass.IsConnectToCenterServer;


            // When RV2.Maduls.Pak equals 1, the group checklist is disabled here. SetMode ends by
            // setting the checklist's Enabled from CenterServerClass.GroupCustomerInCenterServer,
            // so the next mode change decides its state again.
            if (RV2.Maduls.Pak == 1)
            {
                //گروه های عضو
                showGroupsOfCustomerCHKLUserControl1.Enabled = false;
            }
        }
        private void toolbar1_RefreshButtonClick(object obj, EventArgs e)
        {
            // In the designer there is no data layer, so the refresh does nothing.
            if (ValvoToUtilityClass.DesighnMode)
                return;
            try
            {
                // Mutes MainGridEX_SelectionChanged while the grid reloads. Without this, each
                // reload would run DoEdit on whatever row became current.
                _bRaiseEvent = false;
                // بروز رسانی گروه مشتریان
                showGroupsOfCustomerCHKLUserControl1.RefreshList(false);
                // Reloads the full customer list. The sent-customer branch below may then replace
                // it with a single customer.
                exgrxWithNavigationUserControl1.RefreshGrid(ClassesNameEnum.Customers, null, false);

                // On the first refresh of a form opened with a customer ID, the grid is reduced to
                // that customer, moved to its row, and opened for editing. Every other refresh
                // ends in None mode with a cleared panel.
                if (SentCustomerID != Guid.Empty && _showSentCustomer)
                {
                    DataTable dt = CSClass.GetCS(SentCustomerID);
                    //نمایش موجودی ها
                    CSClass.SetGridCustomer(exgrxWithNavigationUserControl1.ExtendedGridEXView, lblNotPermissionForUsers, 0, 0, false, false, true, dt);

                    if (exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.RowCount > 0)
                    {
                        // Moves to the first row so SetSelectedRowID and DoEdit have a current
                        // record. If the grid came back empty, DoEdit finds no row and leaves the
                        // mode unchanged.
                        exgrxWithNavigationUserControl1.ExtendedGridEXView.MoveTo(0);
                    }
                    DoEdit(true);
                }
                else
                {
                    SetMode(ToolbarMode.None);
                }

                // After this point the sent customer is no longer forced into the grid. Later
                // refreshes, including the one after a save, show the whole list.
                _showSentCustomer = false;
                _bRaiseEvent = true;
            }
            catch (Exception ex)
            {
                // Errors are logged. If an exception is thrown before the reset above,
                // _bRaiseEvent stays false and grid selection stops loading rows.
                LogExceptions.LogThis("ManageCustomersForm", "toolbar1_RefreshButtonClick", ex, true);
            }
        }
        /// <summary>
        /// Updates the code label so the user sees the next free or last code, then enters New
        /// mode. New mode clears the panel and locks the grid.
        /// </summary>
        private void toolbar1_NewButtonClick(object obj, EventArgs e)
        {
            GetLastCode();
            SetMode(ToolbarMode.New);
        }
        private void toolbar1_CancelButtonClick(object obj, EventArgs e)
        {
            SetMode(ToolbarMode.Cancel);
        }
        /// <summary>
        /// Reads the current grid row into SelectedCustomerID. Reading the property below shows the
        /// select-a-customer warning when no record row is current.
        /// </summary>
        private void toolbar1_DeleteButtonClick(object obj, EventArgs e)
        {
            // ابتدا ردیف مشخص می شود
            SetSelectedRowID();
            // پاک شود
            if (SelectedCustomerID != Guid.Empty)
            {
                // The row is removed only after the user confirms with Yes.
                if (MyMessageBox.Show(ValvoToUtilityClass.GetDeleteMessage("مشتری"), "حذف", MyMessageBoxButton.YesNo, MyMessageBoxIcon.Question) == DialogResult.Yes)
                {
                    MethodReturn mr = CSClass.Delete(SelectedCustomerID, false);
                    // On success the panel is cleared through Delete mode. The grid is reloaded
                    // only when the RefreshCSGridAfterEditOrDelete setting is on, so otherwise the
                    // deleted row stays visible until the next refresh.
                    if (mr.WorkProperly)// با موفقیت حذف شده باشد
                    {
                        SetMode(ToolbarMode.Delete);
                        if (ValvoTo.Properties.Settings.Default.RefreshCSGridAfterEditOrDelete)
                            toolbar1.RaiseRefreshEvent();
                        // Clears the ID through the silent setter, so no warning follows.
                        SelectedCustomerID = Guid.Empty;
                    }
                    else
                    {
                        // Uses the data layer's own message when it gives one, otherwise a generic
                        // failure text.
                        if (!string.IsNullOrEmpty(mr.Message))
                            MyMessageBox.Show(mr.Message, "خطا", MyMessageBoxIcon.Error);
                        else
                            MyMessageBox.Show(MyStrings.Default.DeleteStopUnknownReason, "خطا", MyMessageBoxIcon.Error);
                    }
                }
            }
        }
        private void toolbar1_EditButtonClick(object obj, EventArgs e)
        {
            // Refreshes the code label before DoEdit, because DoEdit copies _lastCode into
            // lblLastCode.
            GetLastCode();
            // DoEdit(true) may refuse and return without changing mode, for example when the
            // customer belongs to another store and club editing is not allowed.
            DoEdit(true);
        }
        private void toolbar1_SaveButtonClick(object obj, EventArgs e)
        {
            // Nothing is written unless the required fields, the duplicate-mobile check in New
            // mode and the opening-balance direction all pass.
            if (AllowSave())
            {
                // برای اینکه بتوانیم شماره ردیف جدید را داشته باشیم
                MethodReturn mr = new MethodReturn();
                // --------------------------------------------
                // نوع مشتری
                string typeString = string.Empty;
                // The two type radios share a container, so at most one is checked. If neither is
                // checked, the type string stays empty.
                if (rdoPerson.Checked)
                {
                    typeString = MyStrings.Default.Person;
                }
                if (rdoLegalPerson.Checked)
                {
                    typeString = MyStrings.Default.Legalperson;
                }
                // --------------------------------------------
                // جنسیت
                string sexString = string.Empty;
                // Sex is sent only from a radio that is both checked and enabled. If DoEdit
                // cleared both radios, an empty string is sent.
                if (rdoMale.Checked && rdoMale.Enabled)
                {
                    sexString = MyStrings.Default.Male;
                }
                if (rdoFmale.Checked && rdoFmale.Enabled)
                {
                    sexString = MyStrings.Default.Fmale;
                }

                // //تاریخ تولد/تاسیس

                string birthday = string.Empty;
                // The birthday is sent only when the check box is ticked and the conversion
                // reports success. A converted string longer than 10 characters keeps only its
                // first 10; otherwise the converted text is used as it is.
                if (chkHaseBirthday.Checked && ConvertDate.ConvertDominiDateToPersianDate(ref birthday, pccBirthday_Estabilish_Date.CurrentDate) && birthday.Length > 10)
                {
                    birthday = birthday.Substring(0, 10);
                }

                string cp1 = string.Empty;
                string cpln1 = string.Empty;
                string cp2 = string.Empty;
                string cpln2 = string.Empty;
                string cp3 = string.Empty;
                string cpln3 = string.Empty;

                // The extra numbers come from row 0 of the table filled by DoEdit or the
                // extra-phones dialog. A null or empty table leaves all six values empty.
                if (_dtExteraCellPhones != null && _dtExteraCellPhones.Rows.Count > 0)
                {
                    cp1 = _dtExteraCellPhones.Rows[0][CSClass.Fields.CP1.ToString()].ToString();
                    cpln1 = _dtExteraCellPhones.Rows[0][CSClass.Fields.CPLN1.ToString()].ToString();
                    cp2 = _dtExteraCellPhones.Rows[0][CSClass.Fields.CP2.ToString()].ToString();
                    cpln2 = _dtExteraCellPhones.Rows[0][CSClass.Fields.CPLN2.ToString()].ToString();
                    cp3 = _dtExteraCellPhones.Rows[0][CSClass.Fields.CP3.ToString()].ToString();
                    cpln3 = _dtExteraCellPhones.Rows[0][CSClass.Fields.CPLN3.ToString()].ToString();
                }

                // --------------------------------------------
                if (toolbar1.Mode == ToolbarMode.New)
                {
                    #region اگر کد را پر نکرد، آخرین کد را میگیریم + 1 و ثبت خواهد شد
                    // A non-zero code typed by the user wins. long.TryParse sets _lastCode to 0 if
                    // the text fails to parse. With no code typed, the first unused code is used
                    // when UseEmptyCodesForCS is on; otherwise the highest code plus one. For
                    // example, a last code of 125 gives 126.
                    if (nebCode.Value != 0)
                    {
                        long.TryParse(nebCode.Text, out _lastCode);
                    }
                    else
                    {
                        if (GlobalSettingsClass.UseEmptyCodesForCS)
                            _lastCode = CSClass.GetCSEmptyCode();
                        else
                        {
                            _lastCode = CSClass.GetCSLastCode();
                            _lastCode++;
                        }
                    }
                    #endregion

                    string meli_code = string.Empty;
                    string eco_code = string.Empty;
                    // txtMelliCode holds one value whose meaning depends on the type. For a legal
                    // person it is sent as the economy code and the national-code argument stays
                    // empty; for anyone else it is the reverse.
                    if (rdoLegalPerson.Checked)
                    {
                        eco_code = txtMelliCode.Text;
                    }
                    else
                    {
                        meli_code = txtMelliCode.Text;
                    }
                    // --------------------------------------------
                    mr = CSClass.Insert(Guid.Empty, _lastCode, typeString, txtName.Text, txtLName.Text, txtPhone1.Text, txtPhone2.Text, txtCellPhone.Text, txtFax.Text, txtEmail.Text,
                        birthday, sexString, meli_code, txtAddress.Text,
                        pccMemberDate.CurrentDate, txtDescription.Text
                                , (Int64)nebCredit.Value, (Int64)nebUsageCredit.Value,
                        true, chkIsBoth.Checked, false, chkActive.Checked,
                        0, 0,
                        cp1, cp2, cp3, cpln1, cpln2, cpln3, GlobalSettingsClass.StoreID, true, chkAllowClubEdit.Checked, chkCanCredit.Checked, false, 0, "", "", eco_code);

                    // The new row's ID comes back in mr.InsertedRowID. The welcome SMS, the
                    // opening balance and the group save below all key on it.
                    if (mr.WorkProperly)// با موفقیت اضافه شده باشد
                    {
                        //پیام تبریک ارسال پیام
                        if (!SMSSettingsClass.DontSend)
                            if (GlobalSettingsClass.RegCSSMS != string.Empty && txtCellPhone.Text.Trim() != string.Empty)
                                if (MyMessageBox.Show("آیا مایل به ارسال پیام خوش آمد گویی میباشید؟", "ارسال پیام", MyMessageBoxButton.YesNo, MyMessageBoxIcon.Question) == DialogResult.Yes)
                                    CSClass.SendWelcomeSMS(mr.InsertedRowID);

                        // Remembers the new customer's ID on the form.
                        SentCustomerID = mr.InsertedRowID;

                        // افزودن مانده حساب
                        if (nebFirstAccount.Value > 0)
                        {
                            // An opening balance is posted only when a positive amount was entered
                            // in New mode. The creditor radio places the amount in the first
                            // amount argument of MoeinClass.Insert, and the debtor radio places it
                            // in the second.
                            MethodReturn mr2 = new MethodReturn();
                            if (rdoCreditor.Checked)
                            {
                                mr2 = MoeinClass.Insert("مانده حساب اول دوره", (long)nebFirstAccount.Value, 0, (int)DBTables.CS, mr.InsertedRowID, 0, Guid.Empty, 0, Guid.Empty, Guid.Empty, false);
                            }
                            if (rdoDebtor.Checked)
                            {
                                mr2 = MoeinClass.Insert("مانده حساب اول دوره", 0, (long)nebFirstAccount.Value, (int)DBTables.CS, mr.InsertedRowID, 0, Guid.Empty, 0, Guid.Empty, Guid.Empty, false);
                            }
                            // The ledger row's ID is linked back to the customer only when the
                            // ledger insert succeeded and returned a non-empty ID.
                            if (mr2.WorkProperly && mr2.InsertedRowID != Guid.Empty)
                            {
                                CSClass.InsertFirstAccountMoeinID(mr.InsertedRowID, mr2.InsertedRowID);
                            }
                        }
                    }
                }
                // Reading SelectedCustomerID here can show the select-a-customer warning. With no
                // ID, nothing is updated and mr keeps its default state, which leads to the error
                // branch at the end.
                if (toolbar1.Mode == ToolbarMode.Edit)
                {
                    if (SelectedCustomerID != Guid.Empty)
                    {
                        #region اگر کد را پر نکرد، آخرین کد را میگیریم + 1 و ثبت خواهد شد
                        // The code is resolved the same way as for an insert, so clearing the code
                        // box on an existing customer assigns a new free or next code.
                        if (nebCode.Value != 0)
                        {
                            long.TryParse(nebCode.Text, out _lastCode);
                        }
                        else
                        {
                            if (GlobalSettingsClass.UseEmptyCodesForCS)
                                _lastCode = CSClass.GetCSEmptyCode();
                            else
                            {
                                _lastCode = CSClass.GetCSLastCode();
                                _lastCode++;
                            }
                        }
                        #endregion

                        string meli_code = string.Empty;
                        string eco_code = string.Empty;
                        if (rdoLegalPerson.Checked)
                        {
                            eco_code = txtMelliCode.Text;
                        }
                        else
                        {
                            meli_code = txtMelliCode.Text;
                        }
                        // Compared with Insert, this call passes -1 where Insert passes 0 for two
                        // numeric arguments, and it passes _editCode, which is false for customers
                        // owned by another store.
                        mr = CSClass.Update(SelectedCustomerID, _lastCode, typeString, txtName.Text, txtLName.Text, txtPhone1.Text, txtPhone2.Text, txtCellPhone.Text, txtFax.Text, txtEmail.Text,
                        birthday, sexString, meli_code, txtAddress.Text,
                        pccMemberDate.CurrentDate, txtDescription.Text
                                , (Int64)nebCredit.Value, (Int64)nebUsageCredit.Value,
                        true, chkIsBoth.Checked, false, chkActive.Checked,
                        -1, -1,
                        cp1, cp2, cp3, cpln1, cpln2, cpln3, true, chkAllowClubEdit.Checked, _editCode, chkCanCredit.Checked, 0, "", "", eco_code);
                        if (mr.WorkProperly)
                        {
                            // The ID returned by Update becomes the key for the group save and the
                            // row search below.
                            SentCustomerID = mr.InsertedRowID;
                        }
                    }
                }
                // This block runs for both insert and edit once the data call has succeeded.
                if (mr.WorkProperly)//با موفقیت اضافه یا ویرایش شده باشد
                {
                    // Groups are saved locally only when the center server does not own group
                    // membership. If the checklist's Save returns false and a default group is
                    // configured, the customer is put into that default group.
                    if (!CenterServerClass.GroupCustomerInCenterServer)
                        //گروه های مشتری
                        if (!showGroupsOfCustomerCHKLUserControl1.Save(mr.InsertedRowID) && GlobalSettingsClass.DefaultCustomerGroup != Guid.Empty)
                            ConCustomerGroupsClass.Insert(GlobalSettingsClass.DefaultCustomerGroup, mr.InsertedRowID);

                    // A new customer always triggers a grid refresh so its row appears. Edits
                    // refresh only when the setting asks for it. Because _showSentCustomer is
                    // already false, this refresh shows the full list.
                    if (toolbar1.Mode == ToolbarMode.New || ValvoTo.Properties.Settings.Default.RefreshCSGridAfterEditOrDelete)
                    {
                        toolbar1.RaiseRefreshEvent();

                        // جستجو برای یافتن ردیف جدید و انتخاب ان
                        try
                        {
                            // Scans every grid row for the saved ID and moves to the first match.
                            // Any exception during the scan is swallowed, and the selection stays
                            // where the refresh left it.
                            for (int i = 0; i < exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.RowCount; i++)
                            {
                                if ((Guid)exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.GetRow(i).Cells[CSClass.Fields.CSID.ToString()].Value == mr.InsertedRowID)
                                {
                                    exgrxWithNavigationUserControl1.ExtendedGridEXView.MoveTo(i);
                                    break;
                                }
                            }
                        }
                        catch
                        {

                        }
                    }
                    // Saved mode clears and locks the panel and unlocks the grid.
                    SetMode(ToolbarMode.Saved);
                }
                else
                {
                    // Shows the data layer's message or a generic save-failure text. The form
                    // keeps its New or Edit mode so the user can correct the input.
                    if (!string.IsNullOrEmpty(mr.Message))
                        MyMessageBox.Show(mr.Message, "خطا", MyMessageBoxIcon.Error);
                    else
                        MyMessageBox.Show(MyStrings.Default.SaveStopUnknownReason, "خطا", MyMessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// The settings dialog is modal and disposed afterward. The code label is refreshed after
        /// it closes.
        /// </summary>
        private void toolbar1_SettingsButtonClick(object obj, EventArgs e)
        {
            CSSMSTextForm csf = new CSSMSTextForm();
            csf.ShowDialog();
            csf.Dispose();
            GetLastCode();
        }
        private void toolbar1_HelpButtonClick(object obj, EventArgs e)
        {
            // The help form is shown modeless and is not kept by this form.
            Forms.Help.CustomersHelpForm chf = new Forms.Help.CustomersHelpForm();
            chf.Show();
        }
        private void toolbar1_ExitButtonClick(object obj, EventArgs e)
        {
            // Close raises FormClosing, where the toolbar decides whether leaving is allowed.
            this.Close();
        }

        private void MainGridEX_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            // Double-clicking a row opens it for editing, with the same store checks as the Edit
            // button.
            DoEdit(true);
        }
        private void MainGridEX_SelectionChanged(object sender, EventArgs e)
        {
            // Ignored while a refresh is reloading rows.
            if (!_bRaiseEvent)
            {
                return;
            }

            // Loads the row into the panel without changing mode. The warning flag is lowered so
            // an empty selection stays silent, then restored for later explicit actions.
            _showSelectCustomerMessage = false;
            DoEdit(false);
            _showSelectCustomerMessage = true;
        }
        /// <summary>
        /// Same as the selection handler but without the _bRaiseEvent guard, so clicks always
        /// reload the panel from the current row.
        /// </summary>
        private void ExtendedGridEXView_MouseClick(object sender, MouseEventArgs e)
        {
            _showSelectCustomerMessage = false;
            DoEdit(false);
            _showSelectCustomerMessage = true;
        }
        /// <summary>
        /// Runs when rdoPerson becomes checked and also when it becomes unchecked because
        /// rdoLegalPerson was chosen. Both branches swap which name box is mandatory and re-run
        /// CheckForcing so the required-field marking updates at once.
        /// </summary>
        private void rdoPerson_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoPerson.Checked)
            {
                lblBirthDay.Visible = true;
                lblEstablishmentDate.Visible = false;

                txtLName.IsForce = true;
                txtName.IsForce = false;
                txtLName.CheckForcing();
                txtName.CheckForcing();
                label18.Text = "کد ملی:";
                lblFName.Text = "نام:";
                lblLName.Text = "نام خانوادگی:";
            }
            else
            {
                // Switching to a legal person makes the first name box mandatory and the last name
                // optional. The date label switches to the establishment-date label.
                lblBirthDay.Visible = false;
                lblEstablishmentDate.Visible = true;
                txtLName.IsForce = false;
                txtName.IsForce = true;
                txtLName.CheckForcing();
                txtName.CheckForcing();
                label18.Text = "کد اقتصادی:";
                // Clears txtMelliCode when switching to a legal person, so a national code is not
                // saved as an economy code. DoEdit sets the type before filling this box for the
                // same reason.
                txtMelliCode.Text = string.Empty;

                lblFName.Text = "نام شرکت/فروشگاه:";
                lblLName.Text = "نام طرف کاری:";
            }
        }

        private void btnSendMessage_Click(object sender, EventArgs e)
        {
            // The manual SMS dialog is opened only when a mobile number is present; otherwise a
            // warning is shown.
            if (txtCellPhone.Text != String.Empty)
            {
                SendManualSMSForm smsf = new SendManualSMSForm(txtCellPhone.Text);
                smsf.ShowDialog();
                smsf.Dispose();
            }
            else
                MyMessageBox.Show("شماره تلفن همراه نامشخص است", "هشدار", MyMessageBoxIcon.Warning);
        }

        private void btnAddCellPhone_Click(object sender, EventArgs e)
        {
            // Passes in the current table, which may be null, and takes back the dialog's
            // DataSource after it closes, whatever button closed it. The result is sent on the
            // next save.
            AddCSExteraCellPhonesForm acef = new AddCSExteraCellPhonesForm(_dtExteraCellPhones);
            acef.ShowDialog();
            _dtExteraCellPhones = acef.DataSource;
            acef.Dispose();
        }

        private void toolbar1_SearchButtonClick(object obj, EventArgs e)
        {
            // Asks the toolbar to cancel first. If the form is still in New or Edit afterward, the
            // search is skipped.
            toolbar1.RaiseCancelEvent();
            if (toolbar1.Mode != ToolbarMode.New && toolbar1.Mode != ToolbarMode.Edit)
            {
                QuichSearchCustomersForm qscf = new QuichSearchCustomersForm(ValvoTo.UserControls.Global.ListTextBoxUserControl.ItemTypeEnum.Customers);
                // On OK with a chosen ID, the grid is reduced to that customer. Otherwise only the
                // toolbar mode is set to None; SetMode is not called, so the panel is not cleared.
                if (qscf.ShowDialog() == DialogResult.OK && qscf.SelectedID != Guid.Empty)
                {
                    DataTable dt = CSClass.GetCS(qscf.SelectedID);
                    //نمایش موجودی ها
                    CSClass.SetGridCustomer(exgrxWithNavigationUserControl1.ExtendedGridEXView, lblNotPermissionForUsers, 0, 0, false, false, true, dt);
                }
                else
                {
                    toolbar1.Mode = ToolbarMode.None;
                }
            }
        }
        private void chkHaseBirthday_CheckedChanged(object sender, EventArgs e)
        {
            // The date picker accepts input only while the has-birthday box is ticked, which
            // matches the save rule that sends a birthday only in that case.
            pccBirthday_Estabilish_Date.Enabled = chkHaseBirthday.Checked;
        }

        private void ManageCustomersForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // If the toolbar does not yet allow leaving, it is asked to run its exit logic with
            // the close reason. The close is then cancelled unless that logic changed AllowExit to
            // true.
            if (!toolbar1.AllowExit)
            {
                toolbar1.RaiseExitEvent(e.CloseReason);
            }
            e.Cancel = !toolbar1.AllowExit;
        }
        /// <summary>
        /// گرفتن آخرین کد مشتری
        /// </summary>
        private void GetLastCode()
        {
                // Both branches set _lastCode and a matching caption. The first shows the first
                // unused code, the second the highest code in use. In either case the value shown
                // is the one the save path may use, before the plus one applied when codes are not
                // reused.
                if (GlobalSettingsClass.UseEmptyCodesForCS)
                {
                    lblLastCodeLabel.Text = "اولین کد خالی:";
                    _lastCode = ValvoTo.Classes.CS.CSClass.GetCSEmptyCode();
                }
                else
                {
                    lblLastCodeLabel.Text  = "آخرین کد:";
                    _lastCode = ValvoTo.Classes.CS.CSClass.GetCSLastCode();
                }
            lblLastCode.Text = _lastCode.ToString();
        }
        /// <summary>
        /// Returns the grid row treated as the current customer and stores its CSID in
        /// SelectedCustomerID. When the current row is not a record, such as a group header, the ID
        /// becomes empty and null is returned.
        /// </summary>
        private GridEXRow SetSelectedRowID()
        {
            try
            {
                Janus.Windows.GridEX.GridEXRow selectedRow = null;
                if (exgrxWithNavigationUserControl1.ExtendedGridEXView.CurrentRow == null || exgrxWithNavigationUserControl1.ExtendedGridEXView.CurrentRow.RowType != Janus.Windows.GridEX.RowType.Record)
                {
                    SelectedCustomerID = Guid.Empty;
                    return null;
                }

                // تعیین سطر مشخص شده
                if (exgrxWithNavigationUserControl1.ExtendedGridEXView.CurrentRow != null)
                {
                    // When the current row's table has exactly one child table, the current row is
                    // used directly. Otherwise the code walks up the parents and stops at the
                    // first record row, or at the top if none is found.
                    if (exgrxWithNavigationUserControl1.ExtendedGridEXView.CurrentRow.Table.ChildTables.Count == 1)
                        selectedRow = exgrxWithNavigationUserControl1.ExtendedGridEXView.CurrentRow;
                    else // چند جدولی است
                    {
                        selectedRow = exgrxWithNavigationUserControl1.ExtendedGridEXView.CurrentRow;
                        while (selectedRow.Parent != null)
                        {
                            selectedRow = selectedRow.Parent;
                            if (selectedRow.RowType == RowType.Record)
                                break;
                        }
                    }
                }
                // The ID is accepted only when the row's table has a CSID column and the cell
                // holds a Guid. A child-table row that lacks this column leaves the ID empty but
                // is still returned.
                if (selectedRow != null)
                {
                    // در حالت چندجدولی هم مقدارش به اشتباه پر شده ولی اینجا که چک میکنیم و مجددا نال می شود دیگر به اشتباه مقدار نخواهد گرفت

                    if (selectedRow.Table.Columns[CSClass.Fields.CSID.ToString()] != null)
                        if (selectedRow.Cells[CSClass.Fields.CSID.ToString()].Value != null)
                            if (selectedRow.Cells[CSClass.Fields.CSID.ToString()].Value is Guid)
                            {
                                SelectedCustomerID = (Guid)selectedRow.Cells[CSClass.Fields.CSID.ToString()].Value;
                                return selectedRow;
                            }
                }
                SelectedCustomerID = Guid.Empty;
                return selectedRow;
            }
            catch (Exception ex)
            {
                // On an exception the error is logged and null is returned. SelectedCustomerID
                // keeps whatever value it had before.
                LogExceptions.LogThis("ManageCustomer", "SetSelectedRowID", ex, false);
                return null;
            }
        }
        /// <param name="setMode">آیا مد باید فعال شود یا خیر</param>
        private void DoEdit(bool setMode)
        {
            try
            {
                Janus.Windows.GridEX.GridEXRow selectedRow = SetSelectedRowID();
                if (SelectedCustomerID != Guid.Empty && selectedRow != null)
                {
                    if (setMode)
                    {
                        // Group membership is synced only when actually opening for edit, not on
                        // every selection change.
                        CSClass.SyncCustomerGroup(SelectedCustomerID);
                    }

                    // Reset for each row. The store check below may turn it off again.
                    _editCode = true;

                    bool allowForClub = false;
                    // The club flag is read only when the grid has that column. An unparsable
                    // value leaves it false.
                    if (exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.RootTable.Columns[CSClass.Fields.AllowClubEdit.ToString()] != null)
                        bool.TryParse(exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[CSClass.Fields.AllowClubEdit.ToString()].Value.ToString(), out allowForClub);

                    #region حالت ویرایش بدون اجاره

                    // The ownership check runs only when opening for edit while connected to the
                    // center server. Browsing always fills the panel.
                    if (setMode && GlobalSettingsClass.IsConnectToCenterServer)
                    {
                        bool storeIdFound = false;
                        if (exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.RootTable.Columns[CSClass.Fields.StoreID.ToString()] != null)
                        {
                            if (exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[CSClass.Fields.StoreID.ToString()].Value is Guid)
                            {
                                storeIdFound = true;
                                Guid customerStoreID = (Guid)exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[CSClass.Fields.StoreID.ToString()].Value;
                                // A customer with an empty store ID, or with this store's ID, is
                                // editable. Any other store makes the code read-only, and without
                                // club permission the edit is refused.
                                if (customerStoreID != Guid.Empty && customerStoreID != GlobalSettingsClass.StoreID)
                                {
                                    _editCode = false;
                                    if (!allowForClub)
                                    {
                                        DataTable dtCenterStoreInfo = null;
                                        // Store details are fetched only when the center server
                                        // answers. Otherwise the generic refusal text is shown.
                                        if (DataBaseClass.CheckConnectionToCenterServer(GlobalSettingsClass.CenterServerAddress, GlobalSettingsClass.CenterServerPass, false))
                                            dtCenterStoreInfo = CenterServerClass.GetStoreInfo(customerStoreID);
                                        if (dtCenterStoreInfo != null && dtCenterStoreInfo.Rows.Count > 0)
                                        {
                                            MyMessageBox.Show("این مشتری متعلق به فروشگاه (" + dtCenterStoreInfo.Rows[0][CenterServerClass.StoreFields.StoreName.ToString()] + ") واقع در (" + dtCenterStoreInfo.Rows[0][CenterServerClass.StoreFields.StoreAddress.ToString()] + ") میباشد و شما اجازه ویرایش مشخصات آن را ندارید", "هشدار", MyMessageBoxIcon.Warning);
                                        }
                                        else
                                        {
                                            MyMessageBox.Show("این مشتری متعلق به فروشگاه شما نمی باشد و شما اجازه ویرایش مشخصات آن را ندارید", "هشدار", MyMessageBoxIcon.Warning);
                                        }
                                        // Returns before filling the panel, so the previous values
                                        // and the mode stay as they were.
                                        return;
                                    }
                                }
                            }
                        }
                        // A missing StoreID column, or a value that is not a Guid, is treated as a
                        // foreign customer unless club editing is allowed. A Guid.Empty value
                        // counts as found and passes.
                        if (!storeIdFound && !allowForClub)
                        {
                            MyMessageBox.Show("این مشتری متعلق به فروشگاه شما نمی باشد و شما اجازه ویرایش مشخصات آن را ندارید", "هشدار", MyMessageBoxIcon.Warning);
                            return;
                        }
                    }
                    #endregion

                    // Rebuilds the extra-phones table as one row from the grid, so saving without
                    // opening the dialog sends the stored numbers back unchanged.
                    _dtExteraCellPhones = new DataTable();
                    _dtExteraCellPhones.Columns.Add(CSClass.Fields.CP1.ToString());
                    _dtExteraCellPhones.Columns.Add(CSClass.Fields.CP2.ToString());
                    _dtExteraCellPhones.Columns.Add(CSClass.Fields.CP3.ToString());
                    _dtExteraCellPhones.Columns.Add(CSClass.Fields.CPLN1.ToString());
                    _dtExteraCellPhones.Columns.Add(CSClass.Fields.CPLN2.ToString());
                    _dtExteraCellPhones.Columns.Add(CSClass.Fields.CPLN3.ToString());

                    DataRow dr = _dtExteraCellPhones.NewRow();
                    dr[CSClass.Fields.CP1.ToString()] = exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[CSClass.Fields.CP1.ToString()].Value.ToString();
                    dr[CSClass.Fields.CP2.ToString()] = exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[CSClass.Fields.CP2.ToString()].Value.ToString();
                    dr[CSClass.Fields.CP3.ToString()] = exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[CSClass.Fields.CP3.ToString()].Value.ToString();
                    dr[CSClass.Fields.CPLN1.ToString()] = exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[CSClass.Fields.CPLN1.ToString()].Value.ToString();
                    dr[CSClass.Fields.CPLN2.ToString()] = exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[CSClass.Fields.CPLN2.ToString()].Value.ToString();
                    dr[CSClass.Fields.CPLN3.ToString()] = exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[CSClass.Fields.CPLN3.ToString()].Value.ToString();
                    _dtExteraCellPhones.Rows.Add(dr);
                    // Shows _lastCode as it stands, which is the value from the last GetLastCode
                    // or save.
                    lblLastCode.Text = _lastCode.ToString();

                    // بروز رسانی گروه مشتری
                    showGroupsOfCustomerCHKLUserControl1.CustomerID = SelectedCustomerID;

                    decimal code = 0;
                    // An unparsable code cell leaves code at 0.
                    decimal.TryParse(exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[CSClass.Fields.CSCode.ToString()].Value.ToString(), out code);

                    //پیشوند کد مشتریان
                    if (_editCode)
                    {
                        nebCode.Enabled = true;
                        // When connected to the center server, stored codes carry a store prefix
                        // of CustomerPreCodeCount digits that is stripped for display. For
                        // example, with a count of 3, code 101045 shows as "045". Codes no longer
                        // than the prefix are shown whole.
                        if (GlobalSettingsClass.IsConnectToCenterServer)
                        {
                            if (code.ToString().Length > GlobalSettingsClass.CustomerPreCodeCount)
                                nebCode.Text = code.ToString().Substring(GlobalSettingsClass.CustomerPreCodeCount, code.ToString().Length - GlobalSettingsClass.CustomerPreCodeCount);
                            else
                                nebCode.Value = code;
                        }
                        else
                            nebCode.Value = code;
                    }
                    else
                        nebCode.Enabled = false;

                    // IsSupllier
                    bool chkBothBool = false;
                    // A value that does not parse as a boolean leaves the supplier box unchecked.
                    bool.TryParse(exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[CSClass.Fields.IsSupplier.ToString()].Value.ToString(), out chkBothBool);
                    chkIsBoth.Checked = chkBothBool;

                    // Type
                    string type = exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[CSClass.Fields.Type.ToString()].Value.ToString();
                    // Any type other than the person string selects the legal-person radio. This
                    // runs rdoPerson_CheckedChanged, which must happen before txtMelliCode is
                    // filled below.
                    if (type == MyStrings.Default.Person)
                        rdoPerson.Checked = true;
                    else
                        rdoLegalPerson.Checked = true;

                    // Birthday
                    string birthdayString = exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[CSClass.Fields.Birthday.ToString()].Value.ToString();
                    // The box is unticked first so an empty birthday leaves it off. A non-empty
                    // value ticks it, which enables the picker, and then sets the date.
                    chkHaseBirthday.Checked = false;
                    if (birthdayString != string.Empty)
                    {
                        chkHaseBirthday.Checked = true;
                        DateTime dt = DateTime.Now;
                        ConvertDate.ConvertPersianDateToDominiDate(birthdayString, ref dt);
                        pccBirthday_Estabilish_Date.CurrentDate = dt;
                    }

                    // MemberDate
                    string MemberDateString = exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[CSClass.Fields.MemberDate.ToString()].Value.ToString();
                    // Starts as the current time and is handed to the converter by ref.
                    DateTime MemberDateDt = DateTime.Now;
                    ConvertDate.ConvertPersianDateToDominiDate(MemberDateString, ref MemberDateDt);
                    pccMemberDate.CurrentDate = MemberDateDt;

                    txtName.Text = exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[CSClass.Fields.Name.ToString()].Value.ToString();
                    txtLName.Text = exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[CSClass.Fields.LName.ToString()].Value.ToString();

                    //Sex
                    string sex = exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[CSClass.Fields.Sex.ToString()].Value.ToString();
                    // A value matching neither string clears both radios. The next save then sends
                    // an empty sex string.
                    if (sex == MyStrings.Default.Fmale)
                    {
                        rdoFmale.Checked = true;
                    }
                    else if (sex == MyStrings.Default.Male)
                    {
                        rdoMale.Checked = true;
                    }
                    else rdoMale.Checked = rdoFmale.Checked = false;

                    // Phone, e-mail, address, description and credit values are copied straight
                    // from the cell text.
                    txtPhone1.Text = exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[CSClass.Fields.Phone1.ToString()].Value.ToString();
                    txtPhone2.Text = exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[CSClass.Fields.Phone2.ToString()].Value.ToString();
                    txtCellPhone.Text = exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[CSClass.Fields.CellPhone.ToString()].Value.ToString();
                    txtFax.Text = exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[CSClass.Fields.Fax.ToString()].Value.ToString();
                    txtEmail.Text = exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[CSClass.Fields.EMail.ToString()].Value.ToString();

                    txtAddress.Text = exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[CSClass.Fields.Address.ToString()].Value.ToString();
                    txtDescription.Text = exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[CSClass.Fields.Description.ToString()].Value.ToString();

                    nebCredit.Text = exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[CSClass.Fields.TotalCredit.ToString()].Value.ToString();
                    nebUsageCredit.Text = exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[CSClass.Fields.UsageCredit.ToString()].Value.ToString();

                    // Persons show the national code and all other types show the economy code,
                    // matching how the save path splits this box.
                    if (type == MyStrings.Default.Person)
                    {
                        //MelliCode
                        txtMelliCode.Text = exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[CSClass.Fields.MelliCode.ToString()].Value.ToString();
                    }
                    else
                    {
                        //MelliCode
                        txtMelliCode.Text = exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[CSClass.Fields.EconomyCode.ToString()].Value.ToString();
                    }

                    // Each flag falls back to false when its cell does not parse as a boolean.
                    bool ActiveBool = false;
                    bool.TryParse(exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[CSClass.Fields.Active.ToString()].Value.ToString(), out ActiveBool);
                    chkActive.Checked = ActiveBool;

                    bool AllowClubEditBool = false;
                    bool.TryParse(exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[CSClass.Fields.AllowClubEdit.ToString()].Value.ToString(), out AllowClubEditBool);
                    chkAllowClubEdit.Checked = AllowClubEditBool;

                    bool CanCreditBool = false;
                    bool.TryParse(exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[CSClass.Fields.CanCredit.ToString()].Value.ToString(), out CanCreditBool);
                    chkCanCredit.Checked = CanCreditBool;

                    // Only an explicit edit request changes the toolbar mode. Browsing just fills
                    // the read-only panel.
                    if (setMode)
                        SetMode(ToolbarMode.Edit);
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged, and the panel may be left partly filled.
                LogExceptions.LogThis("ManageCustomerForm", "DoEdit", ex, true);
            }
        }
        /// <summary>
        /// بررسی تکمیل بودن کنترل های اجباری
        /// </summary>
        private bool AllowSave()
        {
            bool AllowSaveBool = true;

            if (toolbar1.Mode == ToolbarMode.New)
            {
                #region شماره تلفن همراه نباید تکراری باشد
                // The duplicate-mobile check runs only for new customers with at least 9
                // characters. It compares the last 9 characters, so an 11-character number is
                // checked without its first two. An exception in the check is swallowed and the
                // save goes on.
                if (txtCellPhone.Text != string.Empty && txtCellPhone.Text.Length >= 9)
                {
                    try
                    {
                        if (CSClass.CheckDuplicatCellPhone(txtCellPhone.Text.Substring(txtCellPhone.Text.Length - 9)))
                        {
                            MyMessageBox.Show("قبلا یک مشتری با این تلفن همراه ثبت شده است: " + Environment.NewLine + txtCellPhone.Text, "تلفن همراه", MyMessageBoxIcon.Warning);
                            return false;
                        }
                    }
                    catch
                    {

                    }
                }

                #endregion
            }

            // بررسی تمام کنترل های کاربر
            foreach (Control con in pnlControls.Controls)
            {
                // Only direct children of pnlControls are examined. Boxes inside pnlPerson or
                // panel1 are not reached by this loop.
                if (con is MyTextBoxUserControl)
                {
                    MyTextBoxUserControl mTBUC = (con as MyTextBoxUserControl);
                    if (mTBUC.IsForce && mTBUC.Text.Trim() == string.Empty)
                    {
                        mTBUC.CheckForcing();
                        AllowSaveBool = false;
                    }
                }
                if (con is MyNumberEditBoxUserControl)
                {
                    MyNumberEditBoxUserControl mNBU = (con as MyNumberEditBoxUserControl);
                    // A number box counts as missing when its own IsFill reports false.
                    if (!mNBU.IsFill)
                    {
                        mNBU.CheckForcing();
                        AllowSaveBool = false;
                    }
                }
            }

            //نام خانوادگی حقیقی
            if (rdoPerson.Checked && txtLName.Text.Trim() == string.Empty)
            {
                // txtLName sits inside pnlPerson, which the loop above does not enter, so the
                // person's last name is checked here separately.
                txtLName.CheckForcing();
                AllowSaveBool = false;
            }

            // اگر اجازه ذخیره بودن وجود نداشت، پیغامی داده شود
            if (!AllowSaveBool)
            {
                // Returns false after a single message listing no specific field. The flagged
                // boxes show which ones failed.
                MyMessageBox.Show(MyStrings.Default.PleaseFillTextBox, MyStrings.Default.ValuesIsNull, MyMessageBoxIcon.Warning);
                return AllowSaveBool;
            }
            // A positive opening balance needs a debit or credit direction; otherwise the save
            // would post nothing for it.
            if (nebFirstAccount.Value > 0 && !rdoCreditor.Checked && !rdoDebtor.Checked)
            {
                MyMessageBox.Show("لطفا ماهیت مانده حساب اول دوره را مشخص نمایید", "هشدار", MyMessageBoxIcon.Warning);
                return false;
            }
            return AllowSaveBool;
        }
        /// <summary>
        /// Sets the toolbar mode and the panel and grid state to match. New and the four resting
        /// modes also clear the inputs. The group checklist's Enabled is recomputed on every call.
        /// </summary>
        private void SetMode(ToolbarMode toolbarMode)
        {
            // درمد طراح نباید مد قرار داده یا نمایش داده شوند
            if (ValvoToUtilityClass.DesighnMode)
                return;

            toolbar1.Mode = toolbarMode;

            bool ResetBool = false;
            switch (toolbarMode)
            {
                case ToolbarMode.New:
                    ResetBool = true;

                    pnlControls.Enabled = true;
                    // Focus goes to the code box so the user can type a code or leave it at zero
                    // to get the next one.
                    nebCode.Focus();

                    toolbar1.EditButtonEnabled = false;
                    exgrxWithNavigationUserControl1.Enabled = false;
                    // New customers get buy-on-credit ticked and the opening-balance controls
                    // enabled.
                    chkCanCredit.Checked = rdoDebtor.Enabled = rdoCreditor.Enabled = nebFirstAccount.Enabled = true;
                    break;

                case ToolbarMode.Edit:
                    pnlControls.Enabled = true;
                    nebCode.Focus();

                    exgrxWithNavigationUserControl1.Enabled = false;
                    toolbar1.EditButtonEnabled = false;
                    // The opening balance is only posted on insert, so its controls are locked
                    // while editing.
                    rdoCreditor.Enabled = rdoDebtor.Enabled = nebFirstAccount.Enabled = false;
                    break;

                case ToolbarMode.None:
                case ToolbarMode.Cancel:
                case ToolbarMode.Delete:
                case ToolbarMode.Saved:
                    ResetBool = true;

                    pnlControls.Enabled = false;
                    toolbar1.EditButtonEnabled = true;
                    exgrxWithNavigationUserControl1.Enabled = true;
                    // Clears any other-store lock that DoEdit set.
                    _editCode = true;
                    break;
            }

            if (ResetBool)
            {
                // پاک کردن تمام تکست باکس های زیر سری
                _dtExteraCellPhones = null;

                // Only direct children of pnlControls are cleared. This is why txtLName, which
                // sits inside pnlPerson, is cleared separately below.
                foreach (Control con in pnlControls.Controls)
                {
                    // ایا تکست باکس است
                    if (con is MyTextBoxUserControl)
                    {
                        con.Text = string.Empty;
                    }
                }

                foreach (Control con in pnlControls.Controls)
                {
                    //ایا تکست باکس اعداد است
                    if (con is MyNumberEditBoxUserControl)
                    {
                        // Number boxes get empty text, not "0".
                        con.Text = string.Empty;
                    }
                }
                txtLName.Text = string.Empty;

                //Sex
                rdoMale.Checked = true;

                // New entries default to today's membership date and to an active,
                // non-club-editable customer. The type radios and chkCanCredit are left as they
                // were.
                pccMemberDate.CurrentDate = DateTime.Now;

                showGroupsOfCustomerCHKLUserControl1.Clear();

                chkIsBoth.Checked = false;
                chkHaseBirthday.Checked = false;

                chkActive.Checked = true;

                chkAllowClubEdit.Checked=false;

                // Neither direction is selected after a reset, so AllowSave forces the user to
                // pick one if a balance is entered.
                rdoCreditor.Checked = rdoDebtor.Checked = false;
            }
            // The checklist stays disabled while the center server owns group membership.
            showGroupsOfCustomerCHKLUserControl1.Enabled = !CenterServerClass.GroupCustomerInCenterServer;
        }
        protected override void OnClosed(EventArgs e)
        {
            // Only the shared instance clears the static field, so a form built with a customer ID
            // does not release the singleton.
            if (_manageCustomersFormInstance == this)
            {
                _manageCustomersFormInstance.Dispose(true);
                _manageCustomersFormInstance = null;
            }
            base.OnClosed(e);
        }
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container, if there is one, before the base class
            // disposes the controls.
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }
    }
}
