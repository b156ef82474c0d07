using System;
using MyMessageBoxNamespace;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Kiosk;
using ValvoTo.Forms.Global;

namespace ValvoTo.Forms.Kiosk
{
    /// <summary>
    /// The kiosk server's address and port (GlobalSettingsClass.KioskServer, "ip" or "ip:port"), with a
    /// test of the connection through KioskClass.
    /// </summary>
    public partial class KioskSettingsForm : ForInheritForm
    {
        public KioskSettingsForm()
        {
            InitializeComponent();
            new KioskClass().getSavedIPAndPort(out string ip, out string port);
            txtIP.Text = ip;
            txtPort.Text = port;
        }

        private string Port => txtPort.Text.Trim() == string.Empty ? "0" : txtPort.Text.Trim();

        private async void btnTest_Click(object sender, EventArgs e)
        {
            btnTest.Enabled = false;
            bool connected = await new KioskClass().TestConnection(txtIP.Text.Trim(), Port);
            btnTest.Enabled = true;
            MyMessageBox.Show(connected ? "ارتباط با سرور کیوسک برقرار است" : "ارتباط با سرور کیوسک برقرار نشد", Text, connected ? MyMessageBoxIcon.Information : MyMessageBoxIcon.Warning);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Port 0 stands for the address alone, as KioskClass reads it back.
            GlobalSettingsClass.KioskServer = Port == "0" ? txtIP.Text.Trim() : txtIP.Text.Trim() + ":" + Port;
            Close();
        }
    }
}
