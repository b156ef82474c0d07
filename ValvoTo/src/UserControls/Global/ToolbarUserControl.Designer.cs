using ValvoTo.Forms.Global;
using System;
using System.ComponentModel;
using ValvoTo.Classes.Global;
using ValvoTo.Properties;
using MyMessageBoxNamespace;

namespace ValvoTo.UserControls.Global
{
    public class ToolbarUserControl : ForInheritUserControl
    {
        #region Events

        public event NewEventHandler NewButtonClick;
        public event EditEventHandler EditButtonClick;
        public event CancelEventHandler CancelButtonClick;
        public event DeleteEventHandler DeleteButtonClick;
        public event SaveEventHandler SaveButtonClick;
        public event SaveAndPrintEventHandler SaveAndPrintButtonClick;
        public event RefreshEventHandler RefreshButtonClick;
        public event PrintEventHandler PrintButtonClick;
        public event FullScreenEventHandler FullScreenButtonClick;
        public event NormalScreenEventHandler NormalScreenButtonClick;
        public event ExitEventHandler ExitButtonClick;
        public event HelpEventHandler HelpButtonClick;
        public event SearchEventHandler SearchButtonClick;
        public event SettingsEventHandler SettingsButtonClick;
        public event ShowPanelEventHandler ShowPanelButtonClick;

        #endregion

        #region Public Properties

        public bool NewButtonVisible
        {
            get { return btnNew.Visible; }
            set { btnNew.Visible = value; }
        }

        public bool EditButtonVisible
        {
            get { return btnEdit.Visible; }
            set { btnEdit.Visible = value; }
        }

        public bool CancelButtonVisible
        {
            get { return btnCancel.Visible; }
            set { btnCancel.Visible = value; }
        }

        public bool DeleteButtonVisible
        {
            get { return btnDelete.Visible; }
            set { btnDelete.Visible = value; }
        }

        public bool SaveButtonVisible
        {
            get { return btnSave.Visible; }
            set { btnSave.Visible = value; }
        }

        public bool SaveAndPrintButtonVisible
        {
            get { return btnSaveAndPrint.Visible; }
            set { btnSaveAndPrint.Visible = value; }
        }

        public bool RefreshButtonVisible
        {
            get { return btnRefresh.Visible; }
            set { btnRefresh.Visible = value; }
        }

        public bool PrintButtonVisible
        {
            get { return btnPrint.Visible; }
            set { btnPrint.Visible = value; }
        }

        public bool FullScreenButtonVisible
        {
            get { return pnlFullScreensButton.Visible; }
            set { pnlFullScreensButton.Visible = value; }
        }

        public bool ExitButtonVisible
        {
            get { return btnExit.Visible; }
            set { btnExit.Visible = value; }
        }

        public bool HelpButtonVisible
        {
            get { return btnHelp.Visible; }
            set { btnHelp.Visible = value; }
        }

        public bool ShortCutButtonVisible
        {
            get { return btnSetShortCuts.Visible; }
            set { btnSetShortCuts.Visible = value; }
        }

        public bool SearchButtonVisible
        {
            get { return btnSearch.Visible; }
            set { btnSearch.Visible = value; }
        }

        public bool SettingsButtonVisible
        {
            get { return btnSettings.Visible; }
            set { btnSettings.Visible = value; }
        }

        public bool ShowPanelButtonVisible
        {
            get { return btnShowPanel.Visible; }
            set { btnShowPanel.Visible = value; }
        }

        public bool NewButtonEnabled
        {
            get { return btnNew.Enabled; }
            set { btnNew.Enabled = value; }
        }

        public bool EditButtonEnabled
        {
            get { return btnEdit.Enabled; }
            set { btnEdit.Enabled = value; }
        }

        public bool CancelButtonEnabled
        {
            get { return btnCancel.Enabled; }
            set { btnCancel.Enabled = value; }
        }

        public bool RefreshButtonEnabled
        {
            get { return btnRefresh.Enabled; }
            set { btnRefresh.Enabled = value; }
        }

        public bool SaveButtonEnabled
        {
            get { return btnSave.Enabled; }
            set { btnSave.Enabled = value; }
        }

        public bool SaveAndPrintButtonEnabled
        {
            get { return btnSaveAndPrint.Enabled; }
            set { btnSaveAndPrint.Enabled = value; }
        }

        public bool DeleteButtonEnabled
        {
            get { return btnDelete.Enabled; }
            set { btnDelete.Enabled = value; }
        }

        public bool BigSize
        {
            set
			{
				if (!value)
				{
					Size = new System.Drawing.Size(Size.Width, 37);
					btnNew.Size = new System.Drawing.Size(34, 39);
					btnEdit.Size = new System.Drawing.Size(34, 39);
					btnCancel.Size = new System.Drawing.Size(34, 39);
					btnDelete.Size = new System.Drawing.Size(34, 39);
					btnSave.Size = new System.Drawing.Size(34, 39);
					btnSaveAndPrint.Size = new System.Drawing.Size(34, 39);
					btnRefresh.Size = new System.Drawing.Size(34, 39);
					btnPrint.Size = new System.Drawing.Size(34, 39);
					pnlFullScreensButton.Size = new System.Drawing.Size(34, 39);
					btnExit.Size = new System.Drawing.Size(34, 39);
					btnHelp.Size = new System.Drawing.Size(34, 39);
					btnSetShortCuts.Size = new System.Drawing.Size(30, 39);
					btnSearch.Size = new System.Drawing.Size(30, 39);
					btnSettings.Size = new System.Drawing.Size(30, 39);
					btnShowPanel.Size = new System.Drawing.Size(30, 39);
					btnNew.ImageSize = new System.Drawing.Size(25, 25);
					btnEdit.ImageSize = new System.Drawing.Size(25, 25);
					btnCancel.ImageSize = new System.Drawing.Size(25, 25);
					btnDelete.ImageSize = new System.Drawing.Size(25, 25);
					btnSave.ImageSize = new System.Drawing.Size(25, 25);
					btnSaveAndPrint.ImageSize = new System.Drawing.Size(25, 25);
					btnRefresh.ImageSize = new System.Drawing.Size(25, 25);
					btnPrint.ImageSize = new System.Drawing.Size(25, 25);
					btnNormalScreen.ImageSize = new System.Drawing.Size(25, 25);
					btnFullScreen.ImageSize = new System.Drawing.Size(25, 25);
					btnExit.ImageSize = new System.Drawing.Size(25, 25);
					btnHelp.ImageSize = new System.Drawing.Size(25, 25);
					btnSearch.ImageSize = new System.Drawing.Size(25, 25);
					btnSettings.ImageSize = new System.Drawing.Size(25, 25);
					btnShowPanel.ImageSize = new System.Drawing.Size(22, 22);
				}
				else
				{
					Size = new System.Drawing.Size(Size.Width, 50);
					btnNew.Size = new System.Drawing.Size(45, 50);
					btnEdit.Size = new System.Drawing.Size(45, 50);
					btnCancel.Size = new System.Drawing.Size(45, 50);
					btnDelete.Size = new System.Drawing.Size(45, 50);
					btnSave.Size = new System.Drawing.Size(45, 50);
					btnSaveAndPrint.Size = new System.Drawing.Size(45, 50);
					btnRefresh.Size = new System.Drawing.Size(45, 50);
					btnPrint.Size = new System.Drawing.Size(45, 50);
					pnlFullScreensButton.Size = new System.Drawing.Size(45, 50);
					btnExit.Size = new System.Drawing.Size(45, 50);
					btnHelp.Size = new System.Drawing.Size(45, 50);
					btnSetShortCuts.Size = new System.Drawing.Size(40, 50);
					btnSearch.Size = new System.Drawing.Size(40, 50);
					btnSettings.Size = new System.Drawing.Size(40, 50);
					btnShowPanel.Size = new System.Drawing.Size(40, 50);
					btnNew.ImageSize = new System.Drawing.Size(40, 40);
					btnEdit.ImageSize = new System.Drawing.Size(40, 40);
					btnCancel.ImageSize = new System.Drawing.Size(40, 40);
					btnDelete.ImageSize = new System.Drawing.Size(40, 40);
					btnSave.ImageSize = new System.Drawing.Size(40, 40);
					btnSaveAndPrint.ImageSize = new System.Drawing.Size(40, 40);
					btnRefresh.ImageSize = new System.Drawing.Size(40, 40);
					btnPrint.ImageSize = new System.Drawing.Size(40, 40);
					btnNormalScreen.ImageSize = new System.Drawing.Size(40, 40);
					btnFullScreen.ImageSize = new System.Drawing.Size(40, 40);
					btnExit.ImageSize = new System.Drawing.Size(40, 40);
					btnHelp.ImageSize = new System.Drawing.Size(40, 40);
					btnSearch.ImageSize = new System.Drawing.Size(40, 40);
					btnSettings.ImageSize = new System.Drawing.Size(40, 40);
					btnShowPanel.ImageSize = new System.Drawing.Size(36, 36);
				}
			}
        }

        public bool AllowExit { get; set; }

        public static bool ForceExit { get; set; }

        public string PrintToolTipText
        {
            get { return btnPrint.ToolTipText; }
            set { btnPrint.ToolTipText = value; }
        }

        private bool _raiseLoadEvent = true;
        public bool RaiseLoadEvent
        {
            get { return _raiseLoadEvent; }
            set { _raiseLoadEvent = value; }
        }

        #endregion

        #region Public Enums

        private ValvoTo.ToolbarMode _mode;

        public ValvoTo.ToolbarMode Mode
        {
            get { return _mode; }
            set
            {
                Process(0);
                _mode = value;
                switch (_mode)
				{
					case ToolbarMode.New:
						btnSave.Enabled = true;
						btnSaveAndPrint.Enabled = true;
						btnEdit.Enabled = false;
						btnCancel.Enabled = true;
						btnDelete.Enabled = false;
						break;
					case ToolbarMode.Edit:
						btnNew.Enabled = false;
						btnSave.Enabled = true;
						btnSaveAndPrint.Enabled = true;
						btnEdit.Enabled = true;
						btnCancel.Enabled = true;
						btnDelete.Enabled = true;
						break;
					case ToolbarMode.None:
					case ToolbarMode.Cancel:
					case ToolbarMode.Delete:
					case ToolbarMode.Saved:
					case ToolbarMode.SavedAndPrint:
						btnNew.Enabled = true;
						btnSave.Enabled = false;
						btnSaveAndPrint.Enabled = false;
						btnEdit.Enabled = true;
						btnCancel.Enabled = false;
						btnDelete.Enabled = true;
						break;
				}
				if (_mode == ToolbarMode.Saved)
				{
					ShowMessage(_mode);
				}
                if (_mode == ToolbarMode.SavedAndPrint)
                {
                    ShowMessage(_mode);
                }
                if (_mode == ToolbarMode.Delete)
				{
					ShowMessage(_mode);
				}
				if (_mode == ToolbarMode.Print)
				{
					ShowMessage(_mode);
				}
			}
        }

        #endregion

        public ToolbarUserControl()
        {
            InitializeComponent();
            GlobalSettingsClass.GlobalSettingsChangedForToolBar += GlobalSettingsClass_GlobalSettingsChangedForToolBar;
        }

        private void GlobalSettingsClass_GlobalSettingsChangedForToolBar(GlobalSettingsClass.GlobalSettingsFields
            globalSettingsField)
        {
            if (globalSettingsField == GlobalSettingsClass.GlobalSettingsFields.ToolBarBigSize)
            {
                BigSize = GlobalSettingsClass.ToolBarBigSize;
            }
        }

        #region Events

        private void ToolbarUserControl_Load(object sender, EventArgs e)
        {
            BigSize = GlobalSettingsClass.ToolBarBigSize;
            btnNormalScreen.SendToBack();
            btnFullScreen.BringToFront();
            var forInheritForm = ParentForm as ForInheritForm;
            if (forInheritForm != null)
            {
                if (forInheritForm.IsFullScreen || forInheritForm.WindowState == System.Windows.Forms.FormWindowState.Maximized)
                {
                    btnNormalScreen.BringToFront();
                    btnFullScreen.SendToBack();
                }
                else
                {
                    btnNormalScreen.SendToBack();
                    btnFullScreen.BringToFront();
                }
                forInheritForm.FullScreen -= forInheritForm_FullScreen;
                forInheritForm.FullScreen += forInheritForm_FullScreen;
            }
            btnExit.Focus();
        }
        private void forInheritForm_FullScreen()
        {
            var forInheritForm = ParentForm as ForInheritForm;
            if (forInheritForm != null)
            {
                if (forInheritForm.IsFullScreen)
                {
                    btnNormalScreen.BringToFront();
                    btnFullScreen.SendToBack();
                }
                else
                {
                    btnNormalScreen.SendToBack();
                    btnFullScreen.BringToFront();
                }
            }
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            Process(1);
            if (NewButtonClick != null)
            {
                NewButtonClick(btnNew, e);
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            Process(1);
            if (EditButtonClick != null)
            {
                EditButtonClick(btnEdit, e);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Process(1);
            if (CancelButtonClick != null)
            {
                CancelButtonClick(btnCancel, e);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            Process(1);
            if (DeleteButtonClick != null)
            {
                DeleteButtonClick(btnDelete, e);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Process(1);
            if (SaveButtonClick != null)
            {
                SaveButtonClick(btnSave, e);
            }
        }

        private void btnSaveAndPrint_Click(object sender, EventArgs e)
        {
            Process(1);
            if (SaveAndPrintButtonClick != null)
            {
                SaveAndPrintButtonClick(btnSaveAndPrint, e);
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            btnCancel.PerformClick();
            if (SearchButtonClick != null)
            {
                SearchButtonClick(btnSearch, e);
            }
        }

        private void btnSettings_Click(object sender, EventArgs e)
        {
            if (SettingsButtonClick != null)
            {
                SettingsButtonClick(btnSettings, e);
            }
        }

        private void btnShowPanel_Click(object sender, EventArgs e)
        {
            if (ShowPanelButtonClick != null)
            {
                ShowPanelButtonClick(btnShowPanel, e);
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            Process(1);
            if (RefreshButtonClick != null)
            {
                RefreshButtonClick(btnRefresh, e);
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            Process(1);
            if (PrintButtonClick != null)
            {
                PrintButtonClick(btnPrint, e);
            }
        }

        private void btnFullScreen_Click(object sender, EventArgs e)
        {
            RaiseLoadEvent = false;
            var forInheritForm = ParentForm as ForInheritForm;
            if (forInheritForm != null && forInheritForm.MdiParent != null)
            {
                ValvoToUtilityClass.MdiParentFormForFullScreen = forInheritForm.MdiParent;
                forInheritForm.MdiParent = forInheritForm.Owner;
                forInheritForm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                forInheritForm.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                forInheritForm.IsFullScreen = true;
                forInheritForm.OnFullScreen();
            }
            else
            {
                if (forInheritForm != null)
                {
                    forInheritForm.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                }
            }
            RaiseLoadEvent = true;
            if (FullScreenButtonClick != null)
            {
                FullScreenButtonClick(btnFullScreen, e);
            }
            btnNormalScreen.BringToFront();
            btnFullScreen.SendToBack();
        }

        private void btnNormalScreen_Click(object sender, EventArgs e)
        {
            RaiseLoadEvent = false;
            try
            {
                var forInheritForm = ParentForm as ForInheritForm;
                if (forInheritForm != null && ValvoToUtilityClass.MdiParentFormForFullScreen != null)
                {
                    var valvoToMainForm = ValvoToUtilityClass.MdiParentFormForFullScreen as ValvoToMainForm;
                    if (valvoToMainForm != null)
                    {
                        valvoToMainForm.ShowForms(forInheritForm, false);
                    }
                    forInheritForm.IsFullScreen = false;
                    forInheritForm.OnFullScreen();
                }
                else
                {
                    if (forInheritForm != null)
                    {
                        forInheritForm.WindowState = System.Windows.Forms.FormWindowState.Normal;
                    }
                }
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis("ToolbarUserControl", "btnNormalScreen", exception, true);
            }
            RaiseLoadEvent = true;
            if (NormalScreenButtonClick != null)
            {
                NormalScreenButtonClick(btnNormalScreen, e);
            }
            btnNormalScreen.SendToBack();
            btnFullScreen.BringToFront();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            if (ForceExit)
            {
                Mode = ToolbarMode.None;
                AllowExit = true;
                if (ExitButtonClick != null)
                {
                    ExitButtonClick(btnExit, e);
                }
                return;
            }

            Process(1);
            AllowExit = false;
            if (Mode == ToolbarMode.Edit || Mode == ToolbarMode.New)
            {
                var dialogResult = MyMessageBox.Show(MyStrings.Default.SaveChange, "ذخیره تغییرات",
                    MyMessageBoxButton.YesNoCancel
                    , MyMessageBoxDefaultButton.Button1, MyMessageBoxIcon.Question);
                if (dialogResult == System.Windows.Forms.DialogResult.Yes)
                {
                    RaiseSaveEvent();
                }
                if (dialogResult == System.Windows.Forms.DialogResult.No)
                {
                    Mode = ToolbarMode.None;
                }
            }
            else
            {
                Mode = ToolbarMode.None;
            }
            if (ExitButtonClick != null)
            {
                if (Mode == ToolbarMode.None || Mode == ToolbarMode.Saved)
                {
                    AllowExit = true;
                    ExitButtonClick(btnExit, e);
                }
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            if (HelpButtonClick != null)
            {
                HelpButtonClick(btnHelp, e);
            }
        }

        private void btnCancel_EnabledChanged(object sender, EventArgs e)
        {
            if (btnCancel.Enabled)
            {
                btnCancel.Image = Resources.Cancel;
            }
            else
            {
                btnCancel.Image = Resources.CancelBlackAndWhite;
            }
        }

        private void btnNew_EnabledChanged(object sender, EventArgs e)
        {
            if (btnNew.Enabled)
            {
                btnNew.Image = Resources.New;
            }
            else
            {
                btnNew.Image = Resources.NewBlackAndWhite;
            }
        }

        private void btnEdit_EnabledChanged(object sender, EventArgs e)
        {
            if (btnEdit.Enabled)
            {
                btnEdit.Image = Resources.Edit;
            }
            else
            {
                btnEdit.Image = Resources.EditBlackAndWhite;
            }
        }

        private void btnDelete_EnabledChanged(object sender, EventArgs e)
        {
            if (btnDelete.Enabled)
            {
                btnDelete.Image = Resources.Delete;
            }
            else
            {
                btnDelete.Image = Resources.DeleteBlackAndWhite;
            }
        }

        private void btnSave_EnabledChanged(object sender, EventArgs e)
        {
            if (btnSave.Enabled)
            {
                btnSave.Image = Resources.Save;
            }
            else
            {
                btnSave.Image = Resources.SaveBlackAndWhite;
            }
        }

        private void btnSaveAndPrint_EnabledChanged(object sender, EventArgs e)
        {
            if (btnSaveAndPrint.Enabled)
            {
                btnSaveAndPrint.Image = Resources.SaveAndPrint;
            }
            else
            {
                btnSaveAndPrint.Image = Resources.SaveAndPrintBlackAndWhite;
            }
        }

        private void btnPrint_EnabledChanged(object sender, EventArgs e)
        {
            if (btnPrint.Enabled)
            {
                btnPrint.Image = Resources.Print;
            }
            else
            {
                btnPrint.Image = Resources.PrintBlackAndWhite;
            }
        }
		#endregion

        #region Function
        public void RaiseNewEvent()
		{
			btnNew.PerformClick();
		}
		public void RaiseEditEvent()
		{
			btnEdit.PerformClick();
		}
		public void RaiseCancelEvent()
		{
			btnCancel.PerformClick();
		}
		public void RaiseDeleteEvent()
		{
			btnDelete.PerformClick();
		}
		public void RaiseSaveEvent()
		{
			btnSave.PerformClick();
		}
        public void RaiseSaveAndPrintEvent()
        {
            btnSaveAndPrint.PerformClick();
        }
        public void RaiseSearchEvent()
		{
			btnSearch.PerformClick();
		}

		public void RaiseSettingsEvent()
		{
			btnSettings.PerformClick();
		}


		public void RaiseRefreshEvent()
		{
			btnRefresh.PerformClick();
		}
		public void RaisePrintEvent()
		{
			btnPrint.PerformClick();
		}
		public void RaiseFullScreenEvent()
		{
			btnFullScreen.PerformClick();
		}
		public void RaiseExitEvent(System.Windows.Forms.CloseReason closeReason)
		{
			if (closeReason != System.Windows.Forms.CloseReason.MdiFormClosing)
			{
				btnExit.PerformClick();
			}
		}
		public void RaiseHelpEvent()
		{
			btnHelp.PerformClick();
		}
        public void RaiseShowPanelEvent()
        {
            btnShowPanel.PerformClick();
        }

		private void Process(int i)
		{
			var random = new Random();
			int t = random.Next(30, 80);
			if (i == 0)
			{
				t = 0;
			}
			var forInheritForm = ParentForm as ForInheritForm;
			if (forInheritForm != null)
				forInheritForm.OnProcess(t);
		}

		private System.Windows.Forms.ToolTip _toolTip;
		private System.Windows.Forms.ToolTip _printToolTip;
		public void ShowMessage(ValvoTo.ToolbarMode toolbarMode)
		{
			_toolTip = new System.Windows.Forms.ToolTip();
			_toolTip.IsBalloon = true;
			var grapgic = CreateGraphics();
			int width;
			int height;
			switch (toolbarMode)
			{
				case ToolbarMode.Saved:
					width = (int)grapgic.MeasureString(MyStrings.Default.SaveSuccessFull, Font).Width;
					height = (int)grapgic.MeasureString(MyStrings.Default.SaveSuccessFull, Font).Height;
					var loc = new System.Drawing.Point(btnSave.Location.X - width + 20, btnSave.Location.Y - height - 15);
					_toolTip.Show(MyStrings.Default.SaveSuccessFull, this, loc, 4000);
					break;
				case ToolbarMode.SavedAndPrint:
					width = (int)grapgic.MeasureString(MyStrings.Default.SaveSuccessFull + "، " + MyStrings.Default.PrintSent, Font).Width;
					height = (int)grapgic.MeasureString(MyStrings.Default.SaveSuccessFull + "، " + MyStrings.Default.PrintSent, Font).Height;
					var loc1 = new System.Drawing.Point(btnSaveAndPrint.Location.X - width + 20, btnSaveAndPrint.Location.Y - height - 15);
					_toolTip.Show(MyStrings.Default.SaveSuccessFull + "، " + MyStrings.Default.PrintSent, this, loc1, 4000);
					break;
				case ToolbarMode.Delete:
					width = (int)grapgic.MeasureString(MyStrings.Default.DeleteSuccessFull, Font).Width;
					height = (int)grapgic.MeasureString(MyStrings.Default.DeleteSuccessFull, Font).Height;
					var loc2 = new System.Drawing.Point(btnDelete.Location.X - width + 20, btnDelete.Location.Y - height - 15);
					_toolTip.Show(MyStrings.Default.DeleteSuccessFull, this, loc2, 4000);
					ValvoToUtilityClass.PlaySound(Resources.Recycle);
					break;
				case ToolbarMode.Print:
					width = (int)grapgic.MeasureString(MyStrings.Default.PrintSent, Font).Width;
					height = (int)grapgic.MeasureString(MyStrings.Default.PrintSent, Font).Height;
					_printToolTip = new System.Windows.Forms.ToolTip();
					var loc3 = new System.Drawing.Point(btnPrint.Location.X - width, btnPrint.Location.Y);
					_printToolTip.Show(MyStrings.Default.PrintSent, this, loc3, 4000);
					break;
				default: return;
			}
		}

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (_toolTip != null)
            {
                _toolTip.Dispose();
            }
            GlobalSettingsClass.GlobalSettingsChangedForToolBar -= GlobalSettingsClass_GlobalSettingsChangedForToolBar;
            if (_printToolTip != null)
            {
                _printToolTip.Dispose();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private IContainer components;
        private Janus.Windows.EditControls.UIButton btnNew;
        private Janus.Windows.UI.CommandBars.UICommand New2;
        private Janus.Windows.EditControls.UIButton btnEdit;
        private Janus.Windows.EditControls.UIButton btnCancel;
        private Janus.Windows.EditControls.UIButton btnDelete;
        private Janus.Windows.EditControls.UIButton btnSave;
        private Janus.Windows.EditControls.UIButton btnRefresh;
        private Janus.Windows.EditControls.UIButton btnPrint;
        private Janus.Windows.EditControls.UIButton btnHelp;
        private Janus.Windows.EditControls.UIButton btnExit;
        private ShortCuts.ShortCutButton btnSetShortCuts;
        private System.Windows.Forms.Label label1;
        private Janus.Windows.EditControls.UIButton btnFullScreen;
        private Janus.Windows.EditControls.UIButton btnNormalScreen;
        private System.Windows.Forms.Panel pnlFullScreensButton;
        private Janus.Windows.EditControls.UIButton btnSaveAndPrint;
        private Janus.Windows.EditControls.UIButton btnSearch;
        private Janus.Windows.EditControls.UIButton btnSettings;
        private Janus.Windows.EditControls.UIButton btnShowPanel;

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ToolbarUserControl));
            this.New2 = new Janus.Windows.UI.CommandBars.UICommand("New");
            this.btnNew = new Janus.Windows.EditControls.UIButton();
            this.btnEdit = new Janus.Windows.EditControls.UIButton();
            this.btnCancel = new Janus.Windows.EditControls.UIButton();
            this.btnDelete = new Janus.Windows.EditControls.UIButton();
            this.btnSave = new Janus.Windows.EditControls.UIButton();
            this.btnRefresh = new Janus.Windows.EditControls.UIButton();
            this.btnPrint = new Janus.Windows.EditControls.UIButton();
            this.btnHelp = new Janus.Windows.EditControls.UIButton();
            this.btnExit = new Janus.Windows.EditControls.UIButton();
            this.btnSetShortCuts = new ShortCuts.ShortCutButton();
            this.label1 = new System.Windows.Forms.Label();
            this.btnFullScreen = new Janus.Windows.EditControls.UIButton();
            this.btnNormalScreen = new Janus.Windows.EditControls.UIButton();
            this.pnlFullScreensButton = new System.Windows.Forms.Panel();
            this.btnSaveAndPrint = new Janus.Windows.EditControls.UIButton();
            this.btnSearch = new Janus.Windows.EditControls.UIButton();
            this.btnSettings = new Janus.Windows.EditControls.UIButton();
            this.btnShowPanel = new Janus.Windows.EditControls.UIButton();
            this.pnlFullScreensButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // New2
            // 
            this.New2.Key = "New";
            this.New2.Name = "New2";
            // 
            // btnNew
            // 
            this.btnNew.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnNew.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnNew.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNew.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnNew.HighlightActiveButton = false;
            this.btnNew.Image = Resources.New;
            this.btnNew.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
            this.btnNew.ImageSize = new System.Drawing.Size(25, 25);
            this.btnNew.Location = new System.Drawing.Point(643, 0);
            this.btnNew.Name = "btnNew";
            this.btnNew.ShowFocusRectangle = false;
            this.btnNew.Size = new System.Drawing.Size(34, 37);
            this.btnNew.TabIndex = 0;
            this.btnNew.ToolTipText = "جدید";
            this.btnNew.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnNew.EnabledChanged += new System.EventHandler(this.btnNew_EnabledChanged);
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnEdit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEdit.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnEdit.HighlightActiveButton = false;
            this.btnEdit.Image = Resources.Edit;
            this.btnEdit.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
            this.btnEdit.ImageSize = new System.Drawing.Size(25, 25);
            this.btnEdit.Location = new System.Drawing.Point(609, 0);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.ShowFocusRectangle = false;
            this.btnEdit.Size = new System.Drawing.Size(34, 37);
            this.btnEdit.TabIndex = 1;
            this.btnEdit.ToolTipText = "ویرایش";
            this.btnEdit.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnEdit.EnabledChanged += new System.EventHandler(this.btnEdit_EnabledChanged);
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCancel.HighlightActiveButton = false;
            this.btnCancel.Image = Resources.Cancel;
            this.btnCancel.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
            this.btnCancel.ImageSize = new System.Drawing.Size(25, 25);
            this.btnCancel.Location = new System.Drawing.Point(575, 0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.ShowFocusRectangle = false;
            this.btnCancel.Size = new System.Drawing.Size(34, 37);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.ToolTipText = "انصراف";
            this.btnCancel.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnCancel.EnabledChanged += new System.EventHandler(this.btnCancel_EnabledChanged);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDelete.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnDelete.HighlightActiveButton = false;
            this.btnDelete.Image = Resources.Delete;
            this.btnDelete.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
            this.btnDelete.ImageSize = new System.Drawing.Size(25, 25);
            this.btnDelete.Location = new System.Drawing.Point(541, 0);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.ShowFocusRectangle = false;
            this.btnDelete.Size = new System.Drawing.Size(34, 37);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.ToolTipText = "حذف";
            this.btnDelete.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnDelete.EnabledChanged += new System.EventHandler(this.btnDelete_EnabledChanged);
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnSave
            // 
            this.btnSave.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSave.HighlightActiveButton = false;
            this.btnSave.Image = Resources.Save;
            this.btnSave.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
            this.btnSave.ImageSize = new System.Drawing.Size(25, 25);
            this.btnSave.Location = new System.Drawing.Point(507, 0);
            this.btnSave.Name = "btnSave";
            this.btnSave.ShowFocusRectangle = false;
            this.btnSave.Size = new System.Drawing.Size(34, 37);
            this.btnSave.TabIndex = 4;
            this.btnSave.ToolTipText = "ذخیره";
            this.btnSave.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnSave.EnabledChanged += new System.EventHandler(this.btnSave_EnabledChanged);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnRefresh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRefresh.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnRefresh.HighlightActiveButton = false;
            this.btnRefresh.Image = Resources.Refresh;
            this.btnRefresh.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
            this.btnRefresh.ImageSize = new System.Drawing.Size(25, 25);
            this.btnRefresh.Location = new System.Drawing.Point(439, 0);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.ShowFocusRectangle = false;
            this.btnRefresh.Size = new System.Drawing.Size(34, 37);
            this.btnRefresh.TabIndex = 5;
            this.btnRefresh.ToolTipText = "به روز رسانی";
            this.btnRefresh.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnPrint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrint.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnPrint.HighlightActiveButton = false;
            this.btnPrint.Image = Resources.Print;
            this.btnPrint.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
            this.btnPrint.ImageSize = new System.Drawing.Size(25, 25);
            this.btnPrint.Location = new System.Drawing.Point(405, 0);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.ShowFocusRectangle = false;
            this.btnPrint.Size = new System.Drawing.Size(34, 37);
            this.btnPrint.TabIndex = 6;
            this.btnPrint.ToolTipText = "چاپ";
            this.btnPrint.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnPrint.EnabledChanged += new System.EventHandler(this.btnPrint_EnabledChanged);
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnHelp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnHelp.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnHelp.HighlightActiveButton = false;
            this.btnHelp.Image = Resources.Help;
            this.btnHelp.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
            this.btnHelp.ImageSize = new System.Drawing.Size(25, 25);
            this.btnHelp.Location = new System.Drawing.Point(30, 0);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.ShowFocusRectangle = false;
            this.btnHelp.Size = new System.Drawing.Size(34, 37);
            this.btnHelp.TabIndex = 8;
            this.btnHelp.ToolTipText = "راهنما";
            this.btnHelp.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnExit
            // 
            this.btnExit.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnExit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnExit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExit.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnExit.HighlightActiveButton = false;
            this.btnExit.Image = Resources.Exit;
            this.btnExit.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
            this.btnExit.ImageSize = new System.Drawing.Size(25, 25);
            this.btnExit.Location = new System.Drawing.Point(64, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.ShowFocusRectangle = false;
            this.btnExit.Size = new System.Drawing.Size(34, 37);
            this.btnExit.TabIndex = 7;
            this.btnExit.ToolTipText = "خروج";
            this.btnExit.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnSetShortCuts
            // 
            this.btnSetShortCuts.BackColor = System.Drawing.Color.Transparent;
            this.btnSetShortCuts.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnSetShortCuts.Location = new System.Drawing.Point(0, 0);
            this.btnSetShortCuts.Name = "btnSetShortCuts";
            this.btnSetShortCuts.ShortCutsLabelBacColor = System.Drawing.SystemColors.Control;
            this.btnSetShortCuts.ShortCutsLabelForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSetShortCuts.ShortCutsLableVisible = false;
            this.btnSetShortCuts.Size = new System.Drawing.Size(30, 37);
            this.btnSetShortCuts.TabIndex = 9;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Dock = System.Windows.Forms.DockStyle.Right;
            this.label1.Location = new System.Drawing.Point(677, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(13, 37);
            this.label1.TabIndex = 10;
            // 
            // btnFullScreen
            // 
            this.btnFullScreen.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnFullScreen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnFullScreen.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFullScreen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFullScreen.HighlightActiveButton = false;
            this.btnFullScreen.Image = Resources.Fullscreen;
            this.btnFullScreen.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
            this.btnFullScreen.ImageSize = new System.Drawing.Size(25, 25);
            this.btnFullScreen.Location = new System.Drawing.Point(0, 0);
            this.btnFullScreen.Name = "btnFullScreen";
            this.btnFullScreen.ShowFocusRectangle = false;
            this.btnFullScreen.Size = new System.Drawing.Size(34, 37);
            this.btnFullScreen.TabIndex = 11;
            this.btnFullScreen.ToolTipText = "نمایش تمام صفحه";
            this.btnFullScreen.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnFullScreen.Click += new System.EventHandler(this.btnFullScreen_Click);
            // 
            // btnNormalScreen
            // 
            this.btnNormalScreen.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnNormalScreen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnNormalScreen.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNormalScreen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnNormalScreen.HighlightActiveButton = false;
            this.btnNormalScreen.Image = Resources.NormalScreen;
            this.btnNormalScreen.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
            this.btnNormalScreen.ImageSize = new System.Drawing.Size(25, 25);
            this.btnNormalScreen.Location = new System.Drawing.Point(0, 0);
            this.btnNormalScreen.Name = "btnNormalScreen";
            this.btnNormalScreen.ShowFocusRectangle = false;
            this.btnNormalScreen.Size = new System.Drawing.Size(34, 37);
            this.btnNormalScreen.TabIndex = 12;
            this.btnNormalScreen.ToolTipText = "نمایش معمولی";
            this.btnNormalScreen.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnNormalScreen.Click += new System.EventHandler(this.btnNormalScreen_Click);
            // 
            // pnlFullScreensButton
            // 
            this.pnlFullScreensButton.BackColor = System.Drawing.Color.Transparent;
            this.pnlFullScreensButton.Controls.Add(this.btnFullScreen);
            this.pnlFullScreensButton.Controls.Add(this.btnNormalScreen);
            this.pnlFullScreensButton.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlFullScreensButton.Location = new System.Drawing.Point(98, 0);
            this.pnlFullScreensButton.Name = "pnlFullScreensButton";
            this.pnlFullScreensButton.Size = new System.Drawing.Size(34, 37);
            this.pnlFullScreensButton.TabIndex = 13;
            // 
            // btnSaveAndPrint
            // 
            this.btnSaveAndPrint.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnSaveAndPrint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSaveAndPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSaveAndPrint.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSaveAndPrint.HighlightActiveButton = false;
            this.btnSaveAndPrint.Image = Resources.SaveAndPrint;
            this.btnSaveAndPrint.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
            this.btnSaveAndPrint.ImageSize = new System.Drawing.Size(25, 25);
            this.btnSaveAndPrint.Location = new System.Drawing.Point(473, 0);
            this.btnSaveAndPrint.Name = "btnSaveAndPrint";
            this.btnSaveAndPrint.ShowFocusRectangle = false;
            this.btnSaveAndPrint.Size = new System.Drawing.Size(34, 37);
            this.btnSaveAndPrint.TabIndex = 14;
            this.btnSaveAndPrint.ToolTipText = "ذخیره و چاپ";
            this.btnSaveAndPrint.Visible = false;
            this.btnSaveAndPrint.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnSaveAndPrint.EnabledChanged += new System.EventHandler(this.btnSaveAndPrint_EnabledChanged);
            this.btnSaveAndPrint.Click += new System.EventHandler(this.btnSaveAndPrint_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearch.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSearch.HighlightActiveButton = false;
            this.btnSearch.Image = Resources.Search;
            this.btnSearch.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
            this.btnSearch.ImageSize = new System.Drawing.Size(25, 25);
            this.btnSearch.Location = new System.Drawing.Point(371, 0);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.ShowFocusRectangle = false;
            this.btnSearch.Size = new System.Drawing.Size(34, 37);
            this.btnSearch.TabIndex = 15;
            this.btnSearch.ToolTipText = "جستجو";
            this.btnSearch.Visible = false;
            this.btnSearch.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnSettings
            // 
            this.btnSettings.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnSettings.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSettings.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSettings.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSettings.HighlightActiveButton = false;
            this.btnSettings.Image = Resources.Setting;
            this.btnSettings.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
            this.btnSettings.ImageSize = new System.Drawing.Size(25, 25);
            this.btnSettings.Location = new System.Drawing.Point(337, 0);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.ShowFocusRectangle = false;
            this.btnSettings.Size = new System.Drawing.Size(34, 37);
            this.btnSettings.TabIndex = 16;
            this.btnSettings.ToolTipText = "تنظیمات";
            this.btnSettings.Visible = false;
            this.btnSettings.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
            // 
            // btnShowPanel
            // 
            this.btnShowPanel.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnShowPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnShowPanel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnShowPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnShowPanel.HighlightActiveButton = false;
            this.btnShowPanel.Image = ((System.Drawing.Image)(resources.GetObject("btnShowPanel.Image")));
            this.btnShowPanel.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
            this.btnShowPanel.ImageSize = new System.Drawing.Size(22, 22);
            this.btnShowPanel.Location = new System.Drawing.Point(303, 0);
            this.btnShowPanel.Name = "btnShowPanel";
            this.btnShowPanel.ShowFocusRectangle = false;
            this.btnShowPanel.Size = new System.Drawing.Size(34, 37);
            this.btnShowPanel.TabIndex = 17;
            this.btnShowPanel.ToolTipText = "نمایش پانل";
            this.btnShowPanel.Visible = false;
            this.btnShowPanel.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnShowPanel.Click += new System.EventHandler(this.btnShowPanel_Click);
            // 
            // ToolbarUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.btnShowPanel);
            this.Controls.Add(this.btnSettings);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.btnSaveAndPrint);
            this.Controls.Add(this.pnlFullScreensButton);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnSetShortCuts);
            this.Controls.Add(this.label1);
            this.DoubleBuffered = true;
            this.Name = "ToolbarUserControl";
            this.Size = new System.Drawing.Size(690, 37);
            this.Load += new System.EventHandler(this.ToolbarUserControl_Load);
            this.pnlFullScreensButton.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
