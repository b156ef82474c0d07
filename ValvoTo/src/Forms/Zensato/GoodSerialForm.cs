/*
 * Records, edits and deletes serial numbers for a chosen good, each with an optional guarantee
 * serial and a required supplier, and lists the saved serials in a grid filtered by the chosen
 * good and supplier. Constructor keeps one instance in a static field, and OnClosed clears it.
 * Toolbar events and the grid double-click go through SetMode, which switches between a New state
 * and an Edit state; in Edit the add button saves changes to the record whose serial is held in
 * _oldSerial. Save checks input with AllowSave, then calls GoodSerialClass.Update or Insert
 * depending on the toolbar mode, and on success returns to New and reloads the grid. RefreshGrid
 * does nothing while the toolbar is in Edit mode, so the mode must change before a refresh.
 */
using System.Drawing.Printing;
using System;
using System.Drawing;
using System.Windows.Forms;
using ValvoTo.Classes.Global;
using ValvoTo.Forms.Global;
using ValvoTo.Properties;
using ExtendedGridEX;
using Janus.Windows.EditControls;
using Janus.Windows.GridEX;
using ValvoTo.UserControls.Global;

namespace ValvoTo.Forms.Zensato
{
    public partial class GoodSerialForm : ForInheritForm
    {
        #region Constructor

        /// <summary>
        /// Holds the open form that Constructor hands out; OnClosed sets it back to null so the
        /// next call builds a new form.
        /// </summary>
        private static GoodSerialForm _goodSerialFormInstance;

        /// <summary>
        /// Serial of the grid's current row, or an empty string when the grid has no root table, no
        /// current row or no GoodSerial column; Edit and Delete treat the empty string as no
        /// selection.
        /// </summary>
        public string SelectedSerial
        {
            get
            {
                if (extendedGridEXView1.MainGridEX.RootTable != null &&
                    extendedGridEXView1.CurrentRow != null &&
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Classes.Goods.GoodSerialClass.Fields.GoodSerial.ToString()] != null
                )
                    return (extendedGridEXView1.CurrentRow.Cells[Classes.Goods.GoodSerialClass.Fields.GoodSerial.ToString()].Value).ToString();
                return string.Empty;
            }
        }

        /// <summary>
        /// Serial of the record being edited, captured when Edit starts, so Update can find the
        /// record even after the user changes txtGoodSerial; Save refuses an update while it is
        /// empty.
        /// </summary>
        private string _oldSerial = String.Empty;
        public GoodSerialForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only the first call, or a call after the form has closed, creates a form; later calls
        /// bring the existing one forward with Activate and return it.
        /// </summary>
        public static GoodSerialForm Constructor()
        {
            if (_goodSerialFormInstance == null)
            {
                _goodSerialFormInstance = new GoodSerialForm();
            }
            else
            {
                _goodSerialFormInstance.Activate();
            }
            return _goodSerialFormInstance;
        }
        #endregion 

        #region Method

        /// <summary>
        /// Fills the grid first, then raises the toolbar's New event so the inputs start cleared
        /// and in the New state.
        /// </summary>
        private void GoodSerialForm_Load(object sender, EventArgs e) {
            RefreshGrid();
            toolbarUserControl1.RaiseNewEvent();
        }

        private void toolbarUserControl1_NewButtonClick(object obj, EventArgs e) {
            SetMode(ToolbarMode.New);
        }

        /// <summary>
        /// Edit needs a selected row whose serial GoodSerialClass.CanEditOrDelete accepts;
        /// otherwise a warning is shown and the mode stays as it was.
        /// </summary>
        private void toolbarUserControl1_EditButtonClick(object obj, EventArgs e) {
            var serial = SelectedSerial;
            if (serial != string.Empty && Classes.Goods.GoodSerialClass.CanEditOrDelete(serial)) {
                // The chained assignment puts the same serial in both _oldSerial and the serial
                // box.
                _oldSerial = txtGoodSerial.Text = serial;
                txtGuarantee.Text = (extendedGridEXView1.CurrentRow.Cells[Classes.Goods.GoodSerialClass.Fields.GuaranteeSerial.ToString()].Value).ToString();

                Guid supplierId;
                // If the supplier cell does not parse as a Guid, supplierId stays Guid.Empty, and
                // AllowSave will then ask for a supplier before saving.
                Guid.TryParse((extendedGridEXView1.CurrentRow.Cells[Classes.Goods.GoodSerialClass.Fields.SupplierID.ToString()].Value).ToString(),out supplierId);
                txtSupplier.ItemType = ListTextBoxUserControl.ItemTypeEnum.Suppliers;
                // Text shows the supplier's name for display, while SelectedID carries the id that
                // Save passes on.
                txtSupplier.Text = Classes.CS.CSClass.GetCSName(supplierId);
                txtSupplier.SelectedID = supplierId;

                SetMode(ToolbarMode.Edit);
            }
            else
                MyMessageBoxNamespace.MyMessageBox.Show(@"لطفا رکورد مورد نظر را انتخاب نمایید", @"هشدار", MyMessageBoxNamespace.MyMessageBoxIcon.Warning);
        }

        /// <summary>
        /// Uses the same selection and CanEditOrDelete check as Edit, then asks Yes/No with No as
        /// the default button; answering No returns without deleting.
        /// </summary>
        private void toolbarUserControl1_DeleteButtonClick(object obj, EventArgs e)
        {
            var serial = SelectedSerial;
            if (serial != string.Empty && Classes.Goods.GoodSerialClass.CanEditOrDelete(serial))
            {
                if (
                    MyMessageBoxNamespace.MyMessageBox.Show("از حذف این رکورد اطمینان دارید؟", "حذف",
                        MyMessageBoxNamespace.MyMessageBoxButton.YesNo, MyMessageBoxNamespace.MyMessageBoxDefaultButton.Button2,
                        MyMessageBoxNamespace.MyMessageBoxIcon.Question) == DialogResult.No)
                    return;

                // The grid and mode change only when Delete returns true.
                if (Classes.Goods.GoodSerialClass.Delete(serial))
                {
                    // SetMode comes first, so the toolbar leaves Edit mode before the refresh;
                    // RefreshGrid does nothing in Edit mode.
                    SetMode(ToolbarMode.Delete);
                    RefreshGrid();
                }
            }
            else
                MyMessageBoxNamespace.MyMessageBox.Show(@"لطفا رکورد مورد نظر را انتخاب نمایید", @"هشدار", MyMessageBoxNamespace.MyMessageBoxIcon.Warning);
        }

        /// <summary>
        /// Leaves Edit without saving: the serial boxes are cleared and the grid and good picker
        /// are enabled again.
        /// </summary>
        private void toolbarUserControl1_CancelButtonClick(object obj, EventArgs e)
        {
            SetMode(ToolbarMode.Cancel);
        }

        /// <summary>
        /// Runs from btnAdd. The toolbar mode picks between updating the record in _oldSerial and
        /// inserting a new one.
        /// </summary>
        private void Save()
        {
            if (AllowSave())
            {
                if (toolbarUserControl1.Mode == ToolbarMode.Edit)
                {
                    if (_oldSerial == String.Empty)
                    {
                        MyMessageBoxNamespace.MyMessageBox.Show(@"لطفا رکورد مورد نظر را انتخاب نمایید", @"هشدار", MyMessageBoxNamespace.MyMessageBoxIcon.Warning);
                        return;
                    }

                    // Update takes the old serial, the new serial, the guarantee text and the
                    // supplier; Insert below takes the guarantee text before the serial text.
                    var returns = Classes.Goods.GoodSerialClass.Update(_oldSerial, txtGoodSerial.Text, txtGuarantee.Text, txtSupplier.SelectedID);
                    if (returns.WorkProperly)
                    {
                        // Saved and New both clear the inputs; ending in New leaves Edit mode so
                        // the RefreshGrid call below is not skipped.
                        SetMode(ToolbarMode.Saved);
                        SetMode(ToolbarMode.New);
                        RefreshGrid();
                    }
                    else
                        MyMessageBoxNamespace.MyMessageBox.Show(returns.Message, "خطا", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                }
                else
                {
                    // SelectedGood cannot be null here because AllowSave has already checked it.
                    var returns = Classes.Goods.GoodSerialClass.Insert(goodTextBoxUserControl1.SelectedGood.GoodID, txtGuarantee.Text, txtGoodSerial.Text, txtSupplier.SelectedID);
                    if (returns.WorkProperly)
                    {
                        SetMode(ToolbarMode.Saved);
                        SetMode(ToolbarMode.New);
                        RefreshGrid();
                    }
                    else
                        MyMessageBoxNamespace.MyMessageBox.Show(returns.Message, "خطا", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                }
            }
        }

        private void toolbarUserControl1_RefreshButtonClick(object obj, EventArgs e) {
            RefreshGrid();
        }

        private void toolbarUserControl1_ExitButtonClick(object obj, EventArgs e) {
            Close();
        }

        /// <summary>
        /// Goes through the toolbar's Edit event, so a double-click gets the same checks as the
        /// Edit button.
        /// </summary>
        private void extendedGridEXView1_RowDoubleClick(object sender, RowActionEventArgs e) {
            toolbarUserControl1.RaiseEditEvent();
        }

        /// <summary>
        /// Reloads the rows from GoodSerialClass.GetSerials with a filter built from the chosen
        /// good and supplier; an empty filter is passed when neither is chosen.
        /// </summary>
        private void RefreshGrid()
        {
            if (toolbarUserControl1.Mode == ToolbarMode.Edit)
                return;

            string filter = String.Empty;

            // Each condition is added with a trailing " AND " so further conditions can follow.
            if (goodTextBoxUserControl1.SelectedGood != null)
                filter += " dbo.tblGoodSerial.GoodID = '" + goodTextBoxUserControl1.SelectedGood.GoodID.ToString() + "' AND ";

            if (txtSupplier.SelectedID != Guid.Empty)
                filter += " dbo.tblGoodSerial.SupplierID = '" + txtSupplier.SelectedID.ToString() + "' AND ";

            // Cutting the last 4 characters drops the final "AND ". With only a supplier chosen, "
            // dbo.tblGoodSerial.SupplierID = '<id>' AND " becomes the same text ending in "'<id>'
            // ".
            if (filter != string.Empty)
                filter = filter.Substring(0, filter.Length - 4);


            var data = Classes.Goods.GoodSerialClass.GetSerials(filter);
            extendedGridEXView1.SetDataSource(data, true);



            // The print target is re-read from the global settings on every refresh.
            extendedGridEXView1.PrinterSetting.PrinterName = GlobalSettingsClass.SelectedPrinter;
            // Every column is hidden, then at most five known columns are shown with captions.
            // position counts only the columns actually found, so there are no gaps: if there is
            // no Supplier column, InsertDate gets position 2.
            if (extendedGridEXView1.MainGridEX.RootTable != null)
            {
                foreach (GridEXColumn item in extendedGridEXView1.MainGridEX.RootTable.Columns)
                    item.Visible = false;

                int position = 0;

                if (extendedGridEXView1.MainGridEX.RootTable.Columns[Classes.Goods.GoodSerialClass.Fields.GoodSerial.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Classes.Goods.GoodSerialClass.Fields.GoodSerial.ToString()].Caption = "سریال کالا";
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Classes.Goods.GoodSerialClass.Fields.GoodSerial.ToString()].Position = position;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Classes.Goods.GoodSerialClass.Fields.GoodSerial.ToString()].Visible = true;
                    position++;
                }

                if (extendedGridEXView1.MainGridEX.RootTable.Columns[Classes.Goods.GoodSerialClass.Fields.GuaranteeSerial.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Classes.Goods.GoodSerialClass.Fields.GuaranteeSerial.ToString()].Caption = "سریال گارانتی";
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Classes.Goods.GoodSerialClass.Fields.GuaranteeSerial.ToString()].Position = position;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Classes.Goods.GoodSerialClass.Fields.GuaranteeSerial.ToString()].Visible = true;
                    position++;
                }

                if (extendedGridEXView1.MainGridEX.RootTable.Columns["Supplier"] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns["Supplier"].Caption = "تامین کننده";
                    extendedGridEXView1.MainGridEX.RootTable.Columns["Supplier"].Position = position;
                    extendedGridEXView1.MainGridEX.RootTable.Columns["Supplier"].Visible = true;
                    position++;
                }

                if (extendedGridEXView1.MainGridEX.RootTable.Columns[Classes.Goods.GoodSerialClass.Fields.InsertDate.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Classes.Goods.GoodSerialClass.Fields.InsertDate.ToString()].Caption = "تاریخ ثبت";
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Classes.Goods.GoodSerialClass.Fields.InsertDate.ToString()].Position = position;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Classes.Goods.GoodSerialClass.Fields.InsertDate.ToString()].Visible = true;
                    position++;
                }

                if (extendedGridEXView1.MainGridEX.RootTable.Columns["UserName"] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns["UserName"].Caption = "کاربر ثبت کننده";
                    extendedGridEXView1.MainGridEX.RootTable.Columns["UserName"].Position = position;
                    extendedGridEXView1.MainGridEX.RootTable.Columns["UserName"].Visible = true;
                    position++;
                }

                // Columns are sized to their shown cells and header instead of being stretched to
                // the grid's width.
                extendedGridEXView1.MainGridEX.ColumnAutoResize = false;
                extendedGridEXView1.MainGridEX.ColumnAutoSizeMode = ColumnAutoSizeMode.DisplayedCellsAndHeader;
                extendedGridEXView1.MainGridEX.AutoSizeColumns();
            }
        }

        /// <summary>
        /// Checks the good, then the supplier, then the serial; the first failure shows a warning,
        /// focuses that control and returns false. The guarantee serial is not checked, and a
        /// serial of only spaces counts as empty because of Trim.
        /// </summary>
        private bool AllowSave()
        {
            if (goodTextBoxUserControl1.SelectedGood == null)
            {
                MyMessageBoxNamespace.MyMessageBox.Show("لطفا کالا را انتخاب نمایید", "کالا", MyMessageBoxNamespace.MyMessageBoxIcon.Warning);
                goodTextBoxUserControl1.Focus();
                return false;
            }

            if (txtSupplier.SelectedID == Guid.Empty) {
                MyMessageBoxNamespace.MyMessageBox.Show("لطفا تامین کننده را انتخاب", "تامین کننده", MyMessageBoxNamespace.MyMessageBoxIcon.Warning);
                txtSupplier.Focus();
                return false;
            }

            if (txtGoodSerial.Text.Trim() == string.Empty)
            {
                MyMessageBoxNamespace.MyMessageBox.Show("لطفا سریال کالا را وارد نمایید", "سریال کالا", MyMessageBoxNamespace.MyMessageBoxIcon.Warning);
                txtGoodSerial.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Every call first disables Cancel and shows the Add image. New, Cancel, Delete and Saved
        /// clear the two serial boxes and enable the grid and good picker. Edit enables Cancel,
        /// locks the grid and good picker so the record being edited stays selected, and shows the
        /// Save image. The good and supplier choices are never cleared, so they keep filtering the
        /// grid.
        /// </summary>
        private void SetMode(ToolbarMode mode)
        {
            bool clearFields = false;
            toolbarUserControl1.Mode = mode;
            toolbarUserControl1.CancelButtonEnabled = false;

            btnAdd.Image = Resources.Add;

            switch (mode)
            {
                case ToolbarMode.New:
                case ToolbarMode.Cancel:
                case ToolbarMode.Delete:
                case ToolbarMode.Saved:
                    clearFields = true;
                    extendedGridEXView1.Enabled = true;
                    goodTextBoxUserControl1.Enabled = true;
                    break;

                case ToolbarMode.Edit:
                    toolbarUserControl1.CancelButtonEnabled = true;
                    extendedGridEXView1.Enabled = false;
                    goodTextBoxUserControl1.Enabled = false;

                    btnAdd.Image = Resources.Save;
                    break;
            }

            if (clearFields)
                txtGoodSerial.Text = txtGuarantee.Text = string.Empty;

            // Delete, New, Edit and Save are enabled again whatever the mode.
            toolbarUserControl1.DeleteButtonEnabled = true;
            toolbarUserControl1.NewButtonEnabled = true;
            toolbarUserControl1.EditButtonEnabled = true;
            toolbarUserControl1.SaveButtonEnabled = true;

            txtGoodSerial.Focus();
        }

        private void GoodSerialForm_Activated(object sender, EventArgs e)
        {
            txtGoodSerial.Focus();
        }

        /// <summary>
        /// Enter (character 0x0D) moves from the serial box to the guarantee box.
        /// </summary>
        private void txtGoodSerial_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 0x0D)
                txtGuarantee.Focus();
        }

        /// <summary>
        /// Enter in the guarantee box clicks btnAdd, so a record can be saved from the keyboard
        /// alone.
        /// </summary>
        private void txttxtGuarantee_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 0x0D)
                btnAdd.PerformClick();
        }

        /// <summary>
        /// Disposes the stored form and clears the static field, so Constructor creates a new form
        /// after this one closes.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            if (_goodSerialFormInstance != null)
                _goodSerialFormInstance.Dispose(true);
            _goodSerialFormInstance = null;
            base.OnClosed(e);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            Save();
        }

        /// <summary>
        /// Choosing a good re-filters the grid at once, unless the form is in Edit mode.
        /// </summary>
        private void goodTextBoxUserControl1_GoodSelected(Classes.Goods.Good good) {
            RefreshGrid();
        }

        /// <summary>
        /// Choosing a supplier re-filters the grid in the same way.
        /// </summary>
        private void txtSupplier_ItemSelected(Guid id, string code) {
            RefreshGrid();
        }

        #endregion
    }
}
