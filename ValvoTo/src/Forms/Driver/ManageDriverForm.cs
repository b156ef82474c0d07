/*
 * Gives a single-instance Windows Forms screen for listing, adding, editing and deleting driver
 * records, each with a personal photo and an identity photo. Toolbar handlers drive a mode switch
 * in SetMode, which locks or unlocks the input panel and the grid and clears the inputs, while the
 * Refresh handler rebinds the grid through DriverClass.SetGrid. Selecting, clicking or
 * double-clicking a grid row calls DoEdit, which copies that row's cells into the inputs;
 * double-click and Edit also enter Edit mode. Save validates with AllowSave, calls
 * DriverClass.Insert or Update according to the toolbar mode, then refreshes and tries to reselect
 * the saved row. The handlers share state through _lastCode, the two image-update flags and the
 * two flags that mute grid events and the no-selection warning.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using ValvoTo.Classes.Global;
using ValvoTo.Classes.Driver;
using ValvoTo.Forms.Global;

using ValvoTo.UserControls.Global;

using Janus.Windows.GridEX;
using ValvoTo.UserControls.Engin;
using ValvoTo.UserControls.Engin.PersianCalenderCombo;


namespace ValvoTo.Forms.Driver
{
    /// <summary>
    /// Builds on BaseInfoForInheritForm, whose toolbar1, extendedGridEXView1, pnlControls, pnlTop,
    /// pnlBottom, splitter and lblWall are used here but not declared in this class.
    /// </summary>
    public class ManageDriverForm : BaseInfoForInheritForm
    {
        #region Properties

        /// <summary>
        /// Holds the open form that Constructor hands out. OnClosed disposes it and sets it back to
        /// null, so a closed form is never handed out again.
        /// </summary>
        private static ManageDriverForm _manageDriverForIinstance;

        /// <summary>
        /// Backing value for SelectedRowID. Guid.Empty means no driver row is loaded. DoEdit and
        /// the Delete handler overwrite it from the grid's current row each time they run.
        /// </summary>
        private Guid _selectedRowID;
        /// <summary>
        /// Every read of this getter shows a warning when no row is selected, unless
        /// _showSelectDriverMessage is false. Callers that only refresh the form turn that flag off
        /// first. A plain read is the prompt the user sees when nothing is chosen.
        /// </summary>
        private Guid SelectedRowID
        {
            get
            {
                if (_selectedRowID == Guid.Empty && _showSelectDriverMessage)
                {
                    MyMessageBoxNamespace.MyMessageBox.Show("لطفا ابتدا مامور پخش مورد نظر را انتخاب نمایید", "مامور پخش نامشخص است", MyMessageBoxNamespace.MyMessageBoxIcon.Warning);
                }
                // The value is returned even after the warning is shown, so every caller must
                // still compare it against Guid.Empty itself.
                return _selectedRowID;
            }
            set { _selectedRowID = value; }
        }

        /// <summary>
        /// Cached result of DriverClass.GetDriverLastCode. It is shown in lblLastCode and is the
        /// base of the plus-one fallback code used by Save.
        /// </summary>
        private long _lastCode;
        /// <summary>
        /// Set when the user picks or removes a personal photo. It is passed to DriverClass.Update,
        /// and a reset in SetMode clears it.
        /// </summary>
        private bool _updatePersonImage;
        /// <summary>
        /// Same role as _updatePersonImage, but for the identity photo. It is also passed to Update
        /// and cleared by a reset.
        /// </summary>
        private bool _updateIdentityImage;
        /// <summary>
        /// This is false only while a selection change or click refreshes the form.
        /// </summary>
        private bool _showSelectDriverMessage = true;
        /// <summary>
        /// While this is false, MainGridEX_SelectionChanged returns at once. Only the Refresh
        /// handler turns it off, and only around the SetGrid call.
        /// </summary>
        private bool _bRaisEvent = true;

        private IContainer components;
        private PersianCalendarCombo pccStartWorkDate;
        private Label label15;
        private MyRadioButtonUserControl rdoFmale;
        private MyRadioButtonUserControl rdoMale;
        private Label label14;
        private Label label11;
        private MyTextBoxUserControl txtLName;
        private PersianCalendarCombo pccBirthday;
        private Label lblBirthDay;
        private Label label9;
        private MyNumberEditBoxUserControl txtCellPhone;
        private Label label7;
        private MyNumberEditBoxUserControl txtPhone;
        private Label label5;
        private MyTextBoxUserControl txtAddress;
        private Label label4;
        private MyTextBoxUserControl txtFName;
        private Label lblLastCode;
        private Label label3;
        private Label label1;
        private MyNumberEditBoxUserControl nebCode;
        private Label label6;
        private MyTextBoxUserControl txtMelliCode;
        private Janus.Windows.EditControls.UIButton btnSelectPersonImage;
        private Janus.Windows.EditControls.UIButton btnSelectIdentityImage;
        private Janus.Windows.EditControls.UIButton btnDeleteIdentityImage;
        private Janus.Windows.EditControls.UIButton btnDeletePersonImage;
        /// <summary>
        /// Both image pickers share this dialog. Its filter offers jpg, jpeg, png, gif and bmp
        /// files, and CheckImageExtentionValidation checks the chosen file again afterwards.
        /// </summary>
        private OpenFileDialog openFileDialog1;
        private Label label12;
        private Label label10;
        private MyPictureBoxUserControl pcbIdentity;
        private MyPictureBoxUserControl pcbPerson;
        /// <summary>
        /// Handed to DriverClass.SetGrid together with the grid. It fills pnlBottom and starts
        /// hidden.
        /// </summary>
        private Label lblNotPermissionForUsers;
        private MyCheckedBoxUserControl chkActive;
        private Label label8;
        private Label label2;
        private MyTextBoxUserControl txtVehicleNumber;
        private MyComboBoxUserControl cmbVehicleType;
        #endregion

        #region Constructor

        public ManageDriverForm()
        {
            this.InitializeComponent();
            // This must come after InitializeComponent, which sets PrintButtonVisible to true.
            this.toolbar1.PrintButtonVisible = false;
            // These two grid events are wired in code, not in InitializeComponent. Both end in
            // DoEdit(false), so the inputs follow the current row without entering Edit mode.
            this.extendedGridEXView1.MainGridEX.SelectionChanged += MainGridEX_SelectionChanged;
            this.extendedGridEXView1.MainGridEX.MouseClick += extendedGridEXView1_MouseClick;
        }

        /// <summary>
        /// This keeps a single open instance. A second call activates the existing form instead of
        /// creating another.
        /// </summary>
        public static ManageDriverForm Constructor()
        {
            if (_manageDriverForIinstance == null)
            {
                _manageDriverForIinstance = new ManageDriverForm();
            }
            else
            {
                // The existing form keeps whatever mode and input values it had. Nothing is reset
                // when it is activated again.
                _manageDriverForIinstance.Activate();
            }
            return _manageDriverForIinstance;
        }

        #endregion

        #region ManageDriverForm

        /// <summary>
        /// Runs when the form first loads. It sets the photo placeholders, reads the last code,
        /// loads the grid, sets a default birthday and fills the vehicle-type list.
        /// </summary>
        private void ManageDriverForm_Load(object sender, EventArgs e)
        {
            this.pcbIdentity.Image = Properties.Resources.EmptyIdentityPhoto;
            this.pcbPerson.Image = Properties.Resources.EmptyPersonPhoto;

            // The last code is re-read on load, New, Edit and after every save, so the label and
            // the plus-one fallback follow the stored data.
            this._lastCode = DriverClass.GetDriverLastCode();
            this.lblLastCode.Text = this._lastCode.ToString();

            // Raises the toolbar's refresh event, which toolbar1_RefreshButtonClick handles. That
            // handler binds the grid and calls SetMode(None), so the inputs start cleared and
            // disabled.
            this.toolbar1.RaiseRefreshEvent();

            // This is the default birthday until a row is loaded. If the conversion does not write
            // to test, the current time stays.
            DateTime test = DateTime.Now;
            // The converter writes through the ref argument. This is why test is set to
            // DateTime.Now first, so there is a value if nothing is written.
            ConvertDate.ConvertPersianDateToDominiDate("1360/01/01", ref test);
            this.pccBirthday.CurrentDate = test;

            this.RefreshVehicleType();
        }

        #endregion
        
        #region ToolBar

        private void toolbar1_RefreshButtonClick(object obj, EventArgs e)
        {
            // In design mode no data is loaded.
            if (ValvoToUtilityClass.DesighnMode) return;
            // SetGrid rebinds the grid and fires SelectionChanged. While the flag is false, those
            // events skip DoEdit, so the form is not filled from a half-loaded grid.
            this._bRaisEvent = false;
            DriverClass.SetGrid(this.extendedGridEXView1, lblNotPermissionForUsers);
            this._bRaisEvent = true;
            // SetMode(None) then clears and disables the inputs and enables the grid again, so
            // none of the previous row's values remain in the form after a refresh.
            this.SetMode(ToolbarMode.None);
            // The combo is rebound on every refresh, so its items match whatever GetVehicleType
            // returns at that moment.
            this.RefreshVehicleType();
        }

        /// <summary>
        /// The last code is read again before entering New mode, so the label and Save's plus-one
        /// fallback use the current stored value. SetMode(New) clears the inputs and disables the
        /// grid.
        /// </summary>
        private void toolbar1_NewButtonClick(object obj, EventArgs e)
        {
            this._lastCode = DriverClass.GetDriverLastCode();
            this.lblLastCode.Text = this._lastCode.ToString();
            this.SetMode(ToolbarMode.New);
            this.RefreshVehicleType();
        }

        /// <summary>
        /// Cancel only resets the form. Nothing that was already saved is undone.
        /// </summary>
        private void toolbar1_CancelButtonClick(object obj, EventArgs e)
        {
            this.SetMode(ToolbarMode.Cancel);
        }


        private void toolbar1_DeleteButtonClick(object obj, EventArgs e)
        {
            // The grid can be bound to a table without an ID column. In that case no ID is read
            // and SelectedRowID becomes empty.
            if (this.extendedGridEXView1.CurrentRow != null && this.extendedGridEXView1.CurrentRow.Table.Columns[DriverClass.Fields.ID.ToString()] != null)
            {
                // The cell's text goes through the Guid constructor, so a cell whose text is not a
                // Guid string throws here.
                this.SelectedRowID = new Guid(this.extendedGridEXView1.CurrentRow.Cells[DriverClass.Fields.ID.ToString()].Value.ToString());
            }
            else
            {
                this.SelectedRowID = Guid.Empty;
            }

            // This read shows the "select a driver" warning when nothing is selected.
            if (this.SelectedRowID != Guid.Empty)
            {
                if (MyMessageBoxNamespace.MyMessageBox.Show(ValvoToUtilityClass.GetDeleteMessage("مامور پخش"), "حذف",
                    MyMessageBoxNamespace.MyMessageBoxButton.YesNo, MyMessageBoxNamespace.MyMessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    // Delete reports its outcome through WorkProperly and an optional Message.
                    // Only a success changes the form.
                    MethodReturn result = DriverClass.Delete(this.SelectedRowID);
                    if (result.WorkProperly)
                    {
                        // The form is reset before the refresh so that no fields of the deleted
                        // row remain.
                        this.SetMode(ToolbarMode.Delete);
                        this.toolbar1.RaiseRefreshEvent();
                        // The ID is cleared after the refresh. The refresh runs with grid events
                        // muted, so DoEdit does not overwrite it there.
                        this.SelectedRowID = Guid.Empty;
                    }
                    else
                    {
                        // When Delete gives no message, a generic text from the settings strings
                        // is shown instead.
                        if (!string.IsNullOrEmpty(result.Message))
                        {
                            MyMessageBoxNamespace.MyMessageBox.Show(result.Message, "خطا",
                                MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                        }
                        else
                        {
                            MyMessageBoxNamespace.MyMessageBox.Show(Properties.MyStrings.Default.DeleteStopUnknownReason, "خطا",
                                MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Acts on whatever row is current. With no row, DoEdit's read of SelectedRowID shows the
        /// warning and the mode stays as it was; only the last-code label changes.
        /// </summary>
        private void toolbar1_EditButtonClick(object obj, EventArgs e)
        {
            this._lastCode = DriverClass.GetDriverLastCode();
            this.lblLastCode.Text = this._lastCode.ToString();
            this.DoEdit(true);
        }

        private void toolbar1_SaveButtonClick(object obj, EventArgs e)
        {
            if (this.AllowSave())
            {
                // If neither the New branch nor the Edit branch below runs, the result check reads
                // this freshly created object.
                MethodReturn result = new MethodReturn();
                // The sex value is taken from the settings strings. If neither radio button is
                // checked, an empty string is sent.
                string sex = string.Empty;
                if (this.rdoMale.Checked)
                    sex = Properties.MyStrings.Default.Male;

                if (this.rdoFmale.Checked)
                    sex = Properties.MyStrings.Default.Fmale;

                // The toolbar mode chooses the call: New inserts a record, and Edit updates the
                // row held in SelectedRowID.
                if (this.toolbar1.Mode == ToolbarMode.New)
                {
                    // When nebCode is 0, the code falls back to the last code plus one, so a last
                    // code of 41 gives 42. If nebCode is non-zero but its text does not parse,
                    // TryParse sets code to 0.
                    long code = this._lastCode + 1;
                    if (this.nebCode.Value != 0)
                        long.TryParse(this.nebCode.Text, out code);

                    // Insert takes no image flags. Each ImageLocation is passed as it is: empty
                    // after a reset, or the picked file's path.
                    result = DriverClass.Insert(
                        code, this.txtFName.Text, this.txtLName.Text, sex,
                        this.pccBirthday.CurrentDate, this.txtPhone.Text, this.txtCellPhone.Text, this.txtAddress.Text,
                        this.txtMelliCode.Text, this.pccStartWorkDate.CurrentDate, this.txtVehicleNumber.Text, this.cmbVehicleType.Text,
                        this.pcbPerson.ImageLocation, this.pcbIdentity.ImageLocation, this.chkActive.Checked);
                }
                // Reading SelectedRowID here shows the warning if no row is selected. In that case
                // no update is made.
                if (this.toolbar1.Mode == ToolbarMode.Edit && this.SelectedRowID != Guid.Empty)
                {
                    // This has the same rule as New, with the fallback written the other way
                    // round. A failed parse of non-zero text still yields 0.
                    long code;
                    if (this.nebCode.Value != 0)
                        long.TryParse(this.nebCode.Text, out code);
                    else
                        code = this._lastCode + 1;

                    // Update also gets the two flags. DoEdit sets only Image and not
                    // ImageLocation, so an untouched photo arrives with an empty location and a
                    // false flag.
                    result = DriverClass.Update(this.SelectedRowID, code,
                        this.txtFName.Text, this.txtLName.Text, sex,
                        this.pccBirthday.CurrentDate, this.txtPhone.Text, this.txtCellPhone.Text, this.txtAddress.Text,
                        this.txtMelliCode.Text, this.pccStartWorkDate.CurrentDate, this.txtVehicleNumber.Text, this.cmbVehicleType.Text,
                        this.pcbPerson.ImageLocation, this.pcbIdentity.ImageLocation, this._updatePersonImage, _updateIdentityImage, this.chkActive.Checked);
                }

                if (result.WorkProperly)
                {
                    this._lastCode = DriverClass.GetDriverLastCode();
                    this.lblLastCode.Text = this._lastCode.ToString();
                    // The refresh rebinds the grid with the saved data. The loop below then looks
                    // for the saved row among the rebound rows.
                    this.toolbar1.RaiseRefreshEvent();

                    // After the refresh, the grid is searched for the row whose ID equals
                    // result.InsertedRowID so it can be reselected. Any exception, such as a cell
                    // that is not a Guid, leaves the current row where it is. The save still
                    // counts as successful.
                    try
                    {
                        for (int i = 0; i < this.extendedGridEXView1.MainGridEX.RowCount; i++)
                        {
                            if ((Guid)this.extendedGridEXView1.MainGridEX.GetRow(i).Cells[DriverClass.Fields.ID.ToString()].Value == result.InsertedRowID)
                            {
                                this.extendedGridEXView1.MoveTo(i);
                                break;
                            }
                        }
                    }
                    catch
                    {
                    }

                    // This clears the fields and re-enables the grid after the row has been moved
                    // to.
                    this.SetMode(ToolbarMode.Saved);
                }
                else
                {
                    // Uses the same message fallback as Delete, with the save-specific generic
                    // text.
                    if (!string.IsNullOrEmpty(result.Message))
                    {
                        MyMessageBoxNamespace.MyMessageBox.Show(result.Message, "خطا",
                            MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                    }
                    else
                    {
                        MyMessageBoxNamespace.MyMessageBox.Show(Properties.MyStrings.Default.SaveStopUnknownReason, "خطا",
                            MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Close goes through ManageDriverForm_FormClosing, which can cancel the close when the
        /// toolbar does not allow exit.
        /// </summary>
        private void toolbar1_ExitButtonClick(object obj, EventArgs e)
        {
            this.Close();
        }

        #endregion

        #region Event

        /// <summary>
        /// Double-click does the same as the Edit button, except that it does not read the last
        /// code again first.
        /// </summary>
        private void extendedGridEXView1_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            this.DoEdit(true);
        }
        private void MainGridEX_SelectionChanged(object sender, EventArgs e)
        {
            if (!this._bRaisEvent) return;
            // The warning is muted because selection can land on no row, for example in an empty
            // grid. Without muting, DoEdit's read of SelectedRowID would pop the warning on every
            // passing selection.
            this._showSelectDriverMessage = false;

            this.DoEdit(false);

            // The warning is turned back on, so later plain reads of SelectedRowID, such as in
            // Save or Delete, warn again.
            this._showSelectDriverMessage = true;
        }
        private void extendedGridEXView1_MouseClick(object sender, MouseEventArgs e)
        {
            // This is muted for the same reason as selection changes: a click on empty grid space
            // still reaches DoEdit.
            this._showSelectDriverMessage = false;

            this.DoEdit(false);

            this._showSelectDriverMessage = true;
        }
        
        /// <summary>
        /// If the dialog is cancelled or the extension check fails, the image, its location and the
        /// flag are all left unchanged.
        /// </summary>
        private void btnSelectIdentityImage_Click(object sender, EventArgs e)
        {
            if (this.openFileDialog1.ShowDialog() == DialogResult.OK &&
                ValvoToUtilityClass.CheckImageExtentionValidation(this.openFileDialog1.FileName, true))
            {
                this.pcbIdentity.ImageLocation = this.openFileDialog1.FileName;
                this.pcbIdentity.Image = null;
                // This flag tells Update to replace the stored identity image with the file at
                // ImageLocation.
                this._updateIdentityImage = true;
            }
        }
        private void btnSelectPersonImage_Click(object sender, EventArgs e)
        {
            if (this.openFileDialog1.ShowDialog() == DialogResult.OK &&
                ValvoToUtilityClass.CheckImageExtentionValidation(this.openFileDialog1.FileName, true))
            {
                this.pcbPerson.ImageLocation = this.openFileDialog1.FileName;
                this.pcbPerson.Image = null;
                // This flag tells Update to replace the stored personal image with the file at
                // ImageLocation.
                this._updatePersonImage = true;
            }
        }

        private void btnDeleteIdentityImage_Click(object sender, EventArgs e)
        {
            // Removing a photo only shows the placeholder. The stored photo changes only when Save
            // later calls Update with the flag set.
            this.pcbIdentity.Image = Properties.Resources.EmptyIdentityPhoto;
            // An empty location with the flag set tells Update that the identity image was
            // removed.
            this.pcbIdentity.ImageLocation = string.Empty;
            this._updateIdentityImage = true;
        }
        private void btnDeletePersonImage_Click(object sender, EventArgs e)
        {
            this.pcbPerson.Image = Properties.Resources.EmptyPersonPhoto;
            // An empty location with the flag set tells Update that the personal image was
            // removed.
            this.pcbPerson.ImageLocation = string.Empty;
            this._updatePersonImage = true;
        }

        private void pnlControls_EnabledChanged(object sender, EventArgs e)
        {
            // The image buttons sit in pnlTop, not inside pnlControls, so they do not inherit its
            // Enabled state. They are kept in step with it here by hand.
            this.btnSelectIdentityImage.Enabled = this.btnSelectPersonImage.Enabled =
            this.btnDeleteIdentityImage.Enabled = this.btnDeletePersonImage.Enabled = this.pnlControls.Enabled;
        }

        /// <summary>
        /// Each click opens a new help form that does not block this one.
        /// </summary>
        private void toolbar1_HelpButtonClick(object obj, EventArgs e)
        {
            new Help.DriversHelpForm().Show();
        }

        #endregion

        #region Method

        /// <summary>
        /// Rebinds the combo to a fresh table and shows the column named after Fields.VehicleType.
        /// DoEdit later sets the combo's Text directly, rather than choosing an item from this
        /// list.
        /// </summary>
        private void RefreshVehicleType()
        {
            DataTable vehicleTypes = DriverClass.GetVehicleType();
            this.cmbVehicleType.DataSource = vehicleTypes;
            this.cmbVehicleType.DisplayMember = DriverClass.Fields.VehicleType.ToString();
        }

        /// <summary>
        /// This fills the inputs from the grid's current row. When setMode is true it also switches
        /// the toolbar to Edit, which disables the grid. With no row or no ID column it only clears
        /// SelectedRowID.
        /// </summary>
        private void DoEdit(bool setMode)
        {
            if (this.extendedGridEXView1.CurrentRow != null && this.extendedGridEXView1.CurrentRow.Table.Columns[DriverClass.Fields.ID.ToString()] != null)
            {
                this.SelectedRowID = new Guid(this.extendedGridEXView1.CurrentRow.Cells[DriverClass.Fields.ID.ToString()].Value.ToString());
            }
            else
            {
                this.SelectedRowID = Guid.Empty;
            }

            // This read shows the warning unless the caller muted it, as the grid events do. The
            // Edit button and double-click leave the warning on.
            if (this.SelectedRowID != Guid.Empty)
            {
                // The label is refreshed from the cached _lastCode; the stored value is not read
                // again here.
                this.lblLastCode.Text = this._lastCode.ToString();

                decimal code;
                // A code that fails to parse becomes 0, and Save then falls back to the last code
                // plus one.
                decimal.TryParse(this.extendedGridEXView1.MainGridEX.CurrentRow.Cells[DriverClass.Fields.Code.ToString()].Value.ToString(), out code);
                this.nebCode.Value = code;

                string birthday = this.extendedGridEXView1.MainGridEX.CurrentRow.Cells[DriverClass.Fields.Birthday.ToString()].Value.ToString();
                // This starts as the current time and is only changed if the converter writes
                // through the ref argument.
                DateTime birthdayTemp = DateTime.Now;
                ConvertDate.ConvertPersianDateToDominiDate(birthday, ref birthdayTemp);

                this.pccBirthday.CurrentDate = birthdayTemp;

                string startWork = this.extendedGridEXView1.MainGridEX.CurrentRow.Cells[DriverClass.Fields.StartWorkDate.ToString()].Value.ToString();
                // The start date uses the same fallback as the birthday: a value that does not
                // convert shows as the current time.
                DateTime startWorkTemp = DateTime.Now;
                ConvertDate.ConvertPersianDateToDominiDate(startWork, ref startWorkTemp);

                this.pccStartWorkDate.CurrentDate = startWorkTemp;

                // Cell values are copied through ToString(), so a DBNull cell gives an empty box.
                this.txtFName.Text = this.extendedGridEXView1.MainGridEX.CurrentRow.Cells[DriverClass.Fields.FName.ToString()].Value.ToString();
                this.txtLName.Text = this.extendedGridEXView1.MainGridEX.CurrentRow.Cells[DriverClass.Fields.LName.ToString()].Value.ToString();

                // Any value other than the female string, including an empty one, is shown as
                // male.
                if (this.extendedGridEXView1.MainGridEX.CurrentRow.Cells[DriverClass.Fields.Sex.ToString()].Value.ToString() == Properties.MyStrings.Default.Fmale)
                    this.rdoFmale.Checked = true;
                else
                    this.rdoMale.Checked = true;

                this.txtMelliCode.Text = this.extendedGridEXView1.MainGridEX.CurrentRow.Cells[DriverClass.Fields.MelliCode.ToString()].Value.ToString();
                this.txtPhone.Text = this.extendedGridEXView1.MainGridEX.CurrentRow.Cells[DriverClass.Fields.Phone.ToString()].Value.ToString();
                this.txtCellPhone.Text = this.extendedGridEXView1.MainGridEX.CurrentRow.Cells[DriverClass.Fields.CellPhone.ToString()].Value.ToString();
                this.txtAddress.Text = this.extendedGridEXView1.MainGridEX.CurrentRow.Cells[DriverClass.Fields.Address.ToString()].Value.ToString();
                this.txtVehicleNumber.Text = this.extendedGridEXView1.MainGridEX.CurrentRow.Cells[DriverClass.Fields.VehicleNumber.ToString()].Value.ToString();
                // The text comes straight from the cell; no item is selected from the bound list.
                this.cmbVehicleType.Text = this.extendedGridEXView1.MainGridEX.CurrentRow.Cells[DriverClass.Fields.VehicleType.ToString()].Value.ToString();

                // GetImage turns the cell's stored value into an Image. A null result falls back
                // to the placeholder below.
                Image personImage =
                    ValvoToUtilityClass.GetImage(this.extendedGridEXView1.MainGridEX.CurrentRow.Cells[
                        DriverClass.Fields.PersonImage.ToString()].Value.ToString());

                // When no stored image can be loaded, the placeholder is shown, the same one used
                // for a new entry.
                if (personImage != null)
                {

                    this.pcbPerson.Image = personImage;
                }
                else
                {
                    this.pcbPerson.Image = Properties.Resources.EmptyPersonPhoto;
                }

                Image identityImage =
                    ValvoToUtilityClass.GetImage(this.extendedGridEXView1.MainGridEX.CurrentRow.Cells[
                        DriverClass.Fields.IdentityImage.ToString()].Value.ToString());

                if (identityImage != null)
                {
                    this.pcbIdentity.Image = identityImage;
                }
                else
                {
                    this.pcbIdentity.Image = Properties.Resources.EmptyIdentityPhoto;
                }

                bool active;
                // A value that does not parse as a bool leaves the entry unchecked (inactive).
                bool.TryParse(this.extendedGridEXView1.MainGridEX.CurrentRow.Cells[DriverClass.Fields.Active.ToString()].Value.ToString(), out active);
                this.chkActive.Checked = active;

                // Only the Edit button and double-click pass true. Grid selection and clicks just
                // show the row, and the inputs keep their current enabled state.
                if (setMode)
                    this.SetMode(ToolbarMode.Edit);
            }
        }

        /// <summary>
        /// Only direct children of pnlControls are checked. Text boxes count only when IsForce is
        /// set and the trimmed text is empty, while number boxes count whenever IsFill is false.
        /// Every failing box gets CheckForcing, so all of them are marked, and a single message
        /// follows.
        /// </summary>
        private bool AllowSave()
        {
            var allowSave = true;
            // Both type tests run for every control. A failing control does not stop the loop, so
            // every failing box is marked in one pass.
            foreach (var control in this.pnlControls.Controls)
            {
                if (control is MyTextBoxUserControl)
                {
                    var temp = control as MyTextBoxUserControl;
                    if (temp.IsForce && temp.Text.Trim() == string.Empty)
                    {
                        temp.CheckForcing();
                        allowSave = false;
                    }
                }

                if (control is MyNumberEditBoxUserControl)
                {
                    var temp = control as MyNumberEditBoxUserControl;
                    if (!temp.IsFill)
                    {
                        temp.CheckForcing();
                        allowSave = false;
                    }
                }
            }

            if (!allowSave)
            {
                // Shown once after the loop, however many boxes failed.
                MyMessageBoxNamespace.MyMessageBox.Show(Properties.MyStrings.Default.PleaseFillTextBox, Properties.MyStrings.Default.ValuesIsNull, MyMessageBoxNamespace.MyMessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// New and the four resting modes reset the inputs. Edit does not, so values loaded by
        /// DoEdit stay for editing. In design mode nothing runs.
        /// </summary>
        private void SetMode(ToolbarMode toolbarMode)
        {
            if (ValvoToUtilityClass.DesighnMode) return;
            // The toolbar mode is set first. Save reads toolbar1.Mode to choose between Insert and
            // Update.
            this.toolbar1.Mode = toolbarMode;
            bool reset = false;
            switch (toolbarMode)
            {
                case ToolbarMode.New:
                    reset = true;
                    this.pnlControls.Enabled = true;
                    // Focus is given after the panel is enabled, because a disabled control cannot
                    // take focus.
                    this.nebCode.Focus();

                    // While a new entry is open, Edit is greyed out and the grid is disabled, so
                    // grid events cannot load another row over the inputs.
                    this.toolbar1.EditButtonEnabled = false;
                    this.extendedGridEXView1.Enabled = false;
                    break;

                case ToolbarMode.Edit:
                    this.pnlControls.Enabled = true;
                    this.nebCode.Focus();

                    // Disabling the grid keeps SelectedRowID fixed to the row being edited until
                    // Save, Cancel or another resting mode.
                    this.extendedGridEXView1.Enabled = false;
                    this.toolbar1.EditButtonEnabled = false;
                    break;

                case ToolbarMode.None:
                case ToolbarMode.Cancel:
                case ToolbarMode.Delete:
                case ToolbarMode.Saved:
                    reset = true;
                    this.pnlControls.Enabled = false;
                    this.toolbar1.EditButtonEnabled = true;
                    this.extendedGridEXView1.Enabled = true;
                    break;
            }

            if (reset)
            {
                // The combo box is neither of the two control types cleared below, so its text is
                // cleared here on its own.
                this.cmbVehicleType.Text = string.Empty;
                // These two passes clear text boxes and then number boxes, and they reach only
                // direct children of pnlControls.
                foreach (Control control in this.pnlControls.Controls)
                {
                    if (control is MyTextBoxUserControl)
                    {
                        control.Text = string.Empty;
                    }
                }
                foreach (Control control in this.pnlControls.Controls)
                {
                    if (control is MyNumberEditBoxUserControl)
                    {
                        control.Text = string.Empty;
                    }
                }
                txtLName.Text = string.Empty;
                // A cleared form shows male, which matches DoEdit showing any value other than the
                // female string as male.
                this.rdoMale.Checked = true;
                // Only the start date is reset; the birthday keeps its last value.
                this.pccStartWorkDate.CurrentDate = DateTime.Now;
                this.pcbIdentity.Image = Properties.Resources.EmptyIdentityPhoto;
                this.pcbPerson.Image = Properties.Resources.EmptyPersonPhoto;
                // Empty locations mean no file is waiting, so Insert receives empty paths unless a
                // new photo is picked before saving.
                this.pcbIdentity.ImageLocation = string.Empty;
                this.pcbPerson.ImageLocation = string.Empty;
                // The image flags are cleared so that a later Update does not replace stored
                // images the user never touched.
                this._updatePersonImage = false;
                this._updateIdentityImage = false;
                // New entries start as active.
                this.chkActive.Checked = true;
            }
        }

        #endregion

        #region Dispose

        protected override void OnClosed(EventArgs e)
        {
            // The instance is disposed and cleared so that the next Constructor call builds a new
            // form.
            if (ManageDriverForm._manageDriverForIinstance != null) ManageDriverForm._manageDriverForIinstance.Dispose(true);
            ManageDriverForm._manageDriverForIinstance = null;
            base.OnClosed(e);
        }
        /// <summary>
        /// Disposes the components container when disposing is true, then lets the base form
        /// dispose itself. OnClosed calls this with true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region InitializeComponent

        /// <summary>
        /// Creates and places the inputs on pnlControls and pnlTop, and wires the toolbar, grid,
        /// panel, FormClosing and Load events. IsForce is set to true on txtLName, txtCellPhone,
        /// txtPhone and cmbVehicleType; for text boxes this is the flag AllowSave checks.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManageDriverForm));
            this.pccStartWorkDate = new ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo();
            this.label15 = new System.Windows.Forms.Label();
            this.rdoFmale = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
            this.rdoMale = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
            this.label14 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.txtLName = new ValvoTo.UserControls.Engin.MyTextBoxUserControl();
            this.pccBirthday = new ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo();
            this.lblBirthDay = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtCellPhone = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.label7 = new System.Windows.Forms.Label();
            this.txtPhone = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.label5 = new System.Windows.Forms.Label();
            this.txtAddress = new ValvoTo.UserControls.Engin.MyTextBoxUserControl();
            this.label4 = new System.Windows.Forms.Label();
            this.txtFName = new ValvoTo.UserControls.Engin.MyTextBoxUserControl();
            this.lblLastCode = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.nebCode = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.label6 = new System.Windows.Forms.Label();
            this.txtMelliCode = new ValvoTo.UserControls.Engin.MyTextBoxUserControl();
            this.btnDeletePersonImage = new Janus.Windows.EditControls.UIButton();
            this.btnDeleteIdentityImage = new Janus.Windows.EditControls.UIButton();
            this.btnSelectIdentityImage = new Janus.Windows.EditControls.UIButton();
            this.btnSelectPersonImage = new Janus.Windows.EditControls.UIButton();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.label10 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.pcbPerson = new ValvoTo.UserControls.Global.MyPictureBoxUserControl();
            this.pcbIdentity = new ValvoTo.UserControls.Global.MyPictureBoxUserControl();
            this.lblNotPermissionForUsers = new System.Windows.Forms.Label();
            this.chkActive = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.label2 = new System.Windows.Forms.Label();
            this.txtVehicleNumber = new ValvoTo.UserControls.Engin.MyTextBoxUserControl();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbVehicleType = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            this.pnlControls.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbPerson)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIdentity)).BeginInit();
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
            this.toolbar1.Size = new System.Drawing.Size(833, 31);
            this.toolbar1.NewButtonClick += new ValvoTo.UserControls.Global.NewEventHandler(this.toolbar1_NewButtonClick);
            this.toolbar1.EditButtonClick += new ValvoTo.UserControls.Global.EditEventHandler(this.toolbar1_EditButtonClick);
            this.toolbar1.CancelButtonClick += new ValvoTo.UserControls.Global.CancelEventHandler(this.toolbar1_CancelButtonClick);
            this.toolbar1.DeleteButtonClick += new ValvoTo.UserControls.Global.DeleteEventHandler(this.toolbar1_DeleteButtonClick);
            this.toolbar1.SaveButtonClick += new ValvoTo.UserControls.Global.SaveEventHandler(this.toolbar1_SaveButtonClick);
            this.toolbar1.RefreshButtonClick += new ValvoTo.UserControls.Global.RefreshEventHandler(this.toolbar1_RefreshButtonClick);
            this.toolbar1.ExitButtonClick += new ValvoTo.UserControls.Global.ExitEventHandler(this.toolbar1_ExitButtonClick);
            this.toolbar1.HelpButtonClick += new ValvoTo.UserControls.Global.HelpEventHandler(this.toolbar1_HelpButtonClick);
            // 
            // extendedGridEXView1
            // 
            this.extendedGridEXView1.ShowCommandBar = true;
            this.extendedGridEXView1.Size = new System.Drawing.Size(833, 138);
            this.extendedGridEXView1.RowDoubleClick += new ExtendedGridEX.RowDoubleClickEventHandler(this.extendedGridEXView1_RowDoubleClick);
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.cmbVehicleType);
            this.pnlControls.Controls.Add(this.label8);
            this.pnlControls.Controls.Add(this.label2);
            this.pnlControls.Controls.Add(this.txtVehicleNumber);
            this.pnlControls.Controls.Add(this.chkActive);
            this.pnlControls.Controls.Add(this.label6);
            this.pnlControls.Controls.Add(this.txtMelliCode);
            this.pnlControls.Controls.Add(this.rdoFmale);
            this.pnlControls.Controls.Add(this.rdoMale);
            this.pnlControls.Controls.Add(this.label14);
            this.pnlControls.Controls.Add(this.pccStartWorkDate);
            this.pnlControls.Controls.Add(this.label11);
            this.pnlControls.Controls.Add(this.label15);
            this.pnlControls.Controls.Add(this.txtLName);
            this.pnlControls.Controls.Add(this.pccBirthday);
            this.pnlControls.Controls.Add(this.lblBirthDay);
            this.pnlControls.Controls.Add(this.label9);
            this.pnlControls.Controls.Add(this.label7);
            this.pnlControls.Controls.Add(this.label5);
            this.pnlControls.Controls.Add(this.txtAddress);
            this.pnlControls.Controls.Add(this.label4);
            this.pnlControls.Controls.Add(this.txtFName);
            this.pnlControls.Controls.Add(this.lblLastCode);
            this.pnlControls.Controls.Add(this.label3);
            this.pnlControls.Controls.Add(this.label1);
            this.pnlControls.Controls.Add(this.nebCode);
            this.pnlControls.Controls.Add(this.txtCellPhone);
            this.pnlControls.Controls.Add(this.txtPhone);
            this.pnlControls.Location = new System.Drawing.Point(292, 3);
            this.pnlControls.Size = new System.Drawing.Size(539, 249);
            this.pnlControls.EnabledChanged += new System.EventHandler(this.pnlControls_EnabledChanged);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.lblNotPermissionForUsers);
            this.pnlBottom.Location = new System.Drawing.Point(0, 292);
            this.pnlBottom.Size = new System.Drawing.Size(833, 138);
            this.pnlBottom.Controls.SetChildIndex(this.lblNotPermissionForUsers, 0);
            this.pnlBottom.Controls.SetChildIndex(this.extendedGridEXView1, 0);
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.pcbIdentity);
            this.pnlTop.Controls.Add(this.btnDeletePersonImage);
            this.pnlTop.Controls.Add(this.pcbPerson);
            this.pnlTop.Controls.Add(this.label10);
            this.pnlTop.Controls.Add(this.btnDeleteIdentityImage);
            this.pnlTop.Controls.Add(this.btnSelectIdentityImage);
            this.pnlTop.Controls.Add(this.btnSelectPersonImage);
            this.pnlTop.Controls.Add(this.label12);
            this.pnlTop.Location = new System.Drawing.Point(0, 31);
            this.pnlTop.Size = new System.Drawing.Size(833, 258);
            this.pnlTop.TabIndex = 0;
            this.pnlTop.Controls.SetChildIndex(this.lblWall, 0);
            this.pnlTop.Controls.SetChildIndex(this.label12, 0);
            this.pnlTop.Controls.SetChildIndex(this.btnSelectPersonImage, 0);
            this.pnlTop.Controls.SetChildIndex(this.btnSelectIdentityImage, 0);
            this.pnlTop.Controls.SetChildIndex(this.btnDeleteIdentityImage, 0);
            this.pnlTop.Controls.SetChildIndex(this.label10, 0);
            this.pnlTop.Controls.SetChildIndex(this.pcbPerson, 0);
            this.pnlTop.Controls.SetChildIndex(this.btnDeletePersonImage, 0);
            this.pnlTop.Controls.SetChildIndex(this.pnlControls, 0);
            this.pnlTop.Controls.SetChildIndex(this.pcbIdentity, 0);
            // 
            // splitter
            // 
            this.splitter.Location = new System.Drawing.Point(0, 289);
            this.splitter.Size = new System.Drawing.Size(833, 3);
            // 
            // lblWall
            // 
            this.lblWall.Location = new System.Drawing.Point(7, 17);
            this.lblWall.Size = new System.Drawing.Size(815, 40);
            // 
            // pccStartWorkDate
            // 
            this.pccStartWorkDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pccStartWorkDate.CurrentDate = new System.DateTime(2012, 12, 15, 18, 18, 29, 0);
            this.pccStartWorkDate.FormDayColor = System.Drawing.Color.Empty;
            this.pccStartWorkDate.FormWeekColor = System.Drawing.Color.Empty;
            this.pccStartWorkDate.Location = new System.Drawing.Point(34, 92);
            this.pccStartWorkDate.MaximumSize = new System.Drawing.Size(873, 20);
            this.pccStartWorkDate.MinimumSize = new System.Drawing.Size(130, 20);
            this.pccStartWorkDate.Name = "pccStartWorkDate";
            this.pccStartWorkDate.Property = null;
            this.pccStartWorkDate.Size = new System.Drawing.Size(150, 20);
            this.pccStartWorkDate.TabIndex = 9;
            // 
            // label15
            // 
            this.label15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(190, 97);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(90, 13);
            this.label15.TabIndex = 81;
            this.label15.Text = "تاریخ شروع به کار:";
            // 
            // rdoFmale
            // 
            this.rdoFmale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoFmale.Location = new System.Drawing.Point(365, 119);
            this.rdoFmale.Name = "rdoFmale";
            this.rdoFmale.Size = new System.Drawing.Size(36, 21);
            this.rdoFmale.TabIndex = 4;
            this.rdoFmale.Text = "زن";
            this.rdoFmale.UseVisualStyleBackColor = true;
            // 
            // rdoMale
            // 
            this.rdoMale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoMale.Checked = true;
            this.rdoMale.Location = new System.Drawing.Point(410, 119);
            this.rdoMale.Name = "rdoMale";
            this.rdoMale.Size = new System.Drawing.Size(41, 21);
            this.rdoMale.TabIndex = 3;
            this.rdoMale.TabStop = true;
            this.rdoMale.Text = "مرد";
            this.rdoMale.UseVisualStyleBackColor = true;
            // 
            // label14
            // 
            this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(460, 123);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(48, 13);
            this.label14.TabIndex = 47;
            this.label14.Text = "جنسیت:";
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(460, 97);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(69, 13);
            this.label11.TabIndex = 42;
            this.label11.Text = "نام خانوادگی:";
            // 
            // txtLName
            // 
            this.txtLName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLName.IsEnglishBox = false;
            this.txtLName.IsForce = true;
            this.txtLName.Location = new System.Drawing.Point(317, 92);
            this.txtLName.MaxLength = 50;
            this.txtLName.Name = "txtLName";
            this.txtLName.Property = null;
            this.txtLName.Size = new System.Drawing.Size(134, 21);
            this.txtLName.TabIndex = 2;
            // 
            // pccBirthday
            // 
            this.pccBirthday.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pccBirthday.CurrentDate = new System.DateTime(2012, 12, 15, 18, 18, 29, 0);
            this.pccBirthday.FormDayColor = System.Drawing.Color.Empty;
            this.pccBirthday.FormWeekColor = System.Drawing.Color.Empty;
            this.pccBirthday.Location = new System.Drawing.Point(317, 151);
            this.pccBirthday.MaximumSize = new System.Drawing.Size(873, 20);
            this.pccBirthday.MinimumSize = new System.Drawing.Size(130, 20);
            this.pccBirthday.Name = "pccBirthday";
            this.pccBirthday.Property = null;
            this.pccBirthday.Size = new System.Drawing.Size(134, 20);
            this.pccBirthday.TabIndex = 5;
            // 
            // lblBirthDay
            // 
            this.lblBirthDay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBirthDay.AutoSize = true;
            this.lblBirthDay.Location = new System.Drawing.Point(461, 154);
            this.lblBirthDay.Name = "lblBirthDay";
            this.lblBirthDay.Size = new System.Drawing.Size(52, 13);
            this.lblBirthDay.TabIndex = 78;
            this.lblBirthDay.Text = "تاریخ تولد:";
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(190, 70);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(63, 13);
            this.label9.TabIndex = 72;
            this.label9.Text = "تلفن همراه:";
            // 
            // txtCellPhone
            // 
            this.txtCellPhone.AllowDot = false;
            this.txtCellPhone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCellPhone.IsForce = true;
            this.txtCellPhone.IsNumber = true;
            this.txtCellPhone.IsPhone = true;
            this.txtCellPhone.Location = new System.Drawing.Point(34, 65);
            this.txtCellPhone.MaxLength = 50;
            this.txtCellPhone.Name = "txtCellPhone";
            this.txtCellPhone.Property = null;
            this.txtCellPhone.RaiseEvent = true;
            this.txtCellPhone.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtCellPhone.Size = new System.Drawing.Size(150, 21);
            this.txtCellPhone.TabIndex = 8;
            this.txtCellPhone.Text = "0";
            this.txtCellPhone.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCellPhone.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(190, 42);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(32, 13);
            this.label7.TabIndex = 70;
            this.label7.Text = "تلفن:";
            // 
            // txtPhone
            // 
            this.txtPhone.AllowDot = false;
            this.txtPhone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPhone.IsForce = true;
            this.txtPhone.IsNumber = true;
            this.txtPhone.IsPhone = true;
            this.txtPhone.Location = new System.Drawing.Point(34, 38);
            this.txtPhone.MaxLength = 50;
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Property = null;
            this.txtPhone.RaiseEvent = true;
            this.txtPhone.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtPhone.Size = new System.Drawing.Size(150, 21);
            this.txtPhone.TabIndex = 7;
            this.txtPhone.Text = "0";
            this.txtPhone.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPhone.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(190, 177);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(36, 13);
            this.label5.TabIndex = 68;
            this.label5.Text = "آدرس:";
            // 
            // txtAddress
            // 
            this.txtAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAddress.IsEnglishBox = false;
            this.txtAddress.IsForce = false;
            this.txtAddress.Location = new System.Drawing.Point(34, 172);
            this.txtAddress.Multiline = true;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Property = null;
            this.txtAddress.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtAddress.Size = new System.Drawing.Size(150, 47);
            this.txtAddress.TabIndex = 12;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(461, 70);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(24, 13);
            this.label4.TabIndex = 67;
            this.label4.Text = "نام:";
            // 
            // txtFName
            // 
            this.txtFName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFName.IsEnglishBox = false;
            this.txtFName.IsForce = false;
            this.txtFName.Location = new System.Drawing.Point(317, 65);
            this.txtFName.MaxLength = 50;
            this.txtFName.Name = "txtFName";
            this.txtFName.Property = null;
            this.txtFName.Size = new System.Drawing.Size(134, 21);
            this.txtFName.TabIndex = 1;
            // 
            // lblLastCode
            // 
            this.lblLastCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLastCode.Location = new System.Drawing.Point(317, 38);
            this.lblLastCode.Name = "lblLastCode";
            this.lblLastCode.Size = new System.Drawing.Size(134, 21);
            this.lblLastCode.TabIndex = 64;
            this.lblLastCode.Text = "0";
            this.lblLastCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(462, 42);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(51, 13);
            this.label3.TabIndex = 61;
            this.label3.Text = "آخرین کد:";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(460, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 13);
            this.label1.TabIndex = 57;
            this.label1.Text = "کد راننده:";
            // 
            // nebCode
            // 
            this.nebCode.AllowDot = false;
            this.nebCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebCode.IsForce = false;
            this.nebCode.IsNumber = true;
            this.nebCode.IsPhone = false;
            this.nebCode.Location = new System.Drawing.Point(317, 11);
            this.nebCode.MaxLength = 20;
            this.nebCode.Name = "nebCode";
            this.nebCode.Property = null;
            this.nebCode.RaiseEvent = true;
            this.nebCode.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebCode.Size = new System.Drawing.Size(134, 21);
            this.nebCode.TabIndex = 0;
            this.nebCode.Text = "0";
            this.nebCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebCode.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(190, 15);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(46, 13);
            this.label6.TabIndex = 89;
            this.label6.Text = "کد ملی:";
            // 
            // txtMelliCode
            // 
            this.txtMelliCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMelliCode.IsEnglishBox = false;
            this.txtMelliCode.IsForce = false;
            this.txtMelliCode.Location = new System.Drawing.Point(34, 11);
            this.txtMelliCode.MaxLength = 50;
            this.txtMelliCode.Name = "txtMelliCode";
            this.txtMelliCode.Property = null;
            this.txtMelliCode.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtMelliCode.Size = new System.Drawing.Size(150, 21);
            this.txtMelliCode.TabIndex = 6;
            this.txtMelliCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnDeletePersonImage
            // 
            this.btnDeletePersonImage.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnDeletePersonImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnDeletePersonImage.HighlightActiveButton = false;
            this.btnDeletePersonImage.Image = global::ValvoTo.Properties.Resources.Delete;
            this.btnDeletePersonImage.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnDeletePersonImage.Location = new System.Drawing.Point(37, 150);
            this.btnDeletePersonImage.Name = "btnDeletePersonImage";
            this.btnDeletePersonImage.Size = new System.Drawing.Size(22, 22);
            this.btnDeletePersonImage.TabIndex = 5;
            this.btnDeletePersonImage.ToolTipText = "حذف عکس";
            this.btnDeletePersonImage.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnDeletePersonImage.Click += new System.EventHandler(this.btnDeletePersonImage_Click);
            // 
            // btnDeleteIdentityImage
            // 
            this.btnDeleteIdentityImage.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnDeleteIdentityImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnDeleteIdentityImage.HighlightActiveButton = false;
            this.btnDeleteIdentityImage.Image = global::ValvoTo.Properties.Resources.Delete;
            this.btnDeleteIdentityImage.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnDeleteIdentityImage.Location = new System.Drawing.Point(163, 150);
            this.btnDeleteIdentityImage.Name = "btnDeleteIdentityImage";
            this.btnDeleteIdentityImage.Size = new System.Drawing.Size(22, 22);
            this.btnDeleteIdentityImage.TabIndex = 3;
            this.btnDeleteIdentityImage.ToolTipText = "حذف عکس";
            this.btnDeleteIdentityImage.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnDeleteIdentityImage.Click += new System.EventHandler(this.btnDeleteIdentityImage_Click);
            // 
            // btnSelectIdentityImage
            // 
            this.btnSelectIdentityImage.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnSelectIdentityImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSelectIdentityImage.HighlightActiveButton = false;
            this.btnSelectIdentityImage.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectIdentityImage.Image")));
            this.btnSelectIdentityImage.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnSelectIdentityImage.Location = new System.Drawing.Point(191, 150);
            this.btnSelectIdentityImage.Name = "btnSelectIdentityImage";
            this.btnSelectIdentityImage.Size = new System.Drawing.Size(22, 22);
            this.btnSelectIdentityImage.TabIndex = 2;
            this.btnSelectIdentityImage.ToolTipText = "انتخات عکس";
            this.btnSelectIdentityImage.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnSelectIdentityImage.Click += new System.EventHandler(this.btnSelectIdentityImage_Click);
            // 
            // btnSelectPersonImage
            // 
            this.btnSelectPersonImage.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnSelectPersonImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSelectPersonImage.HighlightActiveButton = false;
            this.btnSelectPersonImage.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectPersonImage.Image")));
            this.btnSelectPersonImage.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnSelectPersonImage.Location = new System.Drawing.Point(65, 150);
            this.btnSelectPersonImage.Name = "btnSelectPersonImage";
            this.btnSelectPersonImage.Size = new System.Drawing.Size(22, 22);
            this.btnSelectPersonImage.TabIndex = 4;
            this.btnSelectPersonImage.ToolTipText = "انتخات عکس";
            this.btnSelectPersonImage.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnSelectPersonImage.Click += new System.EventHandler(this.btnSelectPersonImage_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Filter = "Image (*.jpg)(*.jpeg)(*.png)(*.gif) (*.bmp)|*.jpg; *.jpeg; *.png; *.gif; *.bmp";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(179, 6);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(107, 13);
            this.label10.TabIndex = 99;
            this.label10.Text = "عکس کارت شناسایی";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(85, 6);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(75, 13);
            this.label12.TabIndex = 100;
            this.label12.Text = "عکس پرسنلی";
            // 
            // pcbPerson
            // 
            this.pcbPerson.BackColor = System.Drawing.Color.White;
            this.pcbPerson.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbPerson.Image = null;
            this.pcbPerson.Location = new System.Drawing.Point(37, 22);
            this.pcbPerson.Name = "pcbPerson";
            this.pcbPerson.Size = new System.Drawing.Size(120, 122);
            this.pcbPerson.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pcbPerson.TabIndex = 101;
            this.pcbPerson.TabStop = false;
            // 
            // pcbIdentity
            // 
            this.pcbIdentity.BackColor = System.Drawing.Color.White;
            this.pcbIdentity.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbIdentity.Image = null;
            this.pcbIdentity.Location = new System.Drawing.Point(163, 22);
            this.pcbIdentity.Name = "pcbIdentity";
            this.pcbIdentity.Size = new System.Drawing.Size(120, 122);
            this.pcbIdentity.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pcbIdentity.TabIndex = 102;
            this.pcbIdentity.TabStop = false;
            // 
            // lblNotPermissionForUsers
            // 
            this.lblNotPermissionForUsers.BackColor = System.Drawing.Color.White;
            this.lblNotPermissionForUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNotPermissionForUsers.Location = new System.Drawing.Point(0, 0);
            this.lblNotPermissionForUsers.Name = "lblNotPermissionForUsers";
            this.lblNotPermissionForUsers.Size = new System.Drawing.Size(833, 138);
            this.lblNotPermissionForUsers.TabIndex = 9;
            this.lblNotPermissionForUsers.Text = "شما اجازه دیدن راننده ها را ندارید";
            this.lblNotPermissionForUsers.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNotPermissionForUsers.Visible = false;
            // 
            // chkActive
            // 
            this.chkActive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkActive.AutoSize = true;
            this.chkActive.ForeColor = System.Drawing.Color.Red;
            this.chkActive.Location = new System.Drawing.Point(137, 225);
            this.chkActive.Name = "chkActive";
            this.chkActive.Property = null;
            this.chkActive.Size = new System.Drawing.Size(47, 17);
            this.chkActive.TabIndex = 13;
            this.chkActive.Text = "فعال";
            this.chkActive.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(193, 123);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 13);
            this.label2.TabIndex = 91;
            this.label2.Text = "پلاک خودرو:";
            // 
            // txtVehicleNumber
            // 
            this.txtVehicleNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtVehicleNumber.IsEnglishBox = false;
            this.txtVehicleNumber.IsForce = false;
            this.txtVehicleNumber.Location = new System.Drawing.Point(34, 118);
            this.txtVehicleNumber.MaxLength = 50;
            this.txtVehicleNumber.Name = "txtVehicleNumber";
            this.txtVehicleNumber.Property = null;
            this.txtVehicleNumber.Size = new System.Drawing.Size(150, 21);
            this.txtVehicleNumber.TabIndex = 10;
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(193, 150);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(55, 13);
            this.label8.TabIndex = 93;
            this.label8.Text = "نوع خودرو:";
            // 
            // cmbVehicleType
            // 
            this.cmbVehicleType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbVehicleType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbVehicleType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbVehicleType.FormattingEnabled = true;
            this.cmbVehicleType.IsForce = true;
            this.cmbVehicleType.Location = new System.Drawing.Point(34, 145);
            this.cmbVehicleType.Name = "cmbVehicleType";
            this.cmbVehicleType.Property = null;
            this.cmbVehicleType.Size = new System.Drawing.Size(150, 21);
            this.cmbVehicleType.TabIndex = 11;
            // 
            // ManageDriverForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(833, 430);
            this.Name = "ManageDriverForm";
            this.Text = "معرفی راننده";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ManageDriverForm_FormClosing);
            this.Load += new System.EventHandler(this.ManageDriverForm_Load);
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            this.pnlBottom.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbPerson)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIdentity)).EndInit();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// If exit is not yet allowed, the toolbar's exit event is raised first. The close is
        /// cancelled only if exit is still not allowed afterwards.
        /// </summary>
        private void ManageDriverForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!this.toolbar1.AllowExit) this.toolbar1.RaiseExitEvent(e.CloseReason);
            e.Cancel = !this.toolbar1.AllowExit;
        }
        #endregion
        
    }
}
