/*
 * Keeps a list of records with three text values (OpenInvoice, Pony, Cancel), shows them in a
 * grid, and lets the user add, edit and delete them through toolbar events. Load fills the grid
 * and raises the toolbar's new event. A row double-click raises the edit event, which copies the
 * current row into the three boxes and disables the grid. Save passes either Guid.Empty or
 * SelectedID to BarcodeScanerIDCartsClass.Save, depending on the toolbar Mode that SetMode writes.
 * The input language is switched to en-US on load and back to fa-IR on close.
 */
using ValvoTo.Classes.Global;
using ValvoTo.UserControls.Global;
using ExtendedGridEX;
using System;
using System.Windows.Forms;
using MyMessageBoxNamespace;

namespace ValvoTo.Forms.Global
{
    public partial class BarcodeScanerIDCartsForm : ForInheritForm
    {
        /// <summary>
        /// گرفتن شماره رکورد انتخاب شده در فرم
        /// </summary>
        public Guid SelectedID
        {
            get
            {
                // All four checks must pass: a root table, a current row, an "ID" column, and a
                // cell value of type Guid. Any other case, such as an empty grid or a non-Guid
                // cell, yields Guid.Empty, which every caller here reads as "no record selected".
                if (extendedGridEXView1.MainGridEX.RootTable != null &&
                    extendedGridEXView1.CurrentRow != null &&
                    extendedGridEXView1.MainGridEX.RootTable.Columns["ID"] != null &&
                    extendedGridEXView1.CurrentRow.Cells[BarcodeScanerIDCartsClass.Fields.ID.ToString()].Value is Guid)
                    return
                        ((Guid)
                         extendedGridEXView1.CurrentRow.Cells[BarcodeScanerIDCartsClass.Fields.ID.ToString()].Value);
                return Guid.Empty;
            }
        }

        public BarcodeScanerIDCartsForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// RefreshGrid runs before the new event so the grid holds data before the boxes are
        /// cleared and focused for entry.
        /// </summary>
        private void BarcodeScanerIDCartsForm_Load(object sender, EventArgs e)
        {
            //سرچ و نمایش رکوردها در یک گرید
            RefreshGrid();

            //رفتن به حالت جدید
            toolbarUserControl1.RaiseNewEvent();

            extendedGridEXView1.MainGridEX.RightToLeft = RightToLeft.No;

            // Selects the first installed layout whose culture name is en-US. If none is
            // installed, the current input language is left unchanged.
            foreach (InputLanguage il in InputLanguage.InstalledInputLanguages)
                if (il.Culture.ToString() == "en-US")
                {
                    InputLanguage.CurrentInputLanguage = il;
                    break;
                }
            
        }

        private void toolbarUserControl1_NewButtonClick(object obj, EventArgs e)
        {
            SetMode(ToolbarMode.New);
            // Undoes the grid lock set by the edit handler, so rows can be chosen again.
            extendedGridEXView1.Enabled = true;
        }
        private void toolbarUserControl1_EditButtonClick(object obj, EventArgs e)
        {
            if (SelectedID != Guid.Empty)
            {
                // Loads the row's values into the boxes before SetMode(Edit), because Edit is not
                // one of the modes that clear them. Disabling the grid afterwards keeps the
                // current row, and so the SelectedID read by Save, fixed while editing.
                txtOpenInvoice.Text = extendedGridEXView1.CurrentRow.Cells[BarcodeScanerIDCartsClass.Fields.OpenInvoice.ToString()].Value.ToString();
                txtCancel.Text = extendedGridEXView1.CurrentRow.Cells[BarcodeScanerIDCartsClass.Fields.Cancel.ToString()].Value.ToString();
                txtPony.Text = extendedGridEXView1.CurrentRow.Cells[BarcodeScanerIDCartsClass.Fields.Pony.ToString()].Value.ToString();
                SetMode(ToolbarMode.Edit);
                extendedGridEXView1.Enabled = false;
            }
            else
                MyMessageBox.Show("لطفا رکورد مورد نظر را انتخاب نمایید", "هشدار", MyMessageBoxIcon.Warning);
        }
        private void toolbarUserControl1_DeleteButtonClick(object obj, EventArgs e)
        {
            //گرفتن رکورد انتخاب شده در گرید
            var guid = SelectedID;
            // The confirmation defaults to its second button, and answering No returns with
            // nothing deleted. After deletion, SetMode(Delete) clears the boxes.
            if (guid != Guid.Empty)
            {
                //سؤال براي حذف اطلاعات
                if (MyMessageBox.Show("از حذف این رکورد اطمینان دارید؟", "حذف", MyMessageBoxButton.YesNo,
                    MyMessageBoxDefaultButton.Button2, MyMessageBoxIcon.Question) == DialogResult.No) return;
                //حذف رکورد
                BarcodeScanerIDCartsClass.Delete(guid);
                //رفرش گرید
                RefreshGrid();
                SetMode(ToolbarMode.Delete);

            }
            else
                MyMessageBox.Show("لطفا رکورد مورد نظر را انتخاب نمایید", "هشدار", MyMessageBoxIcon.Warning);
        }
        private void toolbarUserControl1_SaveButtonClick(object obj, EventArgs e)
        {
            if (AllowSave())
            {

                // Guid.Empty stays the value in every mode except Edit, so new records reach Save
                // with an empty ID. In Edit the locked row's ID is used, and if no row is selected
                // the save stops here.
                var guid = Guid.Empty;
                if (toolbarUserControl1.Mode == ToolbarMode.Edit)
                {
                    guid = SelectedID;
                    if (guid == Guid.Empty)
                    {
                        MyMessageBox.Show("لطفا رکورد مورد نظر را انتخاب نمایید", "هشدار", MyMessageBoxIcon.Warning);
                        return;
                    }
                }
                var result = BarcodeScanerIDCartsClass.Save(guid, txtOpenInvoice.Text, txtPony.Text, txtCancel.Text);

                // WorkProperly decides the outcome: on success the grid is reloaded, and on
                // failure the returned Message is shown and the boxes keep their text for
                // correction.
                if (result.WorkProperly)
                {
                    //رفرش گرید
                    RefreshGrid();
                    //ذخیره با موفقیت
                    SetMode(ToolbarMode.Saved);

                    //رفتن به حالت جدید
                    SetMode(ToolbarMode.New);
                    // SetMode(Saved) followed by SetMode(New) clears the boxes twice and leaves
                    // the toolbar in New, ready for the next entry.
                    extendedGridEXView1.Enabled = true;
                }
                else
                {
                    MyMessageBox.Show(result.Message, "خطا", MyMessageBoxIcon.Error);
                }
            }
        }
        private void toolbarUserControl1_RefreshButtonClick(object obj, EventArgs e)
        {
            //رفرش گرید
            RefreshGrid();
        }
        private void toolbarUserControl1_ExitButtonClick(object obj, EventArgs e)
        {
            Close();
        }
        private void extendedGridEXView1_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            toolbarUserControl1.RaiseEditEvent();
        }

        #region " Metods "
        /// <summary>
        /// این متد برای رفرش کردن گرید استفاده می گردد
        /// </summary>
        private void RefreshGrid()
        {
            extendedGridEXView1.SetDataSource(BarcodeScanerIDCartsClass.GetAll(), true);

            // The printer name is reapplied from GlobalSettingsClass on each refresh, so a changed
            // global selection takes effect at the next reload.
            extendedGridEXView1.PrinterSetting.PrinterName = GlobalSettingsClass.SelectedPrinter;

            if (extendedGridEXView1.MainGridEX.RootTable != null)
            {
                //مخفی کردن ستون شماره
                if (extendedGridEXView1.MainGridEX.RootTable.Columns["ID"] != null)
                    extendedGridEXView1.MainGridEX.RootTable.Columns["ID"].Visible = false;

                // i counts only the columns actually found, so visible columns get consecutive
                // positions. For example, with no Pony column, OpenInvoice gets 0 and Cancel gets
                // 1 rather than 2.
                var i = 0;
                if (extendedGridEXView1.MainGridEX.RootTable.Columns[BarcodeScanerIDCartsClass.Fields.OpenInvoice.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns[BarcodeScanerIDCartsClass.Fields.OpenInvoice.ToString()].Caption = "شروع";
                    extendedGridEXView1.MainGridEX.RootTable.Columns[BarcodeScanerIDCartsClass.Fields.OpenInvoice.ToString()].Position = i;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[BarcodeScanerIDCartsClass.Fields.OpenInvoice.ToString()].Visible = true;
                    i++;
                }
                if (extendedGridEXView1.MainGridEX.RootTable.Columns[BarcodeScanerIDCartsClass.Fields.Pony.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns[BarcodeScanerIDCartsClass.Fields.Pony.ToString()].Caption = "تسویه";
                    extendedGridEXView1.MainGridEX.RootTable.Columns[BarcodeScanerIDCartsClass.Fields.Pony.ToString()].Position = i;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[BarcodeScanerIDCartsClass.Fields.Pony.ToString()].Visible = true;
                    i++;
                }
                if (extendedGridEXView1.MainGridEX.RootTable.Columns[BarcodeScanerIDCartsClass.Fields.Cancel.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns[BarcodeScanerIDCartsClass.Fields.Cancel.ToString()].Caption = "انصراف";
                    extendedGridEXView1.MainGridEX.RootTable.Columns[BarcodeScanerIDCartsClass.Fields.Cancel.ToString()].Position = i;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[BarcodeScanerIDCartsClass.Fields.Cancel.ToString()].Visible = true;
                    i++;
                }

                // Auto-sizing runs after the captions are set, so widths fit the new header texts
                // and the displayed cells.
                extendedGridEXView1.MainGridEX.ColumnAutoResize = false;
                extendedGridEXView1.MainGridEX.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DisplayedCellsAndHeader;
                extendedGridEXView1.MainGridEX.AutoSizeColumns();
            }
        }
        /// <summary>
        /// این متد برای بررسی کردن اطلاعات قبل از ذخیره می گردد
        /// </summary>
        /// <returns></returns>
        private bool AllowSave()
        {
            // Checks run in order, and the first failure shows its message, focuses the offending
            // box and returns false. The Cancel box is not checked. Values are compared after
            // Trim, so " A1" and "A1 " count as equal, while Save still receives the untrimmed
            // Text.
            if (txtOpenInvoice.Text.Trim() == string.Empty)
            {
                MyMessageBox.Show("لطفا شناسه شروع را وارد نمایید", "شروع", MyMessageBoxIcon.Warning);
                txtOpenInvoice.Focus();
                return false;
            }
            if (txtPony.Text.Trim() == string.Empty)
            {
                MyMessageBox.Show("لطفا شناسه تسویه را وارد نمایید", "تسویه", MyMessageBoxIcon.Warning);
                txtPony.Focus();
                return false;
            }
            if (txtOpenInvoice.Text.Trim() == txtPony.Text.Trim())
            {
                MyMessageBox.Show("شناسه شروع و تسویه یکی است", "هشدار", MyMessageBoxIcon.Warning);
                txtOpenInvoice.Focus();
                return false;
            }
            return true;
        }
        /// <summary>
        /// Mode is written before the switch, and the toolbar's Mode is what the save handler reads
        /// to choose between an empty ID and SelectedID.
        /// </summary>
        private void SetMode(ToolbarMode mode)
        {
            var setDefult = false;
            toolbarUserControl1.Mode = mode;
            switch (mode)
            {
                // New, Saved, Delete and Canceled clear all three boxes. Edit and other modes keep
                // their contents.
                case ToolbarMode.New:
                case ToolbarMode.Saved:
                case ToolbarMode.Delete:
                case ToolbarMode.Canceled:
                    setDefult = true;
                    break;
            }

            if (setDefult)
            {
                //مقدار دهی اولیه

                txtOpenInvoice.Text = txtPony.Text = txtCancel.Text = string.Empty;
            }

            // All four buttons are re-enabled whatever the mode, so no mode here disables any of
            // them.
            toolbarUserControl1.DeleteButtonEnabled = true;
            toolbarUserControl1.NewButtonEnabled = true;
            toolbarUserControl1.EditButtonEnabled = true;
            toolbarUserControl1.SaveButtonEnabled = true;

            // Focus returns to the first box after every mode change, so the next input starts
            // there.
            txtOpenInvoice.Focus();
        }
        #endregion

        /// <summary>
        /// Selects the first installed fa-IR layout when the form closes, reversing the en-US
        /// switch made on load. Nothing changes if that layout is absent.
        /// </summary>
        private void BarcodeScanerIDCartsForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            foreach (InputLanguage il in InputLanguage.InstalledInputLanguages)
                if (il.Culture.ToString() == "fa-IR")
                {
                    InputLanguage.CurrentInputLanguage = il;
                    break;
                }
        }

        /// <summary>
        /// Each time the form is reactivated, input goes back to the first box.
        /// </summary>
        private void BarcodeScanerIDCartsForm_Activated(object sender, EventArgs e)
        {
            txtOpenInvoice.Focus();
        }

        /// <summary>
        /// Enter in the last box raises the toolbar's save event, so saving from the keyboard goes
        /// through toolbarUserControl1_SaveButtonClick and its AllowSave checks.
        /// </summary>
        private void txtCancel_KeyPress(object sender, KeyPressEventArgs e)
        {
            //time to save
            if (e.KeyChar == (char) Keys.Enter)
                toolbarUserControl1.RaiseSaveEvent();
        }
    }
}
