/*
 * Sends the script typed in txtScript to DataBaseClass.RunAnScript after the user confirms, and
 * reports success only when that call returns true; a blank or whitespace-only script does
 * nothing.
 */
using System;
using MyMessageBoxNamespace;
using ValvoTo.Classes.Global;

namespace ValvoTo.Forms.Global
{
    /// <summary>
    /// Runs the typed script straight on the current year database (an admin's tool).
    /// </summary>
    public partial class RunScriptForm : ForInheritForm
    {
        public RunScriptForm()
        {
            InitializeComponent();
        }

        private void btnRun_Click(object sender, EventArgs e)
        {
            if (txtScript.Text.Trim() == string.Empty)
                return;
            // The No button is the default, so pressing Enter cancels rather than runs the script.
            if (MyMessageBox.Show("ازانجام این عملیات اطمینان دارید؟", "", MyMessageBoxButton.YesNo, MyMessageBoxDefaultButton.Button2,
                MyMessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
                return;
            if (DataBaseClass.RunAnScript(txtScript.Text, true))
                MyMessageBox.Show("عملیات با موفقیت انجام شد", "", MyMessageBoxIcon.Information);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
