/*
 * Toolbar and grid events drive one entry panel through SetMode, which sets the toolbar mode,
 * enables or locks the panel and grid, and clears the fields for New and the resting modes. DoEdit
 * copies the current grid row into the fields and into shared state (_cashDocID, _oldAmount,
 * _isUnknownCS, _unknownCS). It serves as a preview on selection and, with setMode true, as the
 * gate into Edit mode. Save relies on that state: AllowSave validates, GetMoneyClass inserts or
 * updates, and the open drawer moves by the amount difference. Delete reads the row itself, and
 * both end by raising the toolbar refresh.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using ValvoTo.UserControls.Global;
using ValvoTo.UserControls.Engin;
using ValvoTo.UserControls.Engin.PersianCalenderCombo;
using MyMessageBoxNamespace;
using ValvoTo.Classes.Money;
using ValvoTo.Classes.OtherTables;
using ValvoTo.Classes.Cash;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Sale;
using Janus.Windows.GridEX;
using ValvoTo.Properties;
using ValvoTo.Classes.SMS;
using ValvoTo.Classes.Moein;
using ValvoTo.Classes.CS;

namespace ValvoTo.UserControls.Money
{
    /// <summary>
    /// This screen records cash received into the selected cash box from a customer or supplier, a
    /// staff member or a courier. It also edits, deletes, searches for and prints these receipts,
    /// keeping the open cash document's drawer total in step with each change.
    /// </summary>
    public class GetMoneyUserControl : ForInheritUserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label15;
        private ToolbarUserControl toolbar1;
        private MyTextBoxUserControl txtDescription;
        private PersianCalendarCombo pccDate;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblNotPermissionForUsers;
        /// <summary>
        /// The receipt amount. Save casts its Value to long. DoEdit fills it by assigning Text from
        /// the row's Amount cell and then reads Value back as the old amount.
        /// </summary>
        private MyNumberEditBoxUserControl nebAmount;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label2;
        private Janus.Windows.EditControls.UIGroupBox grpDestination;
        private System.Windows.Forms.Panel pnlControl;
        private Janus.Windows.EditControls.UIGroupBox grpSource;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Shows the absolute value of the selected party's balance. The direction of the balance
        /// goes to lblReminderState instead.
        /// </summary>
        private MyNumberEditBoxUserControl nebReminderCSAccount;
        private System.Windows.Forms.Label lblReminderState;
        private System.Windows.Forms.Label label18;
        /// <summary>
        /// Read-only drawer balance of the current cash document, filled by RefreshCash. Save's
        /// negative-balance check on edits reads it.
        /// </summary>
        private MyNumberEditBoxUserControl nebAccount;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Read-only name of the current cash box, filled by RefreshCash.
        /// </summary>
        private MyTextBoxUserControl txtCash;
        /// <summary>
        /// Shows the absolute value of the balance after cheques are added, worked out in
        /// AfterSelectTarafHesab. Its sign goes to lblReminderStateWithCheque.
        /// </summary>
        private MyNumberEditBoxUserControl nebReminderCSAccountWithCheque;
        private System.Windows.Forms.Label lblReminderStateWithCheque;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel2;
        protected System.Windows.Forms.Label lblWall;
        public System.Windows.Forms.Splitter splitter;
        /// <summary>
        /// Shows the cash opening date in the Persian calendar. It is set once, on the first Load.
        /// </summary>
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// The party picker. Its ItemType decides which of the three IDs Save fills and which table
        /// AfterSelectTarafHesab asks for the balance.
        /// </summary>
        private SelectTarafHesabUserControl selectTarafHesabUserControl1;
        /// <summary>
        /// The receipt list. DoEdit, Delete and Print read its current row by the column names in
        /// GetMoneyClass.Fields.
        /// </summary>
        private EXGRXWithNavigationUserControl exgrxWithNavigationUserControl1;

        #region Properties
        /// <summary>
        /// Backing field for SelectedRowID. DoEdit, Delete and Print set it from the GetMoneyID
        /// cell, and Save's Update targets it.
        /// </summary>
        Guid _selectedRowID;
        private Guid SelectedRowID
        {
            get
            {
                // The getter itself shows the warning whenever the ID is empty, so every read can
                // produce a message unless _showSelectMoneyDocMessage is false. The setter never
                // shows it.
                if (_selectedRowID == Guid.Empty && _showSelectMoneyDocMessage)
                {
                    MyMessageBox.Show("لطفا ابتدا سند مورد نظر را انتخاب نمایید", "سند نامشخص است", MyMessageBoxIcon.Warning);
                }
                return _selectedRowID;
            }
            set
            {
                // The setter stores the value without any check or message.
                _selectedRowID = value;
            }
        }

        /// <summary>
        /// Cash document of the selected row. Save and Delete compare it with
        /// CashDocClass.CurrentCashDocID to decide whether the drawer total changes. DoEdit and
        /// Delete clear it before reading a row.
        /// </summary>
        Guid _cashDocID;
        /// <summary>
        /// False only while the refresh handler reloads the grid. SelectionChanged and
        /// AfterSelectTarafHesab both return early while it is false.
        /// </summary>
        bool _bRaiseEvents = true;
        /// <summary>
        /// Cleared at the end of the first Load so the load work is not repeated.
        /// </summary>
        bool _bRaiseLoad = true;
        /// <summary>
        /// When false, reading SelectedRowID does not show the select-document warning. Handlers
        /// set it false only around a DoEdit(false) call and then set it back.
        /// </summary>
        bool _showSelectMoneyDocMessage = true;
        /// <summary>
        /// Amount of the row as DoEdit loaded it. Save in Edit mode uses it for the drawer check
        /// and for the difference passed to IncreaseAmount.
        /// </summary>
        long _oldAmount;
        /// <summary>
        /// Holds the construction time until Load replaces it with the open date of the open cash.
        /// AllowSave compares new receipt dates against it.
        /// </summary>
        DateTime _openDate = DateTime.Now;
        /// <summary>
        /// The placeholder party ID taken from the row when _isUnknownCS is set. Save uses it as
        /// the source instead of the selector.
        /// </summary>
        Guid _unknownCS;
        /// <summary>
        /// Set by DoEdit when the row's CSID is one of the three shared BaseObjects parties.
        /// Cleared at the start of DoEdit and whenever SetMode clears the fields.
        /// </summary>
        bool _isUnknownCS;
        #endregion

        #region Constructor
        public GetMoneyUserControl()
        {
            // Must run first, because the grid that the next lines subscribe to is created here.
            InitializeComponent();

            // The grid events are hooked here so that selecting a row previews it, and
            // double-clicking a row starts an edit.
            exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.SelectionChanged += new EventHandler(extendedGridEXView1_SelectionChanged);
            // Clicking reloads the fields even when the selection has not changed. Unlike
            // SelectionChanged, this handler does not check _bRaiseEvents.
            exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.MouseClick += new MouseEventHandler(extendedGridEXView1_MouseClick);
            // A double-click goes through the same ownership and open-document checks as the Edit
            // button.
            exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.RowDoubleClick += new RowActionEventHandler(extendedGridEXView1_RowDoubleClick);
        }
        #endregion

        #region MayBeFinalized
        private void GetMoneyUserControl_Load(object sender, EventArgs e)
        {
            // The guard makes this body run only the first time the control loads.
            if (!(_bRaiseLoad)) return;

            // The grid and cash fields are refreshed before the open date is read. Until then,
            // _openDate keeps its construction-time value.
            toolbar1.RaiseRefreshEvent();

            // ConvertDominiDateToPersianDate writes the Persian date text into this variable by
            // ref.
            string date = String.Empty;
            // Read after the refresh so the cash document reflects the cash box now selected.
            _openDate =
                CashDocClass.GetOpenDateOfOpenCash();
            ConvertDate.ConvertDominiDateToPersianDate(ref date, _openDate);
            lblDate.Text = date;

            _bRaiseLoad = false;
        }

        /// <summary>
        /// Reloads the cash box name, drawer balance and receipt list, then returns the screen to
        /// its resting state.
        /// </summary>
        private void toolbar1_RefreshButtonClick(object obj, System.EventArgs e)
        {
            // The cash fields are refreshed first so that the drawer balance matches the current
            // cash document before any edit can start.
            RefreshCash();
            // Events are switched off while the grid reloads so that the selection changes it
            // raises do not run DoEdit on rows that are only half loaded.
            _bRaiseEvents = false;
            exgrxWithNavigationUserControl1.RefreshGrid(ClassesNameEnum.GetMoney, null, false);
            _bRaiseEvents = true;
            // Clears the fields and re-enables the grid. Because events were off during the
            // reload, the fields stay empty until the user selects or clicks a row.
            SetMode(ToolbarMode.None);

        }

        private void toolbar1_NewButtonClick(object obj, System.EventArgs e)
        {
            // Clears the fields, enables entry and locks the grid until save or cancel.
            SetMode(ToolbarMode.New);
        }

        private void toolbar1_EditButtonClick(object obj, System.EventArgs e)
        {
            // The row must pass DoEdit's checks. If it fails, a warning is shown and the toolbar
            // mode does not change.
            DoEdit(true);
        }

        /// <summary>
        /// Reads the same row cells as DoEdit, plus Amount, but does not reload the entry fields.
        /// </summary>
        private void toolbar1_DeleteButtonClick(object obj, System.EventArgs e)
        {
            Guid destinationID = Guid.Empty;
            // Cleared so that a value from an earlier selection cannot decide whether the drawer
            // total is lowered.
            _cashDocID = Guid.Empty;
            // Stays 0 if the Amount cell does not parse, and the drawer is then lowered by 0.
            long amount = 0;

            if (exgrxWithNavigationUserControl1.ExtendedGridEXView.CurrentRow != null &&
                exgrxWithNavigationUserControl1.ExtendedGridEXView.CurrentRow.Table.Columns[GetMoneyClass.Fields.GetMoneyID.ToString()] != null)
            {
                SelectedRowID = new Guid(exgrxWithNavigationUserControl1.ExtendedGridEXView.CurrentRow.Cells[GetMoneyClass.Fields.GetMoneyID.ToString()].Value.ToString());
                destinationID = new Guid(exgrxWithNavigationUserControl1.ExtendedGridEXView.CurrentRow.Cells[GetMoneyClass.Fields.DestinationCash.ToString()].Value.ToString());
                _cashDocID = new Guid(exgrxWithNavigationUserControl1.ExtendedGridEXView.CurrentRow.Cells[GetMoneyClass.Fields.CashDocID.ToString()].Value.ToString());
                long.TryParse(exgrxWithNavigationUserControl1.ExtendedGridEXView.CurrentRow.Cells[GetMoneyClass.Fields.Amount.ToString()].Value.ToString(), out amount);
            }
            else
                SelectedRowID = Guid.Empty;

            // A receipt can only be deleted from the cash box that received it. A row without a
            // destination is treated as foreign.
            if (destinationID == Guid.Empty || destinationID != CashClass.SelectedCash)
            {
                MyMessageBox.Show("این سند مربوط به صندوق شما نمیباشد و شما مجاز به حذف آن نیستید", "هشدار", MyMessageBoxIcon.Warning);
                return;
            }
            // This is only a warning and does not stop the delete, unlike the cash-box ownership
            // check above.
            if (_cashDocID != CashDocClass.CurrentCashDocID)
            {
                MyMessageBox.Show("صندوق مربوط به این سند بسته شده و در صورت حذف، موجودی صندوق تغییر نخواهد کرد", "هشدار", MyMessageBoxIcon.Warning);
            }

            // The confirmation defaults to the second button of the Yes/No pair, so it must be
            // answered Yes on purpose.
            if (SelectedRowID != Guid.Empty &&
                MyMessageBox.Show("آیا از حذف این سند نقدی اطمینان دارید؟", "حذف", MyMessageBoxButton.YesNo, MyMessageBoxDefaultButton.Button2, MyMessageBoxIcon.Question) == DialogResult.Yes)
            {
                MethodReturn mr = GetMoneyClass.Delete(SelectedRowID, true);
                if (mr.WorkProperly)
                {
                    // A receipt from a closed cash document is still deleted, but the drawer total
                    // is left as it is. The earlier warning tells the user this.
                    if (_cashDocID == CashDocClass.CurrentCashDocID)
                    {
                        // Uses the amount parsed from the row rather than nebAmount, because
                        // Delete does not reload the fields.
                        CashDocClass.DecreaseAmount(amount);
                    }
                    // Clears the fields. The refresh that follows reloads the list and drawer
                    // balance and sets the mode back to None.
                    SetMode(ToolbarMode.Delete);
                    toolbar1.RaiseRefreshEvent();
                }
                else
                {
                    // Shows the message from the data layer if it gave one, or a generic delete
                    // error otherwise.
                    if (!String.IsNullOrEmpty(mr.Message))
                        MyMessageBox.Show(mr.Message, "خطا", MyMessageBoxIcon.Error);
                    else
                        MyMessageBox.Show(ValvoTo.Properties.MyStrings.Default.DeleteStopUnknownReason, "خطا", MyMessageBoxIcon.Error);
                }
            }
        }

        private void toolbar1_CancelButtonClick(object obj, System.EventArgs e)
        {
            // Discards the unsaved input and re-enables the grid. Nothing is written.
            SetMode(ToolbarMode.Cancel);
        }

        private void toolbar1_SaveButtonClick(object obj, System.EventArgs e)
        {
            // Saves without printing a receipt.
            Save(false);
        }

        private void toolbar1_SaveAndPrintButtonClick(object obj, System.EventArgs e)
        {
            // Saves and, on success, prints a receipt with the new or existing document number.
            Save(true);
        }

        private void toolbar1_PrintButtonClick(object obj, System.EventArgs e)
        {
            // Finds the receipt to print from the current grid row only. The entry fields are not
            // used for the ID.
            if (exgrxWithNavigationUserControl1.ExtendedGridEXView.CurrentRow != null)
            {
                if (exgrxWithNavigationUserControl1.ExtendedGridEXView.CurrentRow.Table.Columns[GetMoneyClass.Fields.GetMoneyID.ToString()] != null)
                    SelectedRowID = new Guid(exgrxWithNavigationUserControl1.ExtendedGridEXView.CurrentRow.Cells[GetMoneyClass.Fields.GetMoneyID.ToString()].Value.ToString());
                else
                    SelectedRowID = Guid.Empty;
            }
            else
                SelectedRowID = Guid.Empty;

            // When no usable row exists, this read shows the select-document warning, because the
            // flag is still on, and nothing is printed.
            if (SelectedRowID != Guid.Empty)
            {
                // Cells that are not a Guid, such as empty database values, leave the ID as
                // Guid.Empty.
                Guid sourceID = Guid.Empty; if (exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[GetMoneyClass.Fields.CSID.ToString()].Value is Guid) sourceID = (Guid)exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[GetMoneyClass.Fields.CSID.ToString()].Value;
                Guid personID = Guid.Empty; if (exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[GetMoneyClass.Fields.PersonnelID.ToString()].Value is Guid) personID = (Guid)exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[GetMoneyClass.Fields.PersonnelID.ToString()].Value;
                Guid courierID = Guid.Empty; if (exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[GetMoneyClass.Fields.CourierID.ToString()].Value is Guid) courierID = (Guid)exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[GetMoneyClass.Fields.CourierID.ToString()].Value;

                // Uses the displayed Text of the Date cell, while DoEdit parses the cell's Value.
                string date = exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[GetMoneyClass.Fields.Date.ToString()].Text;

                // Only the first ten characters are kept, which drops any time part. The three
                // parts are then reversed, and the last two are padded to two digits. For example,
                // parts 12/3/4 become 04/03/12.
                if (date.Length > 10) date = date.Substring(0, 10);

                // When the text does not split into exactly three parts, it is printed as it is
                // after truncation.
                string[] arrdate = date.Split('/');

                if (arrdate.Length == 3)
                    date = arrdate[2].PadLeft(2, '0') + '/' + arrdate[1].PadLeft(2, '0') + '/' + arrdate[0];

                // The amount and description come from the entry fields, which DoEdit fills from
                // the selected row.
                _showSelectMoneyDocMessage = false;
                // Reloads the printed row into the fields. With setMode false no mode change or
                // ownership check happens, so receipts from other cash boxes can be printed.
                DoEdit(false);
                _showSelectMoneyDocMessage = true;
                string refrenceString = "مبلغ (" +
                    nebAmount.RealText + ") ریال نقدی در تاریخ (" + date + ") دریافت گردید.";
                
                // Only the currency word is swapped. The amount text is printed as entered.
                if (SaleSettingsClass.PriceType == SaleSettingsClass.PriceTypeEnum.Toman)
                    refrenceString = refrenceString.Replace("ریال", "تومان");

                // The document number comes from the row's MoneyNumber cell. The print time is the
                // current moment, and the receipt date appears only inside the reference text.
                ValvoToUtilityClass.GetPayPrint
                    ("دریافت نقدی",
                    exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[GetMoneyClass.Fields.MoneyNumber.ToString()].Text,
                    DateTime.Now,
                    sourceID, personID,
                    courierID,
                    refrenceString, txtDescription.Text);
            }
            // The toolbar returns to None after printing, whether or not a row was chosen.
            toolbar1.Mode = ToolbarMode.None;
        }

        private void toolbar1_HelpButtonClick(object obj, System.EventArgs e)
        {
            // Opened modeless, so the user can keep working on this screen while it is open.
            ValvoTo.Forms.Help.RecieptMoneyHelpForm helpForm = new ValvoTo.Forms.Help.RecieptMoneyHelpForm();
            helpForm.Show();
        }

        private void toolbar1_ExitButtonClick(object obj, System.EventArgs e)
        {
            // Does nothing when the control is not hosted on a form.
            Form f = this.FindForm();
            if (f != null)
                f.Close();
        }

        private void selectTarafHesabUserControl1_SelectedIndexChange()
        {
            // Updates the two balance boxes for the party just chosen.
            AfterSelectTarafHesab();
        }

        private void extendedGridEXView1_MouseClick(object sender, MouseEventArgs e)
        {
            // The empty-selection warning is turned off because merely clicking or moving through
            // the grid should not show a message. It is turned back on so that toolbar actions
            // still show it.
            _showSelectMoneyDocMessage = false;
            DoEdit(false);
            _showSelectMoneyDocMessage = true;
        }

        private void extendedGridEXView1_SelectionChanged(object sender, EventArgs e)
        {
            if (!_bRaiseEvents)
                return;

            _showSelectMoneyDocMessage = false;
            DoEdit(false);
            _showSelectMoneyDocMessage = true;
        }

        private void extendedGridEXView1_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            DoEdit(true);
        }

        private void panel2_SizeChanged(object sender, EventArgs e)
        {
            // 896 is the designed width of the control. When panel2 is wider, the entry panel
            // fills it. When it is narrower, the panel is undocked and pinned to the top right,
            // and panel2 scrolls.
            if (panel2.Size.Width > 896)
            {
                // When wide enough, the panel fills panel2. The anchor from the narrow branch is
                // left as it is.
                pnlControl.Dock = DockStyle.Fill;
                return;
            }
            else
            {
                pnlControl.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                pnlControl.Dock = DockStyle.None;
            }
        }

        private void toolbar1_SearchButtonClick(object obj, EventArgs e)
        {
            // Opened modal. The grid is replaced only when the dialog returns OK.
            ValvoTo.Forms.Global.SearchDocForm form = new ValvoTo.Forms.Global.SearchDocForm(ValvoTo.Forms.Global.SearchDocForm.DocType.GetCash, null);
            if (form.ShowDialog() == DialogResult.OK)
            {
                // The grid is rebuilt from the search result, replacing the normal list until the
                // next refresh.
                GetMoneyClass.SetGrid(
                    exgrxWithNavigationUserControl1.ExtendedGridEXView, lblNotPermissionForUsers, 0, 0, false, false, true, form.Result);
            }
            // Disposed whether or not the search was accepted.
            form.Dispose();
        }

        #endregion

        #region Methods
        /// <summary>
        /// Validates with AllowSave, resolves the party, then inserts in New mode or updates in
        /// Edit mode. On success it prints if asked, refreshes, moves to the saved row, offers the
        /// balance text message and clears the fields. On failure it shows an error and keeps the
        /// mode and fields so the user can retry.
        /// </summary>
        private void Save(bool print)
        {
            if (AllowSave())
            {
                MethodReturn mr = new MethodReturn();
                // Filled by Insert through ref for new receipts, or read from the grid row when
                // editing. It is used only for the printed receipt.
                string moneyCode = string.Empty;
                Guid sourceID = Guid.Empty, personID = Guid.Empty;
                Guid courierID = Guid.Empty; 
                // Only one of the three IDs is filled, according to the selector's item type. The
                // other two stay empty when passed to Insert or Update.
                if (!_isUnknownCS)
                    switch (selectTarafHesabUserControl1.ItemType)
                    {
                        case SelectTarafHesabUserControl.ItemTypeEnum.CS:
                            sourceID = selectTarafHesabUserControl1.SelectedItemID;
                            break;
                        case SelectTarafHesabUserControl.ItemTypeEnum.Personnel:
                            personID = selectTarafHesabUserControl1.SelectedItemID;
                            break;
                        case SelectTarafHesabUserControl.ItemTypeEnum.Courier:
                            courierID = selectTarafHesabUserControl1.SelectedItemID;
                            break;
                    }

                // For a placeholder party, the source is always the stored ID, whatever the
                // selector holds.
                if (_isUnknownCS)
                {
                    sourceID = _unknownCS;
                }

                // Stops the save when the selector's ItemType matched none of the three cases, or
                // when the selected ID is empty.
                if (sourceID == Guid.Empty && personID == Guid.Empty && courierID == Guid.Empty)
                {
                    MyMessageBox.Show("لطفا طرف حساب را مشخص کنید", "مبدا نامشخص", MyMessageBoxIcon.Error);
                    return;
                }

                if (toolbar1.Mode == ToolbarMode.New)
                {
                    // The destination is always the selected cash box. The drawer total is not
                    // adjusted in this file for inserts; only edits and deletes call CashDocClass
                    // here.
                    mr = GetMoneyClass.Insert(sourceID, courierID, personID, (long)nebAmount.Value,
                        CashClass.SelectedCash, pccDate.CurrentDate, txtDescription.Text, true, 0, ref moneyCode);
                }

                // Edit mode is reached only through DoEdit(true), so the row belongs to this cash
                // box and the open cash document.
                if (toolbar1.Mode == ToolbarMode.Edit)
                {
                    // If the ID is empty, this read shows the select-document warning and nothing
                    // is updated.
                    if (SelectedRowID != Guid.Empty)
                    {
                        // Blocks an edit that would push the open drawer below zero. The new
                        // drawer total is the current balance plus the new amount minus the amount
                        // already counted. For example, a balance of 500, an old amount of 800 and
                        // a new amount of 200 give 500 + 200 - 800 = -100, so the edit is refused.
                        // A receipt from a closed cash document never touches the drawer, so it
                        // skips this check.
                        if (nebAccount.Value + nebAmount.Value - _oldAmount < 0 && _cashDocID == CashDocClass.CurrentCashDocID)
                        {
                            MyMessageBox.Show("در صورت انجام این عملیات صندوق بستانکار میشود!", "خطا", MyMessageBoxIcon.Error);
                            return;
                        }
                        // The destination passed is the selected cash box, which DoEdit(true)
                        // already matched against the row's destination.
                        mr = GetMoneyClass.Update(SelectedRowID, sourceID,
                            courierID, personID, (long)nebAmount.Value, CashClass.SelectedCash, pccDate.CurrentDate, txtDescription.Text);
                        // The grid is disabled in Edit mode, so the current row is still the one
                        // that DoEdit loaded.
                        moneyCode = exgrxWithNavigationUserControl1.ExtendedGridEXView.CurrentRow.Cells[GetMoneyClass.Fields.MoneyNumber.ToString()].Text;
                        if (mr.WorkProperly && _cashDocID == CashDocClass.CurrentCashDocID)
                        {
                            // Only the difference is applied, because the old amount is already in
                            // the drawer. Raising 800 to 1200 adds 400, and lowering 800 to 300
                            // passes -500.
                            CashDocClass.IncreaseAmount((long)nebAmount.Value - _oldAmount);
                        }
                    }
                }

                // The success path runs for both inserts and updates.
                if (mr.WorkProperly)
                {
                    if (print)
                    {
                        // Uses the picker's displayed text and applies the same date reordering as
                        // the print handler.
                        string date = pccDate.Text;

                        if (date.Length > 10) date = date.Substring(0, 10);

                        string[] arrdate = date.Split('/');

                        if (arrdate.Length == 3)
                            date = arrdate[2].PadLeft(2, '0') + '/' + arrdate[1].PadLeft(2, '0') + '/' + arrdate[0];

                        string refrenceString = "مبلغ (" +
                            nebAmount.RealText + ") ریال نقدی در تاریخ (" + date + ") دریافت گردید.";

                        if (SaleSettingsClass.PriceType == SaleSettingsClass.PriceTypeEnum.Toman)
                            refrenceString = refrenceString.Replace("ریال", "تومان");

                        // Same receipt layout as the print handler, but with the code from Insert
                        // or the grid and with the amount and date taken from the fields.
                        ValvoToUtilityClass.GetPayPrint
                            ("دریافت نقدی",
                            moneyCode,
                            DateTime.Now,
                            sourceID, personID,
                            courierID,
                            refrenceString, txtDescription.Text);
                    }
                    // The grid is refreshed before the text message is offered, and SetMode(Saved)
                    // then clears the fields.
                    toolbar1.RaiseRefreshEvent();
                    // The (Guid) cast throws when a cell is not a Guid. The empty catch then ends
                    // the search without moving.
                    try
                    {
                        // The new or edited row is located by ID after the refresh so the grid can
                        // keep the user on that record.
                        for (int i = 0; i < exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.RowCount; i++)
                            if ((Guid)exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.GetRow(i).Cells[GetMoneyClass.Fields.GetMoneyID.ToString()].Value == mr.InsertedRowID)
                            {
                                // Stops at the first row whose ID matches.
                                exgrxWithNavigationUserControl1.ExtendedGridEXView.MoveTo(i);
                                break;
                            }
                    }
                    catch
                    {
                        //bekhater exception hayee ke momkene dar natije-ye sefr shodaneh tedaad-e radif-ha va ya inke in id dar on nabashe sar nemizanim
                    }


                    // The balance text message is offered only for a customer or supplier source,
                    // and only when an SMS user name is configured. Staff and courier payers are
                    // never offered it.
                    if (sourceID != Guid.Empty && !String.IsNullOrEmpty(SMSSettingsClass.UserName))
                        if (MyMessageBox.Show("آیا مایل به ارسال پیامک مانده حساب میباشید؟", "ارسال پیام", MyMessageBoxButton.YesNo, MyMessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // The balance is fetched fresh after the save, with the final flag
                            // true, unlike the false used for the on-screen balance.
                            long reminderByReserve = 0;
                            String operatorState = string.Empty;
                            MoeinClass.GetReminderAccount(DBTables.CS, sourceID, ref reminderByReserve, ref operatorState, true);
                            // Sends the party ID with the balance and the state text just fetched.
                            MoeinClass.SendReminderAccount(sourceID, reminderByReserve, operatorState);
                        }

                    // Also resets _isUnknownCS and re-enables the grid. It runs after the text
                    // message prompt, so sourceID is still in use until then.
                    SetMode(ToolbarMode.Saved);
                }
                else
                    if (!String.IsNullOrEmpty(mr.Message))
                    MyMessageBox.Show(mr.Message, "خطا", MyMessageBoxIcon.Error);
                else
                    MyMessageBox.Show(ValvoTo.Properties.MyStrings.Default.SaveStopUnknownReason, "خطا", MyMessageBoxIcon.Error);


            }
        }

        /// <summary>
        /// This shows the current cash box and the drawer balance that the negative-balance check
        /// in Save compares against.
        /// </summary>
        private void RefreshCash()
        {
            txtCash.Text = CashClass.CurrentCashName;
            nebAccount.Value = CashDocClass.CurrentCashAmount;
        }

        /// <summary>
        /// Copies the current grid row into the fields and the shared state that Save and SetMode
        /// read. When setMode is true it first checks that the row belongs to this cash box and the
        /// open cash document, and switches to Edit mode only when both checks pass.
        /// </summary>
        private void DoEdit(bool setMode)
        {
            // Stays empty when there is no usable row, so a requested edit fails the ownership
            // check and shows its warning.
            Guid destinationID = Guid.Empty;
            // These are cleared before reading the row so that no value from a previously selected
            // row survives when the current row is empty.
            _cashDocID = Guid.Empty;
            _unknownCS = Guid.Empty;
            _isUnknownCS = false;
            if (exgrxWithNavigationUserControl1.ExtendedGridEXView.CurrentRow != null &&
                exgrxWithNavigationUserControl1.ExtendedGridEXView.CurrentRow.Table.Columns[GetMoneyClass.Fields.GetMoneyID.ToString()] != null)
            {
                SelectedRowID = new Guid(exgrxWithNavigationUserControl1.ExtendedGridEXView.CurrentRow.Cells[GetMoneyClass.Fields.GetMoneyID.ToString()].Value.ToString());
                destinationID = new Guid(exgrxWithNavigationUserControl1.ExtendedGridEXView.CurrentRow.Cells[GetMoneyClass.Fields.DestinationCash.ToString()].Value.ToString());
                _cashDocID = new Guid(exgrxWithNavigationUserControl1.ExtendedGridEXView.CurrentRow.Cells[GetMoneyClass.Fields.CashDocID.ToString()].Value.ToString());
            }
            else
                SelectedRowID = Guid.Empty;
            // When setMode is true, the user is asking to edit, so the row must belong to this
            // cash box and to the cash document that is still open. When it is false, the row is
            // only shown in the fields as a preview.
            if (setMode)
            {
                // Same ownership rule as Delete, but here a closed cash document blocks the edit,
                // while Delete only warns.
                if (destinationID == Guid.Empty || destinationID != CashClass.SelectedCash)
                {
                    MyMessageBox.Show("این سند مربوط به صندوق شما نمیباشد و شما مجاز به ویرایش آن نیستید", "هشدار", MyMessageBoxIcon.Warning);
                    return;
                }
                if (_cashDocID != CashDocClass.CurrentCashDocID)
                {
                    MyMessageBox.Show("صندوق مربوط به این سند بسته شده و شما مجاز به ویرایش آن نیستید", "هشدار", MyMessageBoxIcon.Warning);
                    return;
                }
            }

            if (SelectedRowID != Guid.Empty)
            {
                // Row cells that are not a Guid, such as empty database values, leave these IDs
                // empty.
                Guid sourceID = Guid.Empty, personID = Guid.Empty;
                if (exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[GetMoneyClass.Fields.CSID.ToString()].Value is Guid)
                    sourceID = (Guid)exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[GetMoneyClass.Fields.CSID.ToString()].Value;
                // These shared placeholder parties cannot be picked again in the selector. Save
                // takes them from _unknownCS, and Edit mode locks the selector.
                if (sourceID == ValvoTo.Classes.Global.BaseObjects.UnKnownSupplierID || sourceID == ValvoTo.Classes.Global.BaseObjects.RegularCustomerID || sourceID == ValvoTo.Classes.Global.BaseObjects.KioskCustomerID)
                {
                    _isUnknownCS = true;
                    _unknownCS = sourceID;
                }
                // Staff and courier IDs are read the same way as the CSID cell.
                if (exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[GetMoneyClass.Fields.PersonnelID.ToString()].Value is Guid)
                    personID = (Guid)exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[GetMoneyClass.Fields.PersonnelID.ToString()].Value;
                Guid courierID = Guid.Empty;
                if (exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[GetMoneyClass.Fields.CourierID.ToString()].Value is Guid)
                    courierID = (Guid)exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[GetMoneyClass.Fields.CourierID.ToString()].Value;




                // At most one of these IDs is expected per row. If several were set, the last
                // LoadItem call would decide what the selector shows.
                if (sourceID != Guid.Empty)
                    selectTarafHesabUserControl1.LoadItem(
                        sourceID,
                        SelectTarafHesabUserControl.ItemTypeEnum.CS);
                if (personID != Guid.Empty)
                    selectTarafHesabUserControl1.LoadItem(
                        personID,
                        SelectTarafHesabUserControl.ItemTypeEnum.Personnel);

                if (courierID != Guid.Empty)
                    selectTarafHesabUserControl1.LoadItem(
                        courierID,
                        SelectTarafHesabUserControl.ItemTypeEnum.Courier);

                // Called directly so the balance boxes follow the party just loaded.
                AfterSelectTarafHesab();

                nebAmount.Text = exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[GetMoneyClass.Fields.Amount.ToString()].Value.ToString();
                // The stored amount is kept so that Save can work out the drawer delta and the
                // negative-balance check.
                _oldAmount = (long)nebAmount.Value;
                // The stored date is read through Value.ToString() and treated as Persian date
                // text.
                string date = exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[GetMoneyClass.Fields.Date.ToString()].Value.ToString();
                // Starts at the current time and is passed by ref for the conversion to overwrite.
                DateTime day = DateTime.Now;
                ConvertDate.ConvertPersianDateToDominiDate(date, ref day);
                pccDate.CurrentDate = day;
                // An empty database value gives an empty description, because DBNull.ToString()
                // returns an empty string.
                txtDescription.Text = exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[GetMoneyClass.Fields.Description.ToString()].Value.ToString();
                // A preview never changes the mode, so the panel keeps its enabled or disabled
                // state.
                if (setMode)
                    SetMode(ToolbarMode.Edit);
            }
        }

        /// <summary>
        /// Fills both balance boxes and state labels for the party in the selector, asking the
        /// table that matches its ItemType.
        /// </summary>
        private void AfterSelectTarafHesab()
        {
            // This is skipped while the grid reloads, so balances are not fetched for rows that
            // pass by during the reload.
            if (!_bRaiseEvents)
                return;

            // current reminder of selected third party 
            if (selectTarafHesabUserControl1.SelectedItemID != Guid.Empty)
            {
                long reminderAccount = 0; string operatorState = string.Empty;
                // Defaults to the CS table if ItemType matches none of the cases.
                DBTables table = DBTables.CS;
                switch (selectTarafHesabUserControl1.ItemType)
                {
                    case SelectTarafHesabUserControl.ItemTypeEnum.CS:
                        table = DBTables.CS;
                        break;
                    case SelectTarafHesabUserControl.ItemTypeEnum.Courier:
                        table = DBTables.Courier;
                        break;
                    case SelectTarafHesabUserControl.ItemTypeEnum.Personnel:
                        table = DBTables.Personnel;
                        break;
                }
                // The balance comes back signed in reminderAccount, and the state text comes back
                // in operatorState.
                MoeinClass.GetReminderAccount(table, selectTarafHesabUserControl1.SelectedItemID, ref reminderAccount, ref operatorState, false);

                // The box loses the sign. The direction is shown by the state text beside it.
                nebReminderCSAccount.Text = Math.Abs(reminderAccount).ToString();
                lblReminderState.Text = operatorState;


                // Called with the selected ID whatever the item type, including staff and
                // couriers.
                long chequeAmount = CSClass.Get_GetChequeAmount(selectTarafHesabUserControl1.SelectedItemID);
                // Only the cheque figure sees the clamped value. The plain balance box above
                // already shows the unclamped absolute value. For example, a balance of -500 with
                // 300 in cheques gives 0 + 300 = 300 (debtor), while the first box shows 500. A
                // balance of 200 with 300 in cheques gives 500.
                if (reminderAccount < 0)//zaman ha masalan bedehkaar ast ama chequ ie darad mojodi bish az mizan taqir mikonad
                    reminderAccount = 0;
                long reminderWithCheque = reminderAccount + chequeAmount;
                nebReminderCSAccountWithCheque.Text = Math.Abs(reminderWithCheque).ToString();
                // After the clamp, a negative total is possible only when chequeAmount is
                // negative. The three tests do not overlap, so exactly one label text is set.
                if (reminderWithCheque < 0)
                    lblReminderStateWithCheque.Text = ValvoTo.Properties.MyStrings.Default.Creditor;
                if (reminderWithCheque == 0)
                    lblReminderStateWithCheque.Text = ValvoTo.Properties.MyStrings.Default.Settle;
                if (reminderWithCheque > 0)
                    lblReminderStateWithCheque.Text = ValvoTo.Properties.MyStrings.Default.Debtor;
            }
            else
            {
                // When no party is selected, both balance boxes show zero and both state labels
                // show "---".
                nebReminderCSAccount.Value = nebReminderCSAccountWithCheque.Value = 0;
                lblReminderState.Text = lblReminderStateWithCheque.Text = "---";
            }
        }

        /// <summary>
        /// Runs its checks in order and stops at the first failure, which shows one message and
        /// returns false. Save then does nothing more.
        /// </summary>
        private bool AllowSave()
        {
            // Nothing can be saved into an inactive accounting year.
            if (!AccountYearClass.Active)
            {
                MyMessageBox.Show("این سال مالی غیر فعال میباشد و ثبت سند در آن غیر مجاز است", "هشدار", MyMessageBoxIcon.Error);
                return false;
            }
            // Placeholder rows skip the selector check because their party comes from _unknownCS.
            if (!_isUnknownCS && selectTarafHesabUserControl1.SelectedItemID == Guid.Empty)
            {
                MyMessageBox.Show("لطفا طرف حساب را مشخص کنید", "مبدا نامشخص", MyMessageBoxIcon.Error);
                return false;
            }
            // A placeholder party with no stored ID is rejected here, even though the selector
            // check above is skipped for it.
            if (_isUnknownCS && _unknownCS == Guid.Empty)
            {
                MyMessageBox.Show("لطفا طرف حساب را مشخص کنید", "مقصد نامشخص", MyMessageBoxIcon.Error);
                return false;
            }

            // A zero amount is refused. Together with the drawer check, this means an edit cannot
            // empty a receipt.
            if (nebAmount.Value == 0)
            {
                MyMessageBox.Show(MyStrings.Default.PleaseFillTextBox, MyStrings.Default.ValuesIsNull, MyMessageBoxIcon.Warning);
                return false;
            }

            // Dates before the cash opening date are rejected only for new receipts, so existing
            // receipts keep their stored date when edited. Dates in the future are always
            // rejected.
            if (pccDate.CurrentDate.Date < _openDate.Date && toolbar1.Mode != ToolbarMode.Edit)
            {
                MyMessageBox.Show("تاریخ باید بعد از باز شدن صندوق باشد", "تاریخ غیر مجاز", MyMessageBoxIcon.Error);
                return false;
            }

            // Compared by date only, so any time today is accepted.
            if (pccDate.CurrentDate.Date > DateTime.Now.Date)
            {
                MyMessageBox.Show("تاریخ بزرگتر از تاریخ فعلی میباشد!", "تاریخ غیر مجاز", MyMessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sets the toolbar mode, then enables or locks the entry panel, selector and grid. New and
        /// the four resting modes also clear the fields, while Edit keeps what DoEdit loaded.
        /// </summary>
        private void SetMode(ToolbarMode toolbarMode)
        {
            // The toolbar mode is set before anything else, because Save later reads toolbar1.Mode
            // to choose between insert and update.
            toolbar1.Mode = toolbarMode;
            bool clearControl = false;
            switch (toolbarMode)
            {
                // The grid is disabled while a receipt is being entered so that a selection change
                // cannot run DoEdit and overwrite the fields.
                case ToolbarMode.New:
                    clearControl = true;
                    pnlControl.Enabled = true;
                    selectTarafHesabUserControl1.Focus();
                    // New mode disables Edit, and Edit mode disables New, so only one kind of
                    // entry is active at a time.
                    toolbar1.EditButtonEnabled = false;
                    exgrxWithNavigationUserControl1.Enabled = false;
                    selectTarafHesabUserControl1.Enabled = true;
                    break;

                // The fields are not cleared in this case, because they hold the row that DoEdit
                // just loaded.
                case ToolbarMode.Edit:
                    pnlControl.Enabled = true;
                    selectTarafHesabUserControl1.Focus();
                    toolbar1.NewButtonEnabled = false;
                    exgrxWithNavigationUserControl1.Enabled = false;
                    // A placeholder party cannot be changed. The selector is locked so that Save
                    // keeps _unknownCS.
                    if (_isUnknownCS)
                    {
                        selectTarafHesabUserControl1.Enabled = false;
                    }
                    else
                    {
                        selectTarafHesabUserControl1.Enabled = true;
                    }
                    break;

                // The resting modes lock the panel and return control to the grid.
                case ToolbarMode.None:
                case ToolbarMode.Cancel:
                case ToolbarMode.Delete:
                case ToolbarMode.Saved:
                    clearControl = true;
                    pnlControl.Enabled = false;
                    toolbar1.EditButtonEnabled = true;
                    exgrxWithNavigationUserControl1.Enabled = true;
                    break;
            }
            // Only the direct children of pnlControl and grpSource are cleared. The cash name and
            // drawer balance in grpDestination are left in place.
            if (clearControl)
            {
                // The placeholder flag is reset so that a new receipt cannot inherit the previous
                // row's party.
                _isUnknownCS = false;
                // A cleared form starts with the current date, which AllowSave then accepts for
                // new receipts.
                pccDate.CurrentDate = DateTime.Now;
                // The selector is cleared explicitly. The balance boxes are emptied by the loop
                // below.
                selectTarafHesabUserControl1.Clear();
                // Only text and number boxes and combo boxes are matched. Labels such as the two
                // balance state labels keep their last text.
                foreach (Control ctrl in pnlControl.Controls)
                {
                    if (ctrl is MyTextBoxUserControl || ctrl is MyNumberEditBoxUserControl)
                        ctrl.Text = String.Empty;
                    if (ctrl is MyComboBoxUserControl)
                        (ctrl as MyComboBoxUserControl).SelectedIndex = -1;
                }

                foreach (Control ctrl in grpSource.Controls)
                {
                    if (ctrl is MyTextBoxUserControl || ctrl is MyNumberEditBoxUserControl)
                        ctrl.Text = String.Empty;
                    if (ctrl is MyComboBoxUserControl)
                        (ctrl as MyComboBoxUserControl).SelectedIndex = -1;
                }
            }
        }
        #endregion

        #region Designer
        /// <summary>
        /// Disposes the designer container when present, then lets the base class finish disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the toolbar at the top, panel2 holding the entry panel, a splitter,
        /// and the grid panel filling the rest. It wires the toolbar, selector, panel2 resize and
        /// Load handlers, while the grid handlers are wired in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GetMoneyUserControl));
            this.panel1 = new System.Windows.Forms.Panel();
            this.exgrxWithNavigationUserControl1 = new ValvoTo.UserControls.Global.EXGRXWithNavigationUserControl();
            this.lblNotPermissionForUsers = new System.Windows.Forms.Label();
            this.splitter = new System.Windows.Forms.Splitter();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pnlControl = new System.Windows.Forms.Panel();
            this.lblDate = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.grpDestination = new Janus.Windows.EditControls.UIGroupBox();
            this.txtCash = new ValvoTo.UserControls.Engin.MyTextBoxUserControl();
            this.nebAccount = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.grpSource = new Janus.Windows.EditControls.UIGroupBox();
            this.nebReminderCSAccountWithCheque = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.lblReminderStateWithCheque = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.nebReminderCSAccount = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.lblReminderState = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.selectTarafHesabUserControl1 = new ValvoTo.UserControls.Global.SelectTarafHesabUserControl();
            this.label15 = new System.Windows.Forms.Label();
            this.txtDescription = new ValvoTo.UserControls.Engin.MyTextBoxUserControl();
            this.pccDate = new ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo();
            this.nebAmount = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.label11 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblWall = new System.Windows.Forms.Label();
            this.toolbar1 = new ValvoTo.UserControls.Global.ToolbarUserControl();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnlControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpDestination)).BeginInit();
            this.grpDestination.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpSource)).BeginInit();
            this.grpSource.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.exgrxWithNavigationUserControl1);
            this.panel1.Controls.Add(this.lblNotPermissionForUsers);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 210);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(896, 290);
            this.panel1.TabIndex = 6;
            // 
            // exgrxWithNavigationUserControl1
            // 
            this.exgrxWithNavigationUserControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.exgrxWithNavigationUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exgrxWithNavigationUserControl1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.exgrxWithNavigationUserControl1.Location = new System.Drawing.Point(0, 0);
            this.exgrxWithNavigationUserControl1.Name = "exgrxWithNavigationUserControl1";
            this.exgrxWithNavigationUserControl1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.exgrxWithNavigationUserControl1.Size = new System.Drawing.Size(896, 290);
            this.exgrxWithNavigationUserControl1.TabIndex = 12;
            // 
            // lblNotPermissionForUsers
            // 
            this.lblNotPermissionForUsers.BackColor = System.Drawing.Color.White;
            this.lblNotPermissionForUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNotPermissionForUsers.Location = new System.Drawing.Point(0, 0);
            this.lblNotPermissionForUsers.Name = "lblNotPermissionForUsers";
            this.lblNotPermissionForUsers.Size = new System.Drawing.Size(896, 290);
            this.lblNotPermissionForUsers.TabIndex = 11;
            this.lblNotPermissionForUsers.Text = "شما اجازه دیدن اسناد نقدی را ندارید";
            this.lblNotPermissionForUsers.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNotPermissionForUsers.Visible = false;
            // 
            // splitter
            // 
            this.splitter.BackColor = System.Drawing.Color.Silver;
            this.splitter.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter.Location = new System.Drawing.Point(0, 207);
            this.splitter.Name = "splitter";
            this.splitter.Size = new System.Drawing.Size(896, 3);
            this.splitter.TabIndex = 8;
            this.splitter.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.Controls.Add(this.pnlControl);
            this.panel2.Controls.Add(this.lblWall);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 37);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(896, 170);
            this.panel2.TabIndex = 7;
            this.panel2.SizeChanged += new System.EventHandler(this.panel2_SizeChanged);
            // 
            // pnlControl
            // 
            this.pnlControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlControl.Controls.Add(this.lblDate);
            this.pnlControl.Controls.Add(this.label5);
            this.pnlControl.Controls.Add(this.grpDestination);
            this.pnlControl.Controls.Add(this.grpSource);
            this.pnlControl.Controls.Add(this.label15);
            this.pnlControl.Controls.Add(this.txtDescription);
            this.pnlControl.Controls.Add(this.pccDate);
            this.pnlControl.Controls.Add(this.nebAmount);
            this.pnlControl.Controls.Add(this.label11);
            this.pnlControl.Controls.Add(this.label2);
            this.pnlControl.Location = new System.Drawing.Point(36, 3);
            this.pnlControl.Name = "pnlControl";
            this.pnlControl.Size = new System.Drawing.Size(856, 165);
            this.pnlControl.TabIndex = 2;
            // 
            // lblDate
            // 
            this.lblDate.Location = new System.Drawing.Point(20, 85);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(103, 13);
            this.lblDate.TabIndex = 37;
            this.lblDate.Text = "---";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(123, 85);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(109, 13);
            this.label5.TabIndex = 36;
            this.label5.Text = "تاریخ باز شدن صندوق:";
            // 
            // grpDestination
            // 
            this.grpDestination.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.grpDestination.Controls.Add(this.txtCash);
            this.grpDestination.Controls.Add(this.nebAccount);
            this.grpDestination.Controls.Add(this.label3);
            this.grpDestination.Controls.Add(this.label1);
            this.grpDestination.Location = new System.Drawing.Point(236, 6);
            this.grpDestination.Name = "grpDestination";
            this.grpDestination.Size = new System.Drawing.Size(205, 151);
            this.grpDestination.TabIndex = 1;
            this.grpDestination.Text = "مقصد";
            this.grpDestination.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2010;
            // 
            // txtCash
            // 
            this.txtCash.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCash.ChangeFocusOnEnter = true;
            this.txtCash.IsEnglishBox = false;
            this.txtCash.IsForce = false;
            this.txtCash.Location = new System.Drawing.Point(20, 24);
            this.txtCash.Name = "txtCash";
            this.txtCash.Property = null;
            this.txtCash.ReadOnly = true;
            this.txtCash.Size = new System.Drawing.Size(132, 21);
            this.txtCash.TabIndex = 0;
            // 
            // nebAccount
            // 
            this.nebAccount.AllowDot = false;
            this.nebAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebAccount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.nebAccount.IsForce = false;
            this.nebAccount.IsNumber = false;
            this.nebAccount.IsPhone = false;
            this.nebAccount.Location = new System.Drawing.Point(20, 53);
            this.nebAccount.MaxLength = 30;
            this.nebAccount.Name = "nebAccount";
            this.nebAccount.Property = null;
            this.nebAccount.RaiseEvent = true;
            this.nebAccount.ReadOnly = true;
            this.nebAccount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebAccount.Size = new System.Drawing.Size(132, 21);
            this.nebAccount.TabIndex = 1;
            this.nebAccount.Text = "0";
            this.nebAccount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebAccount.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(154, 57);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 13);
            this.label3.TabIndex = 42;
            this.label3.Text = "موجودی:";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(154, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 13);
            this.label1.TabIndex = 40;
            this.label1.Text = "صندوق:";
            // 
            // grpSource
            // 
            this.grpSource.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpSource.Controls.Add(this.selectTarafHesabUserControl1);
            this.grpSource.Controls.Add(this.nebReminderCSAccountWithCheque);
            this.grpSource.Controls.Add(this.lblReminderStateWithCheque);
            this.grpSource.Controls.Add(this.label4);
            this.grpSource.Controls.Add(this.nebReminderCSAccount);
            this.grpSource.Controls.Add(this.lblReminderState);
            this.grpSource.Controls.Add(this.label18);
            this.grpSource.Location = new System.Drawing.Point(447, 6);
            this.grpSource.Name = "grpSource";
            this.grpSource.Size = new System.Drawing.Size(398, 151);
            this.grpSource.TabIndex = 0;
            this.grpSource.Text = "طرف حساب";
            this.grpSource.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2010;
            // 
            // nebReminderCSAccountWithCheque
            // 
            this.nebReminderCSAccountWithCheque.AllowDot = false;
            this.nebReminderCSAccountWithCheque.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebReminderCSAccountWithCheque.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.nebReminderCSAccountWithCheque.ForeColor = System.Drawing.Color.Black;
            this.nebReminderCSAccountWithCheque.IsForce = false;
            this.nebReminderCSAccountWithCheque.IsNumber = false;
            this.nebReminderCSAccountWithCheque.IsPhone = false;
            this.nebReminderCSAccountWithCheque.Location = new System.Drawing.Point(153, 111);
            this.nebReminderCSAccountWithCheque.MaxLength = 30;
            this.nebReminderCSAccountWithCheque.Name = "nebReminderCSAccountWithCheque";
            this.nebReminderCSAccountWithCheque.Property = null;
            this.nebReminderCSAccountWithCheque.RaiseEvent = true;
            this.nebReminderCSAccountWithCheque.ReadOnly = true;
            this.nebReminderCSAccountWithCheque.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebReminderCSAccountWithCheque.Size = new System.Drawing.Size(138, 21);
            this.nebReminderCSAccountWithCheque.TabIndex = 3;
            this.nebReminderCSAccountWithCheque.Text = "0";
            this.nebReminderCSAccountWithCheque.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebReminderCSAccountWithCheque.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // lblReminderStateWithCheque
            // 
            this.lblReminderStateWithCheque.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblReminderStateWithCheque.Location = new System.Drawing.Point(92, 115);
            this.lblReminderStateWithCheque.Name = "lblReminderStateWithCheque";
            this.lblReminderStateWithCheque.Size = new System.Drawing.Size(55, 15);
            this.lblReminderStateWithCheque.TabIndex = 278;
            this.lblReminderStateWithCheque.Text = "---";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(297, 115);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(66, 13);
            this.label4.TabIndex = 277;
            this.label4.Text = "مانده + چک:";
            // 
            // nebReminderCSAccount
            // 
            this.nebReminderCSAccount.AllowDot = false;
            this.nebReminderCSAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebReminderCSAccount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.nebReminderCSAccount.ForeColor = System.Drawing.Color.Black;
            this.nebReminderCSAccount.IsForce = false;
            this.nebReminderCSAccount.IsNumber = false;
            this.nebReminderCSAccount.IsPhone = false;
            this.nebReminderCSAccount.Location = new System.Drawing.Point(153, 84);
            this.nebReminderCSAccount.MaxLength = 30;
            this.nebReminderCSAccount.Name = "nebReminderCSAccount";
            this.nebReminderCSAccount.Property = null;
            this.nebReminderCSAccount.RaiseEvent = true;
            this.nebReminderCSAccount.ReadOnly = true;
            this.nebReminderCSAccount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebReminderCSAccount.Size = new System.Drawing.Size(138, 21);
            this.nebReminderCSAccount.TabIndex = 2;
            this.nebReminderCSAccount.Text = "0";
            this.nebReminderCSAccount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebReminderCSAccount.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // lblReminderState
            // 
            this.lblReminderState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblReminderState.Location = new System.Drawing.Point(95, 88);
            this.lblReminderState.Name = "lblReminderState";
            this.lblReminderState.Size = new System.Drawing.Size(52, 15);
            this.lblReminderState.TabIndex = 57;
            this.lblReminderState.Text = "---";
            // 
            // label18
            // 
            this.label18.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(297, 88);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(68, 13);
            this.label18.TabIndex = 56;
            this.label18.Text = "مانده حساب:";
            // 
            // selectTarafHesabUserControl1
            // 
            this.selectTarafHesabUserControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.selectTarafHesabUserControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.selectTarafHesabUserControl1.CheckActivity = true;
            this.selectTarafHesabUserControl1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.selectTarafHesabUserControl1.ItemType = ValvoTo.UserControls.Global.SelectTarafHesabUserControl.ItemTypeEnum.CS;
            this.selectTarafHesabUserControl1.JustCS = false;
            this.selectTarafHesabUserControl1.Location = new System.Drawing.Point(6, 24);
            this.selectTarafHesabUserControl1.Name = "selectTarafHesabUserControl1";
            this.selectTarafHesabUserControl1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.selectTarafHesabUserControl1.SelectedItemID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.selectTarafHesabUserControl1.ShowAccounts = false;
            this.selectTarafHesabUserControl1.Size = new System.Drawing.Size(388, 57);
            this.selectTarafHesabUserControl1.TabIndex = 279;
            this.selectTarafHesabUserControl1.SelectedIndexChange += new ValvoTo.UserControls.Global.SelectedIndexChangeEventHandler(this.selectTarafHesabUserControl1_SelectedIndexChange);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(181, 107);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(51, 13);
            this.label15.TabIndex = 35;
            this.label15.Text = "توضیحات:";
            // 
            // txtDescription
            // 
            this.txtDescription.ChangeFocusOnEnter = true;
            this.txtDescription.IsEnglishBox = false;
            this.txtDescription.IsForce = false;
            this.txtDescription.Location = new System.Drawing.Point(25, 104);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Property = null;
            this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescription.Size = new System.Drawing.Size(150, 43);
            this.txtDescription.TabIndex = 4;
            // 
            // pccDate
            // 
            this.pccDate.CurrentDate = new System.DateTime(2012, 12, 25, 10, 10, 40, 0);
            this.pccDate.FormDayColor = System.Drawing.Color.Empty;
            this.pccDate.FormWeekColor = System.Drawing.Color.Empty;
            this.pccDate.Location = new System.Drawing.Point(25, 58);
            this.pccDate.MaximumSize = new System.Drawing.Size(873, 20);
            this.pccDate.MinimumSize = new System.Drawing.Size(130, 20);
            this.pccDate.Name = "pccDate";
            this.pccDate.Property = null;
            this.pccDate.Size = new System.Drawing.Size(150, 20);
            this.pccDate.TabIndex = 3;
            // 
            // nebAmount
            // 
            this.nebAmount.AllowDot = false;
            this.nebAmount.IsForce = true;
            this.nebAmount.IsNumber = false;
            this.nebAmount.IsPhone = false;
            this.nebAmount.Location = new System.Drawing.Point(25, 30);
            this.nebAmount.MaxLength = 30;
            this.nebAmount.Name = "nebAmount";
            this.nebAmount.Property = null;
            this.nebAmount.RaiseEvent = true;
            this.nebAmount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebAmount.Size = new System.Drawing.Size(150, 21);
            this.nebAmount.TabIndex = 2;
            this.nebAmount.Text = "0";
            this.nebAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebAmount.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(181, 60);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(32, 13);
            this.label11.TabIndex = 11;
            this.label11.Text = "تاریخ:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(181, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(31, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "مبلغ:";
            // 
            // lblWall
            // 
            this.lblWall.BackColor = System.Drawing.Color.Transparent;
            this.lblWall.Location = new System.Drawing.Point(33, 7);
            this.lblWall.Name = "lblWall";
            this.lblWall.Size = new System.Drawing.Size(858, 140);
            this.lblWall.TabIndex = 7;
            // 
            // toolbar1
            // 
            this.toolbar1.AllowExit = false;
            this.toolbar1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.toolbar1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolbar1.BackgroundImage")));
            this.toolbar1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolbar1.CancelButtonEnabled = false;
            this.toolbar1.CancelButtonVisible = true;
            this.toolbar1.DeleteButtonEnabled = true;
            this.toolbar1.DeleteButtonVisible = true;
            this.toolbar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.toolbar1.EditButtonEnabled = true;
            this.toolbar1.EditButtonVisible = true;
            this.toolbar1.ExitButtonVisible = true;
            this.toolbar1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.toolbar1.FullScreenButtonVisible = true;
            this.toolbar1.HelpButtonVisible = true;
            this.toolbar1.Location = new System.Drawing.Point(0, 0);
            this.toolbar1.Mode = ValvoTo.UserControls.Global.ToolbarMode.None;
            this.toolbar1.Name = "toolbar1";
            this.toolbar1.NewButtonEnabled = true;
            this.toolbar1.NewButtonVisible = true;
            this.toolbar1.PrintButtonVisible = true;
            this.toolbar1.PrintToolTipText = "چاپ رسید";
            this.toolbar1.RaiseLoadEvent = true;
            this.toolbar1.RefreshButtonEnabled = true;
            this.toolbar1.RefreshButtonVisible = true;
            this.toolbar1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.toolbar1.SaveAndPrintButtonEnabled = true;
            this.toolbar1.SaveAndPrintButtonVisible = true;
            this.toolbar1.SaveButtonEnabled = true;
            this.toolbar1.SaveButtonVisible = true;
            this.toolbar1.SearchButtonVisible = true;
            this.toolbar1.SettingsButtonVisible = false;
            this.toolbar1.ShortCutButtonVisible = true;
            this.toolbar1.ShowPanelButtonVisible = false;
            this.toolbar1.Size = new System.Drawing.Size(896, 37);
            this.toolbar1.TabIndex = 0;
            this.toolbar1.NewButtonClick += new ValvoTo.UserControls.Global.NewEventHandler(this.toolbar1_NewButtonClick);
            this.toolbar1.EditButtonClick += new ValvoTo.UserControls.Global.EditEventHandler(this.toolbar1_EditButtonClick);
            this.toolbar1.CancelButtonClick += new ValvoTo.UserControls.Global.CancelEventHandler(this.toolbar1_CancelButtonClick);
            this.toolbar1.DeleteButtonClick += new ValvoTo.UserControls.Global.DeleteEventHandler(this.toolbar1_DeleteButtonClick);
            this.toolbar1.SaveButtonClick += new ValvoTo.UserControls.Global.SaveEventHandler(this.toolbar1_SaveButtonClick);
            this.toolbar1.SaveAndPrintButtonClick += new ValvoTo.UserControls.Global.SaveAndPrintEventHandler(this.toolbar1_SaveAndPrintButtonClick);
            this.toolbar1.RefreshButtonClick += new ValvoTo.UserControls.Global.RefreshEventHandler(this.toolbar1_RefreshButtonClick);
            this.toolbar1.PrintButtonClick += new ValvoTo.UserControls.Global.PrintEventHandler(this.toolbar1_PrintButtonClick);
            this.toolbar1.ExitButtonClick += new ValvoTo.UserControls.Global.ExitEventHandler(this.toolbar1_ExitButtonClick);
            this.toolbar1.HelpButtonClick += new ValvoTo.UserControls.Global.HelpEventHandler(this.toolbar1_HelpButtonClick);
            this.toolbar1.SearchButtonClick += new ValvoTo.UserControls.Global.SearchEventHandler(this.toolbar1_SearchButtonClick);
            // 
            // GetMoneyUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.splitter);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.toolbar1);
            this.Name = "GetMoneyUserControl";
            this.Size = new System.Drawing.Size(896, 500);
            this.Load += new System.EventHandler(this.GetMoneyUserControl_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.pnlControl.ResumeLayout(false);
            this.pnlControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpDestination)).EndInit();
            this.grpDestination.ResumeLayout(false);
            this.grpDestination.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpSource)).EndInit();
            this.grpSource.ResumeLayout(false);
            this.grpSource.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
