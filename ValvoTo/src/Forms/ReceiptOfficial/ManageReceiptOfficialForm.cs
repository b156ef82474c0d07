/*
 * Lets the user list, add, edit and delete receipt officials, with the grid showing the records
 * and the panel inputs holding the one being edited. Loading the form and each refresh rebind the
 * grid and reset to a read-only, cleared mode. Selecting or clicking a grid row copies it into the
 * inputs through DoEdit, while Edit or a double-click also switches to Edit mode. Save checks
 * required inputs, calls Insert or Update depending on the toolbar's current mode, and reselects
 * the saved row. The current row ID, the last used code and the two image-changed flags are shared
 * across these handlers, and one instance is kept in a static field until the form closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using ValvoTo.Classes.ReceiptOfficial;
using ValvoTo.Classes.Global;
using MyMessageBoxNamespace;
using ValvoTo.UserControls.Engin.PersianCalenderCombo;
using ValvoTo.Forms.Help;
using ValvoTo.UserControls.Engin;
using ValvoTo.UserControls.Global;
using ValvoTo.Forms.Global;
using ValvoTo.Properties;

namespace ValvoTo.Forms.ReceiptOfficial
{
    /// <summary>
    /// فرم تعریف مامورین وصول
    /// </summary>
    public partial class ManageReceiptOfficialForm : BaseInfoForInheritForm
    {
        #region Puplic Variables

        /// <summary>
        /// Get Or Set سطر گرید جاری
        /// </summary>
        private Guid SelectedRowID
        {
            // Reading the ID shows a warning when it is empty and the message flag is set, but
            // still returns the empty value. So any check like SelectedRowID != Guid.Empty can pop
            // up the warning, and the grid handlers turn the flag off to avoid it.
            get
            {
                if (_selectedRowID == Guid.Empty && _showSelectReceiptOfficialMessage)
                {
                    MyMessageBox.Show("لطفا ابتدا مامور وصول مورد نظر را انتخاب نمایید",
                         "مامور وصول نامشخص است", MyMessageBoxIcon.Warning);
                }
                return _selectedRowID;
            }
            // Storing the ID never shows a message; only the getter does.
            set
            {
                _selectedRowID = value;
            }
        }

        #endregion

        #region Private Variables

        /// <summary>
        /// شناسه مامور وصول جاری
        /// </summary>
        private Guid _selectedRowID;

        /// <summary>
        /// Get or Set بازسازی یک شئ شبه سینگلتون
        /// </summary>
        private static ManageReceiptOfficialForm _manageReceiptOfficialForIinstance;

        /// <summary>
        /// پیغام نمایش نمودن مامور وصول
        /// </summary>
        private bool _showSelectReceiptOfficialMessage = true;
        /// <summary>
        /// آخرین کد مامور وصول
        /// </summary>
        private long _lastCode;

        /// <summary>
        /// متغیر نمایش تغییر عکس فرد
        /// </summary>
        private bool _updatePersonImage;

        /// <summary>
        /// متغیر نمایش تغییر عکس شناسایی
        /// </summary>
        private bool _updateIdentityImage;

        /// <summary>
        /// متغیر تعیین نمودن اینکه ایونت کراس مربوط به چه فرمی می باشد
        /// </summary>
        private bool _bRaisEvent = true;

        #endregion

        #region Constructor

        /// <summary>
        /// سازنده پیش فرض کلاس
        /// </summary>
        public ManageReceiptOfficialForm()
        {
            // The toolbar settings below must come after InitializeComponent, which sets
            // PrintButtonVisible to true; running them earlier would let the designer value win.
            InitializeComponent();

            toolbar1.PrintButtonVisible = false;

            // حتی اگر کاربر به دیدن مامورین وصول مجاز نباشد آن را داریم بنابراین ایونت 
            // Selection Changed رو هم می گیریم
            extendedGridEXView1.MainGridEX.SelectionChanged +=
                new EventHandler(MainGridEX_SelectionChanged);

            // SelectionChanged does not fire when the user clicks the row that is already current,
            // so MouseClick also reloads the inputs from that row.
            extendedGridEXView1.MainGridEX.MouseClick +=
                new MouseEventHandler(extendedGridEXView1_MouseClick);
        }

        #endregion

        #region InitialForm

        /// <summary>
        /// ایجاد و بازسازی یک نمونه شئ
        /// </summary>
        /// <returns>نمونه کلاس شبه سینگلتون</returns>
        public static ManageReceiptOfficialForm Constructor()
        {
            // The form exists once at a time. A second call brings the open form to the front
            // instead of building a new one, and OnClosed clears the field so the next call builds
            // a fresh form.
            if (_manageReceiptOfficialForIinstance == null)
            {
                _manageReceiptOfficialForIinstance = new ManageReceiptOfficialForm();
            }
            else
            {
                // فعال نمودن فرم
                _manageReceiptOfficialForIinstance.Activate();
            }
            return _manageReceiptOfficialForIinstance;
        }

        #endregion

        #region Events

        #region Form Events

        /// <summary>
        /// رویداد لود فرم
        /// </summary>
        /// <param name="sender">فرم</param>
        /// <param name="e">آرگومانها</param>
        private void ManageReceiptOfficialForm_Load(object sender, EventArgs e)
        {
            // Placeholder pictures are shown until a row with stored images is loaded.
            pcbIdentity.Image = Resources.EmptyIdentityPhoto;
            pcbPerson.Image = Resources.EmptyPersonPhoto;

            // The highest code in use is shown beside the code box, and Save adds one to it when
            // the user leaves the code at zero.
            _lastCode = ReceiptOfficialClass.GetReceiptOfficialLastCode();
            lblLastCode.Text = _lastCode.ToString();

            // Raises the toolbar refresh event, handled by toolbar1_RefreshButtonClick, which
            // fills the grid and calls SetMode(None) to clear and lock the inputs.
            toolbar1.RaiseRefreshEvent();
            DateTime dateTime = DateTime.Now;
            // The Persian date literal is converted into the DateTime passed by ref, whose
            // starting value is now. The result becomes the default birthday, and SetMode never
            // resets it.
            ConvertDate.ConvertPersianDateToDominiDate("1360/01/01", ref dateTime);
            pccBirthday.CurrentDate = dateTime;
        }

        private void ManageReceiptOfficialForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // When the toolbar does not yet allow exit, it is given the close reason through its
            // exit event so it can decide.
            if (!toolbar1.AllowExit)
                toolbar1.RaiseExitEvent(e.CloseReason);

            // The close goes ahead only if the toolbar allows exit after that call.
            e.Cancel = !toolbar1.AllowExit;
        }
        /// <summary>
        /// رویداد بسته شدن فرم
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClosed(EventArgs e)
        {
            // The stored instance is this form. Disposing it and setting the field to null lets
            // Constructor create a new form next time.
            if (_manageReceiptOfficialForIinstance != null)
                _manageReceiptOfficialForIinstance.Dispose(true);

            _manageReceiptOfficialForIinstance = null;
            base.OnClosed(e);
        }

        #endregion Form Events

        #region ToolBar Events

        /// <summary>
        /// رویدادتاز منمودن اطلاعات
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="e"></param>
        private void toolbar1_RefreshButtonClick(object obj, EventArgs e)
        {
            // Nothing is loaded while the form is open in the designer.
            if (ValvoToUtilityClass.DesighnMode) return;

            // Rebinding the grid changes its selection. With the flag off,
            // MainGridEX_SelectionChanged returns at once instead of loading rows half way through
            // the rebind.
            _bRaisEvent = false;

            // عدم وجود دسترسی برای دیدن مامورین وصول
            ReceiptOfficialClass.SetGrid(extendedGridEXView1, lblNotPermissionForUsers);
            // The flag is restored before SetMode, so selections made by the user after the
            // refresh load rows again.
            _bRaisEvent = true;
            SetMode(ToolbarMode.None);

        }


        /// <summary>
        /// رویداد فشردن دکمه جدید
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="e"></param>
        private void toolbar1_NewButtonClick(object obj, EventArgs e)
        {
            // The last code is read again, because other saves may have changed it since the form
            // loaded. SetMode(New) then clears the inputs for a new record.
            _lastCode = ReceiptOfficialClass.GetReceiptOfficialLastCode();
            lblLastCode.Text = _lastCode.ToString();
            SetMode(ToolbarMode.New);
        }

        /// <summary>
        /// رویداد فشردن دکمه انصراف
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="e"></param>
        private void toolbar1_CancelButtonClick(object obj, EventArgs e)
        {
            // Cancel drops the edits by clearing and locking the inputs; nothing is saved.
            SetMode(ToolbarMode.Cancel);
        }


        /// <summary>
        /// رویداد فشردن دکمه حذف
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="e"></param>
        private void toolbar1_DeleteButtonClick(object obj, EventArgs e)
        {
            // گرفتن شماره جاری مامور وصول
            if (extendedGridEXView1.CurrentRow != null
                && extendedGridEXView1.CurrentRow.Table.Columns[ReceiptOfficialClass.Fields.ID.ToString()] != null)
                SelectedRowID = new Guid(extendedGridEXView1.CurrentRow.Cells[ReceiptOfficialClass.Fields.ID.ToString()].Value.ToString());
            else
                SelectedRowID = Guid.Empty;

            // Reading the property here shows the select-first warning when no row is current,
            // because the message flag is on.
            if (SelectedRowID != Guid.Empty)
            {
                if (MyMessageBox.Show(ValvoToUtilityClass.GetDeleteMessage("مامور وصول"), "حذف", MyMessageBoxButton.YesNo,
                                      MyMessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The record is removed only after the user answers Yes.
                    MethodReturn methodReturn = ReceiptOfficialClass.Delete(SelectedRowID);
                    if (methodReturn.WorkProperly)
                    {
                        // Delete mode clears the inputs before the grid is refreshed, and the
                        // stored ID is then reset so a stale ID cannot be reused.
                        SetMode(ToolbarMode.Delete);
                        toolbar1.RaiseRefreshEvent();
                        SelectedRowID = System.Guid.Empty;
                    }
                    else
                    {
                        // Shows the message from the delete call when there is one; otherwise a
                        // generic message is shown.
                        if (!string.IsNullOrEmpty(methodReturn.Message))
                            MyMessageBox.Show(methodReturn.Message, "خطا", MyMessageBoxIcon.Error);
                        else
                            MyMessageBox.Show(MyStrings.Default.DeleteStopUnknownReason, "خطا", MyMessageBoxIcon.Error);
                    }
                }
            }
        }


        /// <summary>
        /// رویداد فشردن دکمه ویرایش
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="e"></param>
        private void toolbar1_EditButtonClick(object obj, EventArgs e)
        {
            // DoEdit(true) loads the current row and enters Edit mode. With no current row it only
            // shows the warning and the mode does not change.
            _lastCode = ReceiptOfficialClass.GetReceiptOfficialLastCode();
            lblLastCode.Text = _lastCode.ToString();

            DoEdit(true);
        }


        /// <summary>
        /// رویداد فشردن دکمه ذخیره
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="e"></param>
        private void toolbar1_SaveButtonClick(object obj, EventArgs e)
        {
            // AllowSave marks every empty required input and shows one warning, so nothing below
            // runs if any check fails.
            if (AllowSave())
            {
                MethodReturn method = new MethodReturn();
                // Gender stays empty if neither radio button is checked.
                string gender = string.Empty;

                if (rdoMale.Checked)
                    gender = MyStrings.Default.Male;
                if (rdoFmale.Checked)
                    gender = MyStrings.Default.Fmale;

                // New mode inserts a record. A zero code means the next code is used: with a last
                // code of 41, the new record gets 42.
                if (toolbar1.Mode == ToolbarMode.New)
                {
                    long code;
                    if (nebCode.Value == 0)
                        code = _lastCode + 1;
                    else
                        long.TryParse(nebCode.Text, out code);
                    method = ReceiptOfficialClass.Insert(code, txtFName.Text, txtLName.Text, gender,
                        pccBirthday.CurrentDate, txtPhone.Text, txtCellPhone.Text, txtAddress.Text, txtMelliCode.Text,
                        pccStartWorkDate.CurrentDate, pcbPerson.ImageLocation, pcbIdentity.ImageLocation, chkActive.Checked);

                }
                // Edit mode needs a loaded row; an empty ID shows the warning here and nothing is
                // updated.
                if (toolbar1.Mode == ToolbarMode.Edit && SelectedRowID != Guid.Empty)
                {
                    long code;
                    // The same code rule as for New, with the test written the other way round.
                    if (nebCode.Value != 0)
                        long.TryParse(nebCode.Text, out code);
                    else
                        code = _lastCode + 1;

                    // The two flags tell Update whether each image was picked or removed since the
                    // inputs were last cleared.
                    method = ReceiptOfficialClass.Update(SelectedRowID, code, txtFName.Text, txtLName.Text, gender,
                        pccBirthday.CurrentDate, txtPhone.Text, txtCellPhone.Text, txtAddress.Text, txtMelliCode.Text,
                        pccStartWorkDate.CurrentDate, pcbPerson.ImageLocation, pcbIdentity.ImageLocation,
                        _updatePersonImage, _updateIdentityImage, chkActive.Checked);
                }

                // On success the last code label is refreshed first, so the next New starts from
                // the newly saved code.
                if (method.WorkProperly)
                {
                    _lastCode = ReceiptOfficialClass.GetReceiptOfficialLastCode();
                    lblLastCode.Text = _lastCode.ToString();

                    // After the grid reloads, it is scanned row by row for the ID returned by the
                    // save call, and that row is made current.
                    toolbar1.RaiseRefreshEvent();
                    // Any exception while reading cells or casting the ID ends the search quietly,
                    // and the save still counts as done.
                    try
                    {
                        for (int i = 0; i < extendedGridEXView1.MainGridEX.RowCount; i++)
                        {
                            var rowID = (Guid)extendedGridEXView1.MainGridEX.GetRow(i).Cells[ReceiptOfficialClass.Fields.ID.ToString()].Value;
                            if (rowID == method.InsertedRowID)
                            {
                                extendedGridEXView1.MoveTo(i);
                                break;
                            }
                        }
                    }
                    catch { }
                    // Saved mode clears and locks the inputs and unlocks the grid.
                    SetMode(ToolbarMode.Saved);
                }
                else
                {
                    // Shows the message from the save call when there is one, and a generic
                    // message otherwise.
                    if (!string.IsNullOrEmpty(method.Message))
                        MyMessageBox.Show(method.Message, "خطا", MyMessageBoxIcon.Error);
                    else
                        MyMessageBox.Show(MyStrings.Default.SaveStopUnknownReason, "خطا", MyMessageBoxIcon.Error);
                }
            }
        }


        /// <summary>
        /// رویداد فشردن دکمه خروج
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="e"></param>
        private void toolbar1_ExitButtonClick(object obj, EventArgs e)
        {
            // Close runs FormClosing, which asks the toolbar whether the form may exit.
            Close();
        }


        #endregion ToolBar Events

        #region Grid Events

        /// <summary>
        /// رویداد کلیک دوتایی بر روی گرید مامورین وصول
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void extendedGridEXView1_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            // A double-click works like the Edit button but does not read the last code again.
            DoEdit(true);
        }

        /// <summary>
        /// رویداد تغییر سطر در گرید مامورین وصول
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void MainGridEX_SelectionChanged(object sender, EventArgs e)
        {
            // During a refresh this returns at once. Otherwise the row is loaded without entering
            // Edit mode, and the warning is turned off so an empty selection stays silent.
            if (!_bRaisEvent) return;
            _showSelectReceiptOfficialMessage = false;
            DoEdit(false);
            _showSelectReceiptOfficialMessage = true;
        }

        /// <summary>
        /// رویداد کلیک بر روی گرید مامورین وصول
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void extendedGridEXView1_MouseClick(object sender, MouseEventArgs e)
        {
            // Same silent load as a selection change, but without the refresh guard.
            _showSelectReceiptOfficialMessage = false;
            DoEdit(false);
            _showSelectReceiptOfficialMessage = true;
        }


        #endregion Grid Events

        #region BaseInfo Form Events

        /// <summary>
        /// نمایش قالب عکس کارت شناسایی
        /// </summary>
        /// <param name="sender">فرم</param>
        /// <param name="e">آرگومانها</param>
        private void btnSelectIdentityImage_Click(object sender, EventArgs e)
        {
            // Nothing changes if the dialog is cancelled or the file's extension fails the check.
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if (ValvoToUtilityClass.CheckImageExtentionValidation(openFileDialog1.FileName, true))
                {
                    // Only the file path is kept here; it reaches Insert or Update through
                    // ImageLocation. The flag records that the identity image changed.
                    pcbIdentity.ImageLocation = openFileDialog1.FileName;
                    pcbIdentity.Image = null;
                    _updateIdentityImage = true;
                }
            }
        }

        /// <summary>
        /// نمایش قالب عکس فرد
        /// </summary>
        /// <param name="sender">فرم</param>
        /// <param name="e">آرگومانها</param>
        private void btnSelectPersonImage_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if (ValvoToUtilityClass.CheckImageExtentionValidation(openFileDialog1.FileName, true))
                {
                    // Same as the identity image: the path is stored, Image is cleared and the
                    // change flag is set.
                    pcbPerson.ImageLocation = openFileDialog1.FileName;
                    pcbPerson.Image = null;
                    _updatePersonImage = true;
                }
            }
        }


        /// <summary>
        /// شروع رویداد دکمه پاک کردن تصویر
        /// </summary>
        /// <param name="sender">دکمه حذف عکس</param>
        /// <param name="e">آرگومانها</param>
        private void btnDeleteIdentityImage_Click(object sender, EventArgs e)
        {
            // Removing the image restores the placeholder and empties the path. The flag is still
            // set so Update knows the stored image changed.
            pcbIdentity.Image = Resources.EmptyIdentityPhoto;
            pcbIdentity.ImageLocation = string.Empty;
            _updateIdentityImage = true;
        }

        /// <summary>
        /// شروع رویداد دکمه پاک کردن تصویر
        /// </summary>
        /// <param name="sender">دکمه حذف عکس</param>
        /// <param name="e">آرگومانها</param>
        private void btnDeletePersonImage_Click(object sender, EventArgs e)
        {
            // Same removal for the personal photo.
            pcbPerson.Image = Resources.EmptyPersonPhoto;
            pcbPerson.ImageLocation = string.Empty;
            _updatePersonImage = true;
        }

        /// <summary>
        /// رویداد تغییر حالت نمایش قسمت kontnrls
        /// </summary>
        /// <param name="sender">قسمت کنترل</param>
        /// <param name="e">آرگومانها</param>
        private void pnlControls_EnabledChanged(object sender, EventArgs e)
        {
            // The image buttons sit in pnlTop, not pnlControls, so they would not follow the
            // panel's Enabled state on their own. This copies that state to all four buttons.
            btnSelectPersonImage.Enabled = btnDeletePersonImage.Enabled = btnDeleteIdentityImage.Enabled = btnSelectIdentityImage.Enabled = pnlControls.Enabled;
        }

        #endregion BaseInfo Form Events

        #region Help Events

        /// <summary>
        /// رویداد فشردن کلید راهنما
        /// </summary>
        /// <param name="obj">فرم</param>
        /// <param name="e">آرگومانها</param>
        private void toolbar1_HelpButtonClick(object obj, EventArgs e)
        {
            // Each click opens a new help window, which does not block the form.
            RecieptOfficialHelpForm receiptOfficialHelpForm = new RecieptOfficialHelpForm();
            receiptOfficialHelpForm.Show();
        }

        #endregion Help Events

        #endregion Events

        #region Private Functions

        /// <summary>
        /// Copies the current grid row into the inputs, and when setMode is true also enters Edit
        /// mode. If there is no current row, or the grid has no ID column, the ID is set to empty
        /// and no input changes.
        /// </summary>
        private void DoEdit(bool setMode)
        {
            // گرفتن شماره جاری مامور وصول
            if (extendedGridEXView1.CurrentRow != null
                && extendedGridEXView1.CurrentRow.Table.Columns[ReceiptOfficialClass.Fields.ID.ToString()] != null)
                SelectedRowID = new Guid(extendedGridEXView1.CurrentRow.Cells[ReceiptOfficialClass.Fields.ID.ToString()].Value.ToString());
            else
                SelectedRowID = Guid.Empty;

            // Whether an empty ID shows a warning depends on the message flag set by the caller.
            if (SelectedRowID != Guid.Empty)
            {
                lblLastCode.Text = _lastCode.ToString();
                decimal code;
                // A code that does not parse gives 0 and shows as zero. If that row is saved
                // unchanged, Save treats the zero as a request for the next code.
                decimal.TryParse(extendedGridEXView1.MainGridEX.CurrentRow.Cells[ReceiptOfficialClass.Fields.Code.ToString()].Value.ToString(), out code);
                nebCode.Value = code;
                string birthday = extendedGridEXView1.MainGridEX.CurrentRow.Cells[ReceiptOfficialClass.Fields.Birthday.ToString()].Value.ToString();
                DateTime date = DateTime.Now;
                // The stored dates are Persian text and are converted into DateTime values,
                // starting from now.
                ConvertDate.ConvertPersianDateToDominiDate(birthday, ref date);
                pccBirthday.CurrentDate = date;
                string stWork = extendedGridEXView1.MainGridEX.CurrentRow.Cells[ReceiptOfficialClass.Fields.StartWorkDate.ToString()].Value.ToString();
                DateTime datePWork = DateTime.Now;
                ConvertDate.ConvertPersianDateToDominiDate(stWork, ref datePWork);
                pccStartWorkDate.CurrentDate = datePWork;
                txtFName.Text = extendedGridEXView1.MainGridEX.CurrentRow.Cells[ReceiptOfficialClass.Fields.FName.ToString()].Value.ToString();
                txtLName.Text = extendedGridEXView1.MainGridEX.CurrentRow.Cells[ReceiptOfficialClass.Fields.LName.ToString()].Value.ToString();
                // Only the exact female string selects the female option; any other value,
                // including an empty one, selects male.
                if (extendedGridEXView1.MainGridEX.CurrentRow.Cells[ReceiptOfficialClass.Fields.Sex.ToString()].Value.ToString() == MyStrings.Default.Fmale)
                    rdoFmale.Checked = true;
                else
                    rdoMale.Checked = true;
                txtMelliCode.Text = extendedGridEXView1.MainGridEX.CurrentRow.Cells[ReceiptOfficialClass.Fields.MelliCode.ToString()].Value.ToString();
                txtPhone.Text = extendedGridEXView1.MainGridEX.CurrentRow.Cells[ReceiptOfficialClass.Fields.Phone.ToString()].Value.ToString();
                txtCellPhone.Text = extendedGridEXView1.MainGridEX.CurrentRow.Cells[ReceiptOfficialClass.Fields.CellPhone.ToString()].Value.ToString();
                txtAddress.Text = extendedGridEXView1.MainGridEX.CurrentRow.Cells[ReceiptOfficialClass.Fields.Address.ToString()].Value.ToString();

                // When GetImage returns null the placeholder is shown. Only Image is set here;
                // ImageLocation and the change flags keep their current values.
                Image imgPerson = ValvoToUtilityClass.GetImage(extendedGridEXView1.MainGridEX.CurrentRow.Cells[ReceiptOfficialClass.Fields.PersonImage.ToString()].Value.ToString());
                if (imgPerson != null)
                    pcbPerson.Image = imgPerson;
                else
                    pcbPerson.Image = Resources.EmptyPersonPhoto;

                Image imgIdentity = ValvoToUtilityClass.GetImage(extendedGridEXView1.MainGridEX.CurrentRow.Cells[ReceiptOfficialClass.Fields.IdentityImage.ToString()].Value.ToString());
                if (imgIdentity != null)
                    pcbIdentity.Image = imgIdentity;
                else
                    pcbIdentity.Image = Resources.EmptyIdentityPhoto;

                bool active;
                // A value that does not parse as a bool leaves the box unchecked.
                bool.TryParse(extendedGridEXView1.MainGridEX.CurrentRow.Cells[ReceiptOfficialClass.Fields.Active.ToString()].Value.ToString(), out active);
                chkActive.Checked = active;

                if (setMode)
                    SetMode(ToolbarMode.Edit);
            }
        }

        /// <summary>
        /// آیا امکان ذخیره کردن وجود دارد
        /// </summary>
        /// <returns>نتیجه</returns>
        private bool AllowSave()
        {
            // Checks only the direct children of pnlControls. Every failing input gets marked, not
            // just the first one.
            bool success = true;

            // فیلدهای متنی و اعداد دارای فورس
            foreach (Control ctrl in pnlControls.Controls)
            {
                // A required text box fails when its text is empty after trimming. For example,
                // txtLName is required, so a last name of spaces fails, while txtFName is not
                // required and may be left empty.
                if (ctrl is MyTextBoxUserControl)
                {
                    MyTextBoxUserControl tb = ctrl as MyTextBoxUserControl;

                    // خالی نبودن
                    if (tb.IsForce && tb.Text.Trim() == string.Empty)
                    {
                        tb.CheckForcing();
                        success = false;
                    }
                }

                // A number box fails whenever its own IsFill reports false; this check does not
                // read IsForce.
                if (ctrl is MyNumberEditBoxUserControl)
                {
                    MyNumberEditBoxUserControl numeric = ctrl as MyNumberEditBoxUserControl;

                    // مثبت و منفی
                    if (!numeric.IsFill)
                    {
                        numeric.CheckForcing();
                        success = false;
                    }
                }
            }

            if (!success)
            {
                // A single warning covers all the failed inputs.
                MyMessageBox.Show(MyStrings.Default.PleaseFillTextBox, MyStrings.Default.ValuesIsNull, MyMessageBoxIcon.Warning);
                return false;
            }

            return true;
        }

        /// <summary>
        /// accepts new mode state
        /// </summary>
        /// <param name="toolbarMode">new state</param>
        private void SetMode(ToolbarMode toolbarMode)
        {

            // Mode changes are skipped in the designer.
            if (ValvoToUtilityClass.DesighnMode) return;

            // The mode is set first, because Save reads toolbar1.Mode to choose between Insert and
            // Update.
            toolbar1.Mode = toolbarMode;

            // The flag marks the modes that start from cleared inputs. Edit leaves it false so the
            // values loaded by DoEdit stay in place.
            var flag = false;
            switch (toolbarMode)
            {
                case ToolbarMode.New:
                    flag = true;
                    // Enabling the panel before Focus is needed, because a control in a disabled
                    // panel cannot take focus.
                    pnlControls.Enabled = true;
                    nebCode.Focus();
                    toolbar1.EditButtonEnabled = false;
                    extendedGridEXView1.Enabled = false;
                    break;
                case ToolbarMode.Edit:
                    pnlControls.Enabled = true;
                    nebCode.Focus();
                    extendedGridEXView1.Enabled = false;
                    toolbar1.EditButtonEnabled = false;
                    break;
                case ToolbarMode.None:
                case ToolbarMode.Cancel:
                case ToolbarMode.Delete:
                case ToolbarMode.Saved:
                    flag = true;
                    // Disabling the panel also disables the image buttons through
                    // pnlControls_EnabledChanged.
                    pnlControls.Enabled = false;
                    toolbar1.EditButtonEnabled = true;
                    extendedGridEXView1.Enabled = true;
                    break;
            }

            if (flag)
            {
                foreach (Control ctrl in pnlControls.Controls)
                {
                    if (ctrl is MyTextBoxUserControl)
                        ctrl.Text = string.Empty;
                }

                foreach (Control ctrl in pnlControls.Controls)
                {
                    // Number boxes get empty text; the designer gives them 0 as their starting
                    // value.
                    if (ctrl is MyNumberEditBoxUserControl)
                        ctrl.Text = string.Empty;
                }

                txtLName.Text = string.Empty;
                // Male is the default, the same as the designer's starting value. The birthday
                // picker is not reset here.
                rdoMale.Checked = true;
                pccStartWorkDate.CurrentDate = DateTime.Now;

                pcbIdentity.Image = Resources.EmptyIdentityPhoto;
                pcbPerson.Image = Resources.EmptyPersonPhoto;

                // Emptying the paths and resetting the flags means a later Update reports no image
                // change unless the user picks or removes an image.
                pcbIdentity.ImageLocation = string.Empty;
                pcbPerson.ImageLocation = string.Empty;
                _updatePersonImage = false;
                _updateIdentityImage = false;

                chkActive.Checked = true;//به طور پیش فرض وقتی مامور وصول جدیدی وارد می شود فعال است
            }
        }

        #endregion Private Functions
    }
}
