/*
 * Lists reminder rows from a DataTable as stacked controls in a scrolling panel, each row followed
 * by a thin stretched image strip. The static Constructor keeps one shared instance, and the Load
 * handler fills the panel through RefreshNotes. RefreshNotes turns each row's date into Persian
 * form and looks up the owning user's name. OnClosed clears the shared instance so the next
 * Constructor call builds a fresh form.
 */
using ValvoTo.Classes.Remembers;
using ValvoTo.Forms.Global;
using ValvoTo.Properties;
using ValvoTo.UserControls.Calender;
using ValvoTo.UserControls.Engin.PersianCalenderCombo;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ValvoTo.Forms.Remembers
{
    public class ShowRemembersForm : ForInheritForm
    {
        /// <summary>
        ///     Singleton Object Of This Form
        /// </summary>
        public static ShowRemembersForm _showRemembersFormInstance;
        /// <summary>
        /// Set once by the constructor; null or an empty table leaves the panel empty.
        /// </summary>
        private readonly DataTable _dtRemembers;
        private IContainer components;
        private Panel pnlMain;

        /// <summary>
        ///     Factory Constructor
        /// </summary>
        public static ShowRemembersForm Constructor(DataTable dt)
        {
            // When a form already exists, the table passed here is ignored and the existing form
            // is only activated.
            if (_showRemembersFormInstance == null)
            {
                _showRemembersFormInstance = new ShowRemembersForm(dt);

            }
            else
            {
                _showRemembersFormInstance.Activate();
            }
            return _showRemembersFormInstance;
        }

        public ShowRemembersForm(DataTable dt)
        {
            InitializeComponent();
            _dtRemembers = dt;
        }

        private void ShowRemembers_Load(object sender, EventArgs e)
        {
            RefreshNotes();
        }

        private void RefreshNotes()
        {
            // Hidden while children are removed and added, then shown again at the end.
            pnlMain.Visible = false;
            // Disposing a child removes it from pnlMain.Controls, so walking from the end keeps
            // indices valid: with 3 children, indices 2, 1, then 0 are disposed.
            for (int i = pnlMain.Controls.Count; i > 0; i--)
            {
                pnlMain.Controls[i - 1].Dispose();
            }
            if (_dtRemembers != null && _dtRemembers.Rows.Count > 0)
            {
                for (int i = 0; i < _dtRemembers.Rows.Count; i++)
                {
                    Guid id = (Guid)_dtRemembers.Rows[i][RemembersClass.RememberFields.ID.ToString()];
                    string title = _dtRemembers.Rows[i][RemembersClass.RememberFields.Title.ToString()].ToString();
                    string text = _dtRemembers.Rows[i][RemembersClass.RememberFields.Text.ToString()].ToString();
                    string date = _dtRemembers.Rows[i][RemembersClass.RememberFields.Date.ToString()].ToString();
                    Guid userId = (Guid)_dtRemembers.Rows[i][RemembersClass.RememberFields.UserID.ToString()];

                    string perDate = string.Empty;
                    DateTime dateTimeType;
                    dateTimeType = default(DateTime);
                    // If the text doesn't parse, dateTimeType stays DateTime.MinValue, and that
                    // value is converted and passed on.
                    DateTime.TryParse(date, out dateTimeType);
                    ConvertDate.ConvertDominiDateToPersianDate(ref perDate, dateTimeType);
                    string userName = ValvoTo.Classes.Users.UsersClass.GetUserName(userId);
                    // Moves the first 10 characters to the end after a space: for a 16-character
                    // string, characters 10 to 15 come first, then a space, then characters 0 to
                    // 9.
                    if (perDate.Length > 10)
                        perDate = perDate.Substring(10, perDate.Length - 10) + " " + perDate.Substring(0, 10);

                    bool isHide;
                    bool.TryParse(_dtRemembers.Rows[i][RemembersClass.RememberFields.UserID.ToString()].ToString(), out isHide);

                    ShowARememberUserControl showARemember =
                        new ShowARememberUserControl(id, title, text, userName, perDate, dateTimeType, isHide);
                    showARemember.Close();
                    pnlMain.Controls.Add(showARemember);
                    showARemember.Dock = DockStyle.Top;
                    // Top-docked controls stack in reverse z-order, so bringing each new control
                    // to the front places it below those added before; notes appear in table
                    // order, each with its strip beneath.
                    showARemember.BringToFront();

                    PictureBox pnl = new PictureBox();
                    pnl.Image = Resources.BlueTape;
                    pnl.Size = new Size(Width, 3);
                    pnl.SizeMode = PictureBoxSizeMode.StretchImage;
                    pnlMain.Controls.Add(pnl);
                    pnl.Dock = DockStyle.Top;
                    pnl.BringToFront();
                }
            }
            pnlMain.Visible = true;
        }

        protected override void OnClosed(EventArgs e)
        {
            if (_showRemembersFormInstance != null)
                _showRemembersFormInstance.Dispose(true);

            // Cleared after closing so Constructor creates a new instance next time.
            _showRemembersFormInstance = null;
            base.OnClosed(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            pnlMain = new Panel();
            SuspendLayout();
            // 
            // pnlMain
            // 
            pnlMain.AutoScroll = true;
            pnlMain.Dock = DockStyle.Fill;
            pnlMain.Location = new Point(0, 0);
            pnlMain.Name = "pnlMain";
            pnlMain.Size = new Size(497, 383);
            pnlMain.TabIndex = 1;
            // 
            // ShowRemembersForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(252, 251, 204);
            ClientSize = new Size(497, 383);
            Controls.Add(pnlMain);
            Name = "ShowRemembersForm";
            Text = "یادآوری ها";
            TopMost = true;
            Load += new EventHandler(ShowRemembers_Load);
            ResumeLayout(false);
        }
    }
}
