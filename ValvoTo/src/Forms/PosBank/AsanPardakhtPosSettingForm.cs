/*
 * Registers card-reader devices against a cash box and a bank account, lists them in a grid,
 * deletes them, and sends a test amount to the device entered on the form. Load binds the cash and
 * bank combos while _bRaiseEvent is false, then fills the grid. Picking a bank fills the account
 * combo, and picking a device sets the port default and shows the extra panel for index 4. The
 * device kind is saved as cmbDeviceID's selected index, and RefreshGrid turns that number back
 * into a name. The item order in the designer's device list must therefore match the index checks
 * in btnAdd_Click, btnSend_Click, cmbDeviceID_SelectedIndexChanged_1 and RefreshGrid.
 */
using System;
using System.Windows.Forms;
using ValvoTo.Forms.Global;
using ValvoTo.Classes.Cash;
using ValvoTo.Classes.Bank_Branch_Cheque;
using MyMessageBoxNamespace;
using ValvoTo.Classes.PosBank;
using ValvoTo.Classes.Global;

namespace ValvoTo.Forms.PosBank
{
    public partial class AsanPardakhtPosSettingForm : ForInheritForm
    {
        /// <summary>
        /// Mutes cmbBanks_SelectedIndexChanged while Load binds data. Setting a DataSource or
        /// SelectedIndex raises SelectedIndexChanged, and without this flag the handler would look
        /// up branches during setup. It is false until Load reaches its end.
        /// </summary>
        private bool _bRaiseEvent;

        public AsanPardakhtPosSettingForm()
        {
            InitializeComponent();
        }

        private void AsanPardakhtPosSettingForm_Load(object sender, EventArgs e)
        {
            _bRaiseEvent = false;

            // The cash combo shows CashName and yields CashID, which btnAdd_Click requires to be a
            // Guid before inserting.
            cmbCash.DataSource = CashClass.GetAllCash(false, true);
            cmbCash.DisplayMember = CashClass.Fields.CashName.ToString();
            cmbCash.ValueMember = CashClass.Fields.CashID.ToString();

            cmbBanks.DataSource = BankClass.GetAllBanks();
            cmbBanks.ValueMember = BankClass.Fields.BankID.ToString();
            cmbBanks.DisplayMember = BankClass.Fields.BankName.ToString();
            // Clears the selection the binding leaves behind, so no bank is picked at start and
            // the account combo stays empty until the user chooses one.
            cmbBanks.SelectedIndex = -1;

            RefreshGrid();

            // Only from here on does a bank change load its accounts.
            _bRaiseEvent = true;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void cmbBanks_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns while Load is still binding, so no branch query runs before the form is
            // ready.
            if (!_bRaiseEvent) return;

            // SelectedValue is a Guid only when a bound bank row is selected. A null value or any
            // other value takes the else branch, which unbinds and blanks the account combo so no
            // account from an earlier bank stays selected.
            if (cmbBanks.SelectedValue is Guid)
            {
                cmbAccountNumbers.DataSource = BankClass.GetBranchs((Guid)cmbBanks.SelectedValue, true);

                // Each entry yields a BranchID but shows the account number, so the value
                // btnAdd_Click inserts is a branch key.
                cmbAccountNumbers.ValueMember = BranchClass.Fields.BranchID.ToString();
                cmbAccountNumbers.DisplayMember = BranchClass.Fields.AccountNumber.ToString();

                // When the bank has exactly one account it is selected outright; with zero or
                // several accounts this line selects nothing.
                if (cmbAccountNumbers.Items.Count == 1)
                    cmbAccountNumbers.SelectedIndex = 0;
            }
            else
            {
                cmbAccountNumbers.DataSource = null;
                cmbAccountNumbers.Text = string.Empty;
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Checks run in the order device, IP, port, cash, account. The first missing value
            // shows its own message and stops the insert.
            if (cmbDeviceID.SelectedIndex == -1)
            {
                MyMessageBox.Show("لطفا دستگاه را انتخاب نمایید", "دستگاه", MyMessageBoxIcon.Error);
                return;
            }

            // UnmaskedText is empty when no digit was typed into the ###.###.###.### mask. Only
            // emptiness is checked here, not the address's shape.
            if (ipTextBoxUserControl1.UnmaskedText == string.Empty)
            {
                MyMessageBox.Show("لطفا IP دستگاه را مشخص نمایید", "IP", MyMessageBoxIcon.Error);
                return;
            }

            if (cmbDeviceID.SelectedIndex == 1) // به پرداخت ملت
            {
                // "0" counts as missing because the device handler writes "0" for devices without
                // a port. Only index 1 is checked, so other devices are stored with whatever port
                // text they have: "0" for indices 0 and 3, or "" for index 4 if it is left blank.
                if (nebPort.Text == string.Empty || nebPort.Text == "0")
                {
                    MyMessageBox.Show("لطفا پورت را مشخص نمایید!", "پورت", MyMessageBoxIcon.Error);
                    return;
                }
            }

            if (!(cmbCash.SelectedValue is Guid))
            {
                MyMessageBox.Show("لطفا صندوق را انتخاب نمایید", "صندوق", MyMessageBoxIcon.Error);
                return;
            }

            if (!(cmbAccountNumbers.SelectedValue is Guid))
            {
                MyMessageBox.Show("لطفا شماره حساب را انتخاب نمایید", "شماره حساب", MyMessageBoxIcon.Error);
                return;
            }
            MethodReturn mr;

            // Serial, terminal and acceptor texts are passed for every device, even when
            // pnlIranKish is hidden. The device kind is stored as the combo index 0–4, and the IP
            // is passed as the masked Text rather than UnmaskedText.
            mr = POSBanksClass.Insert(txtSerialNumber.Text, txtTerminal.Text, txtAcceptorId.Text,
                                      (Guid)cmbCash.SelectedValue, (Guid)cmbAccountNumbers.SelectedValue,
                                      cmbDeviceID.SelectedIndex, ipTextBoxUserControl1.Text, nebPort.Text);

            // On failure the inputs are kept, so the user can correct them and press Add again.
            if (!mr.WorkProperly)
            {
                MyMessageBox.Show(mr.Message, "خطا", MyMessageBoxIcon.Error);
                return;
            }

            // Only the IP and the three panel fields are cleared. The device, cash, bank, account
            // and port stay selected for the next entry.
            ipTextBoxUserControl1.Text = string.Empty;
            txtSerialNumber.Text = string.Empty;
            txtTerminal.Text = string.Empty;
            txtAcceptorId.Text = string.Empty;
            RefreshGrid();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // The first three checks return without a message when no data is bound, no row is
            // current, or the grid has no ID column.
            if (extendedGridEXView1.MainGridEX.RootTable == null)
                return;

            if (extendedGridEXView1.CurrentRow == null)
                return;

            if (extendedGridEXView1.MainGridEX.RootTable.Columns[POSBanksClass.Fields.ID.ToString()] == null)
                return;

            // Button2 makes No the default, so pressing Enter does not delete.
            if (MyMessageBox.Show("از حذف این رکورد اطمینان دارید؟", "حذف", MyMessageBoxButton.YesNo, MyMessageBoxDefaultButton.Button2, MyMessageBoxIcon.Question) == DialogResult.No)
                return;

            // The ID cell is cast straight to Guid, so the grid's ID column must hold Guid values.
            POSBanksClass.Delete((Guid)extendedGridEXView1.CurrentRow.Cells[POSBanksClass.Fields.ID.ToString()].Value);
            RefreshGrid();
        }

        private void RefreshGrid()
        {
            // Global date display and printer choice are re-applied on every refresh, so changes
            // made elsewhere take effect the next time the grid reloads.
            extendedGridEXView1.ShowTimeInDateTimeColumns = GlobalSettingsClass.ShowDateAndTime;
            extendedGridEXView1.PrinterSetting.PrinterName = GlobalSettingsClass.SelectedPrinter;

            System.Data.DataTable dt = POSBanksClass.GetAll();
            if (dt != null)
            {
                // DeviceName is added after loading because the table holds only the numeric
                // DeviceID. For example, a row with DeviceID "3" gets the fourth name in the
                // designer's device list. A DeviceID outside "0"–"4" leaves DeviceName empty.
                dt.Columns.Add("DeviceName");
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (dt.Rows[i]["DeviceID"].ToString() == "0")
                    {
                        dt.Rows[i]["DeviceName"] = "آسان پرداخت";
                    }
                    if (dt.Rows[i]["DeviceID"].ToString() == "1")
                    {
                        dt.Rows[i]["DeviceName"] = "به پرداخت ملت";
                    }
                    if (dt.Rows[i]["DeviceID"].ToString() == "2")
                    {
                        dt.Rows[i]["DeviceName"] = "نوین پرداخت";
                    }
                    if (dt.Rows[i]["DeviceID"].ToString() == "3")
                    {
                        dt.Rows[i]["DeviceName"] = "سامان کیش";
                    }
                    if (dt.Rows[i]["DeviceID"].ToString() == "4")
                    {
                        dt.Rows[i]["DeviceName"] = "ایران کیش";
                    }
                }
            }
            // If GetAll returned null, the loop above is skipped and the grid is bound to null.
            extendedGridEXView1.SetDataSource(dt, true);

            // Captions and order are set only when the grid has no layout of its own yet. Every
            // column is hidden first, then each known column that exists is shown at the next
            // position. A missing column leaves no gap: if BranchName is absent, AccountNumber
            // takes position 2.
            if (!extendedGridEXView1.LayoutIsSet && extendedGridEXView1.MainGridEX.RootTable != null)
            {
                foreach (Janus.Windows.GridEX.GridEXColumn c in extendedGridEXView1.MainGridEX.RootTable.Columns)
                    c.Visible = false;

                int position = 0;

                if (extendedGridEXView1.MainGridEX.RootTable.Columns[CashClass.Fields.CashName.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns[CashClass.Fields.CashName.ToString()].Caption = "صندوق";
                    extendedGridEXView1.MainGridEX.RootTable.Columns[CashClass.Fields.CashName.ToString()].Position = position;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[CashClass.Fields.CashName.ToString()].Visible = true;
                    ++position;
                }

                if (extendedGridEXView1.MainGridEX.RootTable.Columns[BankClass.Fields.BankName.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns[BankClass.Fields.BankName.ToString()].Caption = "بانک";
                    extendedGridEXView1.MainGridEX.RootTable.Columns[BankClass.Fields.BankName.ToString()].Position = position;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[BankClass.Fields.BankName.ToString()].Visible = true;
                    ++position;
                }

                if (extendedGridEXView1.MainGridEX.RootTable.Columns[BranchClass.Fields.BranchName.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns[BranchClass.Fields.BranchName.ToString()].Caption = "شعبه";
                    extendedGridEXView1.MainGridEX.RootTable.Columns[BranchClass.Fields.BranchName.ToString()].Position = position;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[BranchClass.Fields.BranchName.ToString()].Visible = true;
                    ++position;
                }

                if (extendedGridEXView1.MainGridEX.RootTable.Columns[BranchClass.Fields.AccountNumber.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns[BranchClass.Fields.AccountNumber.ToString()].Caption = "شماره حساب";
                    extendedGridEXView1.MainGridEX.RootTable.Columns[BranchClass.Fields.AccountNumber.ToString()].Position = position;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[BranchClass.Fields.AccountNumber.ToString()].Visible = true;
                    ++position;
                }

                if (extendedGridEXView1.MainGridEX.RootTable.Columns["DeviceName"] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns["DeviceName"].Caption = "دستگاه";
                    extendedGridEXView1.MainGridEX.RootTable.Columns["DeviceName"].Position = position;
                    extendedGridEXView1.MainGridEX.RootTable.Columns["DeviceName"].Visible = true;
                    ++position;
                }

                if (extendedGridEXView1.MainGridEX.RootTable.Columns[POSBanksClass.Fields.IP.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns[POSBanksClass.Fields.IP.ToString()].Caption = "IP";
                    extendedGridEXView1.MainGridEX.RootTable.Columns[POSBanksClass.Fields.IP.ToString()].Position = position;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[POSBanksClass.Fields.IP.ToString()].Visible = true;
                    ++position;
                }

                if (extendedGridEXView1.MainGridEX.RootTable.Columns[POSBanksClass.Fields.Port.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns[POSBanksClass.Fields.Port.ToString()].Caption = "پورت";
                    extendedGridEXView1.MainGridEX.RootTable.Columns[POSBanksClass.Fields.Port.ToString()].Position = position;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[POSBanksClass.Fields.Port.ToString()].Visible = true;
                    ++position;
                }

                if (extendedGridEXView1.MainGridEX.RootTable.Columns[POSBanksClass.Fields.SerialNo.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns[POSBanksClass.Fields.SerialNo.ToString()].Caption = "سریال دستگاه";
                    extendedGridEXView1.MainGridEX.RootTable.Columns[POSBanksClass.Fields.SerialNo.ToString()].Position = position;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[POSBanksClass.Fields.SerialNo.ToString()].Visible = true;
                    ++position;
                }

                if (extendedGridEXView1.MainGridEX.RootTable.Columns[POSBanksClass.Fields.TerminalId.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns[POSBanksClass.Fields.TerminalId.ToString()].Caption = "ترمینال";
                    extendedGridEXView1.MainGridEX.RootTable.Columns[POSBanksClass.Fields.TerminalId.ToString()].Position = position;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[POSBanksClass.Fields.TerminalId.ToString()].Visible = true;
                    ++position;
                }

                if (extendedGridEXView1.MainGridEX.RootTable.Columns[POSBanksClass.Fields.AcceptorId.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns[POSBanksClass.Fields.AcceptorId.ToString()].Caption = "شماره پذیرنده";
                    extendedGridEXView1.MainGridEX.RootTable.Columns[POSBanksClass.Fields.AcceptorId.ToString()].Position = position;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[POSBanksClass.Fields.AcceptorId.ToString()].Visible = true;
                    ++position;
                }
            }
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            // Sends the fixed test amount 100000 using the call that matches the selected index.
            // When no device is selected (index -1), nothing is sent.
            try
            {
                if (cmbDeviceID.SelectedIndex == 0) // آسان پرداخت
                {
                    POSBanksClass.SendPriceToAsanPardakht(ipTextBoxUserControl1.Text, 100000);
                }
                else if (cmbDeviceID.SelectedIndex == 1) // به پرداخت ملت
                {
                    // The port is read from nebPort.Value here, while btnAdd_Click stores
                    // nebPort.Text.
                    POSBanksClass.SendPriceToBehPardakht(100000, ipTextBoxUserControl1.Text, Convert.ToInt32(nebPort.Value)); 
                }
                else if (cmbDeviceID.SelectedIndex == 2) // نوین پرداخت
                {
                    POSBanksClass.SendPriceToNovinPardakht(100000, ipTextBoxUserControl1.Text, Convert.ToInt32(nebPort.Value)); // نوین پرداخت 
                }
                else if (cmbDeviceID.SelectedIndex == 3) // سامان کیش
                {
                    POSBanksClass.SendPriceToSamanKish(100000, ipTextBoxUserControl1.Text); // سامان کیش 
                }
                else if (cmbDeviceID.SelectedIndex == 4) // ایران کیش
                {
                    POSBanksClass.SendPriceToIranKish(txtSerialNumber.Text, txtTerminal.Text, txtAcceptorId.Text, 100000, ipTextBoxUserControl1.Text, Convert.ToInt32(nebPort.Value)); // ایران کیش 
                }
            }
            catch (Exception ex)
            {
                MyMessageBox.Show(ex.Message, "خطا در برقراری ارتباط با کارت خوان", MyMessageBoxIcon.Warning);
            }
        }

        private void cmbDeviceID_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            // The panel is hidden first so that it stays visible only for index 4. Focus then
            // moves to the IP box, the next field to fill.
            pnlIranKish.Visible = false;
            ipTextBoxUserControl1.Focus();
            switch (cmbDeviceID.SelectedIndex)
            {
                // Indices 0 and 3 lock the port at "0", which btnSend_Click does not use for those
                // devices.
                case 0: // آسان پرداخت
                    nebPort.Enabled = false;
                    nebPort.Text = "0";
                    break;

                // Indices 1 and 2 get editable default ports. These defaults overwrite whatever
                // the user typed before changing the device.
                case 1: // به پرداخت ملت
                    nebPort.Enabled = true;
                    nebPort.Text = "1024";
                    break;

                case 2: // نوین پرداخت
                    nebPort.Enabled = true;
                    nebPort.Text = "1362";
                    break;

                case 3: // سامان کیش
                    nebPort.Enabled = false;
                    nebPort.Text = "0";
                    break;

                // Index 4 enables a blank port and shows the serial, terminal and acceptor fields
                // that its send call needs.
                case 4: // ایران کیش
                    nebPort.Enabled = true;
                    nebPort.Text = "";
                    pnlIranKish.Visible = true;
                    break;
            }
        }
    }
}
