/*
 * Shows how many of each good sit in each store for the goods groups the user ticks. The group
 * tree is filled when the form loads. Clicking the button builds an OR condition from the ticked
 * groups and runs one SQL query into a new DataTable. That table goes to SetGrid, which converts
 * decimal columns, binds the table, and sets up the visible columns only if the grid has no layout
 * yet. SetGrid is public and static, so it works on any grid and table passed in, not only this
 * form's.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ValvoTo.Classes.Global;
using System.Data.SqlClient;
using ValvoTo.UserControls.Engin;
using ExtendedGridEX;
using Janus.Windows.EditControls;
using Janus.Windows.GridEX;

namespace ValvoTo.Forms.Engin
{
    /// <summary>
    /// Report of stock quantities per store for the goods in the chosen groups.
    /// </summary>
    public class GoodCountInStoreReportForm : Global.ForInheritForm
    {
        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and the null check in
        /// Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Group tree docked inside the right-hand panel. Its SelectedGroups collection drives the
        /// group filter of the report query.
        /// </summary>
        private GoodGroupsUserControl showGoodGroups;
        private Splitter splitter1;
        private ExtendedGridEXView extendedGridEXView1;
        private Panel panel1;
        private UIButton btnSelectGroup;

        public GoodCountInStoreReportForm()
        {
            // Creates the controls and wires the Load and Click handlers, so it must run before
            // any handler touches the fields.
            InitializeComponent();
        }

        private void GoodCountInStoreReportForm_Load(object sender, EventArgs e)
        {
            // Fills the tree from the shared BaseObjects.GoodsGroup on each Load. Until then its
            // DataSource is null, as set in InitializeComponent.
            showGoodGroups.DataSource = BaseObjects.GoodsGroup;
        }

        private void BtnSelectGroup_Click(object sender, EventArgs e)
        {
            // With nothing selected, no query runs and the grid keeps its previous rows.
            if (showGoodGroups.SelectedGroups == null || showGoodGroups.SelectedGroups.Count == 0)
                return;
            // Passed by ref so GetGroupsWhere can write the combined condition into it.
            string grouWhere = string.Empty;
            // The group conditions are built with a "tblGroups." column prefix and are joined with
            // " OR ".
            ValvoToUtilityClass.GetGroupsWhere(showGoodGroups.SelectedGroups, "tblGroups.", ref grouWhere);
            // Substring(3) drops " OR" and keeps the trailing space. For example, " OR x" becomes
            // " x", which can follow "AND ".
            if (grouWhere.StartsWith(" OR "))
                grouWhere = grouWhere.Substring(3, grouWhere.Length - 3);
            // Gives one row per tblGoodPosition row, which is one good in one store, named through
            // its store, good and group.
            string selectCmd = "SELECT        dbo.tblGoodPosition.*, dbo.tblGoods.GoodName, dbo.tblGoods.GoodCode, dbo.tblGroups.GroupName, dbo.tblStores.StoreName " +
                               "FROM dbo.tblStores INNER JOIN " +
                               "dbo.tblGoodPosition ON dbo.tblStores.StoreID = dbo.tblGoodPosition.StoreID LEFT OUTER JOIN " +
                               "dbo.tblGroups INNER JOIN " +
                               "dbo.tblGoods ON dbo.tblGroups.GroupID = dbo.tblGoods.GroupID ON dbo.tblGoodPosition.GoodID = dbo.tblGoods.GoodID " +
                               "WHERE dbo.tblGoods.IsGood = 'True' AND (" + grouWhere + ")";
            // A new connection and adapter are made on every click. Fill opens a closed connection
            // itself and closes it again after reading.
            SqlConnection sqlcn = new SqlConnection(DataBaseClass.ConnectionString);
            SqlDataAdapter sqlda = new SqlDataAdapter(selectCmd, sqlcn);
            // A fresh table each click, so the grid is rebound to the new results instead of
            // having rows added to the old ones.
            DataTable dt = new DataTable();
            sqlda.Fill(dt);
            // The form passes its own grid here.
            SetGrid(extendedGridEXView1, dt);
        }

        /// <summary>
        /// Converts decimal columns to double, then binds the table. Captions, order and sizing are
        /// applied only when the grid has no layout set. All columns are hidden first. Then up to
        /// five columns are shown in a fixed order. index counts only the columns that exist, so
        /// their positions stay contiguous.
        /// </summary>
        public static void SetGrid(ExtendedGridEXView extendedGridEXView1, DataTable dt)
        {
            try
            {
                // The conversion runs before binding, so the grid builds its columns from the
                // converted types.
                ValvoToUtilityClass.ChangeColumnType_DecimalToDouble(ref dt);
                extendedGridEXView1.SetDataSource(dt, true);
                // When LayoutIsSet is true, everything below is skipped and the grid keeps its
                // current captions, order and visibility.
                if (extendedGridEXView1.LayoutIsSet == false)
                {
                    // With no RootTable there are no columns to arrange, so the grid is left bound
                    // but untouched.
                    if (extendedGridEXView1.MainGridEX.RootTable != null)
                    {
                        foreach (GridEXColumn col in extendedGridEXView1.MainGridEX.RootTable.Columns)
                            col.Visible = false;
                        // For example, if GroupName were missing, GoodCode would take position 0,
                        // GoodName 1, StoreName 2 and Count 3, leaving no gap at 0.
                        int index = 0;
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns["GroupName"] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns["GroupName"].Caption = "نام گروه";
                            extendedGridEXView1.MainGridEX.RootTable.Columns["GroupName"].Position = index;
                            extendedGridEXView1.MainGridEX.RootTable.Columns["GroupName"].Visible = true;
                            index++;
                        }
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns["GoodCode"] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns["GoodCode"].Caption = "کد کالا";
                            extendedGridEXView1.MainGridEX.RootTable.Columns["GoodCode"].Position = index;
                            extendedGridEXView1.MainGridEX.RootTable.Columns["GoodCode"].Visible = true;
                            index++;
                        }
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns["GoodName"] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns["GoodName"].Caption = "نام کالا";
                            extendedGridEXView1.MainGridEX.RootTable.Columns["GoodName"].Position = index;
                            extendedGridEXView1.MainGridEX.RootTable.Columns["GoodName"].Visible = true;
                            index++;
                        }
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns["StoreName"] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns["StoreName"].Caption = "انبار";
                            extendedGridEXView1.MainGridEX.RootTable.Columns["StoreName"].Position = index;
                            extendedGridEXView1.MainGridEX.RootTable.Columns["StoreName"].Visible = true;
                            index++;
                        }
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns["Count"] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns["Count"].Caption = "موجودی";
                            extendedGridEXView1.MainGridEX.RootTable.Columns["Count"].Position = index;
                            extendedGridEXView1.MainGridEX.RootTable.Columns["Count"].Visible = true;
                            index++;
                        }
                        // Columns are sized to their cells and headers once the visible set is
                        // final.
                        extendedGridEXView1.MainGridEX.ColumnAutoResize = false;
                        extendedGridEXView1.MainGridEX.ColumnAutoSizeMode = ColumnAutoSizeMode.AllCellsAndHeader;
                        // Runs once, after the mode is set. With ColumnAutoResize off, the widths
                        // stay as measured and are not stretched to fill the grid.
                        extendedGridEXView1.MainGridEX.AutoSizeColumns();
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, so the grid may be left bound but only
                // partly laid out.
                LogExceptions.LogThis("GoodCountInStoreReportForm", "Show Report", ex, true);
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base form
        /// release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a read-only grid (no edit, no delete, no filter row) that has a command bar for
        /// printing, grouping and choosing fields. Docking depends on the order controls are added:
        /// the grid is added first, so it fills whatever space the right-docked 3-pixel splitter
        /// and the panel leave. The panel holds the group tree, with the show button docked at its
        /// bottom.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GoodCountInStoreReportForm));
            this.showGoodGroups = new ValvoTo.UserControls.Engin.GoodGroupsUserControl();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.extendedGridEXView1 = new ExtendedGridEX.ExtendedGridEXView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSelectGroup = new Janus.Windows.EditControls.UIButton();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // showGoodGroups
            // 
            this.showGoodGroups.AllowDragItems = false;
            this.showGoodGroups.AllowDrop = true;
            this.showGoodGroups.AllowSelectLeve = true;
            this.showGoodGroups.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.showGoodGroups.DataSource = null;
            this.showGoodGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.showGoodGroups.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.showGoodGroups.Location = new System.Drawing.Point(0, 0);
            this.showGoodGroups.Name = "showGoodGroups";
            this.showGoodGroups.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.showGoodGroups.SelectChildsAfterChecked = true;
            this.showGoodGroups.SelectedGroup = null;
            this.showGoodGroups.SelectedGroups = null;
            this.showGoodGroups.SelectedNode = null;
            this.showGoodGroups.ShowAllGroups = false;
            this.showGoodGroups.ShowClasses = false;
            this.showGoodGroups.ShowExcelButton = false;
            this.showGoodGroups.Size = new System.Drawing.Size(200, 422);
            this.showGoodGroups.TabIndex = 1;
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.Yellow;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter1.Location = new System.Drawing.Point(569, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 460);
            this.splitter1.TabIndex = 2;
            this.splitter1.TabStop = false;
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
            this.extendedGridEXView1.GroupTotal = Janus.Windows.GridEX.GroupTotals.Never;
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
            this.extendedGridEXView1.Size = new System.Drawing.Size(569, 460);
            this.extendedGridEXView1.TabIndex = 3;
            this.extendedGridEXView1.TotalRow = Janus.Windows.GridEX.InheritableBoolean.False;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.showGoodGroups);
            this.panel1.Controls.Add(this.btnSelectGroup);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(572, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(200, 460);
            this.panel1.TabIndex = 4;
            // 
            // btnSelectGroup
            // 
            this.btnSelectGroup.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnSelectGroup.Image = global::ValvoTo.Properties.Resources.Eye;
            this.btnSelectGroup.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
            this.btnSelectGroup.ImageSize = new System.Drawing.Size(30, 16);
            this.btnSelectGroup.Location = new System.Drawing.Point(0, 422);
            this.btnSelectGroup.Name = "btnSelectGroup";
            this.btnSelectGroup.Size = new System.Drawing.Size(200, 38);
            this.btnSelectGroup.TabIndex = 4;
            this.btnSelectGroup.Text = "نمایش";
            this.btnSelectGroup.VisualStyle = Janus.Windows.UI.VisualStyle.VS2005;
            this.btnSelectGroup.Click += new System.EventHandler(this.BtnSelectGroup_Click);
            // 
            // GoodCountInStoreReportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(772, 460);
            this.Controls.Add(this.extendedGridEXView1);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panel1);
            this.Name = "GoodCountInStoreReportForm";
            this.Text = "گزارش موجودی تعدادی کالا در انبار(ها)";
            this.Load += new System.EventHandler(this.GoodCountInStoreReportForm_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
