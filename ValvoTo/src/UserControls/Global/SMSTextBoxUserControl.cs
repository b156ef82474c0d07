/*
 * Wraps a multiline text box with a label docked beneath it, and on every text change writes a
 * count and a page number in parentheses into that label. The handler uses 70/65 limits if any
 * character code falls in 1575..1740 or the text is blank, and 160/155 otherwise. Text, ReadOnly
 * and AppendText pass straight through to the inner box, so setting or appending text also
 * refreshes the label.
 */
using System;
using System.Windows.Forms;

namespace ValvoTo.UserControls.Global
{
    public class SMSTextBoxUserControl : ForInheritUserControl
    {
        private System.ComponentModel.IContainer components;
        System.Windows.Forms.Label lblPage;
        System.Windows.Forms.TextBox txtMessage;

        /// <summary>
        /// Page number from the last text change; it is recomputed from scratch each time, not
        /// accumulated.
        /// </summary>
        int _page = 1;
        public SMSTextBoxUserControl()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Setting this changes the inner box's text, which raises TextChanged and updates the
        /// label.
        /// </summary>
        public string Text
        {
            get
            {
                return txtMessage.Text;
            }
            set { txtMessage.Text = value; }
        }

        public bool ReadOnly
        {
            get { return txtMessage.ReadOnly; }
            set { txtMessage.ReadOnly = value; }
        }

        private void txtMessage_TextChanged(object sender, EventArgs e)
        {
            bool isfarsi = false;
            // Stops at the first character whose code lies in 1575..1740.
            for (int i = 0; i < txtMessage.Text.Length; i++)
            {
                int ch = txtMessage.Text[i];
                if (ch >= 1575 && ch <= 1740)
                {
                    isfarsi = true;
                    break;
                }
            }
            // Empty or whitespace-only text takes the first branch, which gives "70 (1)", the same
            // as the designer's initial label.
            if (txtMessage.Text.Trim() == "")
                isfarsi = true;

            if (isfarsi)
            {
                int len = 0;
                // Example: 50 characters give page 0+1=1 and the label "20 (1)". 100 characters
                // give 30/65+1+1=2 and |2*65+5-100|, so "35 (2)".
                if (txtMessage.Text.Length < 70)
                {
                    len = 70;
                    _page = txtMessage.Text.Length / 70;
                }
                else
                {
                    len = 65;
                    _page = (txtMessage.Text.Length - 70) / 65;
                    _page++;
                }
                _page++;
                if (len == 70)
                    lblPage.Text = Math.Abs(txtMessage.Text.Length - _page * len).ToString() + " (" + _page + ")";
                else
                    lblPage.Text = Math.Abs((_page) * len + 5 - txtMessage.Text.Length).ToString() + " (" + _page + ")";
            }
            else
            {
                int len = 0;
                // Example: 200 characters give 40/155+1+1=2 and |2*155+5-200|, so "115 (2)".
                if (txtMessage.Text.Length < 160)
                {
                    len = 160;
                    _page = txtMessage.Text.Length / 160;
                }
                else
                {
                    len = 155;
                    _page = (txtMessage.Text.Length - 160) / 155;
                    _page++;
                }
                _page++;
                if (len == 160)
                    lblPage.Text = Math.Abs(txtMessage.Text.Length - _page * len).ToString() + " (" + _page + ")";
                else
                    lblPage.Text = Math.Abs((_page) * len + 5 - txtMessage.Text.Length).ToString() + " (" + _page + ")";
            }
        }

        public void AppendText(string str)
        {
            txtMessage.AppendText(str);
        }


        #region Designer Codes

        /// <summary>
        /// Disposes the components container only on an explicit dispose, then lets the base class
        /// release the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblPage = new System.Windows.Forms.Label();
            this.txtMessage = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            //
            // lblPage
            //
            this.lblPage.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblPage.Location = new System.Drawing.Point(0, 66);
            this.lblPage.Name = "lblPage";
            this.lblPage.Size = new System.Drawing.Size(411, 13);
            this.lblPage.TabIndex = 12;
            this.lblPage.Text = "70 (1)";
            //
            // txtMessage
            //
            this.txtMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMessage.Location = new System.Drawing.Point(0, 0);
            this.txtMessage.Multiline = true;
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtMessage.Size = new System.Drawing.Size(411, 66);
            this.txtMessage.TabIndex = 11;
            this.txtMessage.TextChanged += new System.EventHandler(this.txtMessage_TextChanged);
            //
            // SMSTextBoxUserControl
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.txtMessage);
            this.Controls.Add(this.lblPage);
            this.Name = "SMSTextBoxUserControl";
            this.Size = new System.Drawing.Size(411, 79);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
