/*
 * Shows personnel entry and exit records in a grid, filtered by an optional person and an optional
 * date range. One instance of the form is kept in a static field: Constructor creates it or brings
 * the open one to the front, and OnClosed clears the field so the next call builds a fresh form.
 * On load both date pickers are set to now, and the personnel combo is filled while the guard
 * _bRaiseEvent is off. After that, picking a person in the combo, or typing a code and pressing
 * Enter, runs the search. The search checks permission, asks PersonnelInOutClass for a table and a
 * total-time string, and binds the table to the grid. When the grid has no layout yet, it hides
 * every column and shows a fixed set of columns in order.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Personnel;
using ValvoTo.Forms.Global;
using ValvoTo.UserControls.Global;
using ValvoTo.UserControls.Engin;
using ValvoTo.UserControls.Engin.PersianCalenderCombo;
using ExtendedGridEX;
using Janus.Windows.GridEX;
using MyMessageBoxNamespace;

namespace ValvoTo.Forms.Personnel
{
    public class PersonnelInOutReportForm : ForInheritForm
    {
        /// <summary>
        /// The one shared instance that Constructor hands out; OnClosed resets it to null.
        /// </summary>
        private static PersonnelInOutReportForm _PersonnelInOutReportFormInstance;
        private IContainer components;
        private ToolbarUserControl toolbar1;
        private Panel panel1;
        private Panel panel2;
        private ExtendedGridEXView extendedGridEXView1;
        private Label lblNotPermissionForUsers;
        private MyComboBoxUserControl cmbPersonnels;
        private Label label1;
        private MyJanusButtonUserControl btnSearch;
        private MyNumberEditBoxUserControl nebPersonnelCode;
        private MyCheckedBoxUserControl chkPersonel;
        private MyCheckedBoxUserControl chkDate;
        private PersianCalendarCombo pccTo;
        private PersianCalendarCombo pccFrom;
        private Label label2;
        private Label label3;
        private Label lblTotalTime;
        private Label label4;
        /// <summary>
        /// When false, cmbPersonnels_SelectedIndexChanged returns at once. RefreshPersonnels clears
        /// it while rebinding, so loading the list neither fills the code box nor starts a search.
        /// </summary>
        private bool _bRaiseEvent = true;

        public PersonnelInOutReportForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Callers use this instead of new to get the one live form. A second call while the form
        /// is open activates it and returns the same object, so no duplicate form opens.
        /// </summary>
        public static PersonnelInOutReportForm Constructor()
        {
            if (_PersonnelInOutReportFormInstance == null)
            {
                _PersonnelInOutReportFormInstance = new PersonnelInOutReportForm();
            }
            else
            {
                _PersonnelInOutReportFormInstance.Activate();
            }

            return _PersonnelInOutReportFormInstance;
        }



        #region Form Events

        private void PersonnelInOutReportForm_Load(object sender, EventArgs e)
        {
            // Both ends of the range start at the current moment. The pickers start disabled and
            // are enabled only while chkDate is checked.
            pccFrom.CurrentDate = pccTo.CurrentDate = DateTime.Now;
            RefreshPersonnels();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Without select permission, the notice label covers the grid and no data is fetched.
            // With permission, the label is hidden again so an earlier denial does not stay on
            // screen.
            if (!CheckUserPermission.CheckPermission(ClassesNameEnum.PersonnelInOutReport, UserAllowsEnum.AllowSelect, "گزارش ورود و خروج پرسنل", true))
            {
                extendedGridEXView1.Visible = false;
                lblNotPermissionForUsers.Visible = true;
                return;
            }
            else
            {
                extendedGridEXView1.Visible = true;
                lblNotPermissionForUsers.Visible = false;
            }
            // Guid.Empty is passed when the personnel filter is off. A selected value is used only
            // if it is a Guid, since the combo's ValueMember is the PersonnelID field.
            Guid pPersonnelID = Guid.Empty;
            if (chkPersonel.Checked)
            {
                if (cmbPersonnels.SelectedValue != null && cmbPersonnels.SelectedValue is Guid)
                {
                    pPersonnelID = (Guid)cmbPersonnels.SelectedValue;
                }
                else
                {
                    MyMessageBox.Show("لطفا پرسنل مورد نظر را انتخاب نمایید", "پرسنل نامشخص", MyMessageBoxIcon.Warning);
                }
            }
            string sTimeTotal = string.Empty;
            // The total time comes back through the ref argument and is shown as given.
            // chkDate.Checked tells the query whether the two dates apply.
            var dt = PersonnelInOutClass.PersonnelInOutReport(pPersonnelID, pccFrom.CurrentDate, pccTo.CurrentDate, chkDate.Checked, ref sTimeTotal);
            lblTotalTime.Text = sTimeTotal;
            extendedGridEXView1.SetDataSource(dt, true);
            extendedGridEXView1.ShowTimeInDateTimeColumns = GlobalSettingsClass.ShowDateAndTime;
            extendedGridEXView1.PrinterSetting.PrinterName = GlobalSettingsClass.SelectedPrinter;
            // Column setup runs only when the grid has no layout of its own and a root table
            // exists after binding. Every column is hidden first. Int32 and Int64 columns are
            // right-aligned with thousands separators, so 12345 shows as 12,345.
            if (!extendedGridEXView1.LayoutIsSet && extendedGridEXView1.MainGridEX.RootTable != null)
            {
                foreach (GridEXColumn column in extendedGridEXView1.MainGridEX.RootTable.Columns)
                {
                    if (column.Type == typeof(Int64) || column.Type == typeof(Int32))
                    {
                        column.FormatMode = FormatMode.UseStringFormat;
                        column.TextAlignment = TextAlignment.Far;
                        column.FormatString = "{0:#,#}";
                    }
                    column.Visible = false;
                }
                // iPoint is the next display position. Each known column that is present is placed
                // there and the counter moves on, so missing columns leave no gap. If only
                // LoginDate and LongTime exist, they take positions 0 and 1.
                var iPoint = 0;
                if (extendedGridEXView1.MainGridEX.RootTable.Columns["PersonelFullName"] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns["PersonelFullName"].Caption = "نام پرسنل";
                    extendedGridEXView1.MainGridEX.RootTable.Columns["PersonelFullName"].Position = iPoint;
                    extendedGridEXView1.MainGridEX.RootTable.Columns["PersonelFullName"].Visible = true;
                    extendedGridEXView1.MainGridEX.RootTable.Columns["PersonelFullName"].Width = 140;
                    iPoint++;
                }
                if (extendedGridEXView1.MainGridEX.RootTable.Columns["LoginDate"] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns["LoginDate"].Caption = "تاریخ ورود";
                    extendedGridEXView1.MainGridEX.RootTable.Columns["LoginDate"].Position = iPoint;
                    extendedGridEXView1.MainGridEX.RootTable.Columns["LoginDate"].Visible = true;
                    extendedGridEXView1.MainGridEX.RootTable.Columns["LoginDate"].Width = 170;
                    iPoint++;
                }
                if (extendedGridEXView1.MainGridEX.RootTable.Columns["LogOutDate"] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns["LogOutDate"].Caption = "تاریخ خروج";
                    extendedGridEXView1.MainGridEX.RootTable.Columns["LogOutDate"].Position = iPoint;
                    extendedGridEXView1.MainGridEX.RootTable.Columns["LogOutDate"].Visible = true;
                    extendedGridEXView1.MainGridEX.RootTable.Columns["LogOutDate"].Width = 170;
                    iPoint++;
                }
                if (extendedGridEXView1.MainGridEX.RootTable.Columns["LongTime"] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns["LongTime"].Caption = "مدت زمان";
                    extendedGridEXView1.MainGridEX.RootTable.Columns["LongTime"].Position = iPoint;
                    extendedGridEXView1.MainGridEX.RootTable.Columns["LongTime"].Visible = true;
                    extendedGridEXView1.MainGridEX.RootTable.Columns["LongTime"].Width = 170;
                    iPoint++;
                }
                if (extendedGridEXView1.MainGridEX.RootTable.Columns["UserIn"] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns["UserIn"].Caption = "کاربر ثبت کننده ورود";
                    extendedGridEXView1.MainGridEX.RootTable.Columns["UserIn"].Position = iPoint;
                    extendedGridEXView1.MainGridEX.RootTable.Columns["UserIn"].Visible = true;
                    extendedGridEXView1.MainGridEX.RootTable.Columns["UserIn"].Width = 140;
                    iPoint++;
                }
                if (extendedGridEXView1.MainGridEX.RootTable.Columns["UserOut"] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns["UserOut"].Caption = "کاربر ثبت کننده خروج";
                    extendedGridEXView1.MainGridEX.RootTable.Columns["UserOut"].Position = iPoint;
                    extendedGridEXView1.MainGridEX.RootTable.Columns["UserOut"].Visible = true;
                    extendedGridEXView1.MainGridEX.RootTable.Columns["UserOut"].Width = 140;
                    iPoint++;
                }
                if (extendedGridEXView1.MainGridEX.RootTable.Columns["UserName"] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns["UserName"].Caption = "کاربر ثبت کننده ورود";
                    extendedGridEXView1.MainGridEX.RootTable.Columns["UserName"].Position = iPoint;
                    extendedGridEXView1.MainGridEX.RootTable.Columns["UserName"].Visible = true;
                    extendedGridEXView1.MainGridEX.RootTable.Columns["UserName"].Width = 140;
                    iPoint++;
                }
                // The cash column's key is the name of the CashName member of CashClass.Fields, so
                // renaming that enum member changes which column is matched.
                if (extendedGridEXView1.MainGridEX.RootTable.Columns[Classes.Cash.CashClass.Fields.CashName.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Classes.Cash.CashClass.Fields.CashName.ToString()].Caption = "صندوق";
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Classes.Cash.CashClass.Fields.CashName.ToString()].Position = iPoint;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Classes.Cash.CashClass.Fields.CashName.ToString()].Visible = true;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Classes.Cash.CashClass.Fields.CashName.ToString()].Width = 140;
                    iPoint++;
                }
            }
            // This LoginDate sort key is added on every search, outside the first-layout block.
            if (extendedGridEXView1.MainGridEX.RootTable.Columns["LoginDate"] != null)
            {
                extendedGridEXView1.MainGridEX.RootTable.SortKeys.Add(extendedGridEXView1.MainGridEX.RootTable.Columns["LoginDate"]);
            }
        }

        private void cmbPersonnels_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selection changes made while RefreshPersonnels rebinds the combo are skipped here.
            if (!_bRaiseEvent) return;
            if (cmbPersonnels.SelectedItem != null)
            {
                // Items are DataRowView rows of the personnel table. The code box is filled only
                // if that table has a PersonnelCode column and the cell is not null.
                var drv = cmbPersonnels.SelectedItem as DataRowView;
                if (drv != null)
                {
                    if (drv.Row.Table.Columns[PersonnelClass.Fields.PersonnelCode.ToString()] != null)
                    {
                        var oPCode = drv.Row[PersonnelClass.Fields.PersonnelCode.ToString()];
                        if (oPCode != null)
                        {
                            nebPersonnelCode.Text = oPCode.ToString();
                        }
                    }

                }
            }
            // Every selection change while events are live starts a search, including one made by
            // the Enter key in nebPersonnelCode.
            btnSearch.PerformClick();
        }

        private void toolbar1_ExitButtonClick(object obj, EventArgs e)
        {
            Close();
        }

        private void nebPersonnelCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter looks up the ID for the typed code and selects it in the combo. That
                // raises SelectedIndexChanged, which fills the code box and runs the search.
                Guid pPersonnelID = PersonnelClass.GetPersonnelID((long) nebPersonnelCode.Value);
                cmbPersonnels.SelectedValue = pPersonnelID;
            }
        }

        private void chkDate_CheckedChanged(object sender, EventArgs e)
        {
            // The date pickers can be used only while the date filter is on.
            pccFrom.Enabled = pccTo.Enabled = chkDate.Checked;
        }

        private void chkPersonel_CheckedChanged(object sender, EventArgs e)
        {
            // The combo and the code box are usable only while the personnel filter is on.
            cmbPersonnels.Enabled = nebPersonnelCode.Enabled = chkPersonel.Checked;
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Closing is cancelled unless the toolbar allows exit. If it does not allow exit yet, the
        /// toolbar first raises its exit event with the close reason, and AllowExit is read again
        /// afterwards to decide.
        /// </summary>
        private void PersonnelInOutReportForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!toolbar1.AllowExit)
            {
                toolbar1.RaiseExitEvent(e.CloseReason);
            }
            e.Cancel = (!toolbar1.AllowExit);
        }

        private void RefreshPersonnels()
        {
            _bRaiseEvent = false;
            // Binds the list returned for two false arguments, with PersonnelID as the value and
            // FullName as the shown text.
            cmbPersonnels.DataSource = PersonnelClass.GetAllPersonnel(false, false);
            cmbPersonnels.ValueMember = PersonnelClass.Fields.PersonnelID.ToString();
            cmbPersonnels.DisplayMember = PersonnelClass.Fields.FullName.ToString();
            _bRaiseEvent = true;
        }

        /// <summary>
        /// Disposes the shared instance and sets the field to null before the base handler runs, so
        /// Constructor builds a new form next time.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            if (_PersonnelInOutReportFormInstance != null)
                _PersonnelInOutReportFormInstance.Dispose(true);
            _PersonnelInOutReportFormInstance = null;
            base.OnClosed(e);
        }
        #endregion

        /// <summary>
        /// Disposes the designer's components container when disposing, then lets the base form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the layout: the toolbar docks on top with exit enabled, the filter panel sits
        /// below it, and the grid panel fills the rest, where the permission label overlaps the
        /// grid. Both date pickers start disabled and the personnel checkbox starts checked, which
        /// fits the rules in the two CheckedChanged handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PersonnelInOutReportForm));
            this.toolbar1 = new ValvoTo.UserControls.Global.ToolbarUserControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkPersonel = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkDate = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.pccTo = new ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo();
            this.pccFrom = new ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.nebPersonnelCode = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSearch = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.cmbPersonnels = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblNotPermissionForUsers = new System.Windows.Forms.Label();
            this.extendedGridEXView1 = new ExtendedGridEX.ExtendedGridEXView();
            this.label4 = new System.Windows.Forms.Label();
            this.lblTotalTime = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar1
            // 
            this.toolbar1.AllowExit = false;
            this.toolbar1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.toolbar1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolbar1.BackgroundImage")));
            this.toolbar1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolbar1.CancelButtonEnabled = false;
            this.toolbar1.CancelButtonVisible = false;
            this.toolbar1.DeleteButtonEnabled = true;
            this.toolbar1.DeleteButtonVisible = false;
            this.toolbar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.toolbar1.EditButtonEnabled = true;
            this.toolbar1.EditButtonVisible = false;
            this.toolbar1.ExitButtonVisible = true;
            this.toolbar1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.toolbar1.FullScreenButtonVisible = true;
            this.toolbar1.HelpButtonVisible = false;
            this.toolbar1.Location = new System.Drawing.Point(0, 0);
            this.toolbar1.Mode = ToolbarMode.None;
            this.toolbar1.Name = "toolbar1";
            this.toolbar1.NewButtonEnabled = true;
            this.toolbar1.NewButtonVisible = false;
            this.toolbar1.PrintButtonVisible = false;
            this.toolbar1.PrintToolTipText = "چاپ";
            this.toolbar1.RaiseLoadEvent = true;
            this.toolbar1.RefreshButtonEnabled = true;
            this.toolbar1.RefreshButtonVisible = false;
            this.toolbar1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.toolbar1.SaveAndPrintButtonEnabled = false;
            this.toolbar1.SaveAndPrintButtonVisible = false;
            this.toolbar1.SaveButtonEnabled = true;
            this.toolbar1.SaveButtonVisible = false;
            this.toolbar1.SearchButtonVisible = false;
            this.toolbar1.SettingsButtonVisible = false;
            this.toolbar1.ShortCutButtonVisible = true;
            this.toolbar1.ShowPanelButtonVisible = false;
            this.toolbar1.Size = new System.Drawing.Size(763, 37);
            this.toolbar1.TabIndex = 283;
            this.toolbar1.ExitButtonClick += new ValvoTo.UserControls.Global.ExitEventHandler(this.toolbar1_ExitButtonClick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblTotalTime);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.chkPersonel);
            this.panel1.Controls.Add(this.chkDate);
            this.panel1.Controls.Add(this.pccTo);
            this.panel1.Controls.Add(this.pccFrom);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.nebPersonnelCode);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.btnSearch);
            this.panel1.Controls.Add(this.cmbPersonnels);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 37);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(763, 112);
            this.panel1.TabIndex = 284;
            // 
            // chkPersonel
            // 
            this.chkPersonel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkPersonel.AutoSize = true;
            this.chkPersonel.Checked = true;
            this.chkPersonel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPersonel.Location = new System.Drawing.Point(170, 51);
            this.chkPersonel.Name = "chkPersonel";
            this.chkPersonel.Property = null;
            this.chkPersonel.Size = new System.Drawing.Size(140, 17);
            this.chkPersonel.TabIndex = 14;
            this.chkPersonel.Text = "پرسنل در نظر گرفته شود";
            this.chkPersonel.UseVisualStyleBackColor = true;
            this.chkPersonel.CheckedChanged += new System.EventHandler(this.chkPersonel_CheckedChanged);
            // 
            // chkDate
            // 
            this.chkDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkDate.AutoSize = true;
            this.chkDate.Location = new System.Drawing.Point(180, 17);
            this.chkDate.Name = "chkDate";
            this.chkDate.Property = null;
            this.chkDate.Size = new System.Drawing.Size(130, 17);
            this.chkDate.TabIndex = 13;
            this.chkDate.Text = "تاریخ در نظر گرفته شود";
            this.chkDate.UseVisualStyleBackColor = true;
            this.chkDate.CheckedChanged += new System.EventHandler(this.chkDate_CheckedChanged);
            // 
            // pccTo
            // 
            this.pccTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pccTo.CurrentDate = new System.DateTime(2012, 12, 20, 13, 37, 43, 0);
            this.pccTo.Enabled = false;
            this.pccTo.FormDayColor = System.Drawing.Color.Empty;
            this.pccTo.FormWeekColor = System.Drawing.Color.Empty;
            this.pccTo.Location = new System.Drawing.Point(316, 15);
            this.pccTo.MaximumSize = new System.Drawing.Size(873, 20);
            this.pccTo.MinimumSize = new System.Drawing.Size(130, 20);
            this.pccTo.Name = "pccTo";
            this.pccTo.Property = null;
            this.pccTo.Size = new System.Drawing.Size(158, 20);
            this.pccTo.TabIndex = 12;
            // 
            // pccFrom
            // 
            this.pccFrom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pccFrom.CurrentDate = new System.DateTime(2012, 12, 20, 13, 37, 43, 0);
            this.pccFrom.Enabled = false;
            this.pccFrom.FormDayColor = System.Drawing.Color.Empty;
            this.pccFrom.FormWeekColor = System.Drawing.Color.Empty;
            this.pccFrom.Location = new System.Drawing.Point(550, 15);
            this.pccFrom.MaximumSize = new System.Drawing.Size(873, 20);
            this.pccFrom.MinimumSize = new System.Drawing.Size(130, 20);
            this.pccFrom.Name = "pccFrom";
            this.pccFrom.Property = null;
            this.pccFrom.Size = new System.Drawing.Size(158, 20);
            this.pccFrom.TabIndex = 10;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(480, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "تا تاریخ:";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(714, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(42, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "از تاریخ:";
            // 
            // nebPersonnelCode
            // 
            this.nebPersonnelCode.AllowDot = false;
            this.nebPersonnelCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebPersonnelCode.IsForce = false;
            this.nebPersonnelCode.IsNumber = true;
            this.nebPersonnelCode.IsPhone = false;
            this.nebPersonnelCode.Location = new System.Drawing.Point(607, 49);
            this.nebPersonnelCode.MaxLength = 30;
            this.nebPersonnelCode.Name = "nebPersonnelCode";
            this.nebPersonnelCode.Property = null;
            this.nebPersonnelCode.RaiseEvent = true;
            this.nebPersonnelCode.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebPersonnelCode.Size = new System.Drawing.Size(101, 21);
            this.nebPersonnelCode.TabIndex = 4;
            this.nebPersonnelCode.Text = "0";
            this.nebPersonnelCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebPersonnelCode.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.nebPersonnelCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nebPersonnelCode_KeyDown);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(714, 52);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "پرسنل:";
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearch.Image = global::ValvoTo.Properties.Resources.Eye;
            this.btnSearch.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnSearch.ImageSize = new System.Drawing.Size(22, 12);
            this.btnSearch.Location = new System.Drawing.Point(54, 40);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(99, 30);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.Text = "نمایش";
            this.btnSearch.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // cmbPersonnels
            // 
            this.cmbPersonnels.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbPersonnels.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbPersonnels.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbPersonnels.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.cmbPersonnels.IsForce = true;
            this.cmbPersonnels.Location = new System.Drawing.Point(316, 49);
            this.cmbPersonnels.Name = "cmbPersonnels";
            this.cmbPersonnels.Property = null;
            this.cmbPersonnels.Size = new System.Drawing.Size(290, 21);
            this.cmbPersonnels.TabIndex = 1;
            this.cmbPersonnels.SelectedIndexChanged += new System.EventHandler(this.cmbPersonnels_SelectedIndexChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblNotPermissionForUsers);
            this.panel2.Controls.Add(this.extendedGridEXView1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 149);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(763, 241);
            this.panel2.TabIndex = 285;
            // 
            // lblNotPermissionForUsers
            // 
            this.lblNotPermissionForUsers.BackColor = System.Drawing.Color.White;
            this.lblNotPermissionForUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNotPermissionForUsers.Location = new System.Drawing.Point(0, 0);
            this.lblNotPermissionForUsers.Name = "lblNotPermissionForUsers";
            this.lblNotPermissionForUsers.Size = new System.Drawing.Size(763, 241);
            this.lblNotPermissionForUsers.TabIndex = 280;
            this.lblNotPermissionForUsers.Text = "شما اجازه دیدن گزارش ورود و خروج پرسنل را ندارید";
            this.lblNotPermissionForUsers.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNotPermissionForUsers.Visible = false;
            // 
            // extendedGridEXView1
            // 
            this.extendedGridEXView1.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.False;
            this.extendedGridEXView1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.extendedGridEXView1.BackColor = System.Drawing.SystemColors.Window;
            this.extendedGridEXView1.CommandCustomizeViewCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.extendedGridEXView1.CommandExpandCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.extendedGridEXView1.CommandFieldChooserCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.CommandFilterEditorCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.CommandGroupByBoxCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.CommandPrintCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.CommandPrintGroupingVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.extendedGridEXView1.CommandPrintPreviewCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.ConvertDateTimeInShow = true;
            this.extendedGridEXView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedGridEXView1.FilterEditorVisible = false;
            this.extendedGridEXView1.FilterMode = Janus.Windows.GridEX.FilterMode.None;
            this.extendedGridEXView1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.extendedGridEXView1.GroupByBoxVisible = true;
            this.extendedGridEXView1.GroupTotal = Janus.Windows.GridEX.GroupTotals.Always;
            this.extendedGridEXView1.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
            this.extendedGridEXView1.Location = new System.Drawing.Point(0, 0);
            this.extendedGridEXView1.Name = "extendedGridEXView1";
            this.extendedGridEXView1.PageFooterCenterText = "";
            this.extendedGridEXView1.PageHeaderCenterText = "";
            this.extendedGridEXView1.PageHeaderLeftText = "";
            this.extendedGridEXView1.PageHeaderRightText = "";
            this.extendedGridEXView1.PrintCount = ((short)(1));
            this.extendedGridEXView1.PrinterSetting = ((System.Drawing.Printing.PrinterSettings)(resources.GetObject("extendedGridEXView1.PrinterSetting")));
            this.extendedGridEXView1.PrintPageNumber = true;
            this.extendedGridEXView1.SetLayoutAuto = true;
            this.extendedGridEXView1.ShowBuiltInRowNumberChildColumn = true;
            this.extendedGridEXView1.ShowBuiltInRowNumberColumn = true;
            this.extendedGridEXView1.ShowCommandBar = true;
            this.extendedGridEXView1.ShowTimeInDateTimeColumns = false;
            this.extendedGridEXView1.Size = new System.Drawing.Size(763, 241);
            this.extendedGridEXView1.TabIndex = 279;
            this.extendedGridEXView1.TotalRow = Janus.Windows.GridEX.InheritableBoolean.False;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label4.Location = new System.Drawing.Point(609, 85);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(102, 17);
            this.label4.TabIndex = 15;
            this.label4.Text = "جمع مدت زمان: ";
            // 
            // lblTotalTime
            // 
            this.lblTotalTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotalTime.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblTotalTime.Location = new System.Drawing.Point(444, 85);
            this.lblTotalTime.Name = "lblTotalTime";
            this.lblTotalTime.Size = new System.Drawing.Size(164, 21);
            this.lblTotalTime.TabIndex = 16;
            this.lblTotalTime.Text = "---";
            // 
            // PersonnelInOutReportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(763, 390);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolbar1);
            this.KeyPreview = true;
            this.Name = "PersonnelInOutReportForm";
            this.Text = "گزارش ورود و خروج پرسنل";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PersonnelInOutReportForm_FormClosing);
            this.Load += new System.EventHandler(this.PersonnelInOutReportForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
