/*
 * Records money orders paid into a bank account. The grid lists the stored orders, and the panel
 * above edits one order at a time. Most mode changes go through SetMode, which locks or unlocks
 * the panel and the grid and clears the inputs. Picking a row runs DoEdit, which copies its cells
 * into the panel and snapshots the row's branch and amount into _oldBranchID and _oldAmount. Save
 * checks the input with AllowSave, then calls GetOrderClass.Insert or Update according to
 * toolbar1.Mode, and after an update it corrects branch balances through BranchClass from those
 * snapshots. _bRaiseEvents mutes the grid and party handlers while the grid reloads, and
 * _isUnknownCS carries a placeholder party from DoEdit through SetMode to Save.
 */
using ValvoTo.Classes;
using ValvoTo.Classes.Bank_Branch_Cheque;
using ValvoTo.Classes.CS;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Moein;
using ValvoTo.Classes.Order;
using ValvoTo.Classes.OtherTables;
using ValvoTo.Classes.Sale;
using ValvoTo.Classes.SMS;
using ValvoTo.Forms.Global;
using ValvoTo.Properties;
using ValvoTo.UserControls.Engin;
using ValvoTo.UserControls.Engin.PersianCalenderCombo;
using ValvoTo.UserControls.Global;
using Janus.Windows.EditControls;
using Janus.Windows.GridEX;
using MyMessageBoxNamespace;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValvoTo.UserControls.Order
{
    /// <summary>
    /// This screen records money orders received into a bank account. The grid lists the orders,
    /// and the panel above edits one order at a time.
    /// </summary>
    public class GetOrderUserControl : ForInheritUserControl
    {

        /// <summary>
        /// Guid.Empty means no grid row is loaded. DoEdit, Delete and Print each reassign it from
        /// the current row before they read it, so a stale id from an earlier row is replaced
        /// first.
        /// </summary>
        Guid _selectedRowID = Guid.Empty;
        private Guid SelectedRowID
        {
            get
            {
                // Reading this property has a side effect: while the id is empty and
                // _showSelectOrderDocMessage is true, it shows a warning. Every read in the delete
                // and print handlers can therefore pop up the message when no row is selected.
                if (_selectedRowID == Guid.Empty && _showSelectOrderDocMessage)
                {
                    MyMessageBox.Show("لطفا ابتدا سند مورد نظر را انتخاب نمایید", "سند نامشخص است", MyMessageBoxIcon.Warning);
                }
                return _selectedRowID;
            }
            set
            {
                // Writing never warns, only reading does. That is why the handlers assign the id
                // first and then test it.
                _selectedRowID = value;
            }
        }

        /// <summary>
        /// These are snapshots of the row being edited, used by Save to reverse its old effect on
        /// bank balances.
        /// </summary>
        long _oldAmount = 0;
        /// <summary>
        /// Stays Guid.Empty until DoEdit loads a row. Save's same-branch path skips the balance
        /// correction while it is still empty.
        /// </summary>
        private Guid _oldBranchID;
        /// <summary>
        /// This is set when the loaded row belongs to one of the fixed placeholder parties.
        /// _unknownCS holds that party's id.
        /// </summary>
        bool _isUnknownCS = false;
        /// <summary>
        /// DoEdit resets both the flag and this id on every load. SetMode's clear step resets only
        /// the flag, and AllowSave and Save look at this id only while the flag is true.
        /// </summary>
        private Guid _unknownCS;

        /// <summary>
        /// _bRaiseEvents mutes the grid and party handlers during reloads. _bRaiseLoad limits the
        /// load handler to its first call.
        /// </summary>
        bool _bRaiseEvents = true;
        /// <summary>
        /// Cleared after the first load, so later Load events do not run the refresh again.
        /// </summary>
        bool _bRaiseLoad = true;

        /// <summary>
        /// این متغیر بدین خاطر است که اگر در کادر پیغام کادری باز شود و کاربر گزینه بلی را انتخاب کند
        /// پیام زیر پاپ آپ باز میشد که آیا ردیفی مورد نظر را برای ویرایش انتخاب کرده ام در صورتی که لازم نیست
        /// </summary>
        bool _showSelectOrderDocMessage = true;

        /// <summary>
        /// This is the designer container. It is released only in Dispose.
        /// </summary>
        private IContainer components = null;
        private ToolbarUserControl toolbar1;
        private Panel pnlControl;
        private Label label15;
        private MyTextBoxUserControl txtDescription;
        private PersianCalendarCombo pccDate;
        private MyNumberEditBoxUserControl nebAmount;
        private Label label11;
        private Label label2;
        private Panel panel1;
        private Label lblNotPermissionForUsers;
        private Label label3;
        private Label label1;
        private MyComboBoxUserControl cmbAccountNumbers;
        private MyComboBoxUserControl cmbBanks;
        private UIGroupBox grpDestination;
        private UIGroupBox grpSource;
        private MyNumberEditBoxUserControl nebReminderAccount;
        private Label lblReminderState;
        private Label label18;
        private MyNumberEditBoxUserControl nebAccount;
        private Label label4;
        private MyNumberEditBoxUserControl nebReminderAccountWithCheque;
        private Label lblReminderStateWithCheque;
        private Label label5;
        private Panel panel2;
        /// <summary>
        /// splitter is public and lblWall is protected, unlike the other fields, so code outside
        /// this class can reach them.
        /// </summary>
        public Splitter splitter;
        protected Label lblWall;
        /// <summary>
        /// The ItemType and SelectedItemID of this selector decide which one of the three party ids
        /// Save fills in, and which table AfterSelectTarafHesab queries.
        /// </summary>
        private SelectTarafHesabUserControl selectTarafHesabUserControl1;
        /// <summary>
        /// This is a composite grid. The handlers read both ExtendedGridEXView.CurrentRow and
        /// MainGridEX.CurrentRow, and MainGridEX raises the events wired in the constructor.
        /// </summary>
        private EXGRXWithNavigationUserControl exgrxWithNavigationUserControl1;

        /// <summary>
        /// برای بالا آمدن فرم 
        /// </summary>
        public GetOrderUserControl()
        {
            // InitializeComponent creates exgrxWithNavigationUserControl1, so it must run before
            // the grid handlers below are attached.
            InitializeComponent();
            // The grid sits inside a composite control, so its events are wired here instead of in
            // InitializeComponent.
            exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.SelectionChanged += new EventHandler(extendedGridEXView1_SelectionChanged);
            // A single click loads the row into the panel without changing the mode, through
            // DoEdit(false). A double click, below, loads the row and also switches to Edit.
            exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.MouseClick += new MouseEventHandler(extendedGridEXView1_MouseClick);
            exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.RowDoubleClick += new RowActionEventHandler(extendedGridEXView1_RowDoubleClick);
        }

        private void GetOrderUserControl_Load(object sender, EventArgs e)
        {
            // The handler works only once, on the first load. RaiseRefreshEvent runs
            // toolbar1_RefreshButtonClick, which fills the banks and the grid.
            if (!_bRaiseLoad)
                return;

            toolbar1.RaiseRefreshEvent();
            _bRaiseLoad = false;
        }

        /// <summary>
        /// Rebuilds the bank list, reloads the grid, and then returns to None. Save and Delete
        /// reach this handler through RaiseRefreshEvent after every successful change.
        /// </summary>
        private void toolbar1_RefreshButtonClick(object obj, EventArgs e)
        {
            RefreshBanks();
            // Events are muted while the grid reloads. This stops SelectionChanged from running
            // DoEdit, and stops AfterSelectTarafHesab from querying balances, once for every row
            // change during the refresh.
            _bRaiseEvents = false;
            exgrxWithNavigationUserControl1.RefreshGrid(ClassesNameEnum.GetOrder, null, false);
            _bRaiseEvents = true;

            // None clears the panel and keeps it locked until New or Edit is chosen.
            SetMode(ToolbarMode.None);
        }

        /// <summary>
        /// In New mode Save calls only Insert. The _oldAmount and _oldBranchID snapshots left by an
        /// earlier row are therefore never read for a new order.
        /// </summary>
        private void toolbar1_NewButtonClick(object obj, EventArgs e)
        {
            SetMode(ToolbarMode.New);
        }

        /// <summary>
        /// DoEdit(true) reads the current row again, so the snapshots match it. The warning flag is
        /// left on here, so having no row shows the warning and the mode stays as it was.
        /// </summary>
        private void toolbar1_EditButtonClick(object obj, EventArgs e)
        {
            DoEdit(true);
        }

        /// <summary>
        /// Cancel clears the panel and unlocks the grid without touching any bank balance.
        /// </summary>
        private void toolbar1_CancelButtonClick(object obj, EventArgs e)
        {
            SetMode(ToolbarMode.Cancel);
        }

        private void toolbar1_DeleteButtonClick(object obj, EventArgs e)
        {
            // destinationBranch and amount are read from the same grid row as the id. That keeps
            // the balance correction tied to the row being deleted.
            Guid destinationBranch = Guid.Empty;
            long amount = 0;

            if (exgrxWithNavigationUserControl1.ExtendedGridEXView.CurrentRow != null)
            {
                if (exgrxWithNavigationUserControl1.ExtendedGridEXView.CurrentRow.Table.Columns[GetOrderClass.Fields.GetOrderID.ToString()] != null)
                {
                    // new Guid(string) throws if the cell text is not a valid Guid.
                    SelectedRowID = new Guid(exgrxWithNavigationUserControl1.ExtendedGridEXView.CurrentRow.Cells[GetOrderClass.Fields.GetOrderID.ToString()].Value.ToString());
                    destinationBranch = new Guid(exgrxWithNavigationUserControl1.ExtendedGridEXView.CurrentRow.Cells[GetOrderClass.Fields.DestinationBranch.ToString()].Value.ToString());
                    long.TryParse(exgrxWithNavigationUserControl1.ExtendedGridEXView.CurrentRow.Cells[GetOrderClass.Fields.Amount.ToString()].Value.ToString(), out amount);
                }
                else
                    SelectedRowID = Guid.Empty;
            }
            else
                SelectedRowID = Guid.Empty;

            // Deleting needs both a row id and its destination branch, because the branch balance
            // is corrected with them.
            if (SelectedRowID != Guid.Empty && destinationBranch != Guid.Empty)
            {
                if (MyMessageBox.Show("آیا از حذف این حواله اطمینان دارید؟", "حذف", MyMessageBoxButton.YesNo, MyMessageBoxDefaultButton.Button2, MyMessageBoxIcon.Question) == DialogResult.Yes)
                {
                    MethodReturn mr = GetOrderClass.Delete(SelectedRowID, true);
                    if (mr.WorkProperly)
                    {
                        // The bank balance is reduced only after the row is really deleted. If the
                        // amount cell failed to parse, TryParse leaves amount at 0, so the balance
                        // is left as it was.
                        BranchClass.DecreaseAmount(amount, destinationBranch);
                        // SetMode(Delete) clears the form. The refresh then reloads the grid and
                        // ends in None.
                        SetMode(ToolbarMode.Delete);
                        toolbar1.RaiseRefreshEvent();
                    }
                    else
                    {
                        // A failed delete shows the returned message, or a generic one when that
                        // message is empty. Balances and mode are left as they were.
                        if (!string.IsNullOrEmpty(mr.Message))
                            MyMessageBox.Show(mr.Message, "خطا", MyMessageBoxIcon.Error);
                        else
                            MyMessageBox.Show(MyStrings.Default.DeleteStopUnknownReason, "خطا", MyMessageBoxIcon.Error);
                        return;
                    }
                }
            }
        }

        private void toolbar1_SaveButtonClick(object obj, EventArgs e)
        {
            Save(false);
        }

        /// <summary>
        /// Works like Save, but with print set. The receipt is printed after a successful Insert or
        /// Update and before the refresh clears the panel values it reads.
        /// </summary>
        private void toolbar1_SaveAndPrintButtonClick(object obj, EventArgs e)
        {
            Save(true);
        }

        private void toolbar1_PrintButtonClick(object obj, EventArgs e)
        {
            #region "GetSelectedID"
            if (exgrxWithNavigationUserControl1.ExtendedGridEXView.CurrentRow != null)
            {
                if (exgrxWithNavigationUserControl1.ExtendedGridEXView.CurrentRow.Table.Columns[GetOrderClass.Fields.GetOrderID.ToString()] != null)
                    SelectedRowID = new Guid(exgrxWithNavigationUserControl1.ExtendedGridEXView.CurrentRow.Cells[GetOrderClass.Fields.GetOrderID.ToString()].Value.ToString());
                else
                    SelectedRowID = Guid.Empty;
            }
            else
                SelectedRowID = Guid.Empty;
            #endregion

            // If no row is selected, reading SelectedRowID shows the warning and nothing is
            // printed.
            if (SelectedRowID != Guid.Empty)
            {
                // Each party id is accepted only when its cell holds a Guid. Any other value
                // leaves the id at Guid.Empty, and the receipt gets that empty id.
                Guid CSID = Guid.Empty;
                if (exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[GetOrderClass.Fields.CSID.ToString()].Value is Guid)
                    CSID = (Guid)exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[GetOrderClass.Fields.CSID.ToString()].Value;

                Guid PersonnelID = Guid.Empty;
                if (exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[GetOrderClass.Fields.PersonnelID.ToString()].Value is Guid)
                    PersonnelID = (Guid)exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[GetOrderClass.Fields.PersonnelID.ToString()].Value;

                Guid CourierID = Guid.Empty;
                if (exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[GetOrderClass.Fields.CourierID.ToString()].Value is Guid)
                    CourierID = (Guid)exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[GetOrderClass.Fields.CourierID.ToString()].Value;

                // برای گرفتن تاریخ
                string currentDateString = exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[GetOrderClass.Fields.Date.ToString()].Text;

                // The displayed date can carry extra text. Only the first ten characters are kept,
                // and then the parts are reversed and padded. For example, "1391/9/5" becomes
                // "05/09/1391".
                if (currentDateString.Length > 10)
                {
                    // چون خود دات نت تاریخی را با فرمت کوتاه به فارسی نمایش میدهد باید فرمت آن رو کنترل کنیم
                    currentDateString = currentDateString.Substring(0, 10);
                }
                string[] items = currentDateString.Split('/');

                // A date that does not split into exactly three parts is printed as read, after
                // the trimming above.
                if (items.Length == 3)
                {
                    currentDateString = items[2].PadLeft(2, '0') + "/" + items[1].PadLeft(2, '0') + "/" + items[0];
                }

                // The amount and description come from the grid cells of the current row.
                string txt = "مبلغ (" + exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[GetOrderClass.Fields.Amount.ToString()].Text + ") ریال نقدی در تاریخ (" + currentDateString + ") دریافت گردید.";
                // In Toman pricing, only the currency word changes. The number is printed as
                // entered.
                if (SaleSettingsClass.PriceType == SaleSettingsClass.PriceTypeEnum.Toman)
                {
                    txt = txt.Replace("ریال", "تومان");
                }

                // The title, the order number from the grid and the three party ids go to the
                // shared receipt printer. The current time is passed here, while the order's own
                // date appears only inside txt.
                ValvoToUtilityClass.GetPayPrint(
                                                    "دریافت حواله",
                                                    exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[GetOrderClass.Fields.OrderNumber.ToString()].Text,
                                                    DateTime.Now,
                                                    CSID,
                                                    PersonnelID,
                                                    CourierID,
                                                    txt,
                                                    exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[GetOrderClass.Fields.Description.ToString()].Text);
            }

            // The toolbar returns to None without clearing the form.
            toolbar1.Mode = ToolbarMode.None;
        }

        private void toolbar1_HelpButtonClick(object obj, EventArgs e)
        {
            Forms.Help.RecieptOrderHelpForm f = new Forms.Help.RecieptOrderHelpForm();
            // The help form is shown modeless with Show, so this screen stays usable while it is
            // open.
            f.Show();
        }

        private void toolbar1_ExitButtonClick(object obj, EventArgs e)
        {
            // FindForm returns null when the control is not placed on a form. In that case the
            // button does nothing.
            Form f = FindForm();
            if (f != null)
                f.Close();
        }

        private void cmbBank_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Replacing the account list's DataSource can raise its own SelectedIndexChanged. That
            // handler then shows the chosen branch's balance in nebAccount.
            RefreshAccountNumber();
        }

        private void cmbAccountNumbers_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When the selection is cleared or is not a Guid, nebAccount keeps its previous value.
            // SetMode's clear pass over grpDestination empties it separately.
            if (cmbAccountNumbers.SelectedValue != null && cmbAccountNumbers.SelectedValue is Guid)
                nebAccount.Value = BranchClass.GetBranchAmount((Guid)cmbAccountNumbers.SelectedValue);
        }

        private void extendedGridEXView1_MouseClick(object sender, MouseEventArgs e)
        {
            // A plain click may land where there is no row. This is not an error, so the "select a
            // document first" warning is turned off for this call only.
            _showSelectOrderDocMessage = false;
            DoEdit(false);
            _showSelectOrderDocMessage = true;
        }

        private void extendedGridEXView1_SelectionChanged(object sender, EventArgs e)
        {
            if (!_bRaiseEvents)
                return;

            // This is the same reason as the mouse click. Selection changes fill the form silently
            // and do not warn when no row is selected.
            _showSelectOrderDocMessage = false;
            DoEdit(false);
            _showSelectOrderDocMessage = true;
        }

        private void extendedGridEXView1_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            // The grid is disabled in New and Edit, so this runs only while SetMode leaves the
            // grid enabled: None, Cancel, Delete and Saved.
            DoEdit(true);
        }

        private void selectTarafHesabUserControl1_SelectedIndexChange()
        {
            // Fires when another party is chosen. AfterSelectTarafHesab ignores it while
            // _bRaiseEvents is false.
            AfterSelectTarafHesab();
        }

        private void panel2_SizeChanged(object sender, EventArgs e)
        {
            // Above this width the panel fills the area. Below it, the panel keeps its size and
            // stays pinned to the top-right.
            if (panel2.Size.Width > 896)
            {
                pnlControl.Dock = DockStyle.Fill;
            }
            else
            {
                pnlControl.Anchor = AnchorStyles.Right | AnchorStyles.Top;
                pnlControl.Dock = DockStyle.None;
            }
        }

        private void toolbar1_SearchButtonClick(object obj, EventArgs e)
        {
            SearchDocForm sdf = new SearchDocForm(SearchDocForm.DocType.GetOrder, null);
            if (sdf.ShowDialog() == DialogResult.OK)
            {
                // This fills the grid directly with the search result instead of going through
                // RefreshGrid. _bRaiseEvents stays true here, so any selection change during the
                // fill runs DoEdit silently, and the toolbar mode is left unchanged.
                GetOrderClass.SetGrid(exgrxWithNavigationUserControl1.ExtendedGridEXView, lblNotPermissionForUsers, 0, 0, false, false, true, sdf.Result);
            }
            // The dialog is disposed whether or not the user confirmed.
            sdf.Dispose();
        }

        private void Save(bool print)
        {
            // AllowSave shows its own message and returns false at the first failed check, and
            // then nothing is written.
            if (AllowSave())
            {
                // If the mode is neither New nor Edit, or Edit has no selected row, mr keeps the
                // state its constructor gave it. The final WorkProperly test then decides by that
                // state.
                MethodReturn mr = new MethodReturn();
                // Filled by Insert through ref, or read from the grid after Update. It is used
                // only by the print step below.
                string orderNumber = string.Empty;
                Guid csID = Guid.Empty;
                Guid personel = Guid.Empty;
                Guid courier = Guid.Empty;

                // A known party fills exactly one of the three ids, according to the selector's
                // item type.
                if (_isUnknownCS == false)
                {
                    // An ItemType outside these three cases leaves all three ids empty, so the
                    // check below refuses the save.
                    switch (selectTarafHesabUserControl1.ItemType)
                    {

                        case SelectTarafHesabUserControl.ItemTypeEnum.CS:
                            csID = selectTarafHesabUserControl1.SelectedItemID;
                            break;
                        case SelectTarafHesabUserControl.ItemTypeEnum.Personnel:
                            personel = selectTarafHesabUserControl1.SelectedItemID;
                            break;
                        case SelectTarafHesabUserControl.ItemTypeEnum.Courier:
                            courier = selectTarafHesabUserControl1.SelectedItemID;
                            break;

                    }
                }

                // A fixed placeholder party loaded by DoEdit is saved under its own id, since the
                // selector is locked for it.
                if (_isUnknownCS)
                {
                    // DoEdit sets _isUnknownCS only for these three ids, so when the flag came
                    // from DoEdit, one of these branches matches.
                    if (_unknownCS == BaseObjects.UnKnownSupplierID)
                        csID = BaseObjects.UnKnownSupplierID;
                    else if (_unknownCS == BaseObjects.RegularCustomerID)
                        csID = BaseObjects.RegularCustomerID;
                    else if (_unknownCS == BaseObjects.KioskCustomerID)
                        csID = BaseObjects.KioskCustomerID;
                }

                // If none of the three ids is set, nothing is saved.
                if (csID == Guid.Empty && personel == Guid.Empty && courier == Guid.Empty)
                {
                    MyMessageBox.Show("لطفا طرف حساب را مشخص کنید", "مبدا نامشخص", MyMessageBoxIcon.Error);
                    return;
                }

                #region "New"
                // New relies on Insert alone. Unlike Edit, this method makes no BranchClass call
                // for a newly inserted order.
                if (toolbar1.Mode == ToolbarMode.New)
                {
                    // AllowSave has already confirmed that SelectedValue is a Guid, so this cast
                    // cannot fail here.
                    mr = GetOrderClass.Insert(csID, courier, personel, (long)nebAmount.Value, (Guid)cmbAccountNumbers.SelectedValue, pccDate.CurrentDate, txtDescription.Text, true, 0, ref orderNumber);
                }

                #endregion

                #region "Edit"
                if (toolbar1.Mode == ToolbarMode.Edit)
                {
                    if (SelectedRowID != Guid.Empty)
                    {
                        // Compares the chosen account with the snapshot taken by DoEdit. The check
                        // and the correction below both depend on this flag.
                        bool branchChanged = false;
                        if ((Guid)cmbAccountNumbers.SelectedValue != _oldBranchID)
                            branchChanged = true;

                        // This is a balance check on the old branch before updating. If the branch
                        // changed, the old branch loses the whole old amount. For example, a
                        // balance of 500 minus an old amount of 800 gives -300, so the edit is
                        // refused. The new branch only gains, so it is not checked.
                        long existingAmount = BranchClass.GetBranchAmount(_oldBranchID);
                        if (branchChanged)
                        {
                            if (existingAmount - _oldAmount < 0)
                            {
                                MyMessageBox.Show("در صورت انجام این عملیات بانک بستانکار میشود!", "خطا", MyMessageBoxIcon.Error);
                                return;
                            }
                        }
                        else
                        {
                            // If the branch is the same, the balance moves by the difference. For
                            // example, 1000 + 200 (new) - 1500 (old) = -300, so the edit is
                            // refused.
                            if (existingAmount + (long)nebAmount.Value - _oldAmount < 0)
                            {
                                MyMessageBox.Show("در صورت انجام این عملیات بانک بستانکار میشود!", "خطا", MyMessageBoxIcon.Error);
                                return;
                            }
                        }

                        // Update runs only after the balance check has passed. If the check fails,
                        // the return above leaves the row and the balances unchanged.
                        mr = GetOrderClass.Update(SelectedRowID, csID, courier, personel, (long)nebAmount.Value, (Guid)cmbAccountNumbers.SelectedValue, pccDate.CurrentDate, txtDescription.Text);

                        // The order number is not returned by Update, so it is read from the grid
                        // row that is still current.
                        orderNumber = exgrxWithNavigationUserControl1.ExtendedGridEXView.CurrentRow.Cells[GetOrderClass.Fields.OrderNumber.ToString()].Text;

                        if (mr.WorkProperly)
                        {
                            // The balance is corrected only after Update succeeded. If the branch
                            // moved, the new amount goes to the new branch and the old amount
                            // leaves the old one. Otherwise one call applies the signed
                            // difference. For example, old 800 and new 500 gives
                            // IncreaseAmount(-300).
                            if (branchChanged)
                            {
                                BranchClass.IncreaseAmount((long)nebAmount.Value, (Guid)cmbAccountNumbers.SelectedValue);
                                BranchClass.DecreaseAmount(_oldAmount, _oldBranchID);
                            }
                            else
                            {
                                // If there is no old branch, there is nothing to adjust.
                                if (mr.WorkProperly && _oldBranchID != Guid.Empty)
                                    BranchClass.IncreaseAmount(((long)nebAmount.Value) - _oldAmount, _oldBranchID);
                            }
                        }

                    }
                }
                #endregion

                // Both the New and the Edit path end here. A failed balance check returned
                // earlier, so mr at this point reflects Insert or Update.
                if (mr.WorkProperly)
                {
                    if (print)
                    {
                        // The date, amount and description are read from the panel here, before
                        // the refresh below clears it.
                        string currentDate = pccDate.Text;
                        if (currentDate.Length > 10)
                        {
                            // چون خود دات نت تاریخی را با فرمت کوتاه به فارسی نمایش میدهد باید فرمت آن رو کنترل کنیم
                            currentDate = currentDate.Substring(0, 10);
                        }
                        string[] items = currentDate.Split('/');

                        // As in the print handler, the Persian parts are reversed into
                        // day/month/year, and a date with any other number of parts is printed
                        // unchanged.
                        if (items.Length == 3)
                        {
                            currentDate = items[2].PadLeft(2, '0') + "/" + items[1].PadLeft(2, '0') + "/" + items[0];
                        }

                        string txt = "مبلغ (" + nebAmount.RealText + ") ریال حواله در تاریخ (" + currentDate + ") دریافت گردید.";

                        if (SaleSettingsClass.PriceType == SaleSettingsClass.PriceTypeEnum.Toman)
                        {
                            txt = txt.Replace("ریال", "تومان");
                        }

                        ValvoToUtilityClass.GetPayPrint(
                                                            "دریافت حواله",
                                                            orderNumber,
                                                            DateTime.Now,
                                                            csID,
                                                            personel,
                                                            courier,
                                                            txt,
                                                            txtDescription.Text);
                    }

                    // The refresh clears the form and reloads the grid. The loop then moves back
                    // to the row whose id equals mr.InsertedRowID. A cell that does not cast to
                    // Guid throws, and the empty catch leaves the grid where it is.
                    toolbar1.RaiseRefreshEvent();

                    try
                    {
                        for (int i = 0; i < exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.RowCount; i++)
                        {
                            if ((Guid)exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.GetRow(i).Cells[GetOrderClass.Fields.GetOrderID.ToString()].Value == mr.InsertedRowID)
                            {
                                exgrxWithNavigationUserControl1.ExtendedGridEXView.MoveTo(i);
                                break;
                            }
                        }
                    }
                    catch
                    {

                    }

                    // A balance text is offered only for a customer or supplier, and only when an
                    // SMS user name is set.
                    if (csID != Guid.Empty)
                    {
                        // The text message is offered only when SMSSettingsClass.UserName is not
                        // empty.
                        if (!string.IsNullOrEmpty(SMSSettingsClass.UserName))
                        {
                            if (MyMessageBox.Show("آیا مایل به ارسال پیامک مانده حساب میباشید؟", "ارسال پیام", MyMessageBoxButton.YesNo, MyMessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                long reminderAccount = 0;
                                string remiderAccountStatus = string.Empty;
                                // Here the last argument is true. AfterSelectTarafHesab passes
                                // false for the on-screen balance.
                                MoeinClass.GetReminderAccount(DBTables.CS, csID, ref reminderAccount, ref remiderAccountStatus, true);
                                MoeinClass.SendReminderAccount(csID, reminderAccount, remiderAccountStatus);
                            }
                        }
                    }

                    // This runs after the refresh, so the final toolbar state is Saved rather than
                    // the None set by the refresh.
                    SetMode(ToolbarMode.Saved);
                }
                else
                {
                    // On failure the mode and the panel are left untouched, so the user can
                    // correct the input and save again. Balances are not changed, because the
                    // correction runs only after Update succeeds.
                    if (!string.IsNullOrEmpty(mr.Message))
                        MyMessageBox.Show(mr.Message, "خطا", MyMessageBoxIcon.Error);
                    else
                        MyMessageBox.Show(MyStrings.Default.SaveStopUnknownReason, "خطا", MyMessageBoxIcon.Error);
                    return;
                }
            }
        }

        /// <summary>
        /// Called only from the refresh handler, so the bank list is rebuilt on every refresh, save
        /// and delete. The account list then follows through cmbBank_SelectedIndexChanged.
        /// </summary>
        private void RefreshBanks()
        {
            cmbBanks.DataSource = BankClass.GetAllBanks();
            cmbBanks.ValueMember = BankClass.Fields.BankID.ToString();
            cmbBanks.DisplayMember = BankClass.Fields.BankName.ToString();
        }

        /// <summary>
        /// Copies the current grid row into the panel and takes the pre-edit snapshots. With
        /// setMode true it also enters Edit mode. Click and selection changes pass false to preview
        /// a row, and the Edit button and double click pass true.
        /// </summary>
        private void DoEdit(bool setMode)
        {
            // The placeholder state is reset on every load, so it never survives from a previously
            // selected row.
            _isUnknownCS = false;
            _unknownCS = Guid.Empty;

            // Uses the same row-id extraction as the delete and print handlers. When
            // _showSelectOrderDocMessage is true, an empty id shows the warning as soon as it is
            // read below.
            if (exgrxWithNavigationUserControl1.ExtendedGridEXView.CurrentRow != null)
            {
                if (exgrxWithNavigationUserControl1.ExtendedGridEXView.CurrentRow.Table.Columns[GetOrderClass.Fields.GetOrderID.ToString()] != null)
                    SelectedRowID = new Guid(exgrxWithNavigationUserControl1.ExtendedGridEXView.CurrentRow.Cells[GetOrderClass.Fields.GetOrderID.ToString()].Value.ToString());
                else
                    SelectedRowID = Guid.Empty;
            }
            else
                SelectedRowID = Guid.Empty;

            if (SelectedRowID != Guid.Empty)
            {
                Guid csID = Guid.Empty;
                if (exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[GetOrderClass.Fields.CSID.ToString()].Value is Guid)
                    csID = (Guid)exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[GetOrderClass.Fields.CSID.ToString()].Value;

                // These three fixed ids mark placeholder parties. In Edit mode they lock the party
                // selector, and Save writes the id back unchanged.
                if (csID == BaseObjects.UnKnownSupplierID || csID == BaseObjects.RegularCustomerID || csID == BaseObjects.KioskCustomerID)
                {
                    _isUnknownCS = true;
                    _unknownCS = csID;
                }

                Guid personelID = Guid.Empty;
                if (exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[GetOrderClass.Fields.PersonnelID.ToString()].Value is Guid)
                    personelID = (Guid)exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[GetOrderClass.Fields.PersonnelID.ToString()].Value;

                Guid courierID = Guid.Empty;
                if (exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[GetOrderClass.Fields.CourierID.ToString()].Value is Guid)
                    courierID = (Guid)exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[GetOrderClass.Fields.CourierID.ToString()].Value;

                // Each non-empty id is loaded in turn, in this order: customer or supplier, then
                // personnel, then courier.
                if (csID != Guid.Empty)
                {
                    selectTarafHesabUserControl1.LoadItem(csID, SelectTarafHesabUserControl.ItemTypeEnum.CS);
                }
                if (personelID != Guid.Empty)
                {
                    selectTarafHesabUserControl1.LoadItem(personelID, SelectTarafHesabUserControl.ItemTypeEnum.Personnel);
                }
                if (courierID != Guid.Empty)
                {
                    selectTarafHesabUserControl1.LoadItem(courierID, SelectTarafHesabUserControl.ItemTypeEnum.Courier);
                }

                // Called directly so the balance boxes match the loaded party. It returns at once
                // while _bRaiseEvents is false.
                AfterSelectTarafHesab();

                // _oldBranchID and _oldAmount are the stored values of the row before the user
                // edits it. Save uses them to reverse the old effect on bank balances, so they
                // must be taken here, before the form is handed to the user.
                _oldBranchID = (Guid)exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[GetOrderClass.Fields.DestinationBranch.ToString()].Value;

                // The bank is set before the account. Its SelectedIndexChanged reloads
                // cmbAccountNumbers for that bank, so setting the account first would be lost when
                // the list is replaced.
                cmbBanks.SelectedValue = BranchClass.GetBank(_oldBranchID);
                cmbAccountNumbers.SelectedValue = _oldBranchID;
                nebAmount.Text = exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[GetOrderClass.Fields.Amount.ToString()].Value.ToString();
                // _oldAmount is read back from the box after setting its text, so it matches the
                // value Save will compare against.
                _oldAmount = (long)nebAmount.Value;

                // The date is read from the cell's Value as Persian text and converted back into a
                // DateTime for the calendar combo.
                string curDateFa = exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[GetOrderClass.Fields.Date.ToString()].Value.ToString();
                // curD starts at now and is passed by ref to the converter.
                DateTime curD = DateTime.Now;
                // curD keeps the current time unless the converter assigns it through ref.
                ConvertDate.ConvertPersianDateToDominiDate(curDateFa, ref curD);
                pccDate.CurrentDate = curD;

                txtDescription.Text = exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[GetOrderClass.Fields.Description.ToString()].Value.ToString();

                // Without setMode the fields are filled, but the panel stays as SetMode last left
                // it.
                if (setMode)
                    SetMode(ToolbarMode.Edit);
            }
        }

        private void AfterSelectTarafHesab()
        {
            if (!_bRaiseEvents)
                return;

            // If no party is selected, both balance boxes and labels are reset to zero and "---".
            if (selectTarafHesabUserControl1.SelectedItemID != Guid.Empty)
            {
                long reminderAmount = 0;
                string remiderAccountStatus = string.Empty;

                // DBTables.CS is the default for any ItemType not listed in the switch.
                DBTables tables = DBTables.CS;

                switch (selectTarafHesabUserControl1.ItemType)
                {
                    case SelectTarafHesabUserControl.ItemTypeEnum.CS:
                        tables = DBTables.CS;
                        break;
                    case SelectTarafHesabUserControl.ItemTypeEnum.Courier:
                        tables = DBTables.Courier;
                        break;
                    case SelectTarafHesabUserControl.ItemTypeEnum.Personnel:
                        tables = DBTables.Personnel;
                        break;
                }

                MoeinClass.GetReminderAccount(tables, selectTarafHesabUserControl1.SelectedItemID, ref reminderAmount, ref remiderAccountStatus, false);

                #region Reminder Account
                // The box shows the magnitude only. The sign is carried by the status text beside
                // it.
                nebReminderAccount.Text = Math.Abs(reminderAmount).ToString();
                lblReminderState.Text = remiderAccountStatus;
                #endregion

                #region "GetCheques"
                // The cheque total is requested with the selected id, whatever the item type is.
                long chequeAmount = CSClass.Get_GetChequeAmount(selectTarafHesabUserControl1.SelectedItemID);
                #endregion

                // A negative remainder is clamped to zero before the cheques are added. For
                // example, a remainder of -300 with 500 in cheques shows 500, not 200. A remainder
                // of 200 with 500 in cheques shows 700.
                if (reminderAmount < 0)
                    reminderAmount = 0; // برای این که بدهکاری را با مبلغ چک محاسبه نکند

                // With the clamp above, this sum is negative only when chequeAmount is negative.
                long reminderAmountWithCheque = reminderAmount + chequeAmount;

                nebReminderAccountWithCheque.Text = Math.Abs(reminderAmountWithCheque).ToString();
                // These three tests cover every sign, so exactly one label text is set. For
                // example, a remainder of 0 with 0 in cheques shows 0 with the settled text.
                if (reminderAmountWithCheque < 0)
                    lblReminderStateWithCheque.Text = MyStrings.Default.Creditor;
                if (reminderAmountWithCheque == 0)
                    lblReminderStateWithCheque.Text = MyStrings.Default.Settle;
                if (reminderAmountWithCheque > 0)
                    lblReminderStateWithCheque.Text = MyStrings.Default.Debtor;
            }
            else
            {
                // The chained assignment sets both number boxes to 0, and the next line sets both
                // labels to the same text.
                nebReminderAccountWithCheque.Value = nebReminderAccount.Value = 0;
                lblReminderState.Text = lblReminderStateWithCheque.Text = "---";
            }
        }

        private void RefreshAccountNumber()
        {
            // The account list depends on the chosen bank. Without a valid bank it is emptied.
            if (cmbBanks.SelectedValue != null && cmbBanks.SelectedValue is Guid)
            {
                // The branches of the chosen bank fill the list. BranchID is the value used by
                // Save, and AccountNumber is the text shown.
                cmbAccountNumbers.DataSource = BankClass.GetBranchs((Guid)cmbBanks.SelectedValue, false);
                cmbAccountNumbers.ValueMember = BranchClass.Fields.BranchID.ToString();
                cmbAccountNumbers.DisplayMember = BranchClass.Fields.AccountNumber.ToString();
            }
            else
                cmbAccountNumbers.DataSource = null;
        }

        private bool AllowSave()
        {
            // The checks run in this order, and each one stops at the first failure with its own
            // message.
            if (!AccountYearClass.Active)
            {
                MyMessageBox.Show("این سال مالی غیر فعال میباشد و ثبت سند در آن غیر مجاز است", "هشدار", MyMessageBoxIcon.Error);
                return false;
            }

            // A known party needs a selection, and a placeholder party needs its fixed id.
            if (_isUnknownCS == false && selectTarafHesabUserControl1.SelectedItemID == Guid.Empty)
            {
                MyMessageBox.Show("لطفا طرف حساب را مشخص کنید", "مبدا نامشخص", MyMessageBoxIcon.Error);
                return false;
            }

            // A placeholder party must carry its id, because Save copies that id instead of
            // reading the locked selector.
            if (_isUnknownCS == true && _unknownCS == Guid.Empty)
            {
                MyMessageBox.Show("لطفا طرف حساب را مشخص کنید", "مقصد نامشخص", MyMessageBoxIcon.Error);
                return false;
            }

            // This check is what lets Save cast cmbAccountNumbers.SelectedValue to Guid without
            // testing it again.
            if (cmbAccountNumbers.SelectedValue == null || !(cmbAccountNumbers.SelectedValue is Guid))
            {
                MyMessageBox.Show("لطفا مقصد را مشخص کنید", "مقصد نامشخص", MyMessageBoxIcon.Error);
                return false;
            }

            // A zero amount is refused.
            if (nebAmount.Value == decimal.Zero)
            {
                MyMessageBox.Show(MyStrings.Default.PleaseFillTextBox, MyStrings.Default.ValuesIsNull, MyMessageBoxIcon.Warning);
                return false;
            }

            return true;
        }

        /// <summary>
        /// The grid is disabled whenever the panel is open, and enabled whenever the panel is
        /// locked. DoEdit can therefore overwrite the panel only while no edit is in progress.
        /// </summary>
        private void SetMode(ToolbarMode toolbarMode)
        {
            // The toolbar mode is set first. The switch then locks or unlocks the form and the
            // grid to match.
            toolbar1.Mode = toolbarMode;

            bool clear = false;

            switch (toolbarMode)
            {
                case ToolbarMode.New:
                    clear = true;
                    pnlControl.Enabled = true;
                    // The selector takes focus before the grid is disabled, so typing starts at
                    // the party field.
                    selectTarafHesabUserControl1.Focus();
                    toolbar1.EditButtonEnabled = false;
                    // The grid is disabled while editing, so a selection change cannot overwrite
                    // the form through DoEdit.
                    exgrxWithNavigationUserControl1.Enabled = false;
                    selectTarafHesabUserControl1.Enabled = true;
                    break;
                case ToolbarMode.Edit:
                    pnlControl.Enabled = true;
                    selectTarafHesabUserControl1.Focus();
                    toolbar1.NewButtonEnabled = false;
                    exgrxWithNavigationUserControl1.Enabled = false;
                    // For a placeholder party, the selector stays locked so the fixed id loaded by
                    // DoEdit is kept.
                    if (_isUnknownCS)
                        selectTarafHesabUserControl1.Enabled = false;
                    else
                        selectTarafHesabUserControl1.Enabled = true;
                    break;
                // None, Cancel and Delete share one path: clear the form, lock the panel, and
                // enable the Edit button and the grid.
                case ToolbarMode.None:
                case ToolbarMode.Cancel:
                case ToolbarMode.Delete:
                    clear = true;
                    pnlControl.Enabled = false;
                    toolbar1.EditButtonEnabled = true;
                    exgrxWithNavigationUserControl1.Enabled = true;
                    break;
                // Saved performs the same steps as the None group. Only the value left in
                // toolbar1.Mode differs.
                case ToolbarMode.Saved:
                    clear = true;
                    pnlControl.Enabled = false;
                    toolbar1.EditButtonEnabled = true;
                    exgrxWithNavigationUserControl1.Enabled = true;
                    break;
            }

            if (clear)
            {
                // Only the flag is reset. _unknownCS, _oldAmount, _oldBranchID and SelectedRowID
                // keep their values until DoEdit runs again.
                _isUnknownCS = false;

                // The calendar is reset to the current date, not emptied, so a new order starts on
                // today's date.
                pccDate.CurrentDate = DateTime.Now;
                selectTarafHesabUserControl1.Clear();

                // The loops reach only direct children. That is why each group box needs its own
                // pass, including the read-only balance boxes.
                foreach (Control ctrl in pnlControl.Controls)
                {
                    // Number boxes are cleared through Text, not Value. Combo boxes are set to
                    // index -1, which raises their SelectedIndexChanged when the index actually
                    // changes.
                    if (ctrl is MyTextBoxUserControl || ctrl is MyNumberEditBoxUserControl)
                        ctrl.Text = string.Empty;
                    if (ctrl is MyComboBoxUserControl)
                        (ctrl as MyComboBoxUserControl).SelectedIndex = -1;
                }
                foreach (Control ctrl in grpSource.Controls)
                {
                    if (ctrl is MyTextBoxUserControl || ctrl is MyNumberEditBoxUserControl)
                        ctrl.Text = string.Empty;
                    if (ctrl is MyComboBoxUserControl)
                        (ctrl as MyComboBoxUserControl).SelectedIndex = -1;
                }
                // In grpDestination the account combo is cleared before the bank combo. With
                // cmbBanks at -1, RefreshAccountNumber then sets the account list's DataSource to
                // null.
                foreach (Control ctrl in grpDestination.Controls)
                {
                    if (ctrl is MyTextBoxUserControl || ctrl is MyNumberEditBoxUserControl)
                        ctrl.Text = string.Empty;
                    if (ctrl is MyComboBoxUserControl)
                        (ctrl as MyComboBoxUserControl).SelectedIndex = -1;
                }
            }
        }

        /// <summary>
        /// The designer container is disposed before the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // The designer container is released only when disposing is true, meaning Dispose
                // was called explicitly rather than from a finalizer.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The toolbar is docked on top, then panel2 holds the edit panel, then
        /// comes a splitter, and panel1 is filled by the grid with a hidden label that SetGrid
        /// receives. The toolbar, combo, selector, panel2.SizeChanged and Load handlers are all
        /// wired here, while the grid's own events are wired in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(GetOrderUserControl));
            this.toolbar1 = new ToolbarUserControl();
            this.pnlControl = new Panel();
            this.grpDestination = new UIGroupBox();
            this.nebAccount = new MyNumberEditBoxUserControl();
            this.label4 = new Label();
            this.label3 = new Label();
            this.label1 = new Label();
            this.cmbAccountNumbers = new MyComboBoxUserControl();
            this.cmbBanks = new MyComboBoxUserControl();
            this.grpSource = new UIGroupBox();
            this.selectTarafHesabUserControl1 = new SelectTarafHesabUserControl();
            this.nebReminderAccountWithCheque = new MyNumberEditBoxUserControl();
            this.lblReminderStateWithCheque = new Label();
            this.label5 = new Label();
            this.nebReminderAccount = new MyNumberEditBoxUserControl();
            this.lblReminderState = new Label();
            this.label18 = new Label();
            this.label15 = new Label();
            this.txtDescription = new MyTextBoxUserControl();
            this.pccDate = new PersianCalendarCombo();
            this.nebAmount = new MyNumberEditBoxUserControl();
            this.label11 = new Label();
            this.label2 = new Label();
            this.panel1 = new Panel();
            this.exgrxWithNavigationUserControl1 = new EXGRXWithNavigationUserControl();
            this.lblNotPermissionForUsers = new Label();
            this.panel2 = new Panel();
            this.lblWall = new Label();
            this.splitter = new Splitter();
            this.pnlControl.SuspendLayout();
            ((ISupportInitialize)(this.grpDestination)).BeginInit();
            this.grpDestination.SuspendLayout();
            ((ISupportInitialize)(this.grpSource)).BeginInit();
            this.grpSource.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar1
            // 
            this.toolbar1.AllowExit = false;
            this.toolbar1.BackColor = Color.FromArgb(213, 228, 242);
            this.toolbar1.BackgroundImage = ((Image)(resources.GetObject("toolbar1.BackgroundImage")));
            this.toolbar1.BackgroundImageLayout = ImageLayout.Stretch;
            this.toolbar1.CancelButtonEnabled = false;
            this.toolbar1.CancelButtonVisible = true;
            this.toolbar1.DeleteButtonEnabled = true;
            this.toolbar1.DeleteButtonVisible = true;
            this.toolbar1.Dock = DockStyle.Top;
            this.toolbar1.EditButtonEnabled = true;
            this.toolbar1.EditButtonVisible = true;
            this.toolbar1.ExitButtonVisible = true;
            this.toolbar1.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.toolbar1.FullScreenButtonVisible = true;
            this.toolbar1.HelpButtonVisible = true;
            this.toolbar1.Location = new Point(0, 0);
            this.toolbar1.Mode = ToolbarMode.None;
            this.toolbar1.Name = "toolbar1";
            this.toolbar1.NewButtonEnabled = true;
            this.toolbar1.NewButtonVisible = true;
            this.toolbar1.PrintButtonVisible = true;
            this.toolbar1.PrintToolTipText = "چاپ رسید";
            this.toolbar1.RaiseLoadEvent = true;
            this.toolbar1.RefreshButtonEnabled = true;
            this.toolbar1.RefreshButtonVisible = true;
            this.toolbar1.RightToLeft = RightToLeft.Yes;
            this.toolbar1.SaveAndPrintButtonEnabled = true;
            this.toolbar1.SaveAndPrintButtonVisible = true;
            this.toolbar1.SaveButtonEnabled = true;
            this.toolbar1.SaveButtonVisible = true;
            this.toolbar1.SearchButtonVisible = true;
            this.toolbar1.SettingsButtonVisible = false;
            this.toolbar1.ShortCutButtonVisible = true;
            this.toolbar1.ShowPanelButtonVisible = false;
            this.toolbar1.Size = new Size(858, 37);
            this.toolbar1.TabIndex = 0;
            this.toolbar1.NewButtonClick += new NewEventHandler(this.toolbar1_NewButtonClick);
            this.toolbar1.EditButtonClick += new EditEventHandler(this.toolbar1_EditButtonClick);
            this.toolbar1.CancelButtonClick += new ValvoTo.UserControls.Global.CancelEventHandler(this.toolbar1_CancelButtonClick);
            this.toolbar1.DeleteButtonClick += new DeleteEventHandler(this.toolbar1_DeleteButtonClick);
            this.toolbar1.SaveButtonClick += new SaveEventHandler(this.toolbar1_SaveButtonClick);
            this.toolbar1.SaveAndPrintButtonClick += new SaveAndPrintEventHandler(this.toolbar1_SaveAndPrintButtonClick);
            this.toolbar1.RefreshButtonClick += new ValvoTo.UserControls.Global.RefreshEventHandler(this.toolbar1_RefreshButtonClick);
            this.toolbar1.PrintButtonClick += new PrintEventHandler(this.toolbar1_PrintButtonClick);
            this.toolbar1.ExitButtonClick += new ExitEventHandler(this.toolbar1_ExitButtonClick);
            this.toolbar1.HelpButtonClick += new ValvoTo.UserControls.Global.HelpEventHandler(this.toolbar1_HelpButtonClick);
            this.toolbar1.SearchButtonClick += new SearchEventHandler(this.toolbar1_SearchButtonClick);
            // 
            // pnlControl
            // 
            this.pnlControl.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.pnlControl.Controls.Add(this.grpDestination);
            this.pnlControl.Controls.Add(this.grpSource);
            this.pnlControl.Controls.Add(this.label15);
            this.pnlControl.Controls.Add(this.txtDescription);
            this.pnlControl.Controls.Add(this.pccDate);
            this.pnlControl.Controls.Add(this.nebAmount);
            this.pnlControl.Controls.Add(this.label11);
            this.pnlControl.Controls.Add(this.label2);
            this.pnlControl.Location = new Point(11, 2);
            this.pnlControl.Name = "pnlControl";
            this.pnlControl.Size = new Size(844, 168);
            this.pnlControl.TabIndex = 1;
            // 
            // grpDestination
            // 
            this.grpDestination.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)));
            this.grpDestination.Controls.Add(this.nebAccount);
            this.grpDestination.Controls.Add(this.label4);
            this.grpDestination.Controls.Add(this.label3);
            this.grpDestination.Controls.Add(this.label1);
            this.grpDestination.Controls.Add(this.cmbAccountNumbers);
            this.grpDestination.Controls.Add(this.cmbBanks);
            this.grpDestination.Location = new Point(234, 6);
            this.grpDestination.Name = "grpDestination";
            this.grpDestination.Size = new Size(254, 155);
            this.grpDestination.TabIndex = 1;
            this.grpDestination.Text = "مقصد";
            this.grpDestination.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2010;
            // 
            // nebAccount
            // 
            this.nebAccount.AllowDot = false;
            this.nebAccount.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.nebAccount.BackColor = Color.FromArgb(255, 255, 128);
            this.nebAccount.ForeColor = Color.Black;
            this.nebAccount.IsForce = false;
            this.nebAccount.IsNumber = false;
            this.nebAccount.IsPhone = false;
            this.nebAccount.Location = new Point(5, 80);
            this.nebAccount.MaxLength = 30;
            this.nebAccount.Name = "nebAccount";
            this.nebAccount.Property = null;
            this.nebAccount.RaiseEvent = true;
            this.nebAccount.ReadOnly = true;
            this.nebAccount.RightToLeft = RightToLeft.Yes;
            this.nebAccount.Size = new Size(162, 21);
            this.nebAccount.TabIndex = 2;
            this.nebAccount.Text = "0";
            this.nebAccount.TextAlign = HorizontalAlignment.Right;
            this.nebAccount.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // label4
            // 
            this.label4.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new Point(170, 85);
            this.label4.Name = "label4";
            this.label4.Size = new Size(49, 13);
            this.label4.TabIndex = 43;
            this.label4.Text = "موجودی:";
            // 
            // label3
            // 
            this.label3.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new Point(170, 55);
            this.label3.Name = "label3";
            this.label3.Size = new Size(75, 13);
            this.label3.TabIndex = 41;
            this.label3.Text = "شماره حساب:";
            // 
            // label1
            // 
            this.label1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new Point(170, 27);
            this.label1.Name = "label1";
            this.label1.Size = new Size(31, 13);
            this.label1.TabIndex = 40;
            this.label1.Text = "بانک:";
            // 
            // cmbAccountNumbers
            // 
            this.cmbAccountNumbers.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.cmbAccountNumbers.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmbAccountNumbers.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbAccountNumbers.FormattingEnabled = true;
            this.cmbAccountNumbers.IsForce = false;
            this.cmbAccountNumbers.Location = new Point(5, 53);
            this.cmbAccountNumbers.Name = "cmbAccountNumbers";
            this.cmbAccountNumbers.Property = null;
            this.cmbAccountNumbers.Size = new Size(162, 21);
            this.cmbAccountNumbers.TabIndex = 1;
            this.cmbAccountNumbers.SelectedIndexChanged += new EventHandler(this.cmbAccountNumbers_SelectedIndexChanged);
            // 
            // cmbBanks
            // 
            this.cmbBanks.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.cmbBanks.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmbBanks.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbBanks.FormattingEnabled = true;
            this.cmbBanks.IsForce = false;
            this.cmbBanks.Location = new Point(5, 24);
            this.cmbBanks.Name = "cmbBanks";
            this.cmbBanks.Property = null;
            this.cmbBanks.Size = new Size(162, 21);
            this.cmbBanks.TabIndex = 0;
            this.cmbBanks.SelectedIndexChanged += new EventHandler(this.cmbBank_SelectedIndexChanged);
            // 
            // grpSource
            // 
            this.grpSource.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.grpSource.Controls.Add(this.selectTarafHesabUserControl1);
            this.grpSource.Controls.Add(this.nebReminderAccountWithCheque);
            this.grpSource.Controls.Add(this.lblReminderStateWithCheque);
            this.grpSource.Controls.Add(this.label5);
            this.grpSource.Controls.Add(this.nebReminderAccount);
            this.grpSource.Controls.Add(this.lblReminderState);
            this.grpSource.Controls.Add(this.label18);
            this.grpSource.Location = new Point(494, 6);
            this.grpSource.Name = "grpSource";
            this.grpSource.Size = new Size(344, 155);
            this.grpSource.TabIndex = 0;
            this.grpSource.Text = "طرف حساب";
            this.grpSource.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2010;
            // 
            // selectTarafHesabUserControl1
            // 
            this.selectTarafHesabUserControl1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.selectTarafHesabUserControl1.BackColor = Color.FromArgb(213, 228, 242);
            this.selectTarafHesabUserControl1.CheckActivity = true;
            this.selectTarafHesabUserControl1.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.selectTarafHesabUserControl1.ItemType = SelectTarafHesabUserControl.ItemTypeEnum.CS;
            this.selectTarafHesabUserControl1.JustCS = false;
            this.selectTarafHesabUserControl1.Location = new Point(4, 24);
            this.selectTarafHesabUserControl1.Name = "selectTarafHesabUserControl1";
            this.selectTarafHesabUserControl1.RightToLeft = RightToLeft.Yes;
            this.selectTarafHesabUserControl1.SelectedItemID = new Guid("00000000-0000-0000-0000-000000000000");
            this.selectTarafHesabUserControl1.ShowAccounts = false;
            this.selectTarafHesabUserControl1.Size = new Size(337, 57);
            this.selectTarafHesabUserControl1.TabIndex = 282;
            this.selectTarafHesabUserControl1.SelectedIndexChange += new SelectedIndexChangeEventHandler(this.selectTarafHesabUserControl1_SelectedIndexChange);
            // 
            // nebReminderAccountWithCheque
            // 
            this.nebReminderAccountWithCheque.AllowDot = false;
            this.nebReminderAccountWithCheque.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.nebReminderAccountWithCheque.BackColor = Color.FromArgb(255, 255, 128);
            this.nebReminderAccountWithCheque.ForeColor = Color.Black;
            this.nebReminderAccountWithCheque.IsForce = false;
            this.nebReminderAccountWithCheque.IsNumber = false;
            this.nebReminderAccountWithCheque.IsPhone = false;
            this.nebReminderAccountWithCheque.Location = new Point(87, 108);
            this.nebReminderAccountWithCheque.MaxLength = 30;
            this.nebReminderAccountWithCheque.Name = "nebReminderAccountWithCheque";
            this.nebReminderAccountWithCheque.Property = null;
            this.nebReminderAccountWithCheque.RaiseEvent = true;
            this.nebReminderAccountWithCheque.ReadOnly = true;
            this.nebReminderAccountWithCheque.RightToLeft = RightToLeft.Yes;
            this.nebReminderAccountWithCheque.Size = new Size(151, 21);
            this.nebReminderAccountWithCheque.TabIndex = 3;
            this.nebReminderAccountWithCheque.Text = "0";
            this.nebReminderAccountWithCheque.TextAlign = HorizontalAlignment.Right;
            this.nebReminderAccountWithCheque.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // lblReminderStateWithCheque
            // 
            this.lblReminderStateWithCheque.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lblReminderStateWithCheque.Location = new Point(13, 111);
            this.lblReminderStateWithCheque.Name = "lblReminderStateWithCheque";
            this.lblReminderStateWithCheque.Size = new Size(71, 15);
            this.lblReminderStateWithCheque.TabIndex = 281;
            this.lblReminderStateWithCheque.Text = "---";
            // 
            // label5
            // 
            this.label5.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Location = new Point(244, 111);
            this.label5.Name = "label5";
            this.label5.Size = new Size(66, 13);
            this.label5.TabIndex = 280;
            this.label5.Text = "مانده + چک:";
            // 
            // nebReminderAccount
            // 
            this.nebReminderAccount.AllowDot = false;
            this.nebReminderAccount.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.nebReminderAccount.BackColor = Color.FromArgb(255, 255, 128);
            this.nebReminderAccount.ForeColor = Color.Black;
            this.nebReminderAccount.IsForce = false;
            this.nebReminderAccount.IsNumber = false;
            this.nebReminderAccount.IsPhone = false;
            this.nebReminderAccount.Location = new Point(87, 81);
            this.nebReminderAccount.MaxLength = 30;
            this.nebReminderAccount.Name = "nebReminderAccount";
            this.nebReminderAccount.Property = null;
            this.nebReminderAccount.RaiseEvent = true;
            this.nebReminderAccount.ReadOnly = true;
            this.nebReminderAccount.RightToLeft = RightToLeft.Yes;
            this.nebReminderAccount.Size = new Size(151, 21);
            this.nebReminderAccount.TabIndex = 2;
            this.nebReminderAccount.Text = "0";
            this.nebReminderAccount.TextAlign = HorizontalAlignment.Right;
            this.nebReminderAccount.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // lblReminderState
            // 
            this.lblReminderState.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lblReminderState.Location = new Point(13, 85);
            this.lblReminderState.Name = "lblReminderState";
            this.lblReminderState.Size = new Size(71, 15);
            this.lblReminderState.TabIndex = 52;
            this.lblReminderState.Text = "---";
            // 
            // label18
            // 
            this.label18.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label18.AutoSize = true;
            this.label18.Location = new Point(244, 85);
            this.label18.Name = "label18";
            this.label18.Size = new Size(68, 13);
            this.label18.TabIndex = 51;
            this.label18.Text = "مانده حساب:";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new Point(179, 80);
            this.label15.Name = "label15";
            this.label15.Size = new Size(51, 13);
            this.label15.TabIndex = 35;
            this.label15.Text = "توضیحات:";
            // 
            // txtDescription
            // 
            this.txtDescription.ChangeFocusOnEnter = true;
            this.txtDescription.IsEnglishBox = false;
            this.txtDescription.IsForce = false;
            this.txtDescription.Location = new Point(23, 77);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Property = null;
            this.txtDescription.ScrollBars = ScrollBars.Vertical;
            this.txtDescription.Size = new Size(150, 51);
            this.txtDescription.TabIndex = 4;
            // 
            // pccDate
            // 
            this.pccDate.CurrentDate = new DateTime(2012, 12, 25, 10, 10, 30, 0);
            this.pccDate.FormDayColor = Color.Empty;
            this.pccDate.FormWeekColor = Color.Empty;
            this.pccDate.Location = new Point(23, 53);
            this.pccDate.MaximumSize = new Size(873, 20);
            this.pccDate.MinimumSize = new Size(130, 20);
            this.pccDate.Name = "pccDate";
            this.pccDate.Property = null;
            this.pccDate.Size = new Size(150, 20);
            this.pccDate.TabIndex = 3;
            // 
            // nebAmount
            // 
            this.nebAmount.AllowDot = false;
            this.nebAmount.IsForce = true;
            this.nebAmount.IsNumber = false;
            this.nebAmount.IsPhone = false;
            this.nebAmount.Location = new Point(23, 24);
            this.nebAmount.MaxLength = 30;
            this.nebAmount.Name = "nebAmount";
            this.nebAmount.Property = null;
            this.nebAmount.RaiseEvent = true;
            this.nebAmount.RightToLeft = RightToLeft.Yes;
            this.nebAmount.Size = new Size(150, 21);
            this.nebAmount.TabIndex = 2;
            this.nebAmount.Text = "0";
            this.nebAmount.TextAlign = HorizontalAlignment.Right;
            this.nebAmount.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new Point(179, 55);
            this.label11.Name = "label11";
            this.label11.Size = new Size(32, 13);
            this.label11.TabIndex = 11;
            this.label11.Text = "تاریخ:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(179, 27);
            this.label2.Name = "label2";
            this.label2.Size = new Size(31, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "مبلغ:";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.exgrxWithNavigationUserControl1);
            this.panel1.Controls.Add(this.lblNotPermissionForUsers);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 213);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(858, 287);
            this.panel1.TabIndex = 3;
            // 
            // exgrxWithNavigationUserControl1
            // 
            this.exgrxWithNavigationUserControl1.BackColor = Color.FromArgb(213, 228, 242);
            this.exgrxWithNavigationUserControl1.Dock = DockStyle.Fill;
            this.exgrxWithNavigationUserControl1.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.exgrxWithNavigationUserControl1.Location = new Point(0, 0);
            this.exgrxWithNavigationUserControl1.Name = "exgrxWithNavigationUserControl1";
            this.exgrxWithNavigationUserControl1.RightToLeft = RightToLeft.Yes;
            this.exgrxWithNavigationUserControl1.Size = new Size(858, 287);
            this.exgrxWithNavigationUserControl1.TabIndex = 13;
            // 
            // lblNotPermissionForUsers
            // 
            this.lblNotPermissionForUsers.BackColor = Color.White;
            this.lblNotPermissionForUsers.Dock = DockStyle.Fill;
            this.lblNotPermissionForUsers.Location = new Point(0, 0);
            this.lblNotPermissionForUsers.Name = "lblNotPermissionForUsers";
            this.lblNotPermissionForUsers.Size = new Size(858, 287);
            this.lblNotPermissionForUsers.TabIndex = 11;
            this.lblNotPermissionForUsers.Text = "شما اجازه دیدن اسناد حواله را ندارید";
            this.lblNotPermissionForUsers.TextAlign = ContentAlignment.MiddleCenter;
            this.lblNotPermissionForUsers.Visible = false;
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.Controls.Add(this.pnlControl);
            this.panel2.Controls.Add(this.lblWall);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new Point(0, 37);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(858, 173);
            this.panel2.TabIndex = 4;
            this.panel2.SizeChanged += new EventHandler(this.panel2_SizeChanged);
            // 
            // lblWall
            // 
            this.lblWall.BackColor = Color.Transparent;
            this.lblWall.Location = new Point(10, 4);
            this.lblWall.Name = "lblWall";
            this.lblWall.Size = new Size(842, 146);
            this.lblWall.TabIndex = 8;
            // 
            // splitter
            // 
            this.splitter.BackColor = Color.Silver;
            this.splitter.Dock = DockStyle.Top;
            this.splitter.Location = new Point(0, 210);
            this.splitter.Name = "splitter";
            this.splitter.Size = new Size(858, 3);
            this.splitter.TabIndex = 9;
            this.splitter.TabStop = false;
            // 
            // GetOrderUserControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.splitter);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.toolbar1);
            this.Name = "GetOrderUserControl";
            this.Size = new Size(858, 500);
            this.Load += new EventHandler(this.GetOrderUserControl_Load);
            this.pnlControl.ResumeLayout(false);
            this.pnlControl.PerformLayout();
            ((ISupportInitialize)(this.grpDestination)).EndInit();
            this.grpDestination.ResumeLayout(false);
            this.grpDestination.PerformLayout();
            ((ISupportInitialize)(this.grpSource)).EndInit();
            this.grpSource.ResumeLayout(false);
            this.grpSource.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
