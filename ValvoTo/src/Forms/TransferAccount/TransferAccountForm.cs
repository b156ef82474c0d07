/*
 * Records a transfer between two accounting parties. The user picks a debited source and a
 * credited destination, sees each one's current balance, enters an amount and a description, and
 * the form saves a transfer document through TransferAccountDocClass.Insert. Each picker's
 * SelectedIndexChange event runs a handler that looks up the balance with
 * MoeinClass.GetReminderAccount, using the table that matches the picker's item type. The transfer
 * button validates the inputs, inserts the document and then runs both handlers again. A static
 * field keeps a single open instance, and the toolbar's AllowExit flag decides whether a close is
 * allowed.
 */
using System;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Moein;
using Janus.Windows.UI;
using Janus.Windows.UI.Dock;
using ValvoTo.Classes.TransferAccount;
using ValvoTo.UserControls.Engin;
using System.Windows.Forms;
using System.Drawing;
using Janus.Windows.EditControls;
using Janus.Windows.GridEX;
using MyMessageBoxNamespace;

namespace ValvoTo.Forms.TransferAccount
{
    /// <summary>
    /// Derives from the shared ForInheritForm base. Everything on the form is built and wired in
    /// InitializeComponent, and the handlers below react to the toolbar, the two pickers and the
    /// transfer button.
    /// </summary>
    public class TransferAccountForm : Global.ForInheritForm
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Hosts the refresh, help and exit buttons. Its AllowExit flag, which starts at false, is
        /// read by FormClosing to decide whether a close goes ahead.
        /// </summary>
        private UserControls.Global.ToolbarUserControl toolbar1;
        /// <summary>
        /// A read-only box holding the absolute value of the source balance. The sign is dropped
        /// here, and the balance type is shown in lblSourceCSState.
        /// </summary>
        private MyNumberEditBoxUserControl nebReminderSourceCS;
        /// <summary>
        /// Shows the balance type text that GetReminderAccount returns. It reads "/---" after the
        /// selection is cleared and "---" before the first selection.
        /// </summary>
        private System.Windows.Forms.Label lblSourceCSState;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private MyNumberEditBoxUserControl nebReminderDestinationCS;
        private System.Windows.Forms.Label lblDestinationCSState;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// The transfer amount. AllowDot is false, and the value must be above zero before Insert
        /// is called, where it is cast to long.
        /// </summary>
        private MyNumberEditBoxUserControl nebAmount;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label20;
        private MyTextBoxUserControl txtDescription;
        private UIButton btnTransfer;
        /// <summary>
        /// The debited side. Its SelectedIndexChange event is wired to
        /// lstSourceCS_SelectedIndexChange, and its ItemType chooses both the balance table and the
        /// ObjectType passed to Insert.
        /// </summary>
        private UserControls.Global.SelectTarafHesabUserControl lstSourceCS;
        /// <summary>
        /// The credited side, handled in the same way as lstSourceCS through
        /// lstDestinationCS_SelectedIndexChange.
        /// </summary>
        private UserControls.Global.SelectTarafHesabUserControl lstDestinationCS;

        #region Constructor

        /// <summary>
        /// Shared by every caller of Constructor. Constructor sets it and OnClosed sets it back to
        /// null, so at most one tracked form exists at a time.
        /// </summary>
        private static TransferAccountForm _transferAccountFormInstance;

        /// <summary>
        /// A form built by calling this constructor directly is not stored in
        /// _transferAccountFormInstance, so Constructor will not return it later.
        /// </summary>
        public TransferAccountForm()
        {
            // Must run before any handler, because every control field is null until
            // InitializeComponent creates it.
            InitializeComponent();
        }

        /// <summary>
        /// Single-instance access: the first call creates the form and later calls only activate
        /// the existing one, so the caller must still show it. OnClosed clears the field, so the
        /// next call after a close builds a new form.
        /// </summary>
        public static TransferAccountForm Constructor()
        {
            if (_transferAccountFormInstance == null)
            {
                _transferAccountFormInstance = new TransferAccountForm();
            }
            else
            {
                _transferAccountFormInstance.Activate();
            }
            return _transferAccountFormInstance;
        }

        #endregion

        #region Control Events

        #region Form Events

        /// <summary>
        /// The toolbar refresh runs first. Both pickers are then allowed to list detail accounts as
        /// well as parties.
        /// </summary>
        private void TransferAccountForm_Load(object sender, EventArgs e)
        {
            toolbar1.RaiseRefreshEvent();

            lstSourceCS.ShowAccounts = true;                   // امکان نمایش حساب-تفصیلی
            lstDestinationCS.ShowAccounts = true;
        }

        #endregion

        #region Toolbar Events

        /// <summary>
        /// Refresh only resets the toolbar mode. It does not reload the balances.
        /// </summary>
        private void toolbar1_RefreshButtonClick(object obj, EventArgs e)
        {
            // ToolbarMode.None is also the value the designer sets, so a refresh returns the
            // toolbar to its starting state.
            toolbar1.Mode = ToolbarMode.None;
        }

        private void toolbar1_HelpButtonClick(object obj, EventArgs e)
        {
            // Each click opens a new, non-modal help window.
            Help.TransferAccountHelpForm helpForm = new ValvoTo.Forms.Help.TransferAccountHelpForm();
            helpForm.Show();
        }

        private void toolbar1_ExitButtonClick(object obj, EventArgs e)
        {
            // Close raises FormClosing, which can cancel the close while toolbar1.AllowExit is
            // false.
            Close();
        }

        #endregion

        /// <summary>
        /// When false, both selection handlers return at once and the balance boxes are left
        /// unchanged.
        /// </summary>
        private bool _bRaiseEvents = true;

        /// <summary>
        /// Loads the balance of the selected source party from the table that matches its item
        /// type. An empty ID resets the box to 0 and the label to "/---".
        /// </summary>
        private void lstSourceCS_SelectedIndexChange()
        {
            if (!_bRaiseEvents)
            {
                return;
            }

            // Guid.Empty is the designer's starting value for SelectedItemID and means nothing is
            // selected.
            if (lstSourceCS.SelectedItemID != Guid.Empty)
            {
                // An item type that matches no branch leaves the balance at 0 and the label empty.
                var reminder = 0L;
                var reminderType = string.Empty;
                // These are separate if statements, but ItemType holds one value, so at most one
                // branch runs. Each branch passes false as the last argument. For example, a
                // Courier selection reads from DBTables.Courier.
                if (lstSourceCS.ItemType == UserControls.Global.SelectTarafHesabUserControl.ItemTypeEnum.CS)
                {
                    MoeinClass.GetReminderAccount(DBTables.CS, lstSourceCS.SelectedItemID, ref reminder, ref reminderType, false);
                }

                if (lstSourceCS.ItemType == UserControls.Global.SelectTarafHesabUserControl.ItemTypeEnum.Personnel)
                {
                    MoeinClass.GetReminderAccount(DBTables.Personnel, lstSourceCS.SelectedItemID, ref reminder, ref reminderType, false);
                }

                if (lstSourceCS.ItemType == UserControls.Global.SelectTarafHesabUserControl.ItemTypeEnum.Courier)
                {
                    MoeinClass.GetReminderAccount(DBTables.Courier, lstSourceCS.SelectedItemID, ref reminder, ref reminderType, false);
                }

                if (lstSourceCS.ItemType == UserControls.Global.SelectTarafHesabUserControl.ItemTypeEnum.Revenue)
                {
                    MoeinClass.GetReminderAccount(DBTables.Revenue, lstSourceCS.SelectedItemID, ref reminder, ref reminderType, false);
                }

                if (lstSourceCS.ItemType == UserControls.Global.SelectTarafHesabUserControl.ItemTypeEnum.Outlays)
                {
                    MoeinClass.GetReminderAccount(DBTables.Outlays, lstSourceCS.SelectedItemID, ref reminder, ref reminderType, false);
                }

                // Only the magnitude is shown, for example -2500 shows as 2500, and the label
                // carries the balance type. Math.Abs throws OverflowException for long.MinValue.
                nebReminderSourceCS.Text = Math.Abs(reminder).ToString();
                // The label shows the type text exactly as GetReminderAccount returned it.
                lblSourceCSState.Text = reminderType;
            }
            else
            {
                nebReminderSourceCS.Value = 0;
                // The empty branch sets Value, while the selected branch sets Text.
                lblSourceCSState.Text = "/---";
            }
        }

        /// <summary>
        /// Same lookup as the source side, for the destination party.
        /// </summary>
        private void lstDestinationCS_SelectedIndexChange()
        {
            if (!_bRaiseEvents)
            {
                return;
            }

            // Same empty-selection rule as the source side: Guid.Empty clears the box and the
            // label.
            if (lstDestinationCS.SelectedItemID != Guid.Empty)
            {
                var reminder = 0L;
                var reminderType = string.Empty;
                // The table mapping and the false final argument match the source handler branch
                // for branch.
                if (lstDestinationCS.ItemType == UserControls.Global.SelectTarafHesabUserControl.ItemTypeEnum.CS)
                {
                    MoeinClass.GetReminderAccount(DBTables.CS, lstDestinationCS.SelectedItemID, ref reminder, ref reminderType, false);
                }

                if (lstDestinationCS.ItemType == UserControls.Global.SelectTarafHesabUserControl.ItemTypeEnum.Personnel)
                {
                    MoeinClass.GetReminderAccount(DBTables.Personnel, lstDestinationCS.SelectedItemID, ref reminder, ref reminderType, false);
                }

                if (lstDestinationCS.ItemType == UserControls.Global.SelectTarafHesabUserControl.ItemTypeEnum.Courier)
                {
                    MoeinClass.GetReminderAccount(DBTables.Courier, lstDestinationCS.SelectedItemID, ref reminder, ref reminderType, false);
                }

                if (lstDestinationCS.ItemType == UserControls.Global.SelectTarafHesabUserControl.ItemTypeEnum.Revenue)
                {
                    MoeinClass.GetReminderAccount(DBTables.Revenue, lstDestinationCS.SelectedItemID, ref reminder, ref reminderType, false);
                }

                if (lstDestinationCS.ItemType == UserControls.Global.SelectTarafHesabUserControl.ItemTypeEnum.Outlays)
                {
                    MoeinClass.GetReminderAccount(DBTables.Outlays, lstDestinationCS.SelectedItemID, ref reminder, ref reminderType, false);
                }

                // As on the source side, only the magnitude is shown, so 4000 and -4000 both
                // display as 4000.
                nebReminderDestinationCS.Text = Math.Abs(reminder).ToString();
                lblDestinationCSState.Text = reminderType;
            }
            else
            {
                nebReminderDestinationCS.Value = 0;
                lblDestinationCSState.Text = "/---";
            }
        }

        /// <summary>
        /// Checks run in this order: the credited (destination) side, the debited (source) side,
        /// the same party on both sides, then the amount. The first failure shows a warning and
        /// stops. The placeholder parties (regular customer, kiosk customer, unknown supplier) are
        /// rejected on either side.
        /// </summary>
        private void btnTransfer_Click(object sender, EventArgs e)
        {
            #region کنترل اولیه

            // The destination is checked before the source, so when both pickers are empty only
            // the credited-side warning appears. Each side rejects Guid.Empty and the three
            // placeholder IDs held in BaseObjects.
            if ((lstDestinationCS.SelectedItemID == Guid.Empty) || (lstDestinationCS.SelectedItemID == BaseObjects.RegularCustomerID) || (lstDestinationCS.SelectedItemID == BaseObjects.KioskCustomerID) || (lstDestinationCS.SelectedItemID == BaseObjects.UnKnownSupplierID))
            {
                MyMessageBox.Show("لطفا طرف بستانکار را مشخص نمایید", "طرف بستانکار", MyMessageBoxIcon.Warning);
                return;
            }

            if ((lstSourceCS.SelectedItemID == Guid.Empty) || (lstSourceCS.SelectedItemID == BaseObjects.RegularCustomerID) || (lstSourceCS.SelectedItemID == BaseObjects.KioskCustomerID) || (lstSourceCS.SelectedItemID == BaseObjects.UnKnownSupplierID))
            {
                MyMessageBox.Show("لطفا طرف بدهکار را مشخص نمایید", "طرف بدهکار", MyMessageBoxIcon.Warning);
                return;
            }

            // Only the IDs are compared, not the item types.
            if (lstSourceCS.SelectedItemID == lstDestinationCS.SelectedItemID)
            {
                // Triggered, for example, when the same party is picked in both pickers.
                MyMessageBox.Show("هر دوطرف یکسان میباشند!", "طرفین برابر", MyMessageBoxIcon.Warning);
                return;
            }

            // Zero and negative amounts are rejected. Only a positive amount reaches Insert.
            if (nebAmount.Value <= 0)
            {
                // Catches an empty box as well as a negative entry, because either leaves Value at
                // or below zero.
                MyMessageBox.Show("لطفا مبلغ را مشخص نمایید", "مبلغ", MyMessageBoxIcon.Warning);
                return;
            }
            #endregion


            #region ثبت سند انتقالی

            // Both sides default to None, so an item type that matches no branch is passed to
            // Insert as None.
            var destObjectType = ObjectType.None;
            // Insert receives ObjectType values rather than the DBTables used for the balance
            // lookup. The picker's CS item type becomes ObjectType.Customer.
            var srcObjectType = ObjectType.None;
            // Outlays is tested before Revenue here, unlike in the balance handlers. The order has
            // no effect because only one branch can match.
            if (lstSourceCS.ItemType == UserControls.Global.SelectTarafHesabUserControl.ItemTypeEnum.CS)
            {
                srcObjectType = ObjectType.Customer;
            }

            if (lstSourceCS.ItemType == UserControls.Global.SelectTarafHesabUserControl.ItemTypeEnum.Personnel)
            {
                srcObjectType = ObjectType.Personnel;
            }

            if (lstSourceCS.ItemType == UserControls.Global.SelectTarafHesabUserControl.ItemTypeEnum.Courier)
            {
                srcObjectType = ObjectType.Courier;
            }

            if (lstSourceCS.ItemType == UserControls.Global.SelectTarafHesabUserControl.ItemTypeEnum.Outlays)
            {
                srcObjectType = ObjectType.Outlays;
            }

            if (lstSourceCS.ItemType == UserControls.Global.SelectTarafHesabUserControl.ItemTypeEnum.Revenue)
            {
                srcObjectType = ObjectType.Revenue;
            }

            // The destination is mapped with the same table of cases as the source.
            if (lstDestinationCS.ItemType == UserControls.Global.SelectTarafHesabUserControl.ItemTypeEnum.CS)
            {
                destObjectType = ObjectType.Customer;
            }

            if (lstDestinationCS.ItemType == UserControls.Global.SelectTarafHesabUserControl.ItemTypeEnum.Personnel)
            {
                destObjectType = ObjectType.Personnel;
            }

            if (lstDestinationCS.ItemType == UserControls.Global.SelectTarafHesabUserControl.ItemTypeEnum.Courier)
            {
                destObjectType = ObjectType.Courier;
            }

            if (lstDestinationCS.ItemType == UserControls.Global.SelectTarafHesabUserControl.ItemTypeEnum.Outlays)
            {
                destObjectType = ObjectType.Outlays;
            }

            if (lstDestinationCS.ItemType == UserControls.Global.SelectTarafHesabUserControl.ItemTypeEnum.Revenue)
            {
                destObjectType = ObjectType.Revenue;
            }

            // The decimal-to-long cast drops any fraction (12.9 becomes 12) and throws
            // OverflowException if the value is outside the long range.
            var output = TransferAccountDocClass.Insert(lstSourceCS.SelectedItemID,
                                                        lstDestinationCS.SelectedItemID,
                                                        lstSourceCS.ItemText,
                                                        lstDestinationCS.ItemText,
                                                        (long)nebAmount.Value,
                                                        txtDescription.Text,
                                                        srcObjectType,
                                                        destObjectType);

            // On success the amount and description are cleared but both parties stay selected.
            // Both selection handlers then run again, after Insert, so the balances shown include
            // the new document.
            if (output.WorkProperly)
            {
                // This message appears only when output.WorkProperly is true.
                MyMessageBox.Show("عملیات انتقال باموفقیت انجام شد", "انتقال حساب", MyMessageBoxIcon.Information);
                nebAmount.Value = 0;
                txtDescription.Text = string.Empty;

                // The handlers are called directly rather than through the picker events, so they
                // still return at once when _bRaiseEvents is false and the shown balances would
                // then stay stale.
                lstSourceCS_SelectedIndexChange();
                lstDestinationCS_SelectedIndexChange();
            }
            else
            {
                // On failure every input is kept so the user can correct it and retry.
                MyMessageBox.Show(output.Message, "خطا", MyMessageBoxIcon.Warning);
            }

            #endregion
        }


        /// <summary>
        /// The toolbar decides whether the form may close. While AllowExit is false, the exit event
        /// gets the close reason, and the close is cancelled unless that handler sets AllowExit to
        /// true. The designer starts AllowExit at false.
        /// </summary>
        private void TransferAccountForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The exit event is raised only while AllowExit is false. Once a handler has set it to
            // true, later closes pass without raising the event again.
            if (toolbar1.AllowExit == false)
			toolbar1.RaiseExitEvent(e.CloseReason);

            // AllowExit is read again after RaiseExitEvent returns, so a handler that allowed the
            // exit lets this same close finish.
            e.Cancel = toolbar1.AllowExit == false;
        }

        /// <summary>
        /// Clears the shared instance so Constructor never hands back a closed form.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            // Disposes the tracked instance, which is this form when it was obtained through
            // Constructor.
            if (_transferAccountFormInstance != null)
            {
                _transferAccountFormInstance.Dispose(true);
            }
            // Cleared even when the field was already null, so the next Constructor call always
            // builds a new form.
            _transferAccountFormInstance = null;
            // The base call comes last, so the Closed event runs after the shared field has been
            // cleared.
            base.OnClosed(e);
        }

        #endregion

        /// <summary>
        /// components is disposed only when disposing is true and it is not null. The base Dispose
        /// runs in every case.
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
        /// Creates every control, sets its properties and wires the toolbar, picker, button, Load
        /// and FormClosing events between SuspendLayout and ResumeLayout. It must run once, from
        /// the constructor, before the form is shown.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TransferAccountForm));
            this.toolbar1 = new UserControls.Global.ToolbarUserControl();
            this.nebReminderSourceCS = new MyNumberEditBoxUserControl();
            this.lblSourceCSState = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.nebReminderDestinationCS = new MyNumberEditBoxUserControl();
            this.lblDestinationCSState = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.nebAmount = new MyNumberEditBoxUserControl();
            this.label6 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.txtDescription = new MyTextBoxUserControl();
            this.btnTransfer = new UIButton();
            this.lstSourceCS = new UserControls.Global.SelectTarafHesabUserControl();
            this.lstDestinationCS = new UserControls.Global.SelectTarafHesabUserControl();
            this.SuspendLayout();
            // 
            // toolbar1
            // 
            this.toolbar1.AllowExit = false;
            this.toolbar1.BackColor = System.Drawing.Color.FromArgb(213, 228, 242);
            this.toolbar1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolbar1.BackgroundImage")));
            this.toolbar1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolbar1.CancelButtonEnabled = false;
            this.toolbar1.CancelButtonVisible = false;
            this.toolbar1.DeleteButtonEnabled = true;
            this.toolbar1.DeleteButtonVisible = false;
            this.toolbar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.toolbar1.EditButtonEnabled = true;
            this.toolbar1.EditButtonVisible = false;
            this.toolbar1.ExitButtonVisible = true;
            this.toolbar1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.toolbar1.FullScreenButtonVisible = false;
            this.toolbar1.HelpButtonVisible = true;
            this.toolbar1.Location = new System.Drawing.Point(0, 0);
            this.toolbar1.Mode = ToolbarMode.None;
            this.toolbar1.Name = "toolbar1";
            this.toolbar1.NewButtonEnabled = true;
            this.toolbar1.NewButtonVisible = false;
            this.toolbar1.PrintButtonVisible = false;
            this.toolbar1.PrintToolTipText = "چاپ";
            this.toolbar1.RaiseLoadEvent = true;
            this.toolbar1.RefreshButtonEnabled = true;
            this.toolbar1.RefreshButtonVisible = true;
            this.toolbar1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.toolbar1.SaveAndPrintButtonEnabled = false;
            this.toolbar1.SaveAndPrintButtonVisible = false;
            this.toolbar1.SaveButtonEnabled = true;
            this.toolbar1.SaveButtonVisible = false;
            this.toolbar1.SearchButtonVisible = false;
            this.toolbar1.SettingsButtonVisible = false;
            this.toolbar1.ShortCutButtonVisible = true;
            this.toolbar1.ShowPanelButtonVisible = false;
            this.toolbar1.Size = new System.Drawing.Size(804, 37);
            this.toolbar1.TabIndex = 7;
            this.toolbar1.RefreshButtonClick += new UserControls.Global.RefreshEventHandler(this.toolbar1_RefreshButtonClick);
            this.toolbar1.ExitButtonClick += new UserControls.Global.ExitEventHandler(this.toolbar1_ExitButtonClick);
            this.toolbar1.HelpButtonClick += new UserControls.Global.HelpEventHandler(this.toolbar1_HelpButtonClick);
            // 
            // nebReminderSourceCS
            // 
            this.nebReminderSourceCS.AllowDot = false;
            this.nebReminderSourceCS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebReminderSourceCS.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            this.nebReminderSourceCS.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.nebReminderSourceCS.ForeColor = System.Drawing.Color.Black;
            this.nebReminderSourceCS.IsForce = false;
            this.nebReminderSourceCS.IsNumber = false;
            this.nebReminderSourceCS.IsPhone = false;
            this.nebReminderSourceCS.Location = new System.Drawing.Point(566, 160);
            this.nebReminderSourceCS.MaxLength = 30;
            this.nebReminderSourceCS.Name = "nebReminderSourceCS";
            this.nebReminderSourceCS.Property = null;
            this.nebReminderSourceCS.RaiseEvent = true;
            this.nebReminderSourceCS.ReadOnly = true;
            this.nebReminderSourceCS.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebReminderSourceCS.Size = new System.Drawing.Size(130, 22);
            this.nebReminderSourceCS.TabIndex = 3;
            this.nebReminderSourceCS.TabStop = false;
            this.nebReminderSourceCS.Text = "0";
            this.nebReminderSourceCS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebReminderSourceCS.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // lblSourceCSState
            // 
            this.lblSourceCSState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSourceCSState.BackColor = System.Drawing.Color.Transparent;
            this.lblSourceCSState.ForeColor = System.Drawing.Color.Navy;
            this.lblSourceCSState.Location = new System.Drawing.Point(485, 160);
            this.lblSourceCSState.Name = "lblSourceCSState";
            this.lblSourceCSState.Size = new System.Drawing.Size(77, 13);
            this.lblSourceCSState.TabIndex = 262;
            this.lblSourceCSState.Text = "---";
            // 
            // label32
            // 
            this.label32.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label32.AutoSize = true;
            this.label32.ForeColor = System.Drawing.Color.Navy;
            this.label32.Location = new System.Drawing.Point(703, 160);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(34, 13);
            this.label32.TabIndex = 261;
            this.label32.Text = "مانده:";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.Navy;
            this.label1.Location = new System.Drawing.Point(505, 105);
            this.label1.MinimumSize = new System.Drawing.Size(0, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(168, 39);
            this.label1.TabIndex = 263;
            this.label1.Text = "(این طرف حساب بدهکار میشود)\r\n\r\n(این طرف حساب بدهکارتر میشود!)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.Navy;
            this.label2.Location = new System.Drawing.Point(99, 105);
            this.label2.MinimumSize = new System.Drawing.Size(0, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(166, 39);
            this.label2.TabIndex = 270;
            this.label2.Text = "(این طرف حساب بستانکار میشود)\r\n\r\n(این طرف حساب طلبکارتر میشود!)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // nebReminderDestinationCS
            // 
            this.nebReminderDestinationCS.AllowDot = false;
            this.nebReminderDestinationCS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebReminderDestinationCS.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            this.nebReminderDestinationCS.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.nebReminderDestinationCS.ForeColor = System.Drawing.Color.Black;
            this.nebReminderDestinationCS.IsForce = false;
            this.nebReminderDestinationCS.IsNumber = false;
            this.nebReminderDestinationCS.IsPhone = false;
            this.nebReminderDestinationCS.Location = new System.Drawing.Point(164, 160);
            this.nebReminderDestinationCS.MaxLength = 30;
            this.nebReminderDestinationCS.Name = "nebReminderDestinationCS";
            this.nebReminderDestinationCS.Property = null;
            this.nebReminderDestinationCS.RaiseEvent = true;
            this.nebReminderDestinationCS.ReadOnly = true;
            this.nebReminderDestinationCS.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebReminderDestinationCS.Size = new System.Drawing.Size(130, 22);
            this.nebReminderDestinationCS.TabIndex = 8;
            this.nebReminderDestinationCS.TabStop = false;
            this.nebReminderDestinationCS.Text = "0";
            this.nebReminderDestinationCS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebReminderDestinationCS.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // lblDestinationCSState
            // 
            this.lblDestinationCSState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDestinationCSState.BackColor = System.Drawing.Color.Transparent;
            this.lblDestinationCSState.ForeColor = System.Drawing.Color.Navy;
            this.lblDestinationCSState.Location = new System.Drawing.Point(83, 160);
            this.lblDestinationCSState.Name = "lblDestinationCSState";
            this.lblDestinationCSState.Size = new System.Drawing.Size(77, 13);
            this.lblDestinationCSState.TabIndex = 269;
            this.lblDestinationCSState.Text = "---";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Navy;
            this.label4.Location = new System.Drawing.Point(301, 160);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(34, 13);
            this.label4.TabIndex = 268;
            this.label4.Text = "مانده:";
            // 
            // nebAmount
            // 
            this.nebAmount.AllowDot = false;
            this.nebAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebAmount.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.nebAmount.ForeColor = System.Drawing.Color.Black;
            this.nebAmount.IsForce = false;
            this.nebAmount.IsNumber = false;
            this.nebAmount.IsPhone = false;
            this.nebAmount.Location = new System.Drawing.Point(460, 208);
            this.nebAmount.MaxLength = 30;
            this.nebAmount.Name = "nebAmount";
            this.nebAmount.Property = null;
            this.nebAmount.RaiseEvent = true;
            this.nebAmount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebAmount.Size = new System.Drawing.Size(233, 22);
            this.nebAmount.TabIndex = 4;
            this.nebAmount.Text = "0";
            this.nebAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebAmount.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Navy;
            this.label6.Location = new System.Drawing.Point(700, 213);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(31, 13);
            this.label6.TabIndex = 272;
            this.label6.Text = "مبلغ:";
            // 
            // label20
            // 
            this.label20.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label20.AutoSize = true;
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.ForeColor = System.Drawing.Color.Navy;
            this.label20.Location = new System.Drawing.Point(699, 247);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(51, 13);
            this.label20.TabIndex = 274;
            this.label20.Text = "توضیحات:";
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescription.ChangeFocusOnEnter = true;
            this.txtDescription.IsEnglishBox = false;
            this.txtDescription.IsForce = false;
            this.txtDescription.Location = new System.Drawing.Point(460, 245);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Property = null;
            this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescription.Size = new System.Drawing.Size(233, 39);
            this.txtDescription.TabIndex = 5;
            // 
            // btnTransfer
            // 
            this.btnTransfer.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnTransfer.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnTransfer.Image = ValvoTo.Properties.Resources.TransferAccount;
            this.btnTransfer.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnTransfer.ImageSize = new System.Drawing.Size(48, 48);
            this.btnTransfer.Location = new System.Drawing.Point(307, 341);
            this.btnTransfer.Name = "btnTransfer";
            this.btnTransfer.Size = new System.Drawing.Size(190, 59);
            this.btnTransfer.TabIndex = 6;
            this.btnTransfer.Text = "انتقال";
            this.btnTransfer.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnTransfer.Click += new System.EventHandler(this.btnTransfer_Click);
            // 
            // lstSourceCS
            // 
            this.lstSourceCS.BackColor = System.Drawing.Color.FromArgb(213, 228, 242);
            this.lstSourceCS.CheckActivity = false;
            this.lstSourceCS.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lstSourceCS.ItemType = UserControls.Global.SelectTarafHesabUserControl.ItemTypeEnum.CS;
            this.lstSourceCS.JustCS = false;
            this.lstSourceCS.Location = new System.Drawing.Point(415, 46);
            this.lstSourceCS.Name = "lstSourceCS";
            this.lstSourceCS.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lstSourceCS.SelectedItemID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lstSourceCS.ShowAccounts = true;
            this.lstSourceCS.Size = new System.Drawing.Size(384, 57);
            this.lstSourceCS.TabIndex = 275;
            this.lstSourceCS.SelectedIndexChange += new UserControls.Global.SelectedIndexChangeEventHandler(this.lstSourceCS_SelectedIndexChange);
            // 
            // lstDestinationCS
            // 
            this.lstDestinationCS.BackColor = System.Drawing.Color.FromArgb(213, 228, 242);
            this.lstDestinationCS.CheckActivity = false;
            this.lstDestinationCS.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lstDestinationCS.ItemType = UserControls.Global.SelectTarafHesabUserControl.ItemTypeEnum.CS;
            this.lstDestinationCS.JustCS = false;
            this.lstDestinationCS.Location = new System.Drawing.Point(12, 46);
            this.lstDestinationCS.Name = "lstDestinationCS";
            this.lstDestinationCS.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lstDestinationCS.SelectedItemID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lstDestinationCS.ShowAccounts = true;
            this.lstDestinationCS.Size = new System.Drawing.Size(384, 57);
            this.lstDestinationCS.TabIndex = 276;
            this.lstDestinationCS.SelectedIndexChange += new UserControls.Global.SelectedIndexChangeEventHandler(this.lstDestinationCS_SelectedIndexChange);
            // 
            // TransferAccountForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(804, 447);
            this.Controls.Add(this.lstDestinationCS);
            this.Controls.Add(this.lstSourceCS);
            this.Controls.Add(this.btnTransfer);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.nebAmount);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.nebReminderDestinationCS);
            this.Controls.Add(this.lblDestinationCSState);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.nebReminderSourceCS);
            this.Controls.Add(this.lblSourceCSState);
            this.Controls.Add(this.label32);
            this.Controls.Add(this.toolbar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TransferAccountForm";
            this.Text = "انتقال حساب";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TransferAccountForm_FormClosing);
            this.Load += new System.EventHandler(this.TransferAccountForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
