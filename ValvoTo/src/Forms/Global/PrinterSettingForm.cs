/*
 * Fills a drop-down with the names of the printers installed on this machine and preselects the
 * stored printer. When Save is pressed, it writes the chosen name back.
 */
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using ValvoTo.Classes.Global;

namespace ValvoTo.Forms.Global
{
    /// <summary>
    /// Picks the printer that the program's reports and grids print on (GlobalSettingsClass.SelectedPrinter).
    /// </summary>
    public class PrinterSettingForm : Form
    {
        public PrinterSettingForm()
        {
            Text = "انتخاب چاپگر";
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            Font = new Font("Tahoma", 8.25F);
            ClientSize = new Size(320, 70);
            // Left-to-right so printer names keep their own order inside the right-to-left form.
            var cmbPrinters = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList, RightToLeft = RightToLeft.No };
            foreach (string printer in PrinterSettings.InstalledPrinters)
                cmbPrinters.Items.Add(printer);
            // When the stored name is not among the installed printers, nothing is selected. Save
            // then leaves the stored printer unchanged while still returning OK.
            cmbPrinters.SelectedItem = GlobalSettingsClass.SelectedPrinter;
            var btnSave = new Button { Text = "ذخیره" };
            var btnCancel = new Button { Text = "انصراف", DialogResult = DialogResult.Cancel };
            btnSave.Click += (s, e) =>
            {
                if (cmbPrinters.SelectedItem != null)
                    GlobalSettingsClass.SelectedPrinter = cmbPrinters.SelectedItem.ToString();
                DialogResult = DialogResult.OK;
            };
            var pnl = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34 };
            pnl.Controls.AddRange(new Control[] { btnSave, btnCancel });
            // No AcceptButton is set, so Enter does not save; Escape closes with Cancel.
            CancelButton = btnCancel;
            Controls.Add(cmbPrinters);
            Controls.Add(pnl);
        }
    }
}
