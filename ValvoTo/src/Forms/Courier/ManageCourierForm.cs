/*
 * Manages couriers through one toolbar-driven form. Refresh binds the grid through
 * CourierClass.SetGrid, and selecting or clicking a row previews it in the editors through DoEdit.
 * New or Edit unlocks the editor panel through SetMode, and Save validates with AllowSave, calls
 * CourierClass.Insert or Update, then rebinds and reselects the saved row. Handlers lower
 * _bRaisEvent and _showSelectCourierMessage around work that would otherwise re-enter handlers or
 * pop up messages, then restore them. _lastCode is re-read around New, Edit and each successful
 * Save, and each image is tracked as a picture-box path plus an update flag that Save passes on.
 */
namespace ValvoTo.Forms.Courier
{
    using ValvoTo.Classes.Courier;
    using ValvoTo.Classes.Global;
    using ValvoTo.Forms.Global;
    using ValvoTo.Forms.Help;
    using ValvoTo.Properties;
    using ValvoTo.UserControls.Engin.PersianCalenderCombo;
    using ExtendedGridEX;
    using Janus.Windows.EditControls;
    using Janus.Windows.GridEX;
    using MyMessageBoxNamespace;
    using System; 
    using System.ComponentModel; 
    using System.Data;
    using System.Windows.Forms;

    /// <summary>
    /// Back-office form for listing, adding, editing and deleting couriers. Only one instance is
    /// open at a time, handed out by Constructor().
    /// </summary>
    public class ManageCourierForm : BaseInfoForInheritForm
    {
        /// <summary>
        /// Holds the single open form. Constructor sets it and OnClosed clears it.
        /// </summary>
        private static ManageCourierForm _manageCourierForIinstance;

        /// <summary>
        /// Guid.Empty here means no courier is selected. The setter stores any value without checks
        /// or messages.
        /// </summary>
        private Guid _selectedRowID;
        /// <summary>
        /// Reading this while it is Guid.Empty shows a "select a courier first" box, unless
        /// _showSelectCourierMessage is false. Every read repeats the check, so guard reads with a
        /// single comparison.
        /// </summary>
        private Guid SelectedRowID
        {
            // The message is shown as a side effect of reading, so each read of SelectedRowID in a
            // condition can show it once.
            get
            {
                if (_selectedRowID == Guid.Empty)
                    if(_showSelectCourierMessage)
                        MyMessageBox.Show("لطفا ابتدا پیک مورد نظر را انتخاب نمایید",
                                          "پیک نامشخص است", MyMessageBoxIcon.Exclamation);
                return _selectedRowID;
            }
            set {
                _selectedRowID = value;
            }
        }

        /// <summary>
        /// Highest courier code as returned by CourierClass.GetCourierLastCode. Save defaults a
        /// code to this plus one, for example 41 gives 42 when nebCode is 0.
        /// </summary>
        private long _lastCode = 0;
        /// <summary>
        /// Set when the user picks or deletes the person image and passed to Update. Clearing in
        /// SetMode sets it back to false.
        /// </summary>
        private bool _updatePersonImage = false;
        /// <summary>
        /// Same role as _updatePersonImage, for the identity image.
        /// </summary>
        private bool _updateIdentityImage = false;

        /// <summary>
        /// Designer container, released in Dispose.
        /// </summary>
        private IContainer components = null;
        private PersianCalendarCombo pccStartWorkDate;
        private Label label15;
        private UserControls.Engin.MyRadioButtonUserControl rdoFmale;
        private UserControls.Engin.MyRadioButtonUserControl rdoMale;
        private Label label14;
        private Label label11;
        private UserControls.Engin.MyTextBoxUserControl txtLName;
        private PersianCalendarCombo pccBirthday;
        private Label lblBirthDay;
        private Label label9;
        private UserControls.Engin.MyNumberEditBoxUserControl txtCellPhone;
        private Label label7;
        private UserControls.Engin.MyNumberEditBoxUserControl txtPhone;
        private Label label5;
        private UserControls.Engin.MyTextBoxUserControl txtAddress;
        private Label label4;
        private UserControls.Engin.MyTextBoxUserControl txtFName;
        private Label lblLastCode;
        private Label label3;
        private Label label1;
        private UserControls.Engin.MyNumberEditBoxUserControl nebCode;
        private UserControls.Engin.MyComboBoxUserControl cmbMarriage;
        private Label label2;
        private Label label8;
        private UserControls.Engin.MyNumberEditBoxUserControl nebTotalCredit;
        private Label label6;
        private UserControls.Engin.MyTextBoxUserControl txtMelliCode;
        private Janus.Windows.EditControls.UIButton btnSelectPersonImage; 
        private Janus.Windows.EditControls.UIButton btnSelectIdentityImage;
        private Janus.Windows.EditControls.UIButton btnDeleteIdentityImage;
        private Janus.Windows.EditControls.UIButton btnDeletePersonImage;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private Label label12;
        private Label label10;
        private UserControls.Global.MyPictureBoxUserControl pcbIdentity;
        private UserControls.Global.MyPictureBoxUserControl pcbPerson;
        /// <summary>
        /// Lowered only around the preview calls to DoEdit and restored to true right after them.
        /// </summary>
        private bool _showSelectCourierMessage = true;
        private Label lblNotPermissionForUsers;
        private Label label16;
        private NumericUpDown nudPayByPercent;
        private Label label13;
        private UserControls.Engin.MyCheckedBoxUserControl chkActive;
        private UserControls.Engin.MyNumberEditBoxUserControl nebPayByRial;
        private Label label19;
        private Label label18;
        private Label label17;
        private Label label20;
        /// <summary>
        /// When false, grid selection events and the pay-field cross-reset handlers do nothing. It
        /// is lowered while the grid is refilled and while one pay field clears the other.
        /// </summary>
        private bool _bRaisEvent = true;

        /// <summary>
        /// Events on MainGridEX are wired here in code. The toolbar, grid double-click, panel, pay
        /// and form events are wired in InitializeComponent.
        /// </summary>
        public ManageCourierForm()
        {
            InitializeComponent();

            // Runs after InitializeComponent, which sets PrintButtonVisible to true, so this later
            // assignment decides the final state.
            toolbar1.PrintButtonVisible = false;
            extendedGridEXView1.MainGridEX.SelectionChanged +=
                new EventHandler(MainGridEX_SelectionChanged);
            // A click that does not change the selection raises no SelectionChanged, so this
            // handler also previews the clicked row.
            extendedGridEXView1.MainGridEX.MouseClick +=new System.Windows.Forms.MouseEventHandler(extendedGridEXView1_MouseClick);
        }

        /// <summary>
        /// Returns the open instance and brings it to front, or builds a new one. OnClosed nulls
        /// the field, so the next call after closing builds a fresh form.
        /// </summary>
        public static ManageCourierForm Constructor()
        {
            // A new instance is returned without being shown, and the caller shows it. An existing
            // one is only activated.
            if (_manageCourierForIinstance == null)
            {
                _manageCourierForIinstance = new ManageCourierForm();
            }
            else
            {
                _manageCourierForIinstance.Activate();
            }
            return _manageCourierForIinstance;
        }

        /// <summary>
        /// Order matters. FillcmbMarriage must fill the combo before the refresh below reaches
        /// SetMode, whose clearing selects combo index 0.
        /// </summary>
        private void ManageCourierForm_Load(object sender, EventArgs e)
        {
            FillcmbMarriage();
            // Placeholders are shown until a row is loaded into the editors.
            pcbIdentity.Image = Resources.EmptyIdentityPhoto;
            pcbPerson.Image = Resources.EmptyPersonPhoto;

            _lastCode = CourierClass.GetCourierLastCode();
            lblLastCode.Text = _lastCode.ToString();
            // Raises the refresh event handled by toolbar1_RefreshButtonClick, which binds the
            // grid and ends in SetMode(None).
            toolbar1.RaiseRefreshEvent();

            var now = DateTime.Now;
            // The birthday picker starts at the Persian date 1360/01/01 instead of today, so a new
            // entry does not default to a birth date of now.
            ConvertDate.ConvertPersianDateToDominiDate("1360/01/01", ref now);
            pccBirthday.CurrentDate = now;
        }

        /// <summary>
        /// Skipped in the designer, so no data access runs there.
        /// </summary>
        private void toolbar1_RefreshButtonClick(object obj, EventArgs e)
        {
            if (ValvoToUtilityClass.DesighnMode)
                return;

            // Refilling the grid fires SelectionChanged for each change. Suppressing it keeps
            // DoEdit from loading rows into the editors during the reload.
            _bRaisEvent = false;
            // SetGrid also receives lblNotPermissionForUsers, which starts hidden and fills the
            // bottom panel.
            CourierClass.SetGrid(extendedGridEXView1, lblNotPermissionForUsers);
            _bRaisEvent = true;
            // Ending in None clears and locks the editors, so a refresh also drops any unsaved
            // entry.
            SetMode(ToolbarMode.None);
        }

        private void toolbar1_NewButtonClick(object obj, EventArgs e)
        {
            // Re-read before each New and Edit so the shown last code, and the default of last
            // code + 1, include couriers added since the form opened.
            _lastCode = CourierClass.GetCourierLastCode();
            lblLastCode.Text = _lastCode.ToString();
            // SetMode(New) clears the editors. Unless the user types a code, Save falls back to
            // last code + 1.
            SetMode(ToolbarMode.New);
        }

        private void toolbar1_CancelButtonClick(object obj, EventArgs e)
        {
            // Nothing is written and the grid is not rebound. The editors are cleared and locked,
            // and the grid is unlocked.
            SetMode(ToolbarMode.Cancel);
        }

        /// <summary>
        /// The selection is taken from the current grid row at click time rather than from the last
        /// preview.
        /// </summary>
        private void toolbar1_DeleteButtonClick(object obj, EventArgs e)
        {
            // A CourierID is read only when the bound table has that column. Otherwise the form
            // treats it as no selection.
            if (extendedGridEXView1.CurrentRow != null &&
                extendedGridEXView1.CurrentRow.Table.Columns[CourierClass.Fields.CourierID.ToString()] != null)
            {
                // The cell is converted through its string form, so it must hold text that the
                // Guid constructor accepts.
                SelectedRowID = new Guid(extendedGridEXView1.CurrentRow.Cells[CourierClass.Fields.CourierID.ToString()].Value.ToString());
            }
            else
            {
                SelectedRowID = Guid.Empty;
            }

            // This read shows the "select a courier" box when nothing is selected, and the delete
            // is skipped.
            if (SelectedRowID != Guid.Empty)
            {
                if (MyMessageBox.Show(ValvoToUtilityClass.GetDeleteMessage("پیک"),
                                      "حذف", MyMessageBoxButton.YesNo, MyMessageBoxIcon.Question) ==
                    DialogResult.Yes)
                {
                    // Delete reports through MethodReturn. WorkProperly decides success, and
                    // Message carries the reason on failure.
                    var mr = CourierClass.Delete(SelectedRowID);
                    if (mr.WorkProperly)
                    {
                        // SetMode(Delete) clears the editors first. The refresh then rebinds the
                        // grid and ends in SetMode(None).
                        SetMode(ToolbarMode.Delete);
                        toolbar1.RaiseRefreshEvent();
                        // Cleared after the rebind so the removed courier's ID is no longer held
                        // as the selection.
                        SelectedRowID = Guid.Empty;
                    }
                    else
                    {
                        // When Message is empty a generic text is shown instead, so either way the
                        // user sees an error box on failure.
                        if (!string.IsNullOrEmpty(mr.Message))
                        {
                            MyMessageBox.Show(mr.Message,
                                              "خطا", MyMessageBoxIcon.Error);
                        }
                        else
                        {
                            MyMessageBox.Show(MyStrings.Default.DeleteStopUnknownReason,
                                              "خطا", MyMessageBoxIcon.Error);
                        }
                    }
                }
            }
        }

        private void toolbar1_EditButtonClick(object obj, EventArgs e)
        {
            // Re-read here as well, because DoEdit only displays the cached value.
            _lastCode = CourierClass.GetCourierLastCode();
            lblLastCode.Text = _lastCode.ToString();
            // With the message left on, a missing selection shows the "select a courier" box and
            // the mode does not change.
            DoEdit(true);
        }

        private void toolbar1_SaveButtonClick(object obj, EventArgs e)
        {
            // When AllowSave fails it has already flagged the boxes and shown its message, so
            // nothing is sent.
            if (AllowSave())
            {
                var mr = new MethodReturn();
                // sex stays empty if neither radio is checked. SetMode checks rdoMale, so a
                // cleared form starts with the male string.
                var sex = string.Empty;

                if (rdoMale.Checked)
                    sex = MyStrings.Default.Male;

                if (rdoFmale.Checked)
                    sex = MyStrings.Default.Fmale;

                // Only one of the New and Edit branches can run for a given mode. In any other
                // mode mr stays the fresh MethodReturn created above.
                if (toolbar1.Mode == ToolbarMode.New)
                {
                    // The default code is one past the last code. A non-zero nebCode overrides it.
                    // If nebCode's text fails to parse, long.TryParse sets code to 0.
                    var code = _lastCode+1;
                    if (nebCode.Value != 0)
                        long.TryParse(nebCode.Text, out code);

                    // The image paths come from ImageLocation. An empty path means the image was
                    // cleared or never chosen.
                    mr =
                        CourierClass.Insert(code, txtFName.Text,
                                            txtLName.Text, sex, cmbMarriage.Text, pccBirthday.CurrentDate,
                                            txtPhone.Text, txtCellPhone.Text,
                                            txtAddress.Text, txtMelliCode.Text, pccStartWorkDate.CurrentDate, (long)nebTotalCredit.Value,
                                            pcbPerson.ImageLocation, pcbIdentity.ImageLocation, (int)nudPayByPercent.Value, (long)nebPayByRial.Value,
                                            chkActive.Checked);
                }

                // Mode is tested first, so SelectedRowID is only read, and can only show its
                // message, in Edit mode.
                if (toolbar1.Mode == ToolbarMode.Edit && SelectedRowID != Guid.Empty)
                {
                    // Uses the same rule as New. Clearing the code of a courier while the last
                    // code is 41 saves that courier as 42.
                    long code;
                    if (nebCode.Value != 0)
                        long.TryParse(nebCode.Text, out code);
                    else
                        code = _lastCode + 1;

                    // Unlike Insert, Update also receives both image update flags, telling it
                    // which paths reflect a change the user made since the row loaded.
                    mr =
                        CourierClass.Update(SelectedRowID, code, txtFName.Text,
                                            txtLName.Text, sex, cmbMarriage.Text, pccBirthday.CurrentDate,
                                            txtPhone.Text, txtCellPhone.Text,
                                            txtAddress.Text, txtMelliCode.Text, pccStartWorkDate.CurrentDate, (long)nebTotalCredit.Value,
                                            pcbPerson.ImageLocation,
                                            pcbIdentity.ImageLocation, _updatePersonImage, _updateIdentityImage, (int)nudPayByPercent.Value, (long)nebPayByRial.Value,
                                            chkActive.Checked);
                }

                // If neither branch ran, for example Edit with no selected row, this tests the
                // default WorkProperly of the fresh MethodReturn.
                if (mr.WorkProperly)
                {
                    // Re-read after saving, because the saved code may now be the highest.
                    _lastCode = CourierClass.GetCourierLastCode();
                    lblLastCode.Text = _lastCode.ToString();
                    // Refreshing rebinds the grid. The loop below then searches the new rows for
                    // the saved record so it stays selected.
                    toolbar1.RaiseRefreshEvent();

                    try
                    {
                        // The rows are scanned by index and compared against mr.InsertedRowID. The
                        // empty catch means any failure in the search leaves the grid where the
                        // rebind put it.
                        for (var i = 0; i < extendedGridEXView1.MainGridEX.RowCount; i++)
                        {
                            var rowID =
                                (Guid)extendedGridEXView1.MainGridEX.GetRow(i).Cells[CourierClass.Fields.CourierID.ToString()].Value;
                            if (rowID == mr.InsertedRowID)
                            {
                                extendedGridEXView1.MoveTo(i);
                                break;
                            }
                        }
                    }
                    catch { }
 
                    // Runs after the search, so it clears whatever the editors hold, including any
                    // preview from moving to the row, and unlocks the grid.
                    SetMode(ToolbarMode.Saved);
                }
                else
                {
                    if (!string.IsNullOrEmpty(mr.Message))
                    {
                        MyMessageBox.Show(mr.Message,
                                          "خطا", MyMessageBoxIcon.Error);
                    }
                    else
                    {
                        MyMessageBox.Show(MyStrings.Default.SaveStopUnknownReason,
                                          "خطا", MyMessageBoxIcon.Error);
                    }
                }
            }
        }

        private void toolbar1_ExitButtonClick(object obj, EventArgs e)
        {
            // Close passes through ManageCourierForm_FormClosing, which can still cancel it.
            Close();
        }

        private void extendedGridEXView1_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            // Same path as the Edit button, but without re-reading _lastCode first.
            DoEdit(true);
        }

        private void MainGridEX_SelectionChanged(object sender, EventArgs e)
        {
            // The flag is lowered while the grid is refilled, so the reload does not load rows
            // into the editors.
            if (!_bRaisEvent) return;

            // Selection changes only preview the row in the editors. The "select a courier" box is
            // muted so that moving onto an empty area stays silent.
            _showSelectCourierMessage = false;
            DoEdit(false);
            _showSelectCourierMessage = true;
        }

        private void extendedGridEXView1_MouseClick(object sender, MouseEventArgs e)
        {
            // Unlike the selection handler, this one does not check _bRaisEvent.
            _showSelectCourierMessage = false;
            DoEdit(false);
            _showSelectCourierMessage = true;
        }

        private void btnSelectIdentityImage_Click(object sender, EventArgs e)
        {
            // A cancelled dialog, or a file rejected by the extension check, leaves the image,
            // path and flag unchanged.
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if (ValvoToUtilityClass.CheckImageExtentionValidation(openFileDialog1.FileName, true))
                {
                    // The path replaces the image. Image is cleared so the picture box loads from
                    // ImageLocation, and Save passes that path on.
                    pcbIdentity.ImageLocation = openFileDialog1.FileName;
                    pcbIdentity.Image = null;
                    _updateIdentityImage = true;
                }
            }
        }

        private void btnSelectPersonImage_Click(object sender, EventArgs e)
        {
            // Same sequence as the identity button, applied to the personal photo and its flag.
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if (ValvoToUtilityClass.CheckImageExtentionValidation(openFileDialog1.FileName, true))
                {
                    pcbPerson.ImageLocation = openFileDialog1.FileName;
                    pcbPerson.Image = null;
                    _updatePersonImage = true;
                }
            }
        }

        private void btnDeleteIdentityImage_Click(object sender, EventArgs e)
        {
            // The placeholder is only displayed. Clearing the path is what Save acts on.
            pcbIdentity.Image = Resources.EmptyIdentityPhoto;
            // An empty location with the update flag set makes Save clear the stored identity
            // image, not keep it.
            pcbIdentity.ImageLocation = string.Empty;
            _updateIdentityImage = true;
        }

        private void btnDeletePersonImage_Click(object sender, EventArgs e)
        {
            pcbPerson.Image = Resources.EmptyPersonPhoto;
            pcbPerson.ImageLocation = string.Empty;
            _updatePersonImage = true;
        }

        private void pnlControls_EnabledChanged(object sender, EventArgs e)
        {
            // The image buttons sit in pnlTop, not pnlControls. They are synced here so they are
            // usable only while the editor panel is enabled.
            btnSelectPersonImage.Enabled = btnDeletePersonImage.Enabled = btnDeleteIdentityImage.Enabled = btnSelectIdentityImage.Enabled = pnlControls.Enabled;
        }

        private void toolbar1_HelpButtonClick(object obj, EventArgs e)
        {
            // Each click opens a new modeless help form, and nothing keeps a reference to it.
            var fh = new CouriersHelpForm();
            fh.Show();
        }

        /// <summary>
        /// Percent pay and fixed pay are exclusive, so entering one resets the other to 0. The flag
        /// stops the reset from firing the other handler and wiping the value just entered.
        /// </summary>
        private void nudPayByPercent_ValueChanged(object sender, EventArgs e)
        {
            // For example, typing 5 in the percent box sets the rial box to 0. The rial box's
            // TextChanged then stops at its guard instead of zeroing the percent back.
            if (!_bRaisEvent) return;

            _bRaisEvent = false;
            nebPayByRial.Value = 0;
            _bRaisEvent = true;
        }

        private void nebPayByRial_TextChanged(object sender, EventArgs e)
        {
            // Any text change counts, including clearing the box. DoEdit lowers the flag before
            // writing both fields, so a loaded row keeps both stored values.
            if (!_bRaisEvent) return;

            _bRaisEvent = false;
            nudPayByPercent.Value = 0;
            _bRaisEvent = true;
        }

        private void ManageCourierForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The toolbar decides whether leaving is allowed. Raising its exit event first gives
            // it a chance to allow it. The close is cancelled if it still refuses.
            if (!toolbar1.AllowExit)
                toolbar1.RaiseExitEvent(e.CloseReason);

            e.Cancel = !toolbar1.AllowExit;
        }

        /// <summary>
        /// Marital status values in display order. SetMode selects index 0 as the default. Save
        /// stores cmbMarriage.Text, and DoEdit selects by the same text, so these strings are the
        /// stored values.
        /// </summary>
        private void FillcmbMarriage()
        {   
            // A two-column string table backs the combo, and rows are added in display order.
            var dt = new DataTable();
            dt.Columns.Add("Text", typeof (string));
            dt.Columns.Add("Value", typeof(string));

            var dr = dt.NewRow();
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
            
            // The DropDownList style set in InitializeComponent limits the user to these rows.
            cmbMarriage.DataSource = dt;
            cmbMarriage.DisplayMember = "Text";
            cmbMarriage.ValueMember = "Value";
        }

        /// <summary>
        /// Copies the current grid row into the editors. With setMode false it only previews. With
        /// true it also switches the toolbar to Edit.
        /// </summary>
        private void DoEdit(bool setMode)
        {
            // Same selection rule as the delete handler: no current row or no CourierID column
            // counts as no selection.
            if (extendedGridEXView1.CurrentRow != null &&
                extendedGridEXView1.CurrentRow.Table.Columns[CourierClass.Fields.CourierID.ToString()] != null)
            {
                SelectedRowID = new Guid(extendedGridEXView1.CurrentRow.Cells[CourierClass.Fields.CourierID.ToString()].Value.ToString());
            }
            else
            {
                SelectedRowID = Guid.Empty;
            }

            // With the message on, as from the Edit button and double-click, this read shows the
            // box when nothing is selected. Previews mute it.
            if (SelectedRowID != Guid.Empty)
            {
                // Shows the cached _lastCode without reading it again.
                lblLastCode.Text = _lastCode.ToString();

                decimal code;
                // TryParse leaves code at 0 when the cell does not parse, so the box shows 0,
                // which Save would replace with last code + 1.
                decimal.TryParse(extendedGridEXView1.MainGridEX.CurrentRow.Cells[CourierClass.Fields.CourierCode.ToString()].Value.ToString(), out code);
                nebCode.Value = code;
                var birthday = extendedGridEXView1.MainGridEX.CurrentRow.Cells[CourierClass.Fields.Birthday.ToString()].Value.ToString();
                // birthdayDate starts as now and is passed by reference, so whatever the converter
                // leaves in it is what the picker shows.
                var birthdayDate = DateTime.Now;
                ConvertDate.ConvertPersianDateToDominiDate(birthday, ref birthdayDate);
                pccBirthday.CurrentDate = birthdayDate;

                var startWorkDate = extendedGridEXView1.MainGridEX.CurrentRow.Cells[CourierClass.Fields.StartWorkDate.ToString()].Value.ToString();
                // Converted the same way as the birthday.
                var startWorkDateDate = DateTime.Now;
                ConvertDate.ConvertPersianDateToDominiDate(startWorkDate, ref startWorkDateDate);
                pccStartWorkDate.CurrentDate = startWorkDateDate;

                txtFName.Text =
                    extendedGridEXView1.MainGridEX.CurrentRow.Cells[CourierClass.Fields.FName.ToString()].Value.
                        ToString();

                txtLName.Text =
                    extendedGridEXView1.MainGridEX.CurrentRow.Cells[CourierClass.Fields.LName.ToString()].Value.
                        ToString();

                // Any stored sex other than the female string shows as male.
                if (extendedGridEXView1.MainGridEX.CurrentRow.Cells[CourierClass.Fields.Sex.ToString()].Value.ToString() ==
                    MyStrings.Default.Fmale)
                    rdoFmale.Checked = true;
                else
                    rdoMale.Checked = true;

                // Setting Text selects the combo row whose display text matches the stored string.
                cmbMarriage.Text =
                    extendedGridEXView1.MainGridEX.CurrentRow.Cells[CourierClass.Fields.Marriage.ToString()].Value.
                        ToString();

                txtMelliCode.Text =
                    extendedGridEXView1.MainGridEX.CurrentRow.Cells[CourierClass.Fields.MelliCode.ToString()].Value.
                        ToString();

                // Credit and pay values are written through Text, while Save reads them back
                // through Value.
                nebTotalCredit.Text =
                    extendedGridEXView1.MainGridEX.CurrentRow.Cells[CourierClass.Fields.TotalCredit.ToString()].Value.
                        ToString();

                txtPhone.Text =
                    extendedGridEXView1.MainGridEX.CurrentRow.Cells[CourierClass.Fields.Phone.ToString()].Value.
                        ToString();

                txtCellPhone.Text =
                    extendedGridEXView1.MainGridEX.CurrentRow.Cells[CourierClass.Fields.CellPhone.ToString()].Value.
                        ToString();

                txtAddress.Text =
                    extendedGridEXView1.MainGridEX.CurrentRow.Cells[CourierClass.Fields.Address.ToString()].Value.
                        ToString();

                // The previous value is restored instead of forcing true, so a caller that had
                // already lowered the flag still finds it lowered.
                var raiseEvent = _bRaisEvent;
                _bRaisEvent = false;
                nudPayByPercent.Text =
                    extendedGridEXView1.MainGridEX.CurrentRow.Cells[CourierClass.Fields.PayByPercent.ToString()].Value.
                        ToString();

                nebPayByRial.Text =
                    extendedGridEXView1.MainGridEX.CurrentRow.Cells[CourierClass.Fields.PayByRial.ToString()].Value.
                        ToString();
                _bRaisEvent = raiseEvent;

                // GetImage turns the stored cell text into an Image, and a null result falls back
                // to the placeholder. Only Image is set here, so ImageLocation and the update
                // flags keep their values, which are empty and false after clearing in SetMode.
                var personImage = ValvoToUtilityClass.GetImage(extendedGridEXView1.MainGridEX.CurrentRow.Cells[CourierClass.Fields.PersonImage.ToString()].Value.ToString());
                if (personImage != null)
                    pcbPerson.Image = personImage;
                else
                    pcbPerson.Image = Resources.EmptyPersonPhoto;

                var identityImage = ValvoToUtilityClass.GetImage(extendedGridEXView1.MainGridEX.CurrentRow.Cells[CourierClass.Fields.IdentityImage.ToString()].Value.ToString());
                if (identityImage != null)
                    pcbIdentity.Image = identityImage;
                else
                    pcbIdentity.Image = Resources.EmptyIdentityPhoto;

                bool active;
                // bool.TryParse yields false when the cell does not parse, so such a courier loads
                // as inactive.
                bool.TryParse(extendedGridEXView1.MainGridEX.CurrentRow.Cells[CourierClass.Fields.Active.ToString()].Value.
                        ToString(), out active);
                chkActive.Checked = active;

                // Only the Edit button and double-click reach this. The Edit case in SetMode does
                // not clear, so the loaded values stay in the editors.
                if (setMode)
                    SetMode(ToolbarMode.Edit);
            }
        }

        /// <summary>
        /// Checks only direct children of pnlControls. Forced text boxes fail on whitespace-only
        /// text, number boxes fail when IsFill is false, and the marriage combo must have text.
        /// Each failing box is flagged, and one message is shown.
        /// </summary>
        private bool AllowSave()
        {
            // Starts true, and any failing box sets it to false. The loop keeps going so that
            // every failing box is flagged, not only the first.
            var fill = true;
            foreach (Control ctrl in pnlControls.Controls)
            {
                if (ctrl is UserControls.Engin.MyTextBoxUserControl)
                {
                    var txt = ctrl as UserControls.Engin.MyTextBoxUserControl;

                    // With the designer settings, txtLName is forced and txtFName, txtAddress and
                    // txtMelliCode are not.
                    if (txt.IsForce)
                        if (txt.Text.Trim() == string.Empty)
                        {
                            txt.CheckForcing();
                            fill = false;
                        }
                }

                // Each number box on the panel is tested on IsFill regardless of its IsForce,
                // including nebCode and nebPayByRial.
                if (ctrl is UserControls.Engin.MyNumberEditBoxUserControl)
                {
                    var txt = ctrl as UserControls.Engin.MyNumberEditBoxUserControl;

                    if (!txt.IsFill)
                    {
                        txt.CheckForcing();
                        fill = false;
                    }
                }
            }

            // The combo is not flagged like the boxes, so only the shared message reports an empty
            // one.
            if (cmbMarriage.Text == string.Empty)
                fill = false;

            if (!fill)
            {
                // One message covers all failures, shown after every box has been flagged.
                MyMessageBox.Show(MyStrings.Default.PleaseFillTextBox, MyStrings.Default.ValuesIsNull,
                                  MyMessageBoxIcon.Exclamation);
                return false;
            }

            return true;
        }

        /// <summary>
        /// New and Edit enable the editors and lock the grid, so the selected row cannot change
        /// mid-edit. The other modes lock the editors, unlock the grid and reset every field.
        /// </summary>
        private void SetMode(ToolbarMode toolbarMode)
        {
            // Skipped in the designer, so toolbar state and panels are not touched there.
            if (ValvoToUtilityClass.DesighnMode)
                return;

            // The mode is stored first. Save reads toolbar1.Mode to choose between Insert and
            // Update.
            toolbar1.Mode = toolbarMode;
            var cleartxt = false;
            switch (toolbarMode)
            {
                case ToolbarMode.New:
                    cleartxt = true;
                    pnlControls.Enabled = true;
                    // Focus comes after enabling the panel, because a control inside a disabled
                    // panel cannot take focus.
                    nebCode.Focus();
                    toolbar1.EditButtonEnabled = false;
                    extendedGridEXView1.Enabled = false;
                    break;

                // Edit does not clear, so the values loaded by DoEdit remain for editing.
                case ToolbarMode.Edit:
                    pnlControls.Enabled = true;
                    nebCode.Focus();
                    extendedGridEXView1.Enabled = false;
                    toolbar1.EditButtonEnabled = false;
                    break;

                // These four modes share one reset: editors locked and cleared, grid and Edit
                // button available again.
                case ToolbarMode.None:
                case ToolbarMode.Cancel:
                case ToolbarMode.Delete:
                case ToolbarMode.Saved:
                    cleartxt = true;
                    pnlControls.Enabled = false;
                    toolbar1.EditButtonEnabled = true;
                    extendedGridEXView1.Enabled = true;
                    break;
            }
            // Clearing also resets both image update flags. A later Update then leaves stored
            // images alone unless the user changes them again.
            if (cleartxt)
            {
                // Text boxes and number boxes on the panel are emptied in two passes. Date
                // pickers, radios, combo and check box are reset individually below.
                foreach (Control ctrl in pnlControls.Controls)
                {
                    if (ctrl is UserControls.Engin.MyTextBoxUserControl)
                    {
                        ctrl.Text = string.Empty;
                    }
                }
                foreach (Control ctrl in pnlControls.Controls)
                {
                    if (ctrl is UserControls.Engin.MyNumberEditBoxUserControl)
                    {
                        ctrl.Text = string.Empty;
                    }
                }
                txtLName.Text = string.Empty;
                // A cleared form starts with the male radio checked.
                rdoMale.Checked = true;
                // Index 0 is the first entry added in FillcmbMarriage.
                cmbMarriage.SelectedIndex = 0;
                // The start date is reset to today. pccBirthday is not touched here, so it keeps
                // its last value.
                pccStartWorkDate.CurrentDate = DateTime.Now;
                pcbIdentity.Image = Resources.EmptyIdentityPhoto;
                pcbPerson.Image = Resources.EmptyPersonPhoto;
                pcbIdentity.ImageLocation = string.Empty;
                pcbPerson.ImageLocation = string.Empty;
                _updatePersonImage = false;
                _updateIdentityImage = false;
                // New entries default to active.
                chkActive.Checked = true;
            }
        }

        /// <summary>
        /// Disposes the static instance, which is this form when it was built through Constructor,
        /// then clears the field so the next call builds a fresh form.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            // The singleton is disposed and cleared here, so Constructor() never returns a closed
            // form.
            if (_manageCourierForIinstance != null)
                _manageCourierForIinstance.Dispose(true);

            _manageCourierForIinstance = null;
            // Raised after the field is cleared, so the base class's closed handling runs with no
            // instance registered.
            base.OnClosed(e);
        }

        /// <summary>
        /// Releases the designer container, then lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: creates the controls, puts the editors in pnlControls and the images
        /// with their buttons in pnlTop, and sets defaults such as rdoMale checked, the forced
        /// boxes and the image filter. It also wires the toolbar, grid, panel, pay and form events.
        /// pnlTop, pnlControls, pnlBottom, toolbar1, lblWall, splitter and extendedGridEXView1 are
        /// inherited from BaseInfoForInheritForm.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManageCourierForm));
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
            this.label2 = new System.Windows.Forms.Label();
            this.cmbMarriage = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            this.label6 = new System.Windows.Forms.Label();
            this.txtMelliCode = new ValvoTo.UserControls.Engin.MyTextBoxUserControl();
            this.label8 = new System.Windows.Forms.Label();
            this.nebTotalCredit = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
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
            this.label13 = new System.Windows.Forms.Label();
            this.nudPayByPercent = new System.Windows.Forms.NumericUpDown();
            this.label16 = new System.Windows.Forms.Label();
            this.chkActive = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.nebPayByRial = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.label20 = new System.Windows.Forms.Label();
            this.pnlControls.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbPerson)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIdentity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPayByPercent)).BeginInit();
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
            this.extendedGridEXView1.Size = new System.Drawing.Size(833, 118);
            this.extendedGridEXView1.RowDoubleClick += new ExtendedGridEX.RowDoubleClickEventHandler(this.extendedGridEXView1_RowDoubleClick);
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.nebPayByRial);
            this.pnlControls.Controls.Add(this.label17);
            this.pnlControls.Controls.Add(this.chkActive);
            this.pnlControls.Controls.Add(this.nudPayByPercent);
            this.pnlControls.Controls.Add(this.label13);
            this.pnlControls.Controls.Add(this.label8);
            this.pnlControls.Controls.Add(this.nebTotalCredit);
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
            this.pnlControls.Controls.Add(this.label16);
            this.pnlControls.Controls.Add(this.label20);
            this.pnlControls.Controls.Add(this.label19);
            this.pnlControls.Controls.Add(this.label18);
            this.pnlControls.Location = new System.Drawing.Point(292, 3);
            this.pnlControls.Size = new System.Drawing.Size(539, 272);
            this.pnlControls.EnabledChanged += new System.EventHandler(this.pnlControls_EnabledChanged);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.lblNotPermissionForUsers);
            this.pnlBottom.Location = new System.Drawing.Point(0, 312);
            this.pnlBottom.Size = new System.Drawing.Size(833, 118);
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
            this.pnlTop.Size = new System.Drawing.Size(833, 278);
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
            this.splitter.Location = new System.Drawing.Point(0, 309);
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
            this.pccStartWorkDate.CurrentDate = new System.DateTime(2012, 12, 15, 14, 14, 53, 0);
            this.pccStartWorkDate.FormDayColor = System.Drawing.Color.Empty;
            this.pccStartWorkDate.FormWeekColor = System.Drawing.Color.Empty;
            this.pccStartWorkDate.Location = new System.Drawing.Point(34, 92);
            this.pccStartWorkDate.MaximumSize = new System.Drawing.Size(873, 20);
            this.pccStartWorkDate.MinimumSize = new System.Drawing.Size(130, 20);
            this.pccStartWorkDate.Name = "pccStartWorkDate";
            this.pccStartWorkDate.Property = null;
            this.pccStartWorkDate.Size = new System.Drawing.Size(150, 20);
            this.pccStartWorkDate.TabIndex = 12;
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
            this.pccBirthday.CurrentDate = new System.DateTime(2012, 12, 15, 14, 14, 53, 0);
            this.pccBirthday.FormDayColor = System.Drawing.Color.Empty;
            this.pccBirthday.FormWeekColor = System.Drawing.Color.Empty;
            this.pccBirthday.Location = new System.Drawing.Point(317, 173);
            this.pccBirthday.MaximumSize = new System.Drawing.Size(873, 20);
            this.pccBirthday.MinimumSize = new System.Drawing.Size(130, 20);
            this.pccBirthday.Name = "pccBirthday";
            this.pccBirthday.Property = null;
            this.pccBirthday.Size = new System.Drawing.Size(134, 20);
            this.pccBirthday.TabIndex = 6;
            // 
            // lblBirthDay
            // 
            this.lblBirthDay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBirthDay.AutoSize = true;
            this.lblBirthDay.Location = new System.Drawing.Point(461, 176);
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
            this.txtCellPhone.TabIndex = 11;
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
            this.txtPhone.TabIndex = 10;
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
            this.label5.Location = new System.Drawing.Point(190, 151);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(36, 13);
            this.label5.TabIndex = 68;
            this.label5.Text = "آدرس:";
            // 
            // txtAddress
            // 
            this.txtAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAddress.IsForce = false;
            this.txtAddress.Location = new System.Drawing.Point(34, 146);
            this.txtAddress.Multiline = true;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Property = null;
            this.txtAddress.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtAddress.Size = new System.Drawing.Size(150, 47);
            this.txtAddress.TabIndex = 14;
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
            this.label1.Size = new System.Drawing.Size(43, 13);
            this.label1.TabIndex = 57;
            this.label1.Text = "کد پیک:";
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
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(460, 151);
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
            this.cmbMarriage.Location = new System.Drawing.Point(317, 146);
            this.cmbMarriage.Name = "cmbMarriage";
            this.cmbMarriage.Property = null;
            this.cmbMarriage.Size = new System.Drawing.Size(134, 21);
            this.cmbMarriage.TabIndex = 5;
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
            this.txtMelliCode.TabIndex = 9;
            this.txtMelliCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(190, 123);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(66, 13);
            this.label8.TabIndex = 91;
            this.label8.Text = "سقف اعتبار:";
            // 
            // nebTotalCredit
            // 
            this.nebTotalCredit.AllowDot = false;
            this.nebTotalCredit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebTotalCredit.IsForce = true;
            this.nebTotalCredit.IsNumber = false;
            this.nebTotalCredit.IsPhone = false;
            this.nebTotalCredit.Location = new System.Drawing.Point(34, 118);
            this.nebTotalCredit.MaxLength = 50;
            this.nebTotalCredit.Name = "nebTotalCredit";
            this.nebTotalCredit.Property = null;
            this.nebTotalCredit.RaiseEvent = true;
            this.nebTotalCredit.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebTotalCredit.Size = new System.Drawing.Size(150, 21);
            this.nebTotalCredit.TabIndex = 13;
            this.nebTotalCredit.Text = "0";
            this.nebTotalCredit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebTotalCredit.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // btnDeletePersonImage
            // 
            this.btnDeletePersonImage.Appearance = Janus.Windows.UI.Appearance.Flat;
            this.btnDeletePersonImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnDeletePersonImage.HighlightActiveButton = false;
            this.btnDeletePersonImage.Image = global::ValvoTo.Properties.Resources.Delete;
            this.btnDeletePersonImage.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnDeletePersonImage.Location = new System.Drawing.Point(37, 150);
            this.btnDeletePersonImage.Name = "btnDeletePersonImage";
            this.btnDeletePersonImage.Size = new System.Drawing.Size(22, 22);
            this.btnDeletePersonImage.TabIndex = 5;
            this.btnDeletePersonImage.ToolTipText = "حذف عکس";
            this.btnDeletePersonImage.VisualStyle = Janus.Windows.UI.VisualStyle.TabletPC;
            this.btnDeletePersonImage.Click += new System.EventHandler(this.btnDeletePersonImage_Click);
            // 
            // btnDeleteIdentityImage
            // 
            this.btnDeleteIdentityImage.Appearance = Janus.Windows.UI.Appearance.Flat;
            this.btnDeleteIdentityImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnDeleteIdentityImage.HighlightActiveButton = false;
            this.btnDeleteIdentityImage.Image = global::ValvoTo.Properties.Resources.Delete;
            this.btnDeleteIdentityImage.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnDeleteIdentityImage.Location = new System.Drawing.Point(163, 150);
            this.btnDeleteIdentityImage.Name = "btnDeleteIdentityImage";
            this.btnDeleteIdentityImage.Size = new System.Drawing.Size(22, 22);
            this.btnDeleteIdentityImage.TabIndex = 3;
            this.btnDeleteIdentityImage.ToolTipText = "حذف عکس";
            this.btnDeleteIdentityImage.VisualStyle = Janus.Windows.UI.VisualStyle.TabletPC;
            this.btnDeleteIdentityImage.Click += new System.EventHandler(this.btnDeleteIdentityImage_Click);
            // 
            // btnSelectIdentityImage
            // 
            this.btnSelectIdentityImage.Appearance = Janus.Windows.UI.Appearance.Flat;
            this.btnSelectIdentityImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSelectIdentityImage.HighlightActiveButton = false;
            this.btnSelectIdentityImage.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectIdentityImage.Image")));
            this.btnSelectIdentityImage.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnSelectIdentityImage.Location = new System.Drawing.Point(191, 150);
            this.btnSelectIdentityImage.Name = "btnSelectIdentityImage";
            this.btnSelectIdentityImage.Size = new System.Drawing.Size(22, 22);
            this.btnSelectIdentityImage.TabIndex = 2;
            this.btnSelectIdentityImage.ToolTipText = "انتخات عکس";
            this.btnSelectIdentityImage.VisualStyle = Janus.Windows.UI.VisualStyle.TabletPC;
            this.btnSelectIdentityImage.Click += new System.EventHandler(this.btnSelectIdentityImage_Click);
            // 
            // btnSelectPersonImage
            // 
            this.btnSelectPersonImage.Appearance = Janus.Windows.UI.Appearance.Flat;
            this.btnSelectPersonImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSelectPersonImage.HighlightActiveButton = false;
            this.btnSelectPersonImage.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectPersonImage.Image")));
            this.btnSelectPersonImage.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnSelectPersonImage.Location = new System.Drawing.Point(65, 150);
            this.btnSelectPersonImage.Name = "btnSelectPersonImage";
            this.btnSelectPersonImage.Size = new System.Drawing.Size(22, 22);
            this.btnSelectPersonImage.TabIndex = 4;
            this.btnSelectPersonImage.ToolTipText = "انتخات عکس";
            this.btnSelectPersonImage.VisualStyle = Janus.Windows.UI.VisualStyle.TabletPC;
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
            this.lblNotPermissionForUsers.Size = new System.Drawing.Size(833, 118);
            this.lblNotPermissionForUsers.TabIndex = 9;
            this.lblNotPermissionForUsers.Text = "شما اجازه دیدن پیک ها را ندارید";
            this.lblNotPermissionForUsers.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNotPermissionForUsers.Visible = false;
            // 
            // label13
            // 
            this.label13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(461, 203);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(39, 13);
            this.label13.TabIndex = 92;
            this.label13.Text = "حقوق:";
            // 
            // nudPayByPercent
            // 
            this.nudPayByPercent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nudPayByPercent.Location = new System.Drawing.Point(317, 199);
            this.nudPayByPercent.Name = "nudPayByPercent";
            this.nudPayByPercent.Size = new System.Drawing.Size(134, 21);
            this.nudPayByPercent.TabIndex = 7;
            this.nudPayByPercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudPayByPercent.ValueChanged += new System.EventHandler(this.nudPayByPercent_ValueChanged);
            // 
            // label16
            // 
            this.label16.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(300, 203);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(18, 13);
            this.label16.TabIndex = 94;
            this.label16.Text = "%";
            // 
            // chkActive
            // 
            this.chkActive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkActive.AutoSize = true;
            this.chkActive.ForeColor = System.Drawing.Color.Red;
            this.chkActive.Location = new System.Drawing.Point(137, 201);
            this.chkActive.Name = "chkActive";
            this.chkActive.Property = null;
            this.chkActive.Size = new System.Drawing.Size(47, 17);
            this.chkActive.TabIndex = 15;
            this.chkActive.Text = "فعال";
            this.chkActive.UseVisualStyleBackColor = true;
            // 
            // label17
            // 
            this.label17.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(461, 230);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(39, 13);
            this.label17.TabIndex = 96;
            this.label17.Text = "حقوق:";
            // 
            // label18
            // 
            this.label18.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(217, 203);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(79, 13);
            this.label18.TabIndex = 97;
            this.label18.Text = "(بابت هر تحویل)";
            // 
            // label19
            // 
            this.label19.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(217, 230);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(79, 13);
            this.label19.TabIndex = 97;
            this.label19.Text = "(بابت هر تحویل)";
            // 
            // nebPayByRial
            // 
            this.nebPayByRial.AllowDot = false;
            this.nebPayByRial.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebPayByRial.IsForce = false;
            this.nebPayByRial.IsNumber = false;
            this.nebPayByRial.IsPhone = false;
            this.nebPayByRial.Location = new System.Drawing.Point(317, 226);
            this.nebPayByRial.MaxLength = 20;
            this.nebPayByRial.Name = "nebPayByRial";
            this.nebPayByRial.Property = null;
            this.nebPayByRial.RaiseEvent = true;
            this.nebPayByRial.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebPayByRial.Size = new System.Drawing.Size(134, 21);
            this.nebPayByRial.TabIndex = 8;
            this.nebPayByRial.Text = "0";
            this.nebPayByRial.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebPayByRial.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nebPayByRial.TextChanged += new System.EventHandler(this.nebPayByRial_TextChanged);
            // 
            // label20
            // 
            this.label20.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(295, 230);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(24, 13);
            this.label20.TabIndex = 99;
            this.label20.Text = "ریال";
            // 
            // ManageCourierForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(833, 430);
            this.Name = "ManageCourierForm";
            this.Text = "معرفی پیک";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ManageCourierForm_FormClosing);
            this.Load += new System.EventHandler(this.ManageCourierForm_Load);
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            this.pnlBottom.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbPerson)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIdentity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPayByPercent)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
