/*
 * Shows transfer account documents in a read-only grid, keeping at most one open instance through
 * the static Constructor method. Building the form starts a background thread that runs
 * UPDATETransferAccountNames, and the constructor does not wait for it. Loading the form raises
 * the toolbar's refresh event, which fills the grid from GetAllTransferDocs through SetGrid.
 * Closing the form disposes it and clears the shared instance, so the next Constructor call builds
 * a new form.
 */
using System;
using System.Drawing;
using System.Threading;

using System.Windows.Forms;
using Janus.Windows.GridEX;


namespace ValvoTo.Forms.TransferAccount
{
    /// <summary>
    /// نمایش اسناد انتقال
    /// </summary>
    public class ShowTransferAccountDocsForm : ValvoTo.Forms.Global.ForInheritForm
    {
        #region Variable
        /// <summary>
        /// برای استفاده مشترک بین فرمها و همینطور جلوگیری از نشان داده شدن چند فرم مشابه 
        /// </summary>
        private static ShowTransferAccountDocsForm _showTransferAccountDocsFormInstance = null;

        private System.ComponentModel.IContainer components;
        private ValvoTo.UserControls.Global.ToolbarUserControl toolbar1;
        private ExtendedGridEX.ExtendedGridEXView extendedGridEXView1;
        private System.Windows.Forms.Label lblNotPermissionForUsers;
        #endregion

        #region Constructor
        public ShowTransferAccountDocsForm()
        {
            InitializeComponent();

            try
            {
                // The thread runs alongside the UI, so the grid can load before this update
                // finishes.
                ThreadStart starter = ValvoTo.Classes.TransferAccount.TransferAccountDocClass.UPDATETransferAccountNames;
                System.Threading.Thread newThread = new System.Threading.Thread(starter);
                if (newThread.ThreadState == System.Threading.ThreadState.Unstarted)
                {
                    newThread.Start();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns the existing form after activating it, or creates one when none exists or the
        /// last one was closed.
        /// </summary>
        public static ShowTransferAccountDocsForm Constructor()
        {
            if (_showTransferAccountDocsFormInstance == null)
                _showTransferAccountDocsFormInstance = new ShowTransferAccountDocsForm();
            else
                _showTransferAccountDocsFormInstance.Activate();
            return _showTransferAccountDocsFormInstance;
        }

        #endregion

        #region Load

        private void ShowTransferAccountDocsForm_Load(object sender, EventArgs e)
        {
            // Loading reuses the refresh handler, so the first fill and later refreshes follow the
            // same path.
            toolbar1.RaiseRefreshEvent();
        }

        #endregion

        #region Method

        #region Toolbar

        private void toolbar1_RefreshButtonClick(object obj, EventArgs e)
        {
            // The label hidden in the designer is passed along with the grid, so SetGrid controls
            // what the user sees instead of the documents.
            ValvoTo.Classes.TransferAccount.TransferAccountDocClass.SetGrid(extendedGridEXView1, lblNotPermissionForUsers,
                                                 ValvoTo.Classes.TransferAccount.TransferAccountDocClass.GetAllTransferDocs());
            // After each refresh the toolbar is set back to the None mode.
            toolbar1.Mode = ValvoTo.UserControls.Global.ToolbarMode.None;
        }

        #endregion

        private void toolbar1_ExitButtonClick(object obj, EventArgs e)
        {
            this.Close();
        }

        private void toolbar1_HelpButtonClick(object obj, EventArgs e)
        {

        }

        #endregion

        #region Dispose

        /// <summary>
        /// Clearing the static field here lets Constructor create a fresh form after this one
        /// closes, instead of activating a disposed one.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            if (_showTransferAccountDocsFormInstance != null)
                _showTransferAccountDocsFormInstance.Dispose(true);
            _showTransferAccountDocsFormInstance = null;

            base.OnClosed(e);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowTransferAccountDocsForm));
            toolbar1 = new ValvoTo.UserControls.Global.ToolbarUserControl();
            extendedGridEXView1 = new ExtendedGridEX.ExtendedGridEXView();
            lblNotPermissionForUsers = new System.Windows.Forms.Label();
            SuspendLayout();
            // 
            // toolbar1
            // 
            toolbar1.AllowExit = false;
            toolbar1.BackColor = System.Drawing.Color.FromArgb(((int)((byte)213)), ((int)((byte)228)), ((int)((byte)242)));
            toolbar1.BackgroundImage = (System.Drawing.Image)resources.GetObject("toolbar1.BackgroundImage");
            toolbar1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            toolbar1.CancelButtonEnabled = false;
            toolbar1.CancelButtonVisible = false;
            toolbar1.DeleteButtonEnabled = true;
            toolbar1.DeleteButtonVisible = false;
            toolbar1.Dock = System.Windows.Forms.DockStyle.Top;
            toolbar1.EditButtonEnabled = true;
            toolbar1.EditButtonVisible = false;
            toolbar1.ExitButtonVisible = true;
            toolbar1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            toolbar1.FullScreenButtonVisible = true;
            toolbar1.HelpButtonVisible = false;
            toolbar1.Location = new System.Drawing.Point(0, 0);
            toolbar1.Mode = ValvoTo.UserControls.Global.ToolbarMode.None;
            toolbar1.Name = "toolbar1";
            toolbar1.NewButtonEnabled = true;
            toolbar1.NewButtonVisible = false;
            toolbar1.PrintButtonVisible = false;
            toolbar1.PrintToolTipText = "چاپ";
            toolbar1.RaiseLoadEvent = true;
            toolbar1.RefreshButtonEnabled = true;
            toolbar1.RefreshButtonVisible = true;
            toolbar1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            toolbar1.SaveAndPrintButtonEnabled = false;
            toolbar1.SaveAndPrintButtonVisible = false;
            toolbar1.SaveButtonEnabled = true;
            toolbar1.SaveButtonVisible = false;
            toolbar1.SearchButtonVisible = false;
            toolbar1.SettingsButtonVisible = false;
            toolbar1.ShortCutButtonVisible = true;
            toolbar1.Size = new System.Drawing.Size(763, 37);
            toolbar1.TabIndex = 1;
            toolbar1.RefreshButtonClick += new ValvoTo.UserControls.Global.RefreshEventHandler(toolbar1_RefreshButtonClick);
            toolbar1.ExitButtonClick += new ValvoTo.UserControls.Global.ExitEventHandler(toolbar1_ExitButtonClick);
            toolbar1.HelpButtonClick += new ValvoTo.UserControls.Global.HelpEventHandler(toolbar1_HelpButtonClick);
            // 
            // extendedGridEXView1
            // 
            extendedGridEXView1.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.False;
            extendedGridEXView1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            extendedGridEXView1.BackColor = System.Drawing.SystemColors.Window;
            extendedGridEXView1.CommandCustomizeViewCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            extendedGridEXView1.CommandExpandCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            extendedGridEXView1.CommandFieldChooserCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            extendedGridEXView1.CommandFilterEditorCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            extendedGridEXView1.CommandGroupByBoxCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            extendedGridEXView1.CommandPrintCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            extendedGridEXView1.CommandPrintGroupingVisible = Janus.Windows.UI.InheritableBoolean.False;
            extendedGridEXView1.CommandPrintPreviewCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            extendedGridEXView1.ConvertDateTimeInShow = true;
            extendedGridEXView1.Dock = System.Windows.Forms.DockStyle.Fill;
            extendedGridEXView1.FilterEditorVisible = false;
            extendedGridEXView1.FilterMode = Janus.Windows.GridEX.FilterMode.Automatic;
            extendedGridEXView1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            extendedGridEXView1.GroupByBoxVisible = true;
            extendedGridEXView1.GroupTotal = Janus.Windows.GridEX.GroupTotals.Yes;
            extendedGridEXView1.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
            extendedGridEXView1.Location = new System.Drawing.Point(0, 37);
            extendedGridEXView1.Name = "extendedGridEXView1";
            extendedGridEXView1.PageFooterCenterText = "";
            extendedGridEXView1.PageHeaderCenterText = "";
            extendedGridEXView1.PageHeaderLeftText = "";
            extendedGridEXView1.PageHeaderRightText = "";
            extendedGridEXView1.PrintCount = ((short)(1));
            extendedGridEXView1.PrinterSetting = (System.Drawing.Printing.PrinterSettings)resources.GetObject("extendedGridEXView1.PrinterSetting");
            extendedGridEXView1.PrintPageNumber = true;
            extendedGridEXView1.SetLayoutAuto = true;
            extendedGridEXView1.ShowBuiltInRowNumberChildColumn = true;
            extendedGridEXView1.ShowBuiltInRowNumberColumn = true;
            extendedGridEXView1.ShowCommandBar = true;
            extendedGridEXView1.ShowTimeInDateTimeColumns = false;
            extendedGridEXView1.Size = new System.Drawing.Size(763, 353);
            extendedGridEXView1.TabIndex = 2;
            extendedGridEXView1.TotalRow = Janus.Windows.GridEX.InheritableBoolean.False;
            // 
            // lblNotPermissionForUsers
            // 
            lblNotPermissionForUsers.BackColor = System.Drawing.Color.White;
            lblNotPermissionForUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            lblNotPermissionForUsers.Location = new System.Drawing.Point(0, 0);
            lblNotPermissionForUsers.Name = "lblNotPermissionForUsers";
            lblNotPermissionForUsers.Size = new System.Drawing.Size(763, 390);
            lblNotPermissionForUsers.TabIndex = 10;
            lblNotPermissionForUsers.Text = "شما اجازه دیدن اسناد انتقال را ندارید";
            lblNotPermissionForUsers.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lblNotPermissionForUsers.Visible = false;
            // 
            // ShowTransferAccountDocsForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(763, 390);
            Controls.Add(extendedGridEXView1);
            Controls.Add(toolbar1);
            Controls.Add(lblNotPermissionForUsers);
            KeyPreview = true;
            Name = "ShowTransferAccountDocsForm";
            Text = "نمایش اسناد انتقال";
            Load += new System.EventHandler(ShowTransferAccountDocsForm_Load);
            ResumeLayout(false);
        }
        #endregion
    }
}
