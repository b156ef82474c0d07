/*
 * Runs a Windows Forms screen that lists suppliers in a hierarchical grid, with marketer rows
 * nested under them, and creates, edits and deletes supplier records. The toolbar events drive the
 * flow. Refresh loads the grid through CSClass. A selection or click fills the inputs through
 * SetSelectedRowID and DoEdit. New and Edit unlock the input panel through SetMode. Save checks
 * the inputs with AllowSave, then calls CSClass.Insert or Update, and for a new supplier may post
 * an opening balance through MoeinClass. _bRaiseEvent mutes grid selection during reloads,
 * _showSelectCustomerMessage mutes the empty-selection warning, and _lastCode carries the code
 * shown and saved.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ValvoTo.Classes;
using ValvoTo.Classes.CS;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Moein;
using ValvoTo.Forms.Global;
using ValvoTo.Forms.SMS;
using ValvoTo.UserControls.Engin;
using ValvoTo.UserControls.Global;
using Janus.Windows.GridEX;
using MyMessageBoxNamespace;

namespace ValvoTo.Forms.CS
{
    /// <summary>
    /// Each instance moves between the toolbar modes None, New, Edit, Saved, Cancel and Delete.
    /// SetMode sets how the input panel, grid and buttons behave for each of them.
    /// </summary>
    public class ManageSupplierForm : BaseInfoForInheritForm
    {
        #region Design Mode

        /// <summary>
        /// Single shared instance handed out by Constructor(). OnClosed disposes it and sets it
        /// back to null, so the next call builds a fresh form.
        /// </summary>
        private static ManageSupplierForm _manageSupplierFormInstance; //for single Instanse        

        /// <summary>
        /// نمایش پیام انتخاب تامین کننده
        /// </summary>
        bool _showSelectCustomerMessage = true;

        /// <summary>
        /// اگر سطر انتخاب شده تغییر پیدا کند این متغیر برای مشخص کردن ایونت ساخته شده است که آیا ایونت فراخوانی شود یا خیر
        /// </summary>
        bool _bRaiseEvent = true;

        /// <summary>
        /// آیدی بازاریاب انتخاب شده
        /// </summary>
        private Guid _selectedMarketerID;

        /// <summary>
        /// آیندی تامین کننده 
        /// </summary>
        private Guid _selectedSupplierID;

        /// <summary>
        /// آیندی تامین کنندگان انتخاب شده
        /// </summary>
        private Guid SelectedSupplierID
        {
            // Stores the ID with no check. Callers assign Guid.Empty to mean that no supplier is
            // selected.
            set { _selectedSupplierID = value; }
            // Every read of this property shows the "select a supplier first" warning while the ID
            // is empty, unless _showSelectCustomerMessage is false. Handlers that only refresh the
            // fields clear that flag around their reads so the warning stays silent.
            get
            {
                if (_selectedSupplierID == Guid.Empty && _showSelectCustomerMessage)
                    MyMessageBox.Show("لطفا ابتدا تامین کننده مورد نظر را انتخاب نمایید", "تامین کننده نامشخص", MyMessageBoxIcon.Warning);
                // The stored value is returned even after the warning, so callers still compare it
                // with Guid.Empty before acting.
                return _selectedSupplierID;
            }
        }

        /// <summary>
        /// آخرین کد وارد شده در بانک مربوط به تامین کنندگان
        /// </summary>
        private long _lastCode;

        /// <summary>
        /// آیدی تامین کنند ارسال شده
        /// </summary>
        public Guid SentSupplierID { get; set; }

        /// <summary>
        /// تامین کننده ارسال شده فقط یک بار نمایش داده شود
        /// </summary> 
        bool _showSentCustomer = true;
        #endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Designer-built controls. DoEdit fills them, SetMode clears and enables them, and the
        /// Save handler reads them into the insert or update call.
        /// </summary>
        private Label label1;
        /// <summary>
        /// Typed supplier code. A value of zero makes Save take a code automatically.
        /// </summary>
        private MyNumberEditBoxUserControl nebCode;
        private MyRadioButtonUserControl rdoLegalPerson;
        private MyRadioButtonUserControl rdoPerson;
        private Label label2;
        private Label label10;
        private MyNumberEditBoxUserControl txtFax;
        private Label label9;
        private MyNumberEditBoxUserControl txtCellPhone;
        private Label label8;
        private MyNumberEditBoxUserControl txtPhone2;
        private Label label7;
        private MyNumberEditBoxUserControl txtPhone1;
        private Label label6;
        private MyTextBoxUserControl txtDescription;
        private Label label5;
        private MyTextBoxUserControl txtAddress;
        private Label lblFName;
        private MyTextBoxUserControl txtName;
        /// <summary>
        /// Shows _lastCode, either the highest code or the first free code, as set by GetLastCode.
        /// </summary>
        private Label lblLastCode;
        private Label lblLastCodeLabel;
        private Label lblLName;
        private MyTextBoxUserControl txtLName;
        private Label label12;
        /// <summary>
        /// Holds txtLName and the sex radio buttons. Because it sits inside pnlControls, its
        /// controls are not reached by the direct-child loops in AllowSave and SetMode.
        /// </summary>
        private Panel pnlPerson;
        private MyRadioButtonUserControl rdoFmale;
        private MyRadioButtonUserControl rdoMale;
        private Label label14;
        private MyTextBoxUserControl txtEmail;
        /// <summary>
        /// Passed to CSClass.SetGridSupplier with the grid. It fills the bottom panel and starts
        /// hidden.
        /// </summary>
        private Label lblNotPermissionForUsers;
        private MyJanusButtonUserControl btnEditMarketer;
        private MyCheckedBoxUserControl chkIsBoth;
        private Label label18;
        private MyTextBoxUserControl txtMelliCode;
        private MyCheckedBoxUserControl chkActive;
        private Label label17;
        /// <summary>
        /// Both credit boxes are cast to long on save, so any fraction is dropped.
        /// </summary>
        private MyNumberEditBoxUserControl nebUsageCredit;
        private Label label16;
        private MyNumberEditBoxUserControl nebOurCredit;
        private MyRadioButtonUserControl rdoCreditor;
        private MyRadioButtonUserControl rdoDebtor;
        private Label label4;
        /// <summary>
        /// Opening balance. It is sent to the ledger only when a new supplier is inserted.
        /// </summary>
        private MyNumberEditBoxUserControl nebFirstAccount;
        /// <summary>
        /// Holds the Debtor and Creditor radios in their own container. That makes them a separate
        /// radio group from Person and LegalPerson.
        /// </summary>
        private Panel panel1;
        private Janus.Windows.EditControls.UIButton btnSendMessage;
        /// <summary>
        /// Plain TextBoxes rather than the user controls. SetMode clears them by name, and
        /// AllowSave doesn't check them.
        /// </summary>
        private TextBox txtRegNumber;
        private Label label11;
        private TextBox txtPostalCode;
        private Label label13;
        private TextBox txtEconomyCode;
        private Label label15;


        /// <summary>
        /// Used by Constructor() for the shared instance. SentSupplierID stays empty, so the first
        /// refresh opens no record by itself.
        /// </summary>
        public ManageSupplierForm()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so it overrides the designer's PrintButtonVisible =
            // true.
            toolbar1.PrintButtonVisible = false;
            // Both grid events lead to DoEdit(false), which fills the inputs without changing the
            // mode.
            this.extendedGridEXView1.MainGridEX.SelectionChanged += new EventHandler(MainGridEX_SelectionChanged);
            this.extendedGridEXView1.MainGridEX.MouseClick += new MouseEventHandler(extendedGridEXView1_MouseClick);

            // Hierarchical display lets marketer rows appear as children under their supplier row.
            extendedGridEXView1.MainGridEX.Hierarchical = true;
        }

        /// <summary>
        /// Opens the form on one supplier. The first refresh finds that supplier's row and starts
        /// Edit on it.
        /// </summary>
        public ManageSupplierForm(Guid sentSupplierID)
        {
            InitializeComponent();
            toolbar1.PrintButtonVisible = false;
            this.extendedGridEXView1.MainGridEX.SelectionChanged += new EventHandler(MainGridEX_SelectionChanged);
            this.extendedGridEXView1.MainGridEX.MouseClick += new MouseEventHandler(extendedGridEXView1_MouseClick);
            extendedGridEXView1.MainGridEX.Hierarchical = true;
            // This overload doesn't register the single shared instance.
            SentSupplierID = sentSupplierID;
        }

        /// <summary>
        /// Creates the shared form on first use and otherwise activates the one already open. The
        /// method doesn't show the form.
        /// </summary>
        public static ManageSupplierForm Constructor()
        {
            if (_manageSupplierFormInstance == null)
            {
                _manageSupplierFormInstance = new ManageSupplierForm();
            }
            else
            {
                _manageSupplierFormInstance.Activate();
            }
            return _manageSupplierFormInstance;
        }

        #region Form Events

        /// <summary>
        /// GetLastCode fills the code label before the refresh. The refresh then loads the grid and
        /// ends in SetMode(None) unless a sent supplier is opened.
        /// </summary>
        private void ManageSupplierForm_Load(object sender, EventArgs e)
        {
            GetLastCode();
            toolbar1.RaiseRefreshEvent();
            // Marking a supplier as a customer too is allowed only with both insert and delete
            // permission on customers. Missing either one disables the checkbox.
            if (!CheckUserPermission.CheckPermission(ClassesNameEnum.Customers, UserAllowsEnum.AllowInsert, "مشتریان", false))
                chkIsBoth.Enabled = false;
            if (!CheckUserPermission.CheckPermission(ClassesNameEnum.Customers, UserAllowsEnum.AllowDelete, "مشتریان", false))
                chkIsBoth.Enabled = false;
        }

        private void toolbar1_RefreshButtonClick(object obj, EventArgs e)
        {
            // In design mode the grid isn't loaded and the mode isn't touched.
            if (ValvoToUtilityClass.DesighnMode)
                return;

            _bRaiseEvent = false;

            // Rebinding the grid fires SelectionChanged. _bRaiseEvent was cleared just above so
            // those events don't fill the fields from a half-loaded grid.
            CSClass.SetGridSupplier(extendedGridEXView1, lblNotPermissionForUsers, CSClass.GetAllSupplierWithMarketer(false));

            // Opens the supplier passed in through the constructor, and does so only on the first
            // refresh. GUIDs are compared as upper-case strings so a cell holding a string matches
            // a Guid value too.
            if (SentSupplierID != Guid.Empty && _showSentCustomer)
            {
                // Scans the top-level row indices 0 to RowCount-1. MoveToRowIndex selects the
                // match while _bRaiseEvent is still false, so the selection event doesn't fill the
                // fields. The edit event fills them afterwards.
                for (int i = 0; i < extendedGridEXView1.MainGridEX.RowCount; i++)
                {
                    if (extendedGridEXView1.MainGridEX.GetRow(i).Cells[CSClass.Fields.CSID.ToString()].Value.ToString().ToUpper() ==
                        SentSupplierID.ToString().ToUpper())
                    {
                        extendedGridEXView1.MainGridEX.MoveToRowIndex(i);
                        _showSentCustomer = false;
                        // Events are turned back on before RaiseEditEvent, or the edit would find
                        // no selection filled in.
                        _bRaiseEvent = true;
                        toolbar1.RaiseEditEvent();
                        // Returns before SetMode(None), so the Edit mode set by the edit handler
                        // stays in place.
                        return;
                    }
                }
            }

            // Cleared even when no row matched, so the sent supplier is searched for only on the
            // first refresh.
            _showSentCustomer = false;

            _bRaiseEvent = true;

            // None clears the inputs, disables the panel and re-enables the grid.
            SetMode(ToolbarMode.None);
        }

        private void toolbar1_NewButtonClick(object obj, EventArgs e)
        {
            // The code label is refreshed before the fields are cleared, so the user sees the code
            // a new record would take.
            GetLastCode();
            SetMode(ToolbarMode.New);
        }

        private void toolbar1_CancelButtonClick(object obj, EventArgs e)
        {
            SetMode(ToolbarMode.Cancel);
        }

        private void toolbar1_DeleteButtonClick(object obj, EventArgs e)
        {
            // Fills SelectedSupplierID from the current row. For a marketer row it uses the parent
            // supplier row.
            SetSelectedRowID();

            // The first read of SelectedSupplierID shows the warning when nothing is selected.
            if (SelectedSupplierID != Guid.Empty && MyMessageBox.Show(ValvoToUtilityClass.GetDeleteMessage("تامین کننده"), "حذف", MyMessageBoxButton.YesNo, MyMessageBoxIcon.QUESTION) == DialogResult.Yes)
            {
                // The ID is known to be non-empty here, so this read shows no warning.
                var MethodResult = CSClass.Delete(SelectedSupplierID, false);
                if (MethodResult.WorkProperly)
                {
                    // The form goes back to the cleared state before the refresh. The stored ID is
                    // then emptied so later actions don't target the deleted record.
                    SetMode(ToolbarMode.Delete);
                    toolbar1.RaiseRefreshEvent();
                    SelectedSupplierID = Guid.Empty;
                }
                else
                {
                    // The service's own message is shown when it has one. Otherwise a generic
                    // delete-failed text is shown.
                    if (!string.IsNullOrEmpty(MethodResult.Message))
                        MyMessageBox.Show(MethodResult.Message, "خطا", MyMessageBoxIcon.Error);
                    else
                        MyMessageBox.Show(Properties.MyStrings.Default.DeleteStopUnknownReason, "خطا", MyMessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Refreshes _lastCode, then fills the inputs. Edit mode starts unless a marketer row is
        /// current, in which case DoEdit opens the marketer dialog.
        /// </summary>
        private void toolbar1_EditButtonClick(object obj, EventArgs e)
        {
            GetLastCode();
            DoEdit(true);
        }

        private void toolbar1_SaveButtonClick(object obj, EventArgs e)
        {
            // AllowSave shows its own warning and marks the empty boxes, so a false result just
            // ends the handler.
            if (AllowSave())
            {
                MethodReturn methodReturn = new MethodReturn();

                // The type string comes from whichever radio is checked. rdoPerson starts checked
                // in the designer.
                var pesronType = string.Empty;
                if (rdoPerson.Checked)
                    pesronType = Properties.MyStrings.Default.Person;
                if (rdoLegalPerson.Checked)
                    pesronType = Properties.MyStrings.Default.Legalperson;

                var Sex = string.Empty;
                // Sex is taken only from an enabled radio button. Otherwise an empty string is
                // saved.
                if (rdoMale.Checked && rdoMale.Enabled)
                    Sex = Properties.MyStrings.Default.Male;
                if (rdoFmale.Checked && rdoFmale.Enabled)
                    Sex = Properties.MyStrings.Default.Fmale;

                if (toolbar1.Mode == ToolbarMode.New)
                {
                    // A non-zero typed code is used as entered. If the text doesn't parse,
                    // TryParse leaves _lastCode at 0.
                    if (nebCode.Value != 0)
                    {
                        Int64.TryParse(nebCode.Text, out _lastCode);
                    }
                    else
                    {
                        // With no typed code, the code is either the first free code or the
                        // highest code plus one. Example: last code 1041 gives 1042.
                        if (GlobalSettingsClass.UseEmptyCodesForCS)
                            _lastCode = CSClass.GetCSEmptyCode();
                        else
                        {
                            _lastCode = CSClass.GetCSLastCode();
                            _lastCode = _lastCode + 1;
                        }
                    }

                    // Insert gets Guid.Empty as its first argument. The new row's ID comes back in
                    // methodReturn.InsertedRowID and is used below to link the ledger entry.
                    methodReturn = CSClass.Insert(Guid.Empty, _lastCode, pesronType, txtName.Text, txtLName.Text, txtPhone1.Text, txtPhone2.Text,
                                txtCellPhone.Text, txtFax.Text, txtEmail.Text, "", Sex, txtMelliCode.Text, txtAddress.Text, DateTime.Now,
                                txtDescription.Text, 0, 0, chkIsBoth.Checked, true, false, chkActive.Checked, (long)nebOurCredit.Value,
                                (long)nebUsageCredit.Value, "", "", "", "", "", "",
                                GlobalSettingsClass.StoreID, true, false, true, false, 0, txtRegNumber.Text, txtPostalCode.Text, txtEconomyCode.Text);
                    if (methodReturn.WorkProperly)
                    {
                        var methodReturn2 = new MethodReturn();
                        // The opening balance is posted to the ledger only when a new supplier is
                        // inserted and the amount is above zero. AllowSave has already made sure
                        // Debtor or Creditor is chosen. A creditor amount goes in the first amount
                        // argument, a debtor amount in the second.
                        if (nebFirstAccount.Value > 0)
                        {
                            if (rdoCreditor.Checked)
                                methodReturn2 = MoeinClass.Insert("مانده حساب اول دوره", (long)nebFirstAccount.Value, 0, (int)DBTables.CS,
                                    methodReturn.InsertedRowID, 0, Guid.Empty, 0,
                                    Guid.Empty, Guid.Empty, false);
                            if (rdoDebtor.Checked)
                                methodReturn2 = MoeinClass.Insert("مانده حساب اول دوره", 0, (long)nebFirstAccount.Value, (int)DBTables.CS,
                                    methodReturn.InsertedRowID, 0, Guid.Empty, 0,
                                    Guid.Empty, Guid.Empty, false);

                            // The ledger entry is linked back to the supplier only when it was
                            // actually inserted and returned an ID. A failure here doesn't stop
                            // the save from counting as successful.
                            if (methodReturn2.WorkProperly && methodReturn2.InsertedRowID != Guid.Empty)
                                CSClass.InsertFirstAccountMoeinID(methodReturn.InsertedRowID, methodReturn2.InsertedRowID);
                        }
                    }
                }

                // In Edit mode the code is worked out the same way as for New. A code field left
                // at zero therefore gets a new code on update.
                if (toolbar1.Mode == ToolbarMode.Edit && SelectedSupplierID != Guid.Empty)
                {
                    if (nebCode.Value != 0)
                    {
                        Int64.TryParse(nebCode.Text, out _lastCode);
                    }
                    else
                    {
                        if (GlobalSettingsClass.UseEmptyCodesForCS)
                            _lastCode = CSClass.GetCSEmptyCode();
                        else
                        {
                            _lastCode = CSClass.GetCSLastCode();
                            _lastCode = _lastCode + 1;
                        }
                    }
                    // The update result goes into the same methodReturn, so one success check
                    // below covers both insert and update.
                    methodReturn = CSClass.Update(SelectedSupplierID, _lastCode, pesronType, txtName.Text, txtLName.Text, txtPhone1.Text,
                         txtPhone2.Text, txtCellPhone.Text, txtFax.Text, txtEmail.Text, "", Sex, txtMelliCode.Text, txtAddress.Text,
                         DateTime.Now, txtDescription.Text, -1, -1, chkIsBoth.Checked, true, false, chkActive.Checked,
                         (long)nebOurCredit.Value, (long)nebUsageCredit.Value, "", "", "", "", "", "",
                         true, false, true, true, 0, txtRegNumber.Text, txtPostalCode.Text, txtEconomyCode.Text);
                }

                // Reached after both insert and update.
                if (methodReturn.WorkProperly)
                {
                    // The code label is updated before the refresh so it shows the code just
                    // taken.
                    GetLastCode();
                    toolbar1.RaiseRefreshEvent();
                    // Saved clears the inputs and re-enables the grid. It runs after the refresh
                    // has reloaded the rows.
                    SetMode(ToolbarMode.Saved);
                }
                else
                {
                    if (!string.IsNullOrEmpty(methodReturn.Message))
                        MyMessageBox.Show(methodReturn.Message, "خطا", MyMessageBoxIcon.Error);
                    else
                        MyMessageBox.Show(Properties.MyStrings.Default.SaveStopUnknownReason, "خطا", MyMessageBoxIcon.Error);
                }
            }
        }

        private void toolbar1_HelpButtonClick(object obj, EventArgs e)
        {
            // The help window opens modeless and this handler doesn't dispose it.
            Help.SuppliersHelpForm SuppliersHelpForm = new Forms.Help.SuppliersHelpForm();
            SuppliersHelpForm.Show();
        }

        private void toolbar1_ExitButtonClick(object obj, EventArgs e)
        {
            // Close goes through ManageSupplierForm_FormClosing, where the toolbar can still
            // refuse the exit.
            Close();
        }

        private void extendedGridEXView1_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            // Unlike the Edit button, this doesn't call GetLastCode first. lblLastCode therefore
            // shows whatever _lastCode already holds.
            DoEdit(true);
        }

        private void MainGridEX_SelectionChanged(object sender, EventArgs e)
        {
            // Set to false by the refresh handler while the grid is being rebound.
            if (!_bRaiseEvent)
                return;

            // The field refresh on selection must not show the "select a supplier" warning. The
            // flag is restored afterwards for explicit actions.
            _showSelectCustomerMessage = false;
            DoEdit(false);
            _showSelectCustomerMessage = true;
        }

        private void extendedGridEXView1_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicking a row that is already selected raises no SelectionChanged, so the click
            // reloads the fields itself.
            _showSelectCustomerMessage = false;
            DoEdit(false);
            _showSelectCustomerMessage = true;
        }

        /// <summary>
        /// A natural person must have a last name. A legal person must have a company name. The
        /// national-code field is emptied for legal persons so an old value isn't saved with the
        /// record.
        /// </summary>
        private void rdoPerson_CheckedChanged(object sender, EventArgs e)
        {
            #region Set field forcing for Person 

            // Only rdoPerson's CheckedChanged is wired. It still fires when rdoLegalPerson is
            // chosen, because that unchecks rdoPerson in the same container. DoEdit's assignments
            // trigger it too.
            if (rdoPerson.Checked)
            {
                txtLName.IsForce = true;
                txtName.IsForce = false;

                txtLName.CheckForcing();
                txtName.CheckForcing();

                txtMelliCode.Enabled = true;

                lblFName.Text = "نام:";
                lblLName.Text = "نام خانوادگی:";
            }
            #endregion
            #region Set field forcing for Legal pesron 

            else
            {
                txtLName.IsForce = false;
                txtName.IsForce = true;

                txtLName.CheckForcing();
                txtName.CheckForcing();

                txtMelliCode.Enabled = false;
                txtMelliCode.Text = string.Empty;

                lblFName.Text = "نام شرکت/فروشگاه:";
                lblLName.Text = "نام طرف کاری:";
            }

            #endregion
        }

        private void btnEditMarketer_Click(object sender, EventArgs e)
        {
            // Reading the property warns when no supplier is selected.
            if (SelectedSupplierID == Guid.Empty)
                return;
            // Passes _selectedMarketerID from the last call to SetSelectedRowID, so the dialog can
            // open on the marketer row picked last.
            ManageMarketerForm marketerForm = new ManageMarketerForm(SelectedSupplierID, txtName.Text + " " + txtLName.Text, _selectedMarketerID);
            marketerForm.ShowDialog();
            // The grid is reloaded after the dialog closes so marketer changes show up.
            toolbar1.RaiseRefreshEvent();
            // Disposed only after the refresh, once the modal dialog has returned.
            marketerForm.Dispose();
        }

        private void toolbar1_SearchButtonClick(object obj, EventArgs e)
        {
            // Asks the toolbar to cancel first. If it is still in New or Edit afterwards, the
            // search is skipped so pending input isn't replaced.
            toolbar1.RaiseCancelEvent();
            if (toolbar1.Mode != ToolbarMode.New && toolbar1.Mode != ToolbarMode.Edit)
            {
                var selectWayForm = new QuichSearchCustomersForm(ListTextBoxUserControl.ItemTypeEnum.Suppliers);
                // The grid is reloaded with only the chosen supplier. Closing the dialog without a
                // choice leaves the grid as it is.
                if (selectWayForm.ShowDialog() == DialogResult.OK && selectWayForm.SelectedID != Guid.Empty)
                {
                    // The Guid overload loads a single supplier with its marketers into the same
                    // grid setup.
                    var dataset = CSClass.GetAllSupplierWithMarketer(selectWayForm.SelectedID);
                    CSClass.SetGridSupplier(extendedGridEXView1, lblNotPermissionForUsers, dataset);
                }
                else
                {
                    // A cancelled search or an empty pick just returns the toolbar to None. The
                    // rows already shown are kept.
                    toolbar1.Mode = ToolbarMode.None;
                }

                selectWayForm.Dispose();
            }
        }

        private void btnSendMessage_Click(object sender, EventArgs e)
        {
            // The SMS form opens only when a mobile number is present.
            if (txtCellPhone.Text != string.Empty)
            {
                // The mobile number is passed on as typed. The dialog is modal and is disposed
                // when it closes.
                SendManualSMSForm SendManualSMSForm = new SendManualSMSForm(txtCellPhone.Text);
                SendManualSMSForm.ShowDialog();
                SendManualSMSForm.Dispose();
            }
            else
                MyMessageBox.Show("شماره تلفن همراه نامشخص است", "هشدار", MyMessageBoxIcon.Warning);
        }

        private void ManageSupplierForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The toolbar decides whether leaving is allowed, for example with unsaved changes.
            // The close is cancelled unless it allows it.
            if (!toolbar1.AllowExit)
            {
                toolbar1.RaiseExitEvent(e.CloseReason);
            }
            // AllowExit is read again after RaiseExitEvent, which may have changed it.
            e.Cancel = !toolbar1.AllowExit;
        }

        #endregion

        #region Functions

        /// <summary>
        /// Reads either the first unused code or the highest code into _lastCode and shows it with
        /// a matching caption. No one is added here. Save adds one itself when it takes the highest
        /// code plus one.
        /// </summary>
        void GetLastCode()
        {
            if (GlobalSettingsClass.UseEmptyCodesForCS)
            {
                lblLastCodeLabel.Text = "اولین کد خالی:";
                _lastCode = CSClass.GetCSEmptyCode();
            }
            else
            {
                lblLastCodeLabel.Text = "آخرین کد:";
                _lastCode = CSClass.GetCSLastCode();
            }
            lblLastCode.Text = _lastCode.ToString();
        }

        /// <summary>
        /// ست کردن ردیف  انتخاب شده
        /// اگر ردیف مربوط به معرفی گر باشد ، این روش داخل خود ردیف اصلی را شناسایی کرده و مقادیرل مورد نظر را ست می کند
        /// </summary>
        /// <returns><b>Janus.Windows.GridEX.GridEXRow</b> ردیفی که با آن کار می شود</returns>
        /// <history>
        /// <revision date="1396/05/16">
        /// در صورتی که این ردیف ردیفی از جدول بازاریاب ها باشد که معرفی کننده شرکت هست، رکورد مربوط به ردیف تامین کننده را جستجو کرده و در نتیجه نهایی باز می گرداند
        /// </revision>
        /// </history>
        Janus.Windows.GridEX.GridEXRow SetSelectedRowID()
        {
            // Any exception is logged and null is returned. SelectedSupplierID is not cleared in
            // that case.
            try
            {
                Janus.Windows.GridEX.GridEXRow selectedRow = null;

                // Reset on every call so a marketer picked earlier can't leak into a later
                // supplier selection.
                _selectedMarketerID = Guid.Empty;

                // Group headers, totals and other non-record rows give null with the supplier ID
                // unchanged.
                if (extendedGridEXView1.CurrentRow == null || extendedGridEXView1.CurrentRow.RowType != Janus.Windows.GridEX.RowType.Record)
                    return null;

                if (extendedGridEXView1.CurrentRow != null)
                {
                    // Only supplier rows belong to a table with exactly one child table. Any other
                    // record row is a child row, so the loop walks up through its parents to the
                    // nearest record row.
                    if (extendedGridEXView1.CurrentRow.Table.ChildTables.Count == 1)
                        selectedRow = extendedGridEXView1.CurrentRow;
                    else
                    {
                        selectedRow = extendedGridEXView1.CurrentRow;
                        while (selectedRow.Parent != null)
                        {
                            selectedRow = selectedRow.Parent;
                            if (selectedRow.RowType == Janus.Windows.GridEX.RowType.Record)
                                break;
                        }
                        // The marketer ID comes from the clicked child row itself, not its parent.
                        // It is set only when that table has a MarketerID column holding a Guid.
                        if (extendedGridEXView1.CurrentRow.Table.Columns[MarketerClass.Fields.MarketerID.ToString()] != null)
                        {
                            if (extendedGridEXView1.CurrentRow.Cells[MarketerClass.Fields.MarketerID.ToString()].Value is Guid)
                                _selectedMarketerID = (Guid)extendedGridEXView1.CurrentRow.Cells[MarketerClass.Fields.MarketerID.ToString()].Value;
                        }
                    }
                }

                if (selectedRow != null)
                {
                    if (selectedRow.Table.Columns[CSClass.Fields.CSID.ToString()] != null)
                    {
                        if (selectedRow.Cells[CSClass.Fields.CSID.ToString()].Value != null)
                        {
                            if (selectedRow.Cells[CSClass.Fields.CSID.ToString()].Value is Guid)
                            {
                                SelectedSupplierID = (Guid)selectedRow.Cells[CSClass.Fields.CSID.ToString()].Value;
                                return selectedRow;
                            }
                        }
                    }
                }

                // Reached when the row has no Guid in the CSID cell. The ID is cleared so callers
                // see "nothing selected".
                SelectedSupplierID = Guid.Empty;
                // The row is still returned, so callers check SelectedSupplierID as well as the
                // row.
                return selectedRow;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis("ManageSupplier", "SetSelectedRowID", ex, false);
                return null;
            }
        }


        /// <summary>
        /// Fills every input from the supplier row behind the current grid row. With setMode false
        /// it only loads the fields, as the selection and click handlers need. With true it also
        /// enters Edit mode, or opens the marketer dialog when a marketer row was clicked.
        /// </summary>
        void DoEdit(bool setMode)
        {
            var selectedRow = SetSelectedRowID();
            // The ChildTables check limits filling to supplier rows.
            if (SelectedSupplierID != Guid.Empty && selectedRow != null && selectedRow.Table.ChildTables.Count == 1)
            {
                lblLastCode.Text = _lastCode.ToString();

                decimal code;
                // TryParse leaves code at 0 when the cell text isn't numeric.
                Decimal.TryParse(selectedRow.Cells[CSClass.Fields.CSCode.ToString()].Value.ToString(), out code);

                // When connected to the center server, the first CustomerPreCodeCount digits of
                // the stored code are cut off before display. Example: count 3 and code 1010025
                // show as "0025". A code no longer than the prefix is shown whole.
                if (GlobalSettingsClass.IsConnectToCenterServer)
                {
                    if (code.ToString().Length > GlobalSettingsClass.CustomerPreCodeCount)
                        nebCode.Text = code.ToString().Substring(GlobalSettingsClass.CustomerPreCodeCount, code.ToString().Length - GlobalSettingsClass.CustomerPreCodeCount);
                    else
                        nebCode.Value = code;
                }
                else nebCode.Value = code;

                bool isCustomer;
                // Boolean.TryParse accepts text such as True or False. Anything else gives false.
                Boolean.TryParse(selectedRow.Cells[CSClass.Fields.IsCustomer.ToString()].Value.ToString(), out isCustomer);
                chkIsBoth.Checked = isCustomer;

                // This can fire rdoPerson_CheckedChanged, which empties txtMelliCode for legal
                // persons. The national code is filled further down, so the value loaded from the
                // row is kept.
                if (selectedRow.Cells[CSClass.Fields.Type.ToString()].Value.ToString() == Properties.MyStrings.Default.Person)
                    rdoPerson.Checked = true;
                else
                    rdoLegalPerson.Checked = true;

                txtName.Text = selectedRow.Cells[CSClass.Fields.Name.ToString()].Value.ToString();
                txtLName.Text = selectedRow.Cells[CSClass.Fields.LName.ToString()].Value.ToString();

                // Any value other than the female string, including an empty one, shows as male.
                if (selectedRow.Cells[CSClass.Fields.Sex.ToString()].Value.ToString() == Properties.MyStrings.Default.Fmale)
                    rdoFmale.Checked = true;
                else
                    rdoMale.Checked = true;

                txtPhone1.Text = selectedRow.Cells[CSClass.Fields.Phone1.ToString()].Value.ToString();
                txtPhone2.Text = selectedRow.Cells[CSClass.Fields.Phone2.ToString()].Value.ToString();
                txtCellPhone.Text = selectedRow.Cells[CSClass.Fields.CellPhone.ToString()].Value.ToString();
                txtFax.Text = selectedRow.Cells[CSClass.Fields.Fax.ToString()].Value.ToString();
                txtEmail.Text = selectedRow.Cells[CSClass.Fields.EMail.ToString()].Value.ToString();
                txtAddress.Text = selectedRow.Cells[CSClass.Fields.Address.ToString()].Value.ToString();
                txtDescription.Text = selectedRow.Cells[CSClass.Fields.Description.ToString()].Value.ToString();
                txtMelliCode.Text = selectedRow.Cells[CSClass.Fields.MelliCode.ToString()].Value.ToString();
                txtRegNumber.Text = selectedRow.Cells[CSClass.Fields.RegNumber.ToString()].Value.ToString();
                txtPostalCode.Text = selectedRow.Cells[CSClass.Fields.PostalCode.ToString()].Value.ToString();
                txtEconomyCode.Text = selectedRow.Cells[CSClass.Fields.EconomyCode.ToString()].Value.ToString();
                nebOurCredit.Text = selectedRow.Cells[CSClass.Fields.OurCredit.ToString()].Value.ToString();
                nebUsageCredit.Text = selectedRow.Cells[CSClass.Fields.OurUsageCredit.ToString()].Value.ToString();
                bool activeStatus;
                Boolean.TryParse(selectedRow.Cells[CSClass.Fields.Active.ToString()].Value.ToString(), out activeStatus);
                chkActive.Checked = activeStatus;

                if (setMode)
                {
                    if (_selectedMarketerID != Guid.Empty)
                    {
                        // Uses the field rather than the property, so no warning can appear. The
                        // grid is reloaded after the modal dialog closes, and the mode isn't
                        // changed.
                        ManageMarketerForm mk = new ManageMarketerForm(_selectedSupplierID, txtName.Text + " " + txtLName.Text, _selectedMarketerID);
                        mk.ShowDialog();
                        mk.Dispose();
                        toolbar1.RaiseRefreshEvent();
                    }
                    else
                        SetMode(ToolbarMode.Edit);
                }
            }
        }

        /// <summary>
        /// اگر مقدار لازم وارد نشده باشد
        /// عدم صحت
        /// </summary>
        /// <returns></returns>
        bool AllowSave()
        {
            // Every failing box is marked before the method returns, so all missing inputs show at
            // once under one message.
            var allowSaveResult = true;

            // Only direct children of pnlControls are scanned. txtLName sits inside pnlPerson, so
            // it is checked by hand below for natural persons.
            foreach (Control c in pnlControls.Controls)
            {
                if (c is MyTextBoxUserControl)
                {
                    var tx = c as MyTextBoxUserControl;
                    if (tx.IsForce && tx.Text.Trim() == string.Empty)
                    {
                        tx.CheckForcing();
                        allowSaveResult = false;
                    }
                }
                // A number box fails when its IsFill is false, whatever its IsForce setting.
                if (c is MyNumberEditBoxUserControl)
                {
                    var tx = c as MyNumberEditBoxUserControl;
                    if (!tx.IsFill)
                    {
                        tx.CheckForcing();
                        allowSaveResult = false;
                    }
                }
            }

            if (rdoPerson.Checked && txtLName.Text.Trim() == string.Empty)
            {
                txtLName.CheckForcing();
                allowSaveResult = false;
            }
            if (!allowSaveResult)
            {
                MyMessageBox.Show(Properties.MyStrings.Default.PleaseFillTextBox, Properties.MyStrings.Default.ValuesIsNull, MyMessageBoxIcon.Warning);
                return false;
            }
            // A positive opening balance needs a side, or Save can't tell which ledger column to
            // use.
            if (nebFirstAccount.Value > 0 && !rdoCreditor.Checked && !rdoDebtor.Checked)
            {
                MyMessageBox.Show("لطفا ماهیت مانده حساب اول دوره را مشخص نمایید", "هشدار", MyMessageBoxIcon.Warning);
                return false;
            }
            return true;
        }


        void SetMode(ToolbarMode toolbarMode)
        {
            // In design mode neither the toolbar mode nor the controls change.
            if (ValvoToUtilityClass.DesighnMode)
                return;

            toolbar1.Mode = toolbarMode;
            bool clearText = false;
            switch (toolbarMode)
            {
                case ToolbarMode.New:
                    clearText = true;
                    pnlControls.Enabled = true;
                    // Focus is set after the panel is enabled, since a disabled control can't take
                    // focus.
                    nebCode.Focus();

                    toolbar1.EditButtonEnabled = false;
                    // With the grid disabled, clicks and selection changes can't refill the fields
                    // while a record is being entered.
                    extendedGridEXView1.Enabled = false;
                    btnEditMarketer.Enabled = false;
                    // New records may carry an opening balance, so its amount and side are
                    // unlocked here.
                    nebFirstAccount.Enabled = rdoDebtor.Enabled = rdoCreditor.Enabled = true;
                    break;
                case ToolbarMode.Edit:
                    pnlControls.Enabled = true;
                    nebCode.Focus();
                    extendedGridEXView1.Enabled = false;
                    toolbar1.EditButtonEnabled = false;
                    btnEditMarketer.Enabled = true;
                    // The opening balance is posted only on insert, so it is locked while editing.
                    nebFirstAccount.Enabled = rdoDebtor.Enabled = rdoCreditor.Enabled = false;
                    break;
                // None and Cancel fall through into the same clearing branch as Delete and Saved.
                case ToolbarMode.None:
                case ToolbarMode.Cancel:

                case ToolbarMode.Delete:
                case ToolbarMode.Saved:
                    clearText = true;
                    // The panel is locked, so the inputs only show the selected supplier until New
                    // or Edit is chosen.
                    pnlControls.Enabled = false;
                    toolbar1.EditButtonEnabled = true;
                    extendedGridEXView1.Enabled = true;
                    btnEditMarketer.Enabled = false;
                    break;
            }

            if (clearText)
            {
                // Only direct children of pnlControls are cleared, the three plain code boxes by
                // name. txtLName, inside pnlPerson, needs its own reset. New records default to
                // male and active.
                foreach (var myTextBox in pnlControls.Controls.OfType<MyTextBoxUserControl>())
                    myTextBox.Text = string.Empty;
                foreach (var myNumber in pnlControls.Controls.OfType<MyNumberEditBoxUserControl>())
                    myNumber.Text = string.Empty;

                txtLName.Text = string.Empty;
                txtRegNumber.Text = txtPostalCode.Text = txtEconomyCode.Text = string.Empty;
                rdoMale.Checked = true;
                chkIsBoth.Checked = false;
                chkActive.Checked = true;
            }
        }

        #endregion

        #region Windows Form Designer generated code

        protected override void OnClosed(EventArgs e)
        {
            // Only the shared instance clears the static field. Forms made with the Guid
            // constructor close without touching it.
            if (_manageSupplierFormInstance == this)
            {
                _manageSupplierFormInstance.Dispose();
                _manageSupplierFormInstance = null;
            }
            base.OnClosed(e);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when the method is called from Dispose() and not from a
            // finalizer. The base call then disposes the form and its controls.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.nebCode = new MyNumberEditBoxUserControl();
            this.label1 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txtFax = new MyNumberEditBoxUserControl();
            this.label9 = new System.Windows.Forms.Label();
            this.txtCellPhone = new MyNumberEditBoxUserControl();
            this.label8 = new System.Windows.Forms.Label();
            this.txtPhone2 = new MyNumberEditBoxUserControl();
            this.label7 = new System.Windows.Forms.Label();
            this.txtPhone1 = new MyNumberEditBoxUserControl();
            this.label6 = new System.Windows.Forms.Label();
            this.txtDescription = new MyTextBoxUserControl();
            this.label5 = new System.Windows.Forms.Label();
            this.txtAddress = new MyTextBoxUserControl();
            this.lblFName = new System.Windows.Forms.Label();
            this.txtName = new MyTextBoxUserControl();
            this.lblLastCode = new System.Windows.Forms.Label();
            this.lblLastCodeLabel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.rdoPerson = new MyRadioButtonUserControl();
            this.rdoLegalPerson = new MyRadioButtonUserControl();
            this.lblLName = new System.Windows.Forms.Label();
            this.txtLName = new MyTextBoxUserControl();
            this.label12 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.rdoFmale = new MyRadioButtonUserControl();
            this.rdoMale = new MyRadioButtonUserControl();
            this.pnlPerson = new System.Windows.Forms.Panel();
            this.txtEmail = new MyTextBoxUserControl();
            this.lblNotPermissionForUsers = new System.Windows.Forms.Label();
            this.btnEditMarketer = new MyJanusButtonUserControl();
            this.chkIsBoth = new MyCheckedBoxUserControl();
            this.label18 = new System.Windows.Forms.Label();
            this.txtMelliCode = new MyTextBoxUserControl();
            this.chkActive = new MyCheckedBoxUserControl();
            this.label17 = new Label();
            this.nebUsageCredit = new MyNumberEditBoxUserControl();
            this.label16 = new Label();
            this.nebOurCredit = new MyNumberEditBoxUserControl();
            this.rdoCreditor = new MyRadioButtonUserControl();
            this.rdoDebtor = new MyRadioButtonUserControl();
            this.label4 = new Label();
            this.nebFirstAccount = new MyNumberEditBoxUserControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSendMessage = new Janus.Windows.EditControls.UIButton();
            this.txtRegNumber = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtPostalCode = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtEconomyCode = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.pnlControls.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.pnlPerson.SuspendLayout();
            this.panel1.SuspendLayout();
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
            this.toolbar1.SearchButtonVisible = true;
            this.toolbar1.ShortCutButtonVisible = true;
            this.toolbar1.Size = new System.Drawing.Size(922, 31);
            this.toolbar1.NewButtonClick += new UserControls.Global.NewEventHandler(this.toolbar1_NewButtonClick);
            this.toolbar1.EditButtonClick += new UserControls.Global.EditEventHandler(this.toolbar1_EditButtonClick);
            this.toolbar1.CancelButtonClick += new UserControls.Global.CancelEventHandler(this.toolbar1_CancelButtonClick);
            this.toolbar1.DeleteButtonClick += new UserControls.Global.DeleteEventHandler(this.toolbar1_DeleteButtonClick);
            this.toolbar1.SaveButtonClick += new UserControls.Global.SaveEventHandler(this.toolbar1_SaveButtonClick);
            this.toolbar1.RefreshButtonClick += new UserControls.Global.RefreshEventHandler(this.toolbar1_RefreshButtonClick);
            this.toolbar1.ExitButtonClick += new UserControls.Global.ExitEventHandler(this.toolbar1_ExitButtonClick);
            this.toolbar1.HelpButtonClick += new UserControls.Global.HelpEventHandler(this.toolbar1_HelpButtonClick);
            this.toolbar1.SearchButtonClick += new UserControls.Global.SearchEventHandler(this.toolbar1_SearchButtonClick);
            // 
            // extendedGridEXView1
            // 
            this.extendedGridEXView1.ShowCommandBar = true;
            this.extendedGridEXView1.Size = new System.Drawing.Size(922, 191);
            this.extendedGridEXView1.RowDoubleClick += new ExtendedGridEX.RowDoubleClickEventHandler(this.extendedGridEXView1_RowDoubleClick);
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.txtEconomyCode);
            this.pnlControls.Controls.Add(this.label15);
            this.pnlControls.Controls.Add(this.txtPostalCode);
            this.pnlControls.Controls.Add(this.label13);
            this.pnlControls.Controls.Add(this.txtRegNumber);
            this.pnlControls.Controls.Add(this.label11);
            this.pnlControls.Controls.Add(this.panel1);
            this.pnlControls.Controls.Add(this.label4);
            this.pnlControls.Controls.Add(this.nebFirstAccount);
            this.pnlControls.Controls.Add(this.label17);
            this.pnlControls.Controls.Add(this.nebUsageCredit);
            this.pnlControls.Controls.Add(this.label16);
            this.pnlControls.Controls.Add(this.nebOurCredit);
            this.pnlControls.Controls.Add(this.chkActive);
            this.pnlControls.Controls.Add(this.txtMelliCode);
            this.pnlControls.Controls.Add(this.chkIsBoth);
            this.pnlControls.Controls.Add(this.btnEditMarketer);
            this.pnlControls.Controls.Add(this.txtEmail);
            this.pnlControls.Controls.Add(this.pnlPerson);
            this.pnlControls.Controls.Add(this.label12);
            this.pnlControls.Controls.Add(this.rdoLegalPerson);
            this.pnlControls.Controls.Add(this.rdoPerson);
            this.pnlControls.Controls.Add(this.label2);
            this.pnlControls.Controls.Add(this.label10);
            this.pnlControls.Controls.Add(this.txtFax);
            this.pnlControls.Controls.Add(this.label9);
            this.pnlControls.Controls.Add(this.txtCellPhone);
            this.pnlControls.Controls.Add(this.label8);
            this.pnlControls.Controls.Add(this.txtPhone2);
            this.pnlControls.Controls.Add(this.label7);
            this.pnlControls.Controls.Add(this.txtPhone1);
            this.pnlControls.Controls.Add(this.label6);
            this.pnlControls.Controls.Add(this.txtDescription);
            this.pnlControls.Controls.Add(this.label5);
            this.pnlControls.Controls.Add(this.txtAddress);
            this.pnlControls.Controls.Add(this.lblFName);
            this.pnlControls.Controls.Add(this.txtName);
            this.pnlControls.Controls.Add(this.lblLastCode);
            this.pnlControls.Controls.Add(this.lblLastCodeLabel);
            this.pnlControls.Controls.Add(this.label1);
            this.pnlControls.Controls.Add(this.nebCode);
            this.pnlControls.Controls.Add(this.label18);
            this.pnlControls.Location = new System.Drawing.Point(29, 2);
            this.pnlControls.Size = new System.Drawing.Size(893, 348);
            this.pnlControls.TabIndex = 0;
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.lblNotPermissionForUsers);
            this.pnlBottom.Location = new System.Drawing.Point(0, 387);
            this.pnlBottom.Size = new System.Drawing.Size(922, 191);
            this.pnlBottom.Controls.SetChildIndex(this.lblNotPermissionForUsers, 0);
            this.pnlBottom.Controls.SetChildIndex(this.extendedGridEXView1, 0);
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.btnSendMessage);
            this.pnlTop.Location = new System.Drawing.Point(0, 31);
            this.pnlTop.Size = new System.Drawing.Size(922, 353);
            this.pnlTop.Controls.SetChildIndex(this.lblWall, 0);
            this.pnlTop.Controls.SetChildIndex(this.pnlControls, 0);
            this.pnlTop.Controls.SetChildIndex(this.btnSendMessage, 0);
            // 
            // splitter
            // 
            this.splitter.Location = new System.Drawing.Point(0, 384);
            this.splitter.Size = new System.Drawing.Size(922, 3);
            // 
            // lblWall
            // 
            this.lblWall.Location = new System.Drawing.Point(7, 12);
            this.lblWall.Size = new System.Drawing.Size(755, 40);
            // 
            // nebCode
            // 
            this.nebCode.AllowDot = false;
            this.nebCode.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.nebCode.IsForce = false;
            this.nebCode.IsNumber = true;
            this.nebCode.IsPhone = false;
            this.nebCode.Location = new System.Drawing.Point(624, 12);
            this.nebCode.MaxLength = 20;
            this.nebCode.Name = "nebCode";
            this.nebCode.Property = null;
            this.nebCode.RaiseEvent = true;
            this.nebCode.RightToLeft = RightToLeft.Yes;
            this.nebCode.Size = new System.Drawing.Size(150, 21);
            this.nebCode.TabIndex = 0;
            this.nebCode.Text = "0";
            this.nebCode.TextAlign = HorizontalAlignment.Right;
            this.nebCode.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(780, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "کد تامین کننده:";
            // 
            // label10
            // 
            this.label10.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(492, 96);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(36, 13);
            this.label10.TabIndex = 37;
            this.label10.Text = "فکس:";
            // 
            // txtFax
            // 
            this.txtFax.AllowDot = false;
            this.txtFax.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.txtFax.IsForce = false;
            this.txtFax.IsNumber = true;
            this.txtFax.IsPhone = true;
            this.txtFax.Location = new System.Drawing.Point(336, 93);
            this.txtFax.MaxLength = 50;
            this.txtFax.Name = "txtFax";
            this.txtFax.Property = null;
            this.txtFax.RaiseEvent = true;
            this.txtFax.RightToLeft = RightToLeft.Yes;
            this.txtFax.Size = new System.Drawing.Size(150, 21);
            this.txtFax.TabIndex = 13;
            this.txtFax.Text = "0";
            this.txtFax.TextAlign = HorizontalAlignment.Right;
            this.txtFax.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label9
            // 
            this.label9.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(492, 70);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(63, 13);
            this.label9.TabIndex = 36;
            this.label9.Text = "تلفن همراه:";
            // 
            // txtCellPhone
            // 
            this.txtCellPhone.AllowDot = false;
            this.txtCellPhone.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.txtCellPhone.IsForce = false;
            this.txtCellPhone.IsNumber = true;
            this.txtCellPhone.IsPhone = true;
            this.txtCellPhone.Location = new System.Drawing.Point(336, 66);
            this.txtCellPhone.MaxLength = 50;
            this.txtCellPhone.Name = "txtCellPhone";
            this.txtCellPhone.Property = null;
            this.txtCellPhone.RaiseEvent = true;
            this.txtCellPhone.RightToLeft = RightToLeft.Yes;
            this.txtCellPhone.Size = new System.Drawing.Size(150, 21);
            this.txtCellPhone.TabIndex = 12;
            this.txtCellPhone.Text = "0";
            this.txtCellPhone.TextAlign = HorizontalAlignment.Right;
            this.txtCellPhone.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label8
            // 
            this.label8.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(492, 43);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(38, 13);
            this.label8.TabIndex = 35;
            this.label8.Text = "تلفن2:";
            // 
            // txtPhone2
            // 
            this.txtPhone2.AllowDot = false;
            this.txtPhone2.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.txtPhone2.IsForce = false;
            this.txtPhone2.IsNumber = true;
            this.txtPhone2.IsPhone = true;
            this.txtPhone2.Location = new System.Drawing.Point(336, 39);
            this.txtPhone2.MaxLength = 50;
            this.txtPhone2.Name = "txtPhone2";
            this.txtPhone2.Property = null;
            this.txtPhone2.RaiseEvent = true;
            this.txtPhone2.RightToLeft = RightToLeft.Yes;
            this.txtPhone2.Size = new System.Drawing.Size(150, 21);
            this.txtPhone2.TabIndex = 11;
            this.txtPhone2.Text = "0";
            this.txtPhone2.TextAlign = HorizontalAlignment.Right;
            this.txtPhone2.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label7
            // 
            this.label7.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(492, 16);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(38, 13);
            this.label7.TabIndex = 34;
            this.label7.Text = "تلفن1:";
            // 
            // txtPhone1
            // 
            this.txtPhone1.AllowDot = false;
            this.txtPhone1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.txtPhone1.IsForce = false;
            this.txtPhone1.IsNumber = true;
            this.txtPhone1.IsPhone = true;
            this.txtPhone1.Location = new System.Drawing.Point(336, 12);
            this.txtPhone1.MaxLength = 50;
            this.txtPhone1.Name = "txtPhone1";
            this.txtPhone1.Property = null;
            this.txtPhone1.RaiseEvent = true;
            this.txtPhone1.RightToLeft = RightToLeft.Yes;
            this.txtPhone1.Size = new System.Drawing.Size(150, 21);
            this.txtPhone1.TabIndex = 10;
            this.txtPhone1.Text = "0";
            this.txtPhone1.TextAlign = HorizontalAlignment.Right;
            this.txtPhone1.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label6
            // 
            this.label6.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(492, 254);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(51, 13);
            this.label6.TabIndex = 33;
            this.label6.Text = "توضیحات:";
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.txtDescription.ChangeFocusOnEnter = true;
            this.txtDescription.IsEnglishBox = false;
            this.txtDescription.IsForce = false;
            this.txtDescription.Location = new System.Drawing.Point(336, 251);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Property = null;
            this.txtDescription.ScrollBars = ScrollBars.Vertical;
            this.txtDescription.Size = new System.Drawing.Size(150, 29);
            this.txtDescription.TabIndex = 18;
            // 
            // label5
            // 
            this.label5.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(492, 205);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(36, 13);
            this.label5.TabIndex = 32;
            this.label5.Text = "آدرس:";
            // 
            // txtAddress
            // 
            this.txtAddress.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.txtAddress.ChangeFocusOnEnter = true;
            this.txtAddress.IsEnglishBox = false;
            this.txtAddress.IsForce = false;
            this.txtAddress.Location = new System.Drawing.Point(336, 201);
            this.txtAddress.Multiline = true;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Property = null;
            this.txtAddress.ScrollBars = ScrollBars.Vertical;
            this.txtAddress.Size = new System.Drawing.Size(150, 46);
            this.txtAddress.TabIndex = 17;
            // 
            // lblFName
            // 
            this.lblFName.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lblFName.AutoSize = true;
            this.lblFName.Location = new System.Drawing.Point(781, 123);
            this.lblFName.Name = "lblFName";
            this.lblFName.Size = new System.Drawing.Size(24, 13);
            this.lblFName.TabIndex = 31;
            this.lblFName.Text = "نام:";
            // 
            // txtName
            // 
            this.txtName.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.txtName.ChangeFocusOnEnter = true;
            this.txtName.IsEnglishBox = false;
            this.txtName.IsForce = false;
            this.txtName.Location = new System.Drawing.Point(624, 120);
            this.txtName.MaxLength = 50;
            this.txtName.Name = "txtName";
            this.txtName.Property = null;
            this.txtName.Size = new System.Drawing.Size(150, 21);
            this.txtName.TabIndex = 4;
            // 
            // lblLastCode
            // 
            this.lblLastCode.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lblLastCode.Location = new System.Drawing.Point(624, 39);
            this.lblLastCode.Name = "lblLastCode";
            this.lblLastCode.Size = new System.Drawing.Size(150, 13);
            this.lblLastCode.TabIndex = 28;
            this.lblLastCode.Text = "0";
            this.lblLastCode.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblLastCodeLabel
            // 
            this.lblLastCodeLabel.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lblLastCodeLabel.AutoSize = true;
            this.lblLastCodeLabel.Location = new System.Drawing.Point(780, 42);
            this.lblLastCodeLabel.Name = "lblLastCodeLabel";
            this.lblLastCodeLabel.Size = new System.Drawing.Size(51, 13);
            this.lblLastCodeLabel.TabIndex = 25;
            this.lblLastCodeLabel.Text = "آخرین کد:";
            // 
            // label2
            // 
            this.label2.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(780, 96);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 13);
            this.label2.TabIndex = 38;
            this.label2.Text = "نوع مشتری:";
            // 
            // rdoPerson
            // 
            this.rdoPerson.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.rdoPerson.AutoSize = true;
            this.rdoPerson.Checked = true;
            this.rdoPerson.Location = new System.Drawing.Point(712, 93);
            this.rdoPerson.Name = "rdoPerson";
            this.rdoPerson.Size = new System.Drawing.Size(59, 17);
            this.rdoPerson.TabIndex = 2;
            this.rdoPerson.TabStop = true;
            this.rdoPerson.Text = "حقیقی";
            this.rdoPerson.UseVisualStyleBackColor = true;
            this.rdoPerson.CheckedChanged += new EventHandler(this.rdoPerson_CheckedChanged);
            // 
            // rdoLegalPerson
            // 
            this.rdoLegalPerson.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.rdoLegalPerson.AutoSize = true;
            this.rdoLegalPerson.Location = new System.Drawing.Point(647, 93);
            this.rdoLegalPerson.Name = "rdoLegalPerson";
            this.rdoLegalPerson.Size = new System.Drawing.Size(59, 17);
            this.rdoLegalPerson.TabIndex = 3;
            this.rdoLegalPerson.Text = "حقوقی";
            this.rdoLegalPerson.UseVisualStyleBackColor = true;
            // 
            // lblLName
            // 
            this.lblLName.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lblLName.AutoSize = true;
            this.lblLName.Location = new System.Drawing.Point(160, 5);
            this.lblLName.Name = "lblLName";
            this.lblLName.Size = new System.Drawing.Size(69, 13);
            this.lblLName.TabIndex = 42;
            this.lblLName.Text = "نام خانوادگی:";
            // 
            // txtLName
            // 
            this.txtLName.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.txtLName.ChangeFocusOnEnter = true;
            this.txtLName.IsEnglishBox = false;
            this.txtLName.IsForce = true;
            this.txtLName.Location = new System.Drawing.Point(4, 2);
            this.txtLName.MaxLength = 50;
            this.txtLName.Name = "txtLName";
            this.txtLName.Property = null;
            this.txtLName.Size = new System.Drawing.Size(150, 21);
            this.txtLName.TabIndex = 0;
            // 
            // label12
            // 
            this.label12.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(492, 123);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(89, 13);
            this.label12.TabIndex = 44;
            this.label12.Text = "پست الکترونیکی:";
            // 
            // label14
            // 
            this.label14.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(160, 31);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(48, 13);
            this.label14.TabIndex = 47;
            this.label14.Text = "جنسیت:";
            // 
            // rdoFmale
            // 
            this.rdoFmale.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.rdoFmale.AutoSize = true;
            this.rdoFmale.Location = new System.Drawing.Point(68, 29);
            this.rdoFmale.Name = "rdoFmale";
            this.rdoFmale.Size = new System.Drawing.Size(36, 17);
            this.rdoFmale.TabIndex = 2;
            this.rdoFmale.Text = "زن";
            this.rdoFmale.UseVisualStyleBackColor = true;
            // 
            // rdoMale
            // 
            this.rdoMale.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.rdoMale.AutoSize = true;
            this.rdoMale.Checked = true;
            this.rdoMale.Location = new System.Drawing.Point(110, 29);
            this.rdoMale.Name = "rdoMale";
            this.rdoMale.Size = new System.Drawing.Size(41, 17);
            this.rdoMale.TabIndex = 1;
            this.rdoMale.TabStop = true;
            this.rdoMale.Text = "مرد";
            this.rdoMale.UseVisualStyleBackColor = true;
            // 
            // pnlPerson
            // 
            this.pnlPerson.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.pnlPerson.Controls.Add(this.rdoFmale);
            this.pnlPerson.Controls.Add(this.rdoMale);
            this.pnlPerson.Controls.Add(this.label14);
            this.pnlPerson.Controls.Add(this.lblLName);
            this.pnlPerson.Controls.Add(this.txtLName);
            this.pnlPerson.Location = new System.Drawing.Point(620, 146);
            this.pnlPerson.Name = "pnlPerson";
            this.pnlPerson.Size = new System.Drawing.Size(234, 51);
            this.pnlPerson.TabIndex = 5;
            // 
            // txtEmail
            // 
            this.txtEmail.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.txtEmail.ChangeFocusOnEnter = true;
            this.txtEmail.IsEnglishBox = true;
            this.txtEmail.IsForce = false;
            this.txtEmail.Location = new System.Drawing.Point(336, 120);
            this.txtEmail.MaxLength = 255;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Property = null;
            this.txtEmail.Size = new System.Drawing.Size(150, 21);
            this.txtEmail.TabIndex = 14;
            // 
            // lblNotPermissionForUsers
            // 
            this.lblNotPermissionForUsers.BackColor = Color.White;
            this.lblNotPermissionForUsers.Dock = DockStyle.Fill;
            this.lblNotPermissionForUsers.Location = new System.Drawing.Point(0, 0);
            this.lblNotPermissionForUsers.Name = "lblNotPermissionForUsers";
            this.lblNotPermissionForUsers.Size = new System.Drawing.Size(922, 191);
            this.lblNotPermissionForUsers.TabIndex = 9;
            this.lblNotPermissionForUsers.Text = "شما اجازه دیدن تامین کنندگان را ندارید";
            this.lblNotPermissionForUsers.TextAlign = ContentAlignment.MiddleCenter;
            this.lblNotPermissionForUsers.Visible = false;
            // 
            // btnEditMarketer
            // 
            this.btnEditMarketer.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnEditMarketer.Image = ValvoTo.Properties.Resources.Edit;
            this.btnEditMarketer.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnEditMarketer.ImageSize = new System.Drawing.Size(24, 24);
            this.btnEditMarketer.Location = new System.Drawing.Point(336, 312);
            this.btnEditMarketer.Name = "btnEditMarketer";
            this.btnEditMarketer.Size = new System.Drawing.Size(150, 30);
            this.btnEditMarketer.TabIndex = 20;
            this.btnEditMarketer.Text = "ویرایش بازاریاب ها";
            this.btnEditMarketer.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnEditMarketer.Click += new EventHandler(this.btnEditMarketer_Click);
            // 
            // chkIsBoth
            // 
            this.chkIsBoth.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.chkIsBoth.AutoSize = true;
            this.chkIsBoth.Location = new System.Drawing.Point(649, 66);
            this.chkIsBoth.Name = "chkIsBoth";
            this.chkIsBoth.Property = null;
            this.chkIsBoth.Size = new System.Drawing.Size(125, 17);
            this.chkIsBoth.TabIndex = 1;
            this.chkIsBoth.Text = "تامین کننده و مشتری";
            this.chkIsBoth.UseVisualStyleBackColor = true;
            // 
            // label18
            // 
            this.label18.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(780, 205);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(109, 13);
            this.label18.TabIndex = 65;
            this.label18.Text = "کد ملی/شناسه ملی:";
            // 
            // txtMelliCode
            // 
            this.txtMelliCode.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.txtMelliCode.ChangeFocusOnEnter = true;
            this.txtMelliCode.IsEnglishBox = false;
            this.txtMelliCode.IsForce = false;
            this.txtMelliCode.Location = new System.Drawing.Point(624, 201);
            this.txtMelliCode.Name = "txtMelliCode";
            this.txtMelliCode.Property = null;
            this.txtMelliCode.Size = new System.Drawing.Size(150, 21);
            this.txtMelliCode.TabIndex = 6;
            this.txtMelliCode.TextAlign = HorizontalAlignment.Right;
            // 
            // chkActive
            // 
            this.chkActive.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.chkActive.AutoSize = true;
            this.chkActive.ForeColor = Color.Red;
            this.chkActive.Location = new System.Drawing.Point(439, 289);
            this.chkActive.Name = "chkActive";
            this.chkActive.Property = null;
            this.chkActive.Size = new System.Drawing.Size(47, 17);
            this.chkActive.TabIndex = 19;
            this.chkActive.Text = "فعال";
            this.chkActive.UseVisualStyleBackColor = true;

            // 
            // label17
            // 
            this.label17.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(492, 177);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(101, 13);
            this.label17.TabIndex = 69;
            this.label17.Text = "اعتبار استفاده شده:";
            // 
            // nebUsageCredit
            // 
            this.nebUsageCredit.AllowDot = false;
            this.nebUsageCredit.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.nebUsageCredit.IsForce = false;
            this.nebUsageCredit.IsNumber = false;
            this.nebUsageCredit.IsPhone = false;
            this.nebUsageCredit.Location = new System.Drawing.Point(336, 174);
            this.nebUsageCredit.MaxLength = 50;
            this.nebUsageCredit.Name = "nebUsageCredit";
            this.nebUsageCredit.Property = null;
            this.nebUsageCredit.RaiseEvent = true;
            this.nebUsageCredit.RightToLeft = RightToLeft.Yes;
            this.nebUsageCredit.Size = new System.Drawing.Size(150, 21);
            this.nebUsageCredit.TabIndex = 16;
            this.nebUsageCredit.Text = "0";
            this.nebUsageCredit.TextAlign = HorizontalAlignment.Right;
            this.nebUsageCredit.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label16
            // 
            this.label16.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(492, 150);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(118, 13);
            this.label16.TabIndex = 68;
            this.label16.Text = "اعتبار ما نزد تامین کننده:";
            // 
            // nebOurCredit
            // 
            this.nebOurCredit.AllowDot = false;
            this.nebOurCredit.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.nebOurCredit.IsForce = false;
            this.nebOurCredit.IsNumber = false;
            this.nebOurCredit.IsPhone = false;
            this.nebOurCredit.Location = new System.Drawing.Point(336, 147);
            this.nebOurCredit.MaxLength = 50;
            this.nebOurCredit.Name = "nebOurCredit";
            this.nebOurCredit.Property = null;
            this.nebOurCredit.RaiseEvent = true;
            this.nebOurCredit.RightToLeft = RightToLeft.Yes;
            this.nebOurCredit.Size = new System.Drawing.Size(150, 21);
            this.nebOurCredit.TabIndex = 15;
            this.nebOurCredit.Text = "0";
            this.nebOurCredit.TextAlign = HorizontalAlignment.Right;
            this.nebOurCredit.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // rdoCreditor
            // 
            this.rdoCreditor.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.rdoCreditor.AutoSize = true;
            this.rdoCreditor.Location = new System.Drawing.Point(28, 4);
            this.rdoCreditor.Name = "rdoCreditor";
            this.rdoCreditor.Size = new System.Drawing.Size(63, 17);
            this.rdoCreditor.TabIndex = 1;
            this.rdoCreditor.TabStop = true;
            this.rdoCreditor.Text = "بستانکار";
            this.rdoCreditor.UseVisualStyleBackColor = true;
            // 
            // rdoDebtor
            // 
            this.rdoDebtor.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.rdoDebtor.AutoSize = true;
            this.rdoDebtor.Location = new System.Drawing.Point(97, 3);
            this.rdoDebtor.Name = "rdoDebtor";
            this.rdoDebtor.Size = new System.Drawing.Size(55, 17);
            this.rdoDebtor.TabIndex = 0;
            this.rdoDebtor.TabStop = true;
            this.rdoDebtor.Text = "بدهکار";
            this.rdoDebtor.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(209, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(108, 13);
            this.label4.TabIndex = 73;
            this.label4.Text = "مانده حساب اول دوره:";
            // 
            // nebFirstAccount
            // 
            this.nebFirstAccount.AllowDot = false;
            this.nebFirstAccount.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.nebFirstAccount.IsForce = false;
            this.nebFirstAccount.IsNumber = false;
            this.nebFirstAccount.IsPhone = false;
            this.nebFirstAccount.Location = new System.Drawing.Point(69, 12);
            this.nebFirstAccount.MaxLength = 50;
            this.nebFirstAccount.Name = "nebFirstAccount";
            this.nebFirstAccount.Property = null;
            this.nebFirstAccount.RaiseEvent = true;
            this.nebFirstAccount.RightToLeft = RightToLeft.Yes;
            this.nebFirstAccount.Size = new System.Drawing.Size(134, 21);
            this.nebFirstAccount.TabIndex = 21;
            this.nebFirstAccount.Text = "0";
            this.nebFirstAccount.TextAlign = HorizontalAlignment.Right;
            this.nebFirstAccount.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // panel1
            // 
            this.panel1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.panel1.Controls.Add(this.rdoCreditor);
            this.panel1.Controls.Add(this.rdoDebtor);
            this.panel1.Location = new System.Drawing.Point(35, 39);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(168, 27);
            this.panel1.TabIndex = 22;
            // 
            // btnSendMessage
            // 
            this.btnSendMessage.Image = ValvoTo.Properties.Resources.SendSMS1;
            this.btnSendMessage.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnSendMessage.Location = new System.Drawing.Point(12, 321);
            this.btnSendMessage.Name = "btnSendMessage";
            this.btnSendMessage.Size = new System.Drawing.Size(92, 23);
            this.btnSendMessage.TabIndex = 0;
            this.btnSendMessage.Text = "ارسال پیام";
            this.btnSendMessage.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnSendMessage.Click += new EventHandler(this.btnSendMessage_Click);
            // 
            // txtRegNumber
            // 
            this.txtRegNumber.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.txtRegNumber.Location = new System.Drawing.Point(624, 228);
            this.txtRegNumber.Name = "txtRegNumber";
            this.txtRegNumber.Size = new System.Drawing.Size(150, 21);
            this.txtRegNumber.TabIndex = 7;
            // 
            // label11
            // 
            this.label11.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(780, 232);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(61, 13);
            this.label11.TabIndex = 75;
            this.label11.Text = "شماره ثبت:";
            // 
            // txtPostalCode
            // 
            this.txtPostalCode.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.txtPostalCode.Location = new System.Drawing.Point(624, 255);
            this.txtPostalCode.Name = "txtPostalCode";
            this.txtPostalCode.Size = new System.Drawing.Size(150, 21);
            this.txtPostalCode.TabIndex = 8;
            // 
            // label13
            // 
            this.label13.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(780, 259);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(55, 13);
            this.label13.TabIndex = 76;
            this.label13.Text = "کد پستی:";
            // 
            // txtEconomyCode
            // 
            this.txtEconomyCode.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.txtEconomyCode.Location = new System.Drawing.Point(624, 282);
            this.txtEconomyCode.Name = "txtEconomyCode";
            this.txtEconomyCode.Size = new System.Drawing.Size(150, 21);
            this.txtEconomyCode.TabIndex = 9;
            // 
            // label15
            // 
            this.label15.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(780, 286);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(64, 13);
            this.label15.TabIndex = 78;
            this.label15.Text = "کد اقتصادی:";
            // 
            // ManageSupplierForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(922, 578);
            this.Name = "ManageSupplierForm";
            this.Text = "معرفی تامین کنندگان";
            this.WindowState = FormWindowState.Maximized;
            this.FormClosing += new FormClosingEventHandler(this.ManageSupplierForm_FormClosing);
            this.Load += new EventHandler(this.ManageSupplierForm_Load);
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            this.pnlBottom.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.pnlPerson.ResumeLayout(false);
            this.pnlPerson.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
