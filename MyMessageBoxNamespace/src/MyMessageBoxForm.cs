using System;
using System.Drawing;
using System.Windows.Forms;

namespace MyMessageBoxNamespace
{
    /// <summary>
    /// The dialog behind MyMessageBox: the caption and the Persian text right to left, the icon, the buttons and the
    /// default button asked for; DialogResult is the button pressed.
    /// </summary>
    public class MyMessageBoxForm : Form
    {
        private readonly Label textLabel = new Label();
        private readonly PictureBox iconPictureBox = new PictureBox();
        private readonly FlowLayoutPanel buttonsPanel = new FlowLayoutPanel();
        private readonly Timer autoCloseTimer = new Timer();

        /// <summary>Raised when any message box opens and when it closes (the main form hides its progress form meanwhile).</summary>
        public static event MyMessageBoxOpenEventHandler MyMessageBoxOpen_MainForm;
        public static event MyMessageBoxClosedEventHandler MyMessageBoxClosed_MainForm;

        public MyMessageBoxForm(string text, string caption, MyMessageBoxIcon myMessageBoxIcon)
            : this(text, caption, MyMessageBoxButton.OK, MyMessageBoxDefaultButton.Button1, myMessageBoxIcon, false)
        {
        }

        public MyMessageBoxForm(string text, string caption, MyMessageBoxButton myMessageBoxButton, MyMessageBoxIcon myMessageBoxIcon)
            : this(text, caption, myMessageBoxButton, MyMessageBoxDefaultButton.Button1, myMessageBoxIcon, false)
        {
        }

        public MyMessageBoxForm(string text, string caption, MyMessageBoxButton myMessageBoxButton, MyMessageBoxIcon myMessageBoxIcon, bool showRedAlert)
            : this(text, caption, myMessageBoxButton, MyMessageBoxDefaultButton.Button1, myMessageBoxIcon, showRedAlert)
        {
        }

        public MyMessageBoxForm(string text, string caption, MyMessageBoxButton myMessageBoxButton, MyMessageBoxDefaultButton myMessageBoxDefaultButton)
            : this(text, caption, myMessageBoxButton, myMessageBoxDefaultButton, MyMessageBoxIcon.None, false)
        {
        }

        public MyMessageBoxForm(string text, string caption, MyMessageBoxButton myMessageBoxButton, MyMessageBoxDefaultButton myMessageBoxDefaultButton, MyMessageBoxIcon myMessageBoxIcon, bool showRedAlert)
        {
            Text = caption;
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            ClientSize = new Size(420, 150);

            textLabel.Text = text;
            textLabel.Dock = DockStyle.Fill;
            textLabel.TextAlign = ContentAlignment.MiddleRight;
            textLabel.Padding = new Padding(8);
            iconPictureBox.Dock = DockStyle.Right;
            iconPictureBox.Width = 64;
            iconPictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
            Icon icon = GetIcon(myMessageBoxIcon);
            iconPictureBox.Visible = icon != null;
            if (icon != null)
            {
                iconPictureBox.Image = icon.ToBitmap();
            }
            buttonsPanel.Dock = DockStyle.Bottom;
            buttonsPanel.Height = 40;
            buttonsPanel.Padding = new Padding(4);
            Controls.Add(textLabel);
            Controls.Add(iconPictureBox);
            Controls.Add(buttonsPanel);

            if (showRedAlert)
            {
                BackColor = Color.DarkRed;
                textLabel.ForeColor = Color.White;
                textLabel.Font = new Font(Font, FontStyle.Bold);
            }

            foreach (DialogResult result in GetButtons(myMessageBoxButton))
            {
                Button button = new Button { Text = GetButtonText(result), DialogResult = result, AutoSize = true, BackColor = SystemColors.Control };
                buttonsPanel.Controls.Add(button);
                if (result == DialogResult.Cancel || result == DialogResult.No && CancelButton == null)
                {
                    CancelButton = button;
                }
            }
            int defaultIndex = Math.Min((int)myMessageBoxDefaultButton, buttonsPanel.Controls.Count - 1);
            AcceptButton = (IButtonControl)buttonsPanel.Controls[defaultIndex];
            ActiveControl = buttonsPanel.Controls[defaultIndex];

            if (myMessageBoxButton == MyMessageBoxButton.AutoClose)
            {
                autoCloseTimer.Interval = 3000;
                autoCloseTimer.Tick += delegate { autoCloseTimer.Stop(); DialogResult = DialogResult.OK; };
                Shown += delegate { autoCloseTimer.Start(); };
            }
        }

        private static DialogResult[] GetButtons(MyMessageBoxButton myMessageBoxButton)
        {
            switch (myMessageBoxButton)
            {
                case MyMessageBoxButton.OKCancel:
                    return new[] { DialogResult.OK, DialogResult.Cancel };
                case MyMessageBoxButton.Yes:
                    return new[] { DialogResult.Yes };
                case MyMessageBoxButton.YesNo:
                    return new[] { DialogResult.Yes, DialogResult.No };
                case MyMessageBoxButton.YesNoCancel:
                    return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                case MyMessageBoxButton.NoCancelYes:
                    return new[] { DialogResult.No, DialogResult.Cancel, DialogResult.Yes };
                default:
                    return new[] { DialogResult.OK };
            }
        }

        private static string GetButtonText(DialogResult result)
        {
            switch (result)
            {
                case DialogResult.Yes:
                    return "بله";
                case DialogResult.No:
                    return "خیر";
                case DialogResult.Cancel:
                    return "انصراف";
                default:
                    return "تایید";
            }
        }

        private static Icon GetIcon(MyMessageBoxIcon myMessageBoxIcon)
        {
            switch (myMessageBoxIcon)
            {
                case MyMessageBoxIcon.None:
                case MyMessageBoxIcon.QuestionWithOutIcon:
                    return null;
                case MyMessageBoxIcon.Question:
                    return SystemIcons.Question;
                case MyMessageBoxIcon.Warning:
                case MyMessageBoxIcon.Exclamation:
                case MyMessageBoxIcon.Alert:
                case MyMessageBoxIcon.QuestionWarning:
                    return SystemIcons.Warning;
                case MyMessageBoxIcon.Error:
                case MyMessageBoxIcon.Stop:
                case MyMessageBoxIcon.Hand:
                    return SystemIcons.Error;
                default:
                    return SystemIcons.Information;
            }
        }

        protected override void OnShown(EventArgs e)
        {
            MyMessageBoxOpen_MainForm?.Invoke();
            base.OnShown(e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            MyMessageBoxClosed_MainForm?.Invoke();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                autoCloseTimer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
