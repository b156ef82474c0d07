/*
 * Lets the user configure a serial customer display. On Load it fills the port list from the
 * system and copies the current VFDClass settings into the controls, and on OK it copies them back
 * and calls VFDClass.Save. The active checkbox enables or disables the rest of the form. Standby
 * messages are added to and deleted from VFDClass.StandbyTable, with its Row numbers kept
 * consecutive from 1. The test button writes a test string to the chosen port in the format of the
 * selected display type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using ValvoTo.Classes;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.VFD;
using ValvoTo.Forms.Global;
using ValvoTo.Properties;
using MyMessageBoxNamespace;
using Janus.Windows.GridEX;

namespace ValvoTo.Forms.VFD
{
    public partial class VFDSettingsForm : ForInheritForm
    {
        public VFDSettingsForm()
        {
            InitializeComponent();
        }

        private void VFDSettingsForm_Load(object sender, EventArgs e)
        {
            

                string[] allPorts = SerialPort.GetPortNames();
                for (int i = 0; i < allPorts.Length; i++) cmbPorts.Items.Add(allPorts[i]);
                cmbPorts.Text = VFDClass.Port;

                txtSaleLine2.Text = VFDClass.SaleLine2;

                gridEX1.DataSource = VFDClass.StandbyTable;

                chkVFDActive.Checked = VFDClass.IsActive;
                chkShowUnitPrice.Checked = VFDClass.ShowUnitPrice;
                chkShowPayble.Checked = VFDClass.ShowPayble;


                // A VFDType of 2 selects the 415 display; any other value, including an unset 0,
                // falls back to 220.
                if (VFDClass.VFDType == 2)
                {
                    rdo415.Checked = true;
                }
                else
                {
                    rdo220.Checked = true;
                }


                // Called explicitly because CheckedChanged does not fire when the loaded IsActive
                // value equals the checkbox's current state, and the enabled state must still
                // match it.
                ActivationChange();
            
        }
       
        private void chkVFDActive_CheckedChanged(object sender, EventArgs e)
        {
            ActivationChange();
        }
       private void ActivationChange()
        {
            // Only top-level controls are toggled; the boxes inside the group boxes follow their
            // group's Enabled state.
            foreach (var item in Controls)
            {
                ((Control)item).Enabled = chkVFDActive.Checked;
            }

            // OK, Cancel and the active checkbox are turned back on so the user can still save,
            // leave, or reactivate the display.
            btnOk.Enabled = btnCancel.Enabled = chkVFDActive.Enabled = true;
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            try
            {
                SerialPort sp = new SerialPort(cmbPorts.Text);
                sp.Open();
                // Character 12 is written before any text on both display types.
                char p_cCharacterClear = (char)12;
                sp.Write(p_cCharacterClear.ToString());

                // The 220 type takes plain text, while the 415 type needs an ESC character and
                // "QA" before the text and a carriage return after it.
                if (rdo220.Checked)
                {
                    sp.Write("Test");

                }
                if (rdo415.Checked)
                {
                    sp.Write(Convert.ToChar(0x1B) + "QA" + "Test\r");
                }

                sp.Close();
            }
            catch (Exception ex)
            {
                // Errors such as a missing or busy port are logged here instead of being thrown to
                // the caller.
                LogExceptions.LogThis(this.Name, "btnTest_Click", ex, true);
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                if (VFDClass.StandbyTable != null)
                {
                    DataRow dr = VFDClass.StandbyTable.NewRow();
                    // The number is taken before the row is added, so a table holding 3 rows gives
                    // the new row Row 4.
                    dr[VFDClass.Fields.Row.ToString()] = VFDClass.StandbyTable.Rows.Count + 1;
                    dr[VFDClass.Fields.StandbyLine1.ToString()] = txtStandByLine1.Text;
                    dr[VFDClass.Fields.StandbyLine2.ToString()] = txtStandByLine2.Text;
                    dr[VFDClass.Fields.Time.ToString()] = nudTime.Value;
                    dr[VFDClass.Fields.Delete.ToString()] = "حذف";
                    VFDClass.StandbyTable.Rows.Add(dr);

                    gridEX1.DataSource = VFDClass.StandbyTable;
                    txtStandByLine1.Text = txtStandByLine2.Text = string.Empty;
                    // Resetting to 1 returns the box to its minimum.
                    nudTime.Value = 1;
                }
            }
            catch (Exception ex)
            {

                LogExceptions.LogThis(this.Name, "btnAdd_Click", ex, true);
            }
        }

        private void gridEX1_LinkClicked(object sender, ColumnActionEventArgs e)
        {
            if (e.Column.Key != "Delete" || gridEX1.CurrentRow == null)
                return;

            DataTable tbl = VFDClass.StandbyTable;
            if (tbl != null)
            {
                // The clicked grid row is matched to the table by its Row value; removal then
                // renumbers the rest, so deleting Row 2 of 1, 2, 3 leaves 1, 2.
                DataRow[] drs = tbl.Select("Row = '" + gridEX1.CurrentRow.Cells["Row"].Value + "'");
                if (drs.Length != 0)
                {
                    tbl.Rows.Remove(drs[0]);
                    //refix row numbers
                    for (int i = 0; i < tbl.Rows.Count; i++)
                        tbl.Rows[i][VFDClass.Fields.Row.ToString()] = i + 1;
                }
            }
        }

        private void txtSaleLine2_Enter(object sender, EventArgs e)
        {
            foreach (System.Windows.Forms.InputLanguage inLang in System.Windows.Forms.InputLanguage.InstalledInputLanguages)
            {
                if (inLang.Culture.ToString() == "en-US")
                    System.Windows.Forms.InputLanguage.CurrentInputLanguage = inLang;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            VFDClass.IsActive = chkVFDActive.Checked;
            VFDClass.Port = cmbPorts.Text;
            VFDClass.SaleLine2 = txtSaleLine2.Text;
            VFDClass.ShowUnitPrice = chkShowUnitPrice.Checked;
            VFDClass.ShowPayble = chkShowPayble.Checked;
            // Uses the same mapping as Load: 220 is stored as 1 and 415 as 2.
            if (rdo220.Checked)
            {
                VFDClass.VFDType = 1;
            }
            else
            {
                VFDClass.VFDType = 2;
            }
            VFDClass.Save();
            MyMessageBox.Show(MyStrings.Default.SaveSuccessFull, "تنظیمات نمایشگر", MyMessageBoxIcon.Information);

        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void chkShowPayble_CheckedChanged(object sender, EventArgs e)
        {
            txtSaleLine2.Enabled = !chkShowPayble.Checked;
        }
    }
}
