/*
 * Runs a single-instance form for browsing personnel rows in a grid and adding, editing or
 * deleting one through a details panel, all driven by toolbar events. Grid selection and mouse
 * clicks call DoEdit to copy the current row into the panel, with the select-personnel message
 * turned off while they run. New and Edit go through SetMode, which unlocks the panel and locks
 * the grid. Save checks the fields with AllowSave, then calls PersonnelClass.Insert or Update,
 * refreshes the grid, moves to the saved row and returns to browsing. The highest code, _lastCode,
 * and the two picture-update flags are form state shared by these steps.
 */
using System;
using System.Windows.Forms;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Personnel;
using ValvoTo.UserControls.Engin.PersianCalenderCombo;
using ValvoTo.Properties;
using PosInterface;
using MyMessageBoxNamespace;
using Janus.Windows.GridEX;
using Janus.Windows.EditControls;
using ValvoTo.UserControls.Engin;
using ExtendedGridEX;
using ValvoTo.UserControls.Global;
using ValvoTo.Forms.Help;
using ValvoTo.Forms.Global;


namespace ValvoTo.Forms.Personnel
{
    /// <summary>
    /// toolbar1, extendedGridEXView1 and the panels pnlTop, pnlControls and pnlBottom are inherited
    /// from BaseInfoForInheritForm; this class wires their events and sets their enabled state.
    /// </summary>
    public class ManagePersonnelForm : BaseInfoForInheritForm
    {
        #region Varible

        /// <summary>
        /// Only one form exists at a time. Constructor hands it out and OnClosed clears it.
        /// </summary>
        private static ManagePersonnelForm _managePersonnelForIinstance = null;

        /// <summary>
        /// Reading this property has a side effect. When the id is empty and
        /// _showSelectPersonnelMessage is true, every read shows the "select personnel" box. Code
        /// that reads it while browsing clears that flag first.
        /// </summary>
        private Guid SelectedRowID
        {
            get
            {
                // The getter still returns Guid.Empty after the message, so every caller has to
                // compare the result with Guid.Empty itself.
                if (_selectedRowID == Guid.Empty && _showSelectPersonnelMessage)
                    MyMessageBox.Show("لطفا ابتدا پرسنل مورد نظر را انتخاب نمایید", "پرسنل نامشخص است", MyMessageBoxIcon.Information);
                return _selectedRowID;
            }
            set
            {
                _selectedRowID = value;
            }
        }
        /// <summary>
        /// Guid.Empty means no row is selected; DoEdit and the delete handler overwrite it from the
        /// PersonnelID cell of the current grid row.
        /// </summary>
        private Guid _selectedRowID;
        /// <summary>
        /// This holds the highest personnel code. It is read again before New and Edit and after
        /// each save, so the label and the default code follow the current data.
        /// </summary>
        private long _lastCode = 0;
        /// <summary>
        /// The person-picture select and delete buttons set this, and SetMode clears it whenever it
        /// empties the panel; only Update receives it, next to pcbPerson.ImageLocation.
        /// </summary>
        private bool _updatePersonImage = false;
        /// <summary>
        /// Works like _updatePersonImage, but for pcbIdentity and the identity-picture buttons.
        /// </summary>
        private bool _updateIdentityImage = false;
        /// <summary>
        /// This is false only while the SelectionChanged and MouseClick handlers run, so browsing
        /// never shows the select box and toolbar actions still do.
        /// </summary>
        private bool _showSelectPersonnelMessage = true;
        /// <summary>
        /// When false, MainGridEX_SelectionChanged does nothing. It is cleared only around the grid
        /// reload.
        /// </summary>
        private bool _bRaisEvent = true;

        #endregion


        /// <summary>
        /// Being public, the constructor lets callers bypass _managePersonnelForIinstance;
        /// Constructor() is the path that keeps a single form.
        /// </summary>
        public ManagePersonnelForm()
        {
            InitializeComponent();
            // This runs after InitializeComponent, which makes the print button visible, so the
            // button ends up hidden.
            toolbar1.PrintButtonVisible = false;
            // SelectionChanged and MouseClick are subscribed on the inner MainGridEX here, while
            // RowDoubleClick, the toolbar events, Load and FormClosing are wired in
            // InitializeComponent.
            extendedGridEXView1.MainGridEX.SelectionChanged += new EventHandler(MainGridEX_SelectionChanged);
            extendedGridEXView1.MainGridEX.MouseClick += new MouseEventHandler(extendedGridEXView1_MouseClick);
        }

        /// <summary>
        /// A second call brings the open form to the front instead of creating another.
        /// </summary>
        public static ManagePersonnelForm Constructor()
        {
            // The field is null either before the first call or after OnClosed has reset it.
            if (_managePersonnelForIinstance == null)
                _managePersonnelForIinstance = new ManagePersonnelForm();
            else
                _managePersonnelForIinstance.Activate();

            return _managePersonnelForIinstance;
        }

        /// <summary>
        /// The order matters. The combo must be filled before the refresh, because the refresh ends
        /// in SetMode(None), and SetMode selects index 0 of cmbMarriage.
        /// </summary>
        private void ManagePersonnelForm_Load(object sender, EventArgs e)
        {
            FillcmbMarriage();
            pcbIdentity.Image = Resources.EmptyIdentityPhoto;
            pcbPerson.Image = Resources.EmptyPersonPhoto;
            _lastCode = PersonnelClass.GetPersonnelLastCode();
            lblLastCode.Text = _lastCode.ToString();
            // The refresh loads the grid and leaves the form in None mode, with the panel cleared
            // and disabled.
            toolbar1.RaiseRefreshEvent();
            // The birthday starts as the current time and is passed by ref, so the picker shows
            // whatever the converter leaves in it.
            DateTime birthday = DateTime.Now;
            // The default birthday is set after the refresh. SetMode does not clear pccBirthday,
            // so this date stays for a new record until a row is loaded.
            ConvertDate.ConvertPersianDateToDominiDate("1360/01/01", ref birthday);
            pccBirthday.CurrentDate = birthday;
        }

        #region Events

        #region Toolbar

        private void toolbar1_RefreshButtonClick(object obj, EventArgs e)
        {
            // In design mode nothing is loaded and the mode is left unchanged.
            if (ValvoToUtilityClass.DesighnMode)
                return;

            // Row selection handling is off while the grid is rebound, so reloading does not copy
            // rows into the panel. SetMode(None) then clears the panel.
            _bRaisEvent = false;
            // SetGrid gets the grid view and also lblNotPermissionForUsers, which fills pnlBottom
            // and starts out hidden.
            PersonnelClass.SetGrid(extendedGridEXView1, lblNotPermissionForUsers);
            // The flag is restored before SetMode, so selection changes after the reload load rows
            // into the panel again.
            _bRaisEvent = true;
            SetMode(ToolbarMode.None);
        }

        private void toolbar1_NewButtonClick(object obj, EventArgs e)
        {
            _lastCode = PersonnelClass.GetPersonnelLastCode();
            lblLastCode.Text = _lastCode.ToString();
            // SetMode(New) empties the panel and locks the grid until Save or Cancel switches to a
            // browsing mode.
            SetMode(ToolbarMode.New);
        }

        private void toolbar1_CancelButtonClick(object obj, EventArgs e)
        {
            // Cancel throws away panel edits by clearing the panel. Nothing is written and the
            // grid is not reloaded.
            SetMode(ToolbarMode.Cancel);
        }

        private void toolbar1_DeleteButtonClick(object obj, EventArgs e)
        {
            // If the grid lacks a PersonnelID column, the selection is treated as empty.
            if (extendedGridEXView1.CurrentRow != null && extendedGridEXView1.CurrentRow.Table.Columns[PersonnelClass.Fields.PersonnelID.ToString()] != null)
                SelectedRowID = new Guid(extendedGridEXView1.CurrentRow.Cells[PersonnelClass.Fields.PersonnelID.ToString()].Value.ToString());
            else
                SelectedRowID = Guid.Empty;

            // Reading SelectedRowID here shows the selection message when no row is chosen. The
            // delete confirmation only appears for a real id.
            if (SelectedRowID != Guid.Empty && MyMessageBox.Show(ValvoToUtilityClass.GetDeleteMessage("پرسنل"), "حذف", MyMessageBoxButton.YesNo, MyMessageBoxIcon.Warning) == DialogResult.Yes)
            {
                // Delete uses the id just read from the current grid row, not the value that an
                // earlier DoEdit stored.
                MethodReturn mtRet = PersonnelClass.Delete(SelectedRowID);
                if (mtRet.WorkProperly)
                {
                    // SetMode clears the panel, and the refresh calls SetMode(None) again after
                    // reloading.
                    SetMode(ToolbarMode.Delete);
                    toolbar1.RaiseRefreshEvent();
                    // The id is cleared after the refresh because reloading the grid does not
                    // reset it.
                    SelectedRowID = Guid.Empty;
                }
                else if (!string.IsNullOrEmpty(mtRet.Message))
                    MyMessageBox.Show(mtRet.Message, "خطا", MyMessageBoxIcon.Error);
                else
                    MyMessageBox.Show(MyStrings.Default.DeleteStopUnknownReason, "خطا", MyMessageBoxIcon.Error);
            }
        }

        private void toolbar1_EditButtonClick(object obj, EventArgs e)
        {
            _lastCode = PersonnelClass.GetPersonnelLastCode();
            lblLastCode.Text = _lastCode.ToString();
            // DoEdit(true) reloads the current row before switching to Edit, so editing starts
            // from the grid values. With no row it shows the select message and the mode stays the
            // same.
            DoEdit(true);
        }

        private void toolbar1_SaveButtonClick(object obj, EventArgs e)
        {
            // When AllowSave fails, nothing is sent and the mode stays New or Edit, so the user
            // can fill the marked fields and save again.
            if (AllowSave())
            {
                // This default MethodReturn is what the result check sees when the mode is Edit
                // but no row is selected.
                MethodReturn mtRet = new MethodReturn();
                string gender = string.Empty;
                // If neither radio is checked, gender is sent empty. SetMode always checks
                // rdoMale, so one is normally set.
                if (rdoMale.Checked)
                {
                    gender = MyStrings.Default.Male;
                }
                // Fmale is tested second, so it wins if both radios report checked.
                if (rdoFmale.Checked)
                {
                    gender = MyStrings.Default.Fmale;
                }
                if (toolbar1.Mode == ToolbarMode.New)
                {
                    // A new record takes _lastCode + 1 when the code box is 0; for example, a last
                    // code of 57 gives 58. Otherwise the typed text is parsed. If that parse
                    // fails, code becomes 0.
                    long code = _lastCode + 1;
                    // nebCode.Value decides whether a code was typed, but the code that is sent
                    // comes from parsing nebCode.Text.
                    if (nebCode.Value != 0)
                    {
                        long.TryParse(nebCode.Text, out code);
                    }
                    // Insert receives the picture box paths, not image data. An empty path comes
                    // from SetMode or from the delete-picture buttons.
                    mtRet = PersonnelClass.Insert(code, txtFName.Text, txtLName.Text, gender, cmbMarriage.Text, pccBirthday.CurrentDate, txtPhone.Text, txtCellPhone.Text, txtAddress.Text, txtMelliCode.Text, pccStartWorkDate.CurrentDate, pcbPerson.ImageLocation, pcbIdentity.ImageLocation, chkActive.Checked, chkIsSeller.Checked, nudPercent.Value);
                }
                // If no row is selected, reading the id shows the selection message and nothing is
                // updated.
                if (toolbar1.Mode == ToolbarMode.Edit && SelectedRowID != Guid.Empty)
                {
                    // In Edit, a code of 0 also gets _lastCode + 1. A text that does not parse
                    // gives 0.
                    long code;
                    if (nebCode.Value != 0)
                    {
                        long.TryParse(nebCode.Text, out code);
                    }
                    else
                    {
                        code = _lastCode + 1;
                    }
                    // Besides the paths, Update gets both picture flags. DoEdit sets only Image,
                    // not ImageLocation, so in Edit a path is empty unless a file was picked in
                    // this session.
                    mtRet = PersonnelClass.Update(SelectedRowID, code, txtFName.Text, txtLName.Text, gender, cmbMarriage.Text, pccBirthday.CurrentDate, txtPhone.Text, txtCellPhone.Text, txtAddress.Text, txtMelliCode.Text, pccStartWorkDate.CurrentDate, pcbPerson.ImageLocation, pcbIdentity.ImageLocation, _updatePersonImage, _updateIdentityImage, chkActive.Checked, chkIsSeller.Checked, nudPercent.Value);
                }
                if (mtRet.WorkProperly)
                {
                    // The code is read again because the saved code may now be the highest one.
                    _lastCode = PersonnelClass.GetPersonnelLastCode();
                    lblLastCode.Text = _lastCode.ToString();
                    toolbar1.RaiseRefreshEvent();
                    // Any exception while looking for the saved row is ignored. The save has
                    // already succeeded, so only the grid position is lost.
                    try
                    {
                        // MoveTo can raise SelectionChanged and load the row into the panel.
                        // SetMode(Saved) below then clears the panel again.
                        for (int i = 0; i < extendedGridEXView1.MainGridEX.RowCount; i++)
                        {
                            // Each row's PersonnelID is compared with mtRet.InsertedRowID in a
                            // linear scan. The cast to Guid expects the cell to hold a Guid.
                            if ((Guid)extendedGridEXView1.MainGridEX.GetRow(i).Cells[PersonnelClass.Fields.PersonnelID.ToString()].Value == mtRet.InsertedRowID)
                            {
                                extendedGridEXView1.MoveTo(i);
                                break;
                            }
                        }
                    }
                    catch
                    { }
                    // Saved mode unlocks the grid with the saved row current and leaves the panel
                    // empty and disabled.
                    SetMode(ToolbarMode.Saved);
                }
                else if (!string.IsNullOrEmpty(mtRet.Message))
                    MyMessageBox.Show(mtRet.Message, "خطا", MyMessageBoxIcon.Error);
                else
                    MyMessageBox.Show(MyStrings.Default.SaveStopUnknownReason, "خطا", MyMessageBoxIcon.Error);
            }
        }

        private void toolbar1_ExitButtonClick(object obj, EventArgs e)
        {
            // Close goes through FormClosing, where the toolbar decides whether the form really
            // closes.
            this.Close();
        }

        #endregion

        private void extendedGridEXView1_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            // Unlike the Edit button, this does not read _lastCode again, so lblLastCode shows the
            // last value that was read.
            DoEdit(true);
        }

        private void MainGridEX_SelectionChanged(object sender, EventArgs e)
        {
            // This is skipped only while the refresh handler rebinds the grid.
            if (!_bRaisEvent)
                return;
            // The message is turned off so that landing on a row without a PersonnelID fills
            // nothing and pops no box. It is turned back on so toolbar actions still warn.
            _showSelectPersonnelMessage = false;
            // DoEdit(false) fills the panel but keeps the current mode.
            DoEdit(false);
            _showSelectPersonnelMessage = true;
        }

        /// <summary>
        /// A mouse click reloads the current row even when the selection did not change. The grid
        /// is disabled in New and Edit, so this only runs while browsing.
        /// </summary>
        private void extendedGridEXView1_MouseClick(object sender, MouseEventArgs e)
        {
            _showSelectPersonnelMessage = false;
            DoEdit(false);
            _showSelectPersonnelMessage = true;
        }

        private void btnSelectIdentityImage_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // A file whose extension fails the check is ignored, and the picture and its flag
                // stay as they were.
                if (ValvoToUtilityClass.CheckImageExtentionValidation(openFileDialog1.FileName, true))
                {
                    // The chosen file path is what Insert and Update receive. The flag tells
                    // Update to replace the stored person image.
                    pcbIdentity.ImageLocation = openFileDialog1.FileName;
                    pcbIdentity.Image = null;
                    _updateIdentityImage = true;
                }
            }
        }

        private void btnSelectPersonImage_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if (ValvoToUtilityClass.CheckImageExtentionValidation(openFileDialog1.FileName, true))
                {
                    // These are the same steps as for the identity picture, applied to pcbPerson
                    // and _updatePersonImage.
                    pcbPerson.ImageLocation = openFileDialog1.FileName;
                    pcbPerson.Image = null;
                    _updatePersonImage = true;
                }
            }
        }

        /// <summary>
        /// Update then receives an empty path with its update flag set, while the placeholder
        /// picture is shown.
        /// </summary>
        private void btnDeleteIdentityImage_Click(object sender, EventArgs e)
        {
            pcbIdentity.Image = Resources.EmptyIdentityPhoto;
            pcbIdentity.ImageLocation = string.Empty;
            _updateIdentityImage = true;
        }

        private void btnDeletePersonImage_Click(object sender, EventArgs e)
        {
            // This mirrors the identity delete for the person picture: the placeholder is shown,
            // the path is emptied and the flag is set.
            pcbPerson.Image = Resources.EmptyPersonPhoto;
            pcbPerson.ImageLocation = string.Empty;
            _updatePersonImage = true;
        }

        /// <summary>
        /// The image buttons sit on pnlTop, not inside pnlControls, so disabling the panel does not
        /// reach them. This handler keeps them enabled and disabled together with the panel.
        /// </summary>
        private void pnlControls_EnabledChanged(object sender, EventArgs e)
        {
            btnSelectIdentityImage.Enabled = btnDeleteIdentityImage.Enabled = btnSelectPersonImage.Enabled = btnDeletePersonImage.Enabled = pnlControls.Enabled;
        }

        /// <summary>
        /// The percent is editable only for sellers, but its value is sent on every save.
        /// </summary>
        private void chkIsSeller_CheckedChanged(object sender, EventArgs e)
        {
            nudPercent.Enabled = chkIsSeller.Checked;
        }

        #endregion

        private void toolbar1_HelpButtonClick(object obj, EventArgs e)
        {
            // A new help form is created and shown modeless on every click. This form keeps no
            // reference to it.
            PersonnelsHelpForm personnelsHelpFor = new PersonnelsHelpForm();
            personnelsHelpFor.Show();
        }

        private void ManagePersonnelForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The toolbar decides whether closing is allowed. The exit event is raised only when
            // it is not yet allowed, and the close is cancelled if it still is not.
            if (!toolbar1.AllowExit)
                toolbar1.RaiseExitEvent(e.CloseReason);

            e.Cancel = !toolbar1.AllowExit;
        }


        #region Methode

        /// <summary>
        /// This fills four fixed entries, and SetMode selects entry 0 as the default. Save sends
        /// the combo text, and DoEdit selects by text, so a stored status shows only when it equals
        /// one of these strings.
        /// </summary>
        private void FillcmbMarriage()
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            dt.Columns.Add("Text", typeof(string));
            dt.Columns.Add("Value", typeof(string));
            System.Data.DataRow dr = dt.NewRow();
            dr["Text"] = "مجرد";
            dr["Text"] = "مجرد";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["Text"] = "متاهل";
            dr["Text"] = "متاهل";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["Text"] = "طلاق گرفته";
            dr["Text"] = "طلاق گرفته";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["Text"] = "همسر فوت شده";
            dr["Text"] = "همسر فوت شده";
            dt.Rows.Add(dr);
            // DataSource is set after all rows are added. DisplayMember names the Text column,
            // which is what DoEdit matches through cmbMarriage.Text.
            cmbMarriage.DataSource = dt;
            cmbMarriage.DisplayMember = "Text";
            cmbMarriage.ValueMember = "Value";
        }

        /// <summary>
        /// This copies the current grid row into the panel, and a true setMode also switches to
        /// Edit. With no row id, the panel is left as it is.
        /// </summary>
        private void DoEdit(bool setMode)
        {
            // This is the same PersonnelID test as in the delete handler. A current row from a
            // table without that column gives Guid.Empty.
            if (extendedGridEXView1.CurrentRow != null && extendedGridEXView1.CurrentRow.Table.Columns[PersonnelClass.Fields.PersonnelID.ToString()] != null)
                SelectedRowID = new Guid(extendedGridEXView1.CurrentRow.Cells[PersonnelClass.Fields.PersonnelID.ToString()].Value.ToString());
            else
                SelectedRowID = Guid.Empty;

            // When DoEdit is called from the toolbar or a double click, this read shows the select
            // message for an empty id.
            if (SelectedRowID != Guid.Empty)
            {
                /*   لاست کد    */
                lblLastCode.Text = _lastCode.ToString();
                /*   کد پرسنل   */
                decimal code;
                // If the stored code does not parse, the box shows 0. Saving that row in Edit then
                // assigns _lastCode + 1.
                decimal.TryParse(extendedGridEXView1.MainGridEX.CurrentRow.Cells[PersonnelClass.Fields.PersonnelCode.ToString()].Value.ToString(), out code);
                nebCode.Value = code;
                /*   تاریخ تولد    */
                string birthday = extendedGridEXView1.MainGridEX.CurrentRow.Cells[PersonnelClass.Fields.Birthday.ToString()].Value.ToString();
                DateTime birthdayDate = DateTime.Now;
                // The grid holds dates as Persian calendar text, and they are converted here to
                // DateTime for the calendar combos.
                ConvertDate.ConvertPersianDateToDominiDate(birthday, ref birthdayDate);
                pccBirthday.CurrentDate = birthdayDate;
                /*   تاریخ شروع به کار   */
                string startWorkdate = extendedGridEXView1.MainGridEX.CurrentRow.Cells[PersonnelClass.Fields.StartWorkDate.ToString()].Value.ToString();
                DateTime startWorkdateDate = DateTime.Now;
                ConvertDate.ConvertPersianDateToDominiDate(startWorkdate, ref startWorkdateDate);
                pccStartWorkDate.CurrentDate = startWorkdateDate;
                /*   نام   */
                txtFName.Text = extendedGridEXView1.MainGridEX.CurrentRow.Cells[PersonnelClass.Fields.FName.ToString()].Value.ToString();
                /*   نام خانوادگی   */
                txtLName.Text = extendedGridEXView1.MainGridEX.CurrentRow.Cells[PersonnelClass.Fields.LName.ToString()].Value.ToString();
                /*   جنسیت   */
                if (extendedGridEXView1.MainGridEX.CurrentRow.Cells[PersonnelClass.Fields.Sex.ToString()].Value.ToString() == MyStrings.Default.Fmale)
                {
                    // Any stored value other than the Fmale string shows as male.
                    rdoFmale.Checked = true;
                }
                else
                {
                    rdoMale.Checked = true;
                }
                /*   وضعیت تاهل   */
                cmbMarriage.Text = extendedGridEXView1.MainGridEX.CurrentRow.Cells[PersonnelClass.Fields.Marriage.ToString()].Value.ToString();
                /*   کد ملی   */
                txtMelliCode.Text = extendedGridEXView1.MainGridEX.CurrentRow.Cells[PersonnelClass.Fields.MelliCode.ToString()].Value.ToString();
                /*   تلفن   */
                txtPhone.Text = extendedGridEXView1.MainGridEX.CurrentRow.Cells[PersonnelClass.Fields.Phone.ToString()].Value.ToString();
                /*   تلفن همراه   */
                txtCellPhone.Text = extendedGridEXView1.MainGridEX.CurrentRow.Cells[PersonnelClass.Fields.CellPhone.ToString()].Value.ToString();
                /*   آدرس   */
                txtAddress.Text = extendedGridEXView1.MainGridEX.CurrentRow.Cells[PersonnelClass.Fields.Address.ToString()].Value.ToString();
                /*   درصد فروش   */
                nudPercent.Text = extendedGridEXView1.MainGridEX.CurrentRow.Cells[PersonnelClass.Fields.Percent.ToString()].Value.ToString();
                /*  عکس   */
                System.Drawing.Image image = ValvoToUtilityClass.GetImage(extendedGridEXView1.MainGridEX.CurrentRow.Cells[PersonnelClass.Fields.PersonImage.ToString()].Value.ToString());
                // If no image can be loaded, the placeholder is shown instead.
                if (image != null)
                    pcbPerson.Image = image;
                else
                    pcbPerson.Image = Resources.EmptyPersonPhoto;
                /*   عکس کارت شناسایی   */
                System.Drawing.Image image2 = ValvoToUtilityClass.GetImage(extendedGridEXView1.MainGridEX.CurrentRow.Cells[PersonnelClass.Fields.IdentityImage.ToString()].Value.ToString());
                if (image2 != null)
                    pcbIdentity.Image = image2;
                else
                    pcbIdentity.Image = Resources.EmptyIdentityPhoto;
                /*   فعال   */
                bool active = false;
                // A value that does not parse leaves the box unchecked.
                bool.TryParse(extendedGridEXView1.MainGridEX.CurrentRow.Cells[PersonnelClass.Fields.Active.ToString()].Value.ToString(), out active);
                chkActive.Checked = active;
                /*   فروشنده  */
                bool isSeller = false;
                bool.TryParse(extendedGridEXView1.MainGridEX.CurrentRow.Cells[PersonnelClass.Fields.IsSeller.ToString()].Value.ToString(), out isSeller);
                // Changing chkIsSeller raises CheckedChanged, which enables or disables nudPercent
                // to match the loaded row.
                chkIsSeller.Checked = isSeller;

                // The mode is switched last, after every field is filled. Edit mode clears
                // nothing, so the loaded values stay.
                if (setMode)
                    SetMode(ToolbarMode.Edit);

            }
        }

        /// <summary>
        /// Every direct child of pnlControls is checked, not just until the first failure, so each
        /// missing field gets marked. A single message follows.
        /// </summary>
        private bool AllowSave()
        {
            bool ret = true;
            // Only direct children of pnlControls are checked. The pictures on pnlTop and the
            // calendar combos are never validated.
            foreach (Control ctr in pnlControls.Controls)
            {
                if (ctr is MyTextBoxUserControl)
                {
                    MyTextBoxUserControl tbxTemp = ctr as MyTextBoxUserControl;
                    // Whitespace-only text counts as empty. IsForce is set in the designer: for
                    // example, txtLName is required and txtFName is not.
                    if (tbxTemp.IsForce && tbxTemp.Text.Trim() == string.Empty)
                    {
                        tbxTemp.CheckForcing();
                        ret = false;
                    }
                }
                if (ctr is MyNumberEditBoxUserControl)
                {
                    MyNumberEditBoxUserControl tbxTemp = ctr as MyNumberEditBoxUserControl;
                    // Number boxes are tested by IsFill instead of IsForce, so whatever IsFill
                    // reports for nebCode, txtPhone and txtCellPhone decides.
                    if (tbxTemp.IsFill == false)
                    {
                        tbxTemp.CheckForcing();
                        ret = false;
                    }
                }
            }

            // The marriage combo is neither control type tested above, so it is checked here on
            // its own.
            if (cmbMarriage.Text == string.Empty)
                ret = false;

            // One message is shown no matter how many fields failed.
            if (!ret)
                MyMessageBox.Show(MyStrings.Default.PleaseFillTextBox, MyStrings.Default.ValuesIsNull, MyMessageBoxIcon.Information);

            return ret;
        }

        private void SetMode(ToolbarMode toolbarMode)
        {
            // Design mode changes neither the mode nor the controls.
            if (ValvoToUtilityClass.DesighnMode) return;
            // The toolbar mode is set first. Save later reads toolbar1.Mode to choose between
            // Insert and Update.
            toolbar1.Mode = toolbarMode;
            // New and the browsing modes clear the panel. Edit keeps the values DoEdit loaded.
            bool empty = false;
            switch (toolbarMode)
            {
                case ToolbarMode.New:
                    {
                        empty = true;
                        pnlControls.Enabled = true;
                        // Focus is requested only after the panel is enabled, because a disabled
                        // control cannot take focus.
                        nebCode.Focus();
                        toolbar1.EditButtonEnabled = false;
                        // Disabling the grid keeps selection and click handlers from overwriting
                        // the panel while a record is being entered.
                        extendedGridEXView1.Enabled = false;
                        break;
                    }
                case ToolbarMode.Edit:
                    {
                        pnlControls.Enabled = true;
                        nebCode.Focus();
                        extendedGridEXView1.Enabled = false;
                        toolbar1.EditButtonEnabled = false;
                        break;
                    }
                case ToolbarMode.None:
                case ToolbarMode.Cancel:
                case ToolbarMode.Delete:
                // All four browsing modes behave the same way: the panel is cleared and disabled,
                // and the grid and the Edit button are usable.
                case ToolbarMode.Saved:
                    {
                        empty = true;
                        pnlControls.Enabled = false;
                        toolbar1.EditButtonEnabled = true;
                        extendedGridEXView1.Enabled = true;
                        break;
                    }
            }
            if (empty)
            {
                // Text boxes and number boxes are cleared in two passes over the same direct
                // children. Labels and other controls keep their text.
                foreach (Control ctr in pnlControls.Controls)
                {
                    if (ctr is MyTextBoxUserControl)
                        ctr.Text = string.Empty;
                }
                foreach (Control ctr in pnlControls.Controls)
                {
                    if (ctr is MyNumberEditBoxUserControl)
                        ctr.Text = string.Empty;
                }
                nudPercent.Value = 0;
                txtLName.Text = string.Empty;
                // These are the defaults for a blank record: male, first marriage status, start
                // date today, active and not a seller. Birthday is not reset.
                rdoMale.Checked = true;
                // Index 0 needs FillcmbMarriage to have run already, which Load does before the
                // first refresh.
                cmbMarriage.SelectedIndex = 0;
                pccStartWorkDate.CurrentDate = DateTime.Now;
                pcbIdentity.Image = Resources.EmptyIdentityPhoto;
                pcbPerson.Image = Resources.EmptyPersonPhoto;
                pcbIdentity.ImageLocation = string.Empty;
                pcbPerson.ImageLocation = string.Empty;
                // With both flags cleared, a later Edit reports only the picture changes made
                // after it started.
                _updatePersonImage = false;
                _updateIdentityImage = false;
                chkActive.Checked = true;
                chkIsSeller.Checked = false;
                // This is set directly because setting chkIsSeller to false raises no
                // CheckedChanged when it was already false, so the handler would not disable the
                // box.
                nudPercent.Enabled = false;
            }
        }

        #endregion


        #region Fxx  ...

        /// <summary>
        /// Clearing the static lets the next Constructor call build a fresh form.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            if (_managePersonnelForIinstance != null)
                _managePersonnelForIinstance.Dispose(true);
            _managePersonnelForIinstance = null;
            base.OnClosed(e);
        }

        /// <summary>
        /// The components container is disposed first, then the base form's own resources.
        /// </summary>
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
        /// No component in InitializeComponent is added to a container, so this stays null, and the
        /// null check in Dispose covers that.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private PersianCalendarCombo pccStartWorkDate;
        private System.Windows.Forms.Label label15;
        private MyRadioButtonUserControl rdoFmale;
        private MyRadioButtonUserControl rdoMale;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label11;
        private MyTextBoxUserControl txtLName;
        private PersianCalendarCombo pccBirthday;
        private System.Windows.Forms.Label lblBirthDay;
        private System.Windows.Forms.Label label9;
        /// <summary>
        /// Because this is a number edit box, AllowSave checks it through IsFill, and its Text goes
        /// to Insert and Update as the mobile number.
        /// </summary>
        private MyNumberEditBoxUserControl txtCellPhone;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Like txtCellPhone, this is validated through IsFill, and its Text is sent unchanged as
        /// the phone value.
        /// </summary>
        private MyNumberEditBoxUserControl txtPhone;
        private System.Windows.Forms.Label label5;
        private MyTextBoxUserControl txtAddress;
        private System.Windows.Forms.Label label4;
        private MyTextBoxUserControl txtFName;
        private System.Windows.Forms.Label lblLastCode;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Its Value decides whether Save uses the typed code or _lastCode + 1, and its Text is
        /// what gets parsed.
        /// </summary>
        private MyNumberEditBoxUserControl nebCode;
        /// <summary>
        /// IsForce is set here, but AllowSave checks this combo separately through its Text.
        /// </summary>
        private MyComboBoxUserControl cmbMarriage;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label6;
        private MyTextBoxUserControl txtMelliCode;
        private UIButton btnSelectPersonImage;
        private UIButton btnSelectIdentityImage;
        private UIButton btnDeleteIdentityImage;
        private UIButton btnDeletePersonImage;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label10;
        /// <summary>
        /// Sits on pnlTop, outside pnlControls, so SetMode and DoEdit set its image and path
        /// directly.
        /// </summary>
        private MyPictureBoxUserControl pcbIdentity;
        private MyPictureBoxUserControl pcbPerson;
        /// <summary>
        /// This label is docked to fill pnlBottom, starts hidden and is passed to SetGrid on every
        /// refresh.
        /// </summary>
        private System.Windows.Forms.Label lblNotPermissionForUsers;
        private MyCheckedBoxUserControl chkActive;
        private MyCheckedBoxUserControl chkIsSeller;
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// It has one decimal place and starts disabled. chkIsSeller's handler and SetMode toggle
        /// it, and its Value is sent on every save.
        /// </summary>
        private MyNumericUpDownUserControl nudPercent;

        /// <summary>
        /// Lays out the fields on pnlControls, the pictures and their buttons on pnlTop and the
        /// permission label on pnlBottom. It also wires the toolbar, RowDoubleClick,
        /// EnabledChanged, CheckedChanged, button clicks, FormClosing and Load handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManagePersonnelForm));
            this.pccStartWorkDate = new PersianCalendarCombo();
            this.label15 = new System.Windows.Forms.Label();
            this.rdoFmale = new MyRadioButtonUserControl();
            this.rdoMale = new MyRadioButtonUserControl();
            this.label14 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.txtLName = new MyTextBoxUserControl();
            this.pccBirthday = new PersianCalendarCombo();
            this.lblBirthDay = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtCellPhone = new MyNumberEditBoxUserControl();
            this.label7 = new System.Windows.Forms.Label();
            this.txtPhone = new MyNumberEditBoxUserControl();
            this.label5 = new System.Windows.Forms.Label();
            this.txtAddress = new MyTextBoxUserControl();
            this.label4 = new System.Windows.Forms.Label();
            this.txtFName = new MyTextBoxUserControl();
            this.lblLastCode = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.nebCode = new MyNumberEditBoxUserControl();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbMarriage = new MyComboBoxUserControl();
            this.label6 = new System.Windows.Forms.Label();
            this.txtMelliCode = new MyTextBoxUserControl();
            this.btnDeletePersonImage = new UIButton();
            this.btnDeleteIdentityImage = new UIButton();
            this.btnSelectIdentityImage = new UIButton();
            this.btnSelectPersonImage = new UIButton();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.label10 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.pcbPerson = new MyPictureBoxUserControl();
            this.pcbIdentity = new MyPictureBoxUserControl();
            this.lblNotPermissionForUsers = new System.Windows.Forms.Label();
            this.chkActive = new MyCheckedBoxUserControl();
            this.chkIsSeller = new MyCheckedBoxUserControl();
            this.nudPercent = new MyNumericUpDownUserControl();
            this.label8 = new System.Windows.Forms.Label();
            this.pnlControls.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbPerson)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIdentity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPercent)).BeginInit();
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
            this.toolbar1.NewButtonClick += new NewEventHandler(this.toolbar1_NewButtonClick);
            this.toolbar1.EditButtonClick += new EditEventHandler(this.toolbar1_EditButtonClick);
            this.toolbar1.CancelButtonClick += new CancelEventHandler(this.toolbar1_CancelButtonClick);
            this.toolbar1.DeleteButtonClick += new DeleteEventHandler(this.toolbar1_DeleteButtonClick);
            this.toolbar1.SaveButtonClick += new SaveEventHandler(this.toolbar1_SaveButtonClick);
            this.toolbar1.RefreshButtonClick += new RefreshEventHandler(this.toolbar1_RefreshButtonClick);
            this.toolbar1.ExitButtonClick += new ExitEventHandler(this.toolbar1_ExitButtonClick);
            this.toolbar1.HelpButtonClick += new ValvoTo.UserControls.Global.HelpEventHandler(this.toolbar1_HelpButtonClick);
            // 
            // extendedGridEXView1
            // 
            this.extendedGridEXView1.ShowCommandBar = true;
            this.extendedGridEXView1.Size = new System.Drawing.Size(833, 158);
            this.extendedGridEXView1.RowDoubleClick += new RowDoubleClickEventHandler(this.extendedGridEXView1_RowDoubleClick);
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.label8);
            this.pnlControls.Controls.Add(this.nudPercent);
            this.pnlControls.Controls.Add(this.chkIsSeller);
            this.pnlControls.Controls.Add(this.chkActive);
            this.pnlControls.Controls.Add(this.label6);
            this.pnlControls.Controls.Add(this.txtMelliCode);
            this.pnlControls.Controls.Add(this.cmbMarriage);
            this.pnlControls.Controls.Add(this.label2);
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
            this.pnlControls.Size = new System.Drawing.Size(539, 232);
            this.pnlControls.EnabledChanged += new System.EventHandler(this.pnlControls_EnabledChanged);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.lblNotPermissionForUsers);
            this.pnlBottom.Location = new System.Drawing.Point(0, 272);
            this.pnlBottom.Size = new System.Drawing.Size(833, 158);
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
            this.pnlTop.Size = new System.Drawing.Size(833, 238);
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
            this.splitter.Location = new System.Drawing.Point(0, 269);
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
            this.pccStartWorkDate.CurrentDate = new System.DateTime(2012, 12, 15, 16, 16, 20, 0);
            this.pccStartWorkDate.FormDayColor = System.Drawing.Color.Empty;
            this.pccStartWorkDate.FormWeekColor = System.Drawing.Color.Empty;
            this.pccStartWorkDate.Location = new System.Drawing.Point(34, 92);
            this.pccStartWorkDate.MaximumSize = new System.Drawing.Size(873, 20);
            this.pccStartWorkDate.MinimumSize = new System.Drawing.Size(130, 20);
            this.pccStartWorkDate.Name = "pccStartWorkDate";
            this.pccStartWorkDate.Property = null;
            this.pccStartWorkDate.Size = new System.Drawing.Size(150, 20);
            this.pccStartWorkDate.TabIndex = 11;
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
            this.rdoFmale.Location = new System.Drawing.Point(365, 145);
            this.rdoFmale.Name = "rdoFmale";
            this.rdoFmale.Size = new System.Drawing.Size(36, 21);
            this.rdoFmale.TabIndex = 5;
            this.rdoFmale.Text = "زن";
            this.rdoFmale.UseVisualStyleBackColor = true;
            // 
            // rdoMale
            // 
            this.rdoMale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoMale.Checked = true;
            this.rdoMale.Location = new System.Drawing.Point(410, 145);
            this.rdoMale.Name = "rdoMale";
            this.rdoMale.Size = new System.Drawing.Size(41, 21);
            this.rdoMale.TabIndex = 4;
            this.rdoMale.TabStop = true;
            this.rdoMale.Text = "مرد";
            this.rdoMale.UseVisualStyleBackColor = true;
            // 
            // label14
            // 
            this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(460, 149);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(48, 13);
            this.label14.TabIndex = 47;
            this.label14.Text = "جنسیت:";
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(460, 123);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(69, 13);
            this.label11.TabIndex = 42;
            this.label11.Text = "نام خانوادگی:";
            // 
            // txtLName
            // 
            this.txtLName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLName.IsForce = true;
            this.txtLName.Location = new System.Drawing.Point(317, 118);
            this.txtLName.MaxLength = 50;
            this.txtLName.Name = "txtLName";
            this.txtLName.Property = null;
            this.txtLName.Size = new System.Drawing.Size(134, 21);
            this.txtLName.TabIndex = 3;
            // 
            // pccBirthday
            // 
            this.pccBirthday.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pccBirthday.CurrentDate = new System.DateTime(2012, 12, 15, 16, 16, 20, 0);
            this.pccBirthday.FormDayColor = System.Drawing.Color.Empty;
            this.pccBirthday.FormWeekColor = System.Drawing.Color.Empty;
            this.pccBirthday.Location = new System.Drawing.Point(317, 199);
            this.pccBirthday.MaximumSize = new System.Drawing.Size(873, 20);
            this.pccBirthday.MinimumSize = new System.Drawing.Size(130, 20);
            this.pccBirthday.Name = "pccBirthday";
            this.pccBirthday.Property = null;
            this.pccBirthday.Size = new System.Drawing.Size(134, 20);
            this.pccBirthday.TabIndex = 7;
            // 
            // lblBirthDay
            // 
            this.lblBirthDay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBirthDay.AutoSize = true;
            this.lblBirthDay.Location = new System.Drawing.Point(461, 202);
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
            this.txtCellPhone.TabIndex = 10;
            this.txtCellPhone.Text = "0";
            this.txtCellPhone.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCellPhone.Value = new decimal(new int[] { 0, 0, 0, 0 });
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
            this.txtPhone.TabIndex = 9;
            this.txtPhone.Text = "0";
            this.txtPhone.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPhone.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(190, 149);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(36, 13);
            this.label5.TabIndex = 68;
            this.label5.Text = "آدرس:";
            // 
            // txtAddress
            // 
            this.txtAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAddress.IsForce = false;
            this.txtAddress.Location = new System.Drawing.Point(34, 145);
            this.txtAddress.Multiline = true;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Property = null;
            this.txtAddress.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtAddress.Size = new System.Drawing.Size(150, 47);
            this.txtAddress.TabIndex = 13;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(461, 96);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(24, 13);
            this.label4.TabIndex = 67;
            this.label4.Text = "نام:";
            // 
            // txtFName
            // 
            this.txtFName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFName.IsForce = false;
            this.txtFName.Location = new System.Drawing.Point(317, 91);
            this.txtFName.MaxLength = 50;
            this.txtFName.Name = "txtFName";
            this.txtFName.Property = null;
            this.txtFName.Size = new System.Drawing.Size(134, 21);
            this.txtFName.TabIndex = 2;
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
            this.label1.Size = new System.Drawing.Size(56, 13);
            this.label1.TabIndex = 57;
            this.label1.Text = "کد پرسنل:";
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
            this.nebCode.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(460, 177);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 13);
            this.label2.TabIndex = 86;
            this.label2.Text = "وضعیت تاهل:";
            // 
            // cmbMarriage
            // 
            this.cmbMarriage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbMarriage.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbMarriage.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbMarriage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMarriage.FormattingEnabled = true;
            this.cmbMarriage.IsForce = true;
            this.cmbMarriage.Location = new System.Drawing.Point(317, 172);
            this.cmbMarriage.Name = "cmbMarriage";
            this.cmbMarriage.Property = null;
            this.cmbMarriage.Size = new System.Drawing.Size(134, 21);
            this.cmbMarriage.TabIndex = 6;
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
            this.txtMelliCode.IsForce = false;
            this.txtMelliCode.Location = new System.Drawing.Point(34, 11);
            this.txtMelliCode.MaxLength = 50;
            this.txtMelliCode.Name = "txtMelliCode";
            this.txtMelliCode.Property = null;
            this.txtMelliCode.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtMelliCode.Size = new System.Drawing.Size(150, 21);
            this.txtMelliCode.TabIndex = 8;
            this.txtMelliCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnDeletePersonImage
            // 
            this.btnDeletePersonImage.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnDeletePersonImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnDeletePersonImage.HighlightActiveButton = false;
            this.btnDeletePersonImage.Image = Resources.Delete;
            this.btnDeletePersonImage.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnDeletePersonImage.Location = new System.Drawing.Point(37, 150);
            this.btnDeletePersonImage.Name = "btnDeletePersonImage";
            this.btnDeletePersonImage.Size = new System.Drawing.Size(22, 22);
            this.btnDeletePersonImage.TabIndex = 5;
            this.btnDeletePersonImage.ToolTipText = "حذف عکس";
            this.btnDeletePersonImage.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnDeletePersonImage.Click += new System.EventHandler(this.btnDeletePersonImage_Click);
            // 
            // btnDeleteIdentityImage
            // 
            this.btnDeleteIdentityImage.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnDeleteIdentityImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnDeleteIdentityImage.HighlightActiveButton = false;
            this.btnDeleteIdentityImage.Image = Resources.Delete;
            this.btnDeleteIdentityImage.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnDeleteIdentityImage.Location = new System.Drawing.Point(163, 150);
            this.btnDeleteIdentityImage.Name = "btnDeleteIdentityImage";
            this.btnDeleteIdentityImage.Size = new System.Drawing.Size(22, 22);
            this.btnDeleteIdentityImage.TabIndex = 3;
            this.btnDeleteIdentityImage.ToolTipText = "حذف عکس";
            this.btnDeleteIdentityImage.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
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
            this.btnSelectIdentityImage.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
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
            this.btnSelectPersonImage.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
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
            this.lblNotPermissionForUsers.Size = new System.Drawing.Size(833, 158);
            this.lblNotPermissionForUsers.TabIndex = 9;
            this.lblNotPermissionForUsers.Text = "شما اجازه دیدن پرسنل ها را ندارید";
            this.lblNotPermissionForUsers.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNotPermissionForUsers.Visible = false;
            // 
            // chkActive
            // 
            this.chkActive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkActive.AutoSize = true;
            this.chkActive.ForeColor = System.Drawing.Color.Red;
            this.chkActive.Location = new System.Drawing.Point(137, 199);
            this.chkActive.Name = "chkActive";
            this.chkActive.Property = null;
            this.chkActive.Size = new System.Drawing.Size(47, 17);
            this.chkActive.TabIndex = 14;
            this.chkActive.Text = "فعال";
            this.chkActive.UseVisualStyleBackColor = true;
            // 
            // chkIsSeller
            // 
            this.chkIsSeller.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkIsSeller.AutoSize = true;
            this.chkIsSeller.ForeColor = System.Drawing.Color.Black;
            this.chkIsSeller.Location = new System.Drawing.Point(384, 65);
            this.chkIsSeller.Name = "chkIsSeller";
            this.chkIsSeller.Property = null;
            this.chkIsSeller.Size = new System.Drawing.Size(67, 17);
            this.chkIsSeller.TabIndex = 1;
            this.chkIsSeller.Text = "فروشنده";
            this.chkIsSeller.UseVisualStyleBackColor = true;
            this.chkIsSeller.CheckedChanged += new System.EventHandler(this.chkIsSeller_CheckedChanged);
            // 
            // nudPercent
            // 
            this.nudPercent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nudPercent.DecimalPlaces = 1;
            this.nudPercent.Enabled = false;
            this.nudPercent.Location = new System.Drawing.Point(34, 118);
            this.nudPercent.Name = "nudPercent";
            this.nudPercent.Size = new System.Drawing.Size(150, 21);
            this.nudPercent.TabIndex = 12;
            this.nudPercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(190, 123);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(105, 13);
            this.label8.TabIndex = 92;
            this.label8.Text = "درصد از فاکتور فروش:";
            // 
            // ManagePersonnelForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(833, 430);
            this.Name = "ManagePersonnelForm";
            this.Text = "معرفی پرسنل";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ManagePersonnelForm_FormClosing);
            this.Load += new System.EventHandler(this.ManagePersonnelForm_Load);
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            this.pnlBottom.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbPerson)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIdentity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPercent)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
