/*
 * Produces a sales summary for a chosen date range. On load, both calendar pickers are set to now.
 * The Show button runs the TotalSaleReport stored procedure and copies each Description/Amount row
 * into a two-column table, formatting whole-number amounts. It then binds that table to the grid
 * and shows only those two columns. InitializeComponent attaches the Load, Click and exit
 * handlers, so none of them run before the controls exist.
 */
using System;
using System.Windows.Forms;
using ValvoTo.UserControls.Engin.PersianCalenderCombo;
using System.Data.SqlClient;
using System.Data;
using ValvoTo.Classes.Global;
using ValvoTo.Forms.Global;
using Janus.Windows.GridEX;
using ValvoTo.UserControls.Engin;
using ValvoTo.UserControls.Global;
using ValvoTo.Properties;
using ExtendedGridEX;
using System.Drawing;

namespace ValvoTo.Forms.Sale
{
    public class ReportTotalSaleForm : ForInheritForm
    {
        private System.ComponentModel.IContainer components;
        private Label label1;
        private Label label2;
        private PersianCalendarCombo pccFrom;
        private PersianCalendarCombo pccTo;
        private ExtendedGridEXView extendedGridEXView1;
        private Panel panel1;
        private Label lblNotPermissionForUsers;
        private Panel panel2;
        private MyJanusButtonUserControl btnShow;
        private ToolbarUserControl toolbarUserControl1;

        public ReportTotalSaleForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The fixed dates set in InitializeComponent are overwritten here. A Show click with no
        /// change therefore reports the whole of today.
        /// </summary>
        private void ShowSaleOrdersForm_Load(object sender, EventArgs e)
        {
            pccFrom.CurrentDate = pccTo.CurrentDate = DateTime.Now;
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            SqlConnection connection = new SqlConnection(DataBaseClass.ConnectionString);
            SqlDataAdapter adapter = new SqlDataAdapter("EXEC TotalSaleReport @DateFrom = @DateFrom, @DateTo = @DateTo", connection);
            // The start date is sent at 0:0:0 and the end date at 23:59:59, so both end days are
            // fully included. The same date in both pickers covers one whole day.
            adapter.SelectCommand.Parameters.AddWithValue("@DateFrom", pccFrom.CurrentDate.ToString("yyyy/MM/dd 0:0:0"));
            adapter.SelectCommand.Parameters.AddWithValue("@DateTo", pccTo.CurrentDate.ToString("yyyy/MM/dd 23:59:59"));
            DataTable dtResult = new DataTable();
            adapter.Fill(dtResult);

            DataTable dtReport = new DataTable();
            dtReport.Columns.Add("Description");
            dtReport.Columns.Add("Amount");

            for (int i = 0; i < dtResult.Rows.Count; i++)
            {
                decimal amount;
                // If parsing fails, amount stays 0. The return value is not checked.
                decimal.TryParse(dtResult.Rows[i]["Amount"].ToString(), out amount);
                DataRow row = dtReport.NewRow();
                row["Description"] = dtResult.Rows[i]["Description"].ToString();
                // Text with no decimal point once ".000" is removed gets thousands separators, so
                // "1234567.000" becomes "1,234,567". Text with a fraction, such as "12.5", or
                // equal to the fixed label string, is copied unchanged. Because of the #,#
                // pattern, a zero amount, or non-numeric text without a point, shows as an empty
                // string.
                if (dtResult.Rows[i]["Amount"].ToString().Replace(".000", "").IndexOf(".") == -1 && dtResult.Rows[i]["Amount"].ToString() != "جمع اقلام")
                    row["Amount"] = String.Format("{0:#,#}", amount);
                else
                    row["Amount"] = dtResult.Rows[i]["Amount"].ToString();
                dtReport.Rows.Add(row);
            }

            // These global settings are read again on every click, so changes made since the last
            // click take effect.
            extendedGridEXView1.ShowTimeInDateTimeColumns = GlobalSettingsClass.ShowDateAndTime;
            extendedGridEXView1.PrinterSetting.PrinterName = GlobalSettingsClass.SelectedPrinter;
            extendedGridEXView1.SetDataSource(dtReport, true);

            if (extendedGridEXView1.MainGridEX.RootTable != null)
            {
                // Every column is hidden first. Below, Description then Amount are made visible at
                // positions 0 and 1, each only if the column exists.
                foreach (GridEXColumn column in extendedGridEXView1.MainGridEX.RootTable.Columns)
                {
                    if (column.Key == "Amount")
                        column.TextAlignment = TextAlignment.Far;
                    column.Visible = false;
                }

                int position = 0;
                if (extendedGridEXView1.MainGridEX.RootTable.Columns["Description"] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns["Description"].Caption = "گزارش";
                    extendedGridEXView1.MainGridEX.RootTable.Columns["Description"].Position = position;
                    extendedGridEXView1.MainGridEX.RootTable.Columns["Description"].Visible = true;
                    position++;
                }
                if (extendedGridEXView1.MainGridEX.RootTable.Columns["Amount"] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns["Amount"].Caption = "مبلغ";
                    extendedGridEXView1.MainGridEX.RootTable.Columns["Amount"].Position = position;
                    extendedGridEXView1.MainGridEX.RootTable.Columns["Amount"].Visible = true;
                    position++;
                }
            }
        }

        /// <summary>
        /// Closes the form from the toolbar's exit button.
        /// </summary>
        private void toolbarUserControl1_ExitButtonClick(object obj, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docking follows the reverse of the add order. The toolbar, added last, takes the top
        /// edge, panel1 sits under it, and panel2 fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportTotalSaleForm));
            this.label1 = new Label();
            this.label2 = new Label();
            this.pccFrom = new PersianCalendarCombo();
            this.pccTo = new PersianCalendarCombo();
            this.extendedGridEXView1 = new ExtendedGridEXView();
            this.panel1 = new Panel();
            this.btnShow = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.lblNotPermissionForUsers = new Label();
            this.panel2 = new Panel();
            this.toolbarUserControl1 = new ToolbarUserControl();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();

            this.label1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(751, 18);
            this.label1.Name = "label1";
            this.label1.Size = new Size(42, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "از تاریخ:";

            this.label2.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new Point(512, 18);
            this.label2.Name = "label2";
            this.label2.Size = new Size(41, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "تا تاریخ:";

            this.pccFrom.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.pccFrom.CurrentDate = new DateTime(2012, 12, 20, 13, 37, 51, 0);
            this.pccFrom.FormDayColor = Color.Empty;
            this.pccFrom.FormWeekColor = Color.Empty;
            this.pccFrom.Location = new Point(564, 15);
            this.pccFrom.MaximumSize = new Size(873, 20);
            this.pccFrom.MinimumSize = new Size(130, 20);
            this.pccFrom.Name = "pccFrom";
            this.pccFrom.Property = null;
            this.pccFrom.Size = new Size(183, 20);
            this.pccFrom.TabIndex = 0;

            this.pccTo.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.pccTo.CurrentDate = new DateTime(2012, 12, 20, 13, 37, 51, 0);
            this.pccTo.FormDayColor = Color.Empty;
            this.pccTo.FormWeekColor = Color.Empty;
            this.pccTo.Location = new Point(325, 15);
            this.pccTo.MaximumSize = new Size(873, 20);
            this.pccTo.MinimumSize = new Size(130, 20);
            this.pccTo.Name = "pccTo";
            this.pccTo.Property = null;
            this.pccTo.Size = new Size(183, 20);
            this.pccTo.TabIndex = 1;

            this.extendedGridEXView1.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.False;
            this.extendedGridEXView1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.extendedGridEXView1.BackColor = SystemColors.Window;
            this.extendedGridEXView1.CommandCustomizeViewCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.extendedGridEXView1.CommandExpandCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.extendedGridEXView1.CommandFieldChooserCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.CommandFilterEditorCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.CommandGroupByBoxCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.CommandPrintCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.CommandPrintGroupingVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.extendedGridEXView1.CommandPrintPreviewCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.ConvertDateTimeInShow = true;
            this.extendedGridEXView1.Dock = DockStyle.Fill;
            this.extendedGridEXView1.FilterEditorVisible = false;
            this.extendedGridEXView1.FilterMode = Janus.Windows.GridEX.FilterMode.Automatic;
            this.extendedGridEXView1.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.extendedGridEXView1.GroupByBoxVisible = true;
            this.extendedGridEXView1.GroupTotal = Janus.Windows.GridEX.GroupTotals.Always;
            this.extendedGridEXView1.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
            this.extendedGridEXView1.Location = new Point(0, 0);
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
            this.extendedGridEXView1.Size = new Size(818, 382);
            this.extendedGridEXView1.TabIndex = 7;
            this.extendedGridEXView1.TotalRow = Janus.Windows.GridEX.InheritableBoolean.False;

            this.panel1.Controls.Add(this.btnShow);
            this.panel1.Controls.Add(this.pccTo);
            this.panel1.Controls.Add(this.pccFrom);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 37);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(818, 54);
            this.panel1.TabIndex = 0;

            this.btnShow.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnShow.Image = Resources.Eye;
            this.btnShow.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnShow.ImageSize = new Size(22, 12);
            this.btnShow.Location = new Point(214, 9);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new Size(101, 30);
            this.btnShow.TabIndex = 0;
            this.btnShow.Text = "نمایش";
            this.btnShow.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnShow.Click += new EventHandler(this.btnShow_Click);

            this.lblNotPermissionForUsers.BackColor = Color.White;
            this.lblNotPermissionForUsers.Dock = DockStyle.Fill;
            this.lblNotPermissionForUsers.Location = new Point(0, 0);
            this.lblNotPermissionForUsers.Name = "lblNotPermissionForUsers";
            this.lblNotPermissionForUsers.Size = new Size(818, 382);
            this.lblNotPermissionForUsers.TabIndex = 9;
            this.lblNotPermissionForUsers.Text = "شما اجازه دیدن سفارشات خرید را ندارید";
            this.lblNotPermissionForUsers.TextAlign = ContentAlignment.MiddleCenter;
            this.lblNotPermissionForUsers.Visible = false;

            this.panel2.Controls.Add(this.extendedGridEXView1);
            this.panel2.Controls.Add(this.lblNotPermissionForUsers);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(0, 91);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(818, 382);
            this.panel2.TabIndex = 10;

            this.toolbarUserControl1.AllowExit = false;
            this.toolbarUserControl1.BackColor = Color.FromArgb(213, 228, 242);
            this.toolbarUserControl1.BackgroundImage = ((Image)(resources.GetObject("toolbarUserControl1.BackgroundImage")));
            this.toolbarUserControl1.BackgroundImageLayout = ImageLayout.Stretch;
            this.toolbarUserControl1.CancelButtonEnabled = false;
            this.toolbarUserControl1.CancelButtonVisible = false;
            this.toolbarUserControl1.DeleteButtonEnabled = true;
            this.toolbarUserControl1.DeleteButtonVisible = false;
            this.toolbarUserControl1.Dock = DockStyle.Top;
            this.toolbarUserControl1.EditButtonEnabled = true;
            this.toolbarUserControl1.EditButtonVisible = false;
            this.toolbarUserControl1.ExitButtonVisible = true;
            this.toolbarUserControl1.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 178);
            this.toolbarUserControl1.FullScreenButtonVisible = true;
            this.toolbarUserControl1.HelpButtonVisible = false;
            this.toolbarUserControl1.Location = new Point(0, 0);
            this.toolbarUserControl1.Mode = ValvoTo.UserControls.Global.ToolbarMode.None;
            this.toolbarUserControl1.Name = "toolbarUserControl1";
            this.toolbarUserControl1.NewButtonEnabled = true;
            this.toolbarUserControl1.NewButtonVisible = false;
            this.toolbarUserControl1.PrintButtonVisible = false;
            this.toolbarUserControl1.PrintToolTipText = "چاپ مجدد فاکتور";
            this.toolbarUserControl1.RaiseLoadEvent = true;
            this.toolbarUserControl1.RefreshButtonEnabled = true;
            this.toolbarUserControl1.RefreshButtonVisible = false;
            this.toolbarUserControl1.RightToLeft = RightToLeft.Yes;
            this.toolbarUserControl1.SaveAndPrintButtonEnabled = false;
            this.toolbarUserControl1.SaveAndPrintButtonVisible = false;
            this.toolbarUserControl1.SaveButtonEnabled = true;
            this.toolbarUserControl1.SaveButtonVisible = false;
            this.toolbarUserControl1.SearchButtonVisible = false;
            this.toolbarUserControl1.SettingsButtonVisible = false;
            this.toolbarUserControl1.ShortCutButtonVisible = true;
            this.toolbarUserControl1.ShowPanelButtonVisible = false;
            this.toolbarUserControl1.Size = new Size(818, 37);
            this.toolbarUserControl1.TabIndex = 277;
            this.toolbarUserControl1.ExitButtonClick += new ValvoTo.UserControls.Global.ExitEventHandler(this.toolbarUserControl1_ExitButtonClick);

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(818, 473);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolbarUserControl1);
            this.KeyPreview = true;
            this.Name = "ReportTotalSaleForm";
            this.Text = "گزارش تجمیعی فروش";
            this.Load += new EventHandler(this.ShowSaleOrdersForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
