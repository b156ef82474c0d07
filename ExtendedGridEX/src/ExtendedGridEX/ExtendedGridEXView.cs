/*
 * A user control that puts a Janus command bar on top of an inner GridEXView (gridEXView1) and
 * exposes that view's grid, data binding, printing and layout options. Nearly every property and
 * method forwards to gridEXView1; the wrapper's own work is keeping the toolbar in step with it.
 * Toolbar commands exist twice, as a manager-level command and as its instance on uiCommandBar2
 * (for example GroupByBoxCommand and GroupByBoxCommand1), so checked state is written to both.
 * Each SetDataSource overload binds through the inner view, then re-evaluates whether the bar is
 * enabled and sets the expand toggle for flat or related data. Toolbar clicks go first to the
 * inner view's ActionMethod, and only keys it does not handle fall through to the local switch.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Janus.Windows.GridEX;
namespace ExtendedGridEX
{
    public partial class ExtendedGridEXView : ContentViewControl
    {
        /// <summary>
        /// InitializeComponent has to run first, because the RowDoubleClick subscription reaches
        /// MainGridEX through gridEXView1, which is created there. SetControlsEnabels runs before
        /// any data is bound, so the bar starts disabled unless the inner grid already has
        /// root-table columns.
        /// </summary>
        public ExtendedGridEXView()
        {
            this.InitializeComponent();
            this.MainGridEX.RowDoubleClick += MainGridEX_RowDoubleClick;
            this.SetControlsEnabels();
            // The toggle commands copy their starting checked state from the inner view, and both
            // copies of each command get the same value.
            if (!DesignMode && this.gridEXView1 != null)
            {
                this.GroupByBoxCommand.IsChecked = this.gridEXView1.GroupByBoxVisible;
                this.GroupByBoxCommand1.IsChecked = this.gridEXView1.GroupByBoxVisible;
                this.expandCommand.IsChecked = this.IsExpanded;
                this.ExpandCommand1.IsChecked = this.IsExpanded;

            }
            // These setters forward to the inner view and replace the false values that the
            // designer assigned to gridEXView1.
            ShowBuiltInRowNumberChildColumn = true;
            ShowBuiltInRowNumberColumn = true;

        }
        /// <summary>
        /// Read-only here; data is bound only through the SetDataSource overloads.
        /// </summary>
        public object DataSource
        {
            get { return this.gridEXView1.MainGridEX.DataSource; }
        }
        /// <summary>
        /// Returns null when gridEXView1 is missing, while DataSource and CurrentRow dereference it
        /// with no such check.
        /// </summary>
        public Janus.Windows.GridEX.GridEX MainGridEX
        {
            get
            {
                if (this.gridEXView1 == null) return null;
                return this.gridEXView1.MainGridEX;
            }
        }
        public GridEXView MainGridEXView
        {
            get { return this.gridEXView1; }
        }
        /// <summary>
        /// Yields null both when there is no current row and when the current row is not a data
        /// record, such as a group header, so callers only ever receive record rows.
        /// </summary>
        public Janus.Windows.GridEX.GridEXRow CurrentRow
        {
            get
            {
                Janus.Windows.GridEX.GridEXRow row = this.gridEXView1.MainGridEX.GetRow();
                if (row != null && row.RowType == Janus.Windows.GridEX.RowType.Record)
                    return this.gridEXView1.MainGridEX.GetRow();
                else
                    return null;
            }
        }
        public bool LayoutIsSet { get { return gridEXView1.LayoutIsSet; } }
        public bool SetLayoutAuto
        {
            get { return gridEXView1.SetLayoutAuto; }
            set { gridEXView1.SetLayoutAuto = value; }
        }
        /// <summary>
        /// Only uiCommandBar2 is affected; it is the single bar registered with
        /// uiCommandManagerReport and docked in TopRebar1.
        /// </summary>
        public bool ShowCommandBar
        {
            get { return this.uiCommandBar2.Visible; }
            set { this.uiCommandBar2.Visible = value; }
        }
        /// <summary>
        /// Read from the inner view on every access; the wrapper keeps no copy of its own.
        /// </summary>
        public bool IsExpanded { get { return gridEXView1.IsExpanded; } }
        #region custom property
        /// <summary>
        /// The setter reads GroupByBoxVisible back from the inner view after assigning it, so both
        /// toggle copies show the state the view actually holds.
        /// </summary>
        public bool GroupByBoxVisible
        {
            get { return this.gridEXView1.GroupByBoxVisible; }
            set
            {
                this.gridEXView1.GroupByBoxVisible = value;
                this.GroupByBoxCommand.IsChecked = gridEXView1.GroupByBoxVisible;
                this.GroupByBoxCommand1.IsChecked = gridEXView1.GroupByBoxVisible;
            }
        }
        /// <summary>
        /// Follows the same pattern as GroupByBoxVisible, syncing FilterEditorCommand and its bar
        /// instance FilterEditorCommand1.
        /// </summary>
        public bool FilterEditorVisible
        {
            get { return this.gridEXView1.FilterEditorVisible; }
            set
            {
                this.gridEXView1.FilterEditorVisible = value;
                this.FilterEditorCommand.IsChecked = gridEXView1.FilterEditorVisible;
                this.FilterEditorCommand1.IsChecked = gridEXView1.FilterEditorVisible;
            }
        }
        public bool ShowBuiltInRowNumberColumn
        {
            get { return this.gridEXView1.ShowBuiltInRowNumberColumn; }
            set { this.gridEXView1.ShowBuiltInRowNumberColumn = value; }
        }
        public bool ShowBuiltInRowNumberChildColumn
        {
            get { return this.gridEXView1.ShowBuiltInRowNumberChildColumn; }
            set { this.gridEXView1.ShowBuiltInRowNumberChildColumn = value; }
        }
        /// <summary>
        /// Pass-through options with no toolbar side effects.
        /// </summary>
        public InheritableBoolean AllowDelete { get { return this.gridEXView1.AllowDelete; } set { this.gridEXView1.AllowDelete = value; } }
        public InheritableBoolean AllowEdit { get { return this.gridEXView1.AllowEdit; } set { this.gridEXView1.AllowEdit = value; } }
        public FilterMode FilterMode { get { return this.gridEXView1.FilterMode; } set { this.gridEXView1.FilterMode = value; } }
        #endregion
        #region print custom property
        public string PageHeaderCenterText
        {
            get { return this.gridEXView1.PageHeaderCenterText; }
            set { this.gridEXView1.PageHeaderCenterText = value; }
        }
        public string PageHeaderRightText
        {
            get { return this.gridEXView1.PageHeaderRightText; }
            set { this.gridEXView1.PageHeaderRightText = value; }
        }
        public string PageHeaderLeftText
        {
            get { return this.gridEXView1.PageHeaderLeftText; }
            set { this.gridEXView1.PageHeaderLeftText = value; }
        }
        public string PageFooterCenterText
        {
            get { return this.gridEXView1.PageFooterCenterText; }
            set { this.gridEXView1.PageFooterCenterText = value; }
        }
        public bool PrintPageNumber
        {
            get { return this.gridEXView1.PrintPageNumber; }
            set { this.gridEXView1.PrintPageNumber = value; }
        }
        public System.Drawing.Printing.PrinterSettings PrinterSetting
        {
            get { return this.gridEXView1.PrinterSetting; }
            set { this.gridEXView1.PrinterSetting = value; }
        }
        #endregion
        public bool ConvertDateTimeInShow
        {
            set { this.gridEXView1.ConvertDateTimeInShow = value; }
            get { return this.gridEXView1.ConvertDateTimeInShow; }
        }
        public bool ShowTimeInDateTimeColumns
        {
            set { this.gridEXView1.ShowTimeInDateTimeColumns = value; }
            get { return this.gridEXView1.ShowTimeInDateTimeColumns; }
        }
        [System.ComponentModel.Description("if use aggregateFunction for column show result for each group or no")]
        public GroupTotals GroupTotal
        {
            set { this.gridEXView1.GroupTotal = value; }
            get { return this.gridEXView1.GroupTotal; }
        }
        [System.ComponentModel.Description("نمایش سطر آخر")]
        public InheritableBoolean TotalRow { set { this.gridEXView1.TotalRow = value; } get { return this.gridEXView1.TotalRow; } }
        [System.ComponentModel.Description("وقتی بر اساس یک ستون دسته بندی می کنیم آن ستون نمایش داده شود یا نه")]
        public InheritableBoolean HideColumnsWhenGrouped { set { this.gridEXView1.HideColumnsWhenGrouped = value; } get { return this.gridEXView1.HideColumnsWhenGrouped; } }
        #region Print Setting
        /// <summary>
        /// Forwarded to the inner view, which the designer initialises to 1.
        /// </summary>
        [System.ComponentModel.Browsable(true), System.ComponentModel.Category("Print Settings"), System.ComponentModel.Description("تعداد چاپ هائی که از گرید گرفته می شود")]
        public short PrintCount { set { this.gridEXView1.PrintCount = value; } get { return this.gridEXView1.PrintCount; } }
        #endregion

        #region command visibility
        /// <summary>
        /// Each of these properties maps a fixed command key to the manager-level command in
        /// uiCommandManagerReport.Commands. The keys must match the Key strings set in
        /// InitializeComponent, including the lower-case "commandPrintGrouping" and
        /// "expandCommand".
        /// </summary>
        public Janus.Windows.UI.InheritableBoolean CommandPrintCommandVisible
        {
            get { return this.GetCommandVisible("PrintCommand"); }
            set { this.SetCommandVisible("PrintCommand", value); }
        }
        public Janus.Windows.UI.InheritableBoolean CommandPrintPreviewCommandVisible
        {
            get { return this.GetCommandVisible("PrintPreviewCommand"); }
            set { this.SetCommandVisible("PrintPreviewCommand", value); }
        }
        public Janus.Windows.UI.InheritableBoolean CommandPrintGroupingVisible
        {
            get { return this.GetCommandVisible("commandPrintGrouping"); }
            set { this.SetCommandVisible("commandPrintGrouping", value); }
        }
        public Janus.Windows.UI.InheritableBoolean CommandExpandCommandVisible
        {
            get { return this.GetCommandVisible("expandCommand"); }
            set { this.SetCommandVisible("expandCommand", value); }
        }
        public Janus.Windows.UI.InheritableBoolean CommandGroupByBoxCommandVisible
        {
            get { return this.GetCommandVisible("GroupByBoxCommand"); }
            set { this.SetCommandVisible("GroupByBoxCommand", value); }
        }
        public Janus.Windows.UI.InheritableBoolean CommandFieldChooserCommandVisible
        {
            get { return this.GetCommandVisible("FieldChooserCommand"); }
            set { this.SetCommandVisible("FieldChooserCommand", value); }
        }
        public Janus.Windows.UI.InheritableBoolean CommandFilterEditorCommandVisible
        {
            get { return this.GetCommandVisible("FilterEditorCommand"); }
            set { this.SetCommandVisible("FilterEditorCommand", value); }
        }
        public Janus.Windows.UI.InheritableBoolean CommandCustomizeViewCommandVisible
        {
            get { return this.GetCommandVisible("CustomizeViewCommand"); }
            set { this.SetCommandVisible("CustomizeViewCommand", value); }
        }
        /// <summary>
        /// When the lookup for key yields null, Default is returned in place of a visibility value.
        /// </summary>
        private Janus.Windows.UI.InheritableBoolean GetCommandVisible(string key)
        {
            Janus.Windows.UI.CommandBars.UICommand command = this.uiCommandManagerReport.Commands[key];
            if (command != null)
                return command.Visible;
            return Janus.Windows.UI.InheritableBoolean.Default;
        }
        /// <summary>
        /// A key that yields no command is ignored without any error, so a misspelled key simply
        /// has no effect.
        /// </summary>
        private void SetCommandVisible(string key, Janus.Windows.UI.InheritableBoolean value)
        {
            Janus.Windows.UI.CommandBars.UICommand command = this.uiCommandManagerReport.Commands[key];
            if (command != null)
                command.Visible = value;
        }
        #endregion

        #region methods
        public event RowDoubleClickEventHandler RowDoubleClick;
        /// <summary>
        /// The bar is enabled only when the grid has a root table with at least one column; for
        /// example, binding a DataTable with zero columns gives Count 0 and leaves every toolbar
        /// command disabled. Each SetDataSource overload calls this after binding.
        /// </summary>
        private void SetControlsEnabels()
        {
            this.uiCommandBar2.Enabled = (this.gridEXView1 != null && this.gridEXView1.MainGridEX != null && this.gridEXView1.MainGridEX.RootTable != null && this.gridEXView1.MainGridEX.RootTable.Columns != null && this.gridEXView1.MainGridEX.RootTable.Columns.Count > 0);
        }
        /// <summary>
        /// This overload leaves expandCommand as it was, so its visibility and checked state carry
        /// over from the previous binding.
        /// </summary>
        public void SetDataSource(System.Data.DataSet dataSource, String dataMember, int dataSourceLayoutIndex)
        {
            this.gridEXView1.SetDataSource(dataSource, dataMember, dataSourceLayoutIndex);
            this.SetControlsEnabels();
        }
        /// <summary>
        /// Binding through a relation gives parent and child rows, so the expand toggle is shown
        /// and reset to unchecked on the manager-level command.
        /// </summary>
        public void SetDataSource(DataSet dataSource, string dataMember, string relationName, bool isRetrieveStructure = true)
        {
            this.gridEXView1.SetDataSource(dataSource, dataMember, relationName, isRetrieveStructure);
            this.SetControlsEnabels();
            this.expandCommand.Visible = Janus.Windows.UI.InheritableBoolean.True;
            this.expandCommand.Checked = Janus.Windows.UI.InheritableBoolean.False;
        }
        /// <summary>
        /// Same as the overload above, with a layout index passed through to the inner view.
        /// </summary>
        public void SetDataSource(DataSet dataSource, String dataMember, String relationName, bool isRetrieveStructure, int dataSourceLayoutIndex)
        {
            this.gridEXView1.SetDataSource(dataSource, dataMember, relationName, isRetrieveStructure, dataSourceLayoutIndex);
            this.SetControlsEnabels();
            this.expandCommand.Visible = Janus.Windows.UI.InheritableBoolean.True;
            this.expandCommand.Checked = Janus.Windows.UI.InheritableBoolean.False;
        }
        /// <summary>
        /// A single table has no child rows, so the expand toggle is hidden and unchecked.
        /// </summary>
        public void SetDataSource(DataTable dataSource, bool isRetrieveStructure = true)
        {
            this.gridEXView1.SetDataSource(dataSource, isRetrieveStructure);
            this.SetControlsEnabels();
            this.expandCommand.Visible = Janus.Windows.UI.InheritableBoolean.False;
            this.expandCommand.Checked = Janus.Windows.UI.InheritableBoolean.False;
        }
        public void SetDataSource(DataTable dataSource, bool isRetrieveStructure, int dataSourceLayoutIndex)
        {
            this.gridEXView1.SetDataSource(dataSource, isRetrieveStructure, dataSourceLayoutIndex);
            this.SetControlsEnabels();
            this.expandCommand.Visible = Janus.Windows.UI.InheritableBoolean.False;
            this.expandCommand.Checked = Janus.Windows.UI.InheritableBoolean.False;
        }
        /// <summary>
        /// Any exception from printing is caught and its message shown in an error box, so callers
        /// never see print failures.
        /// </summary>
        public override void Print()
        {
            try
            {
                this.gridEXView1.Print();
            }
            catch (Exception x)
            {
                System.Windows.Forms.MessageBox.Show(x.Message, "خطا", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// ownerForm is passed unchanged to the inner view's preview; failures are reported through
        /// a message box just as in Print.
        /// </summary>
        public override void PrintPreview(System.Windows.Forms.Form ownerForm)
        {
            try
            {

                this.gridEXView1.PrintPreview(ownerForm);
            }
            catch (Exception x)
            {
                System.Windows.Forms.MessageBox.Show(x.Message, "خطا", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Does nothing unless the grid is hierarchical and bound; for example, after binding a
        /// flat DataTable, Hierarchical is false and both expand toggles keep their state. When it
        /// does expand, both toggle copies are checked to match.
        /// </summary>
        public void ExpandRows()
        {
            if (this.gridEXView1 != null && this.gridEXView1.MainGridEX != null && this.gridEXView1.MainGridEX.Hierarchical && this.gridEXView1.MainGridEX.DataSource != null)
            {
                this.gridEXView1.ExpandRows();
                expandCommand.IsChecked = true;
                ExpandCommand1.IsChecked = true;
            }
        }
        /// <summary>
        /// Mirror of ExpandRows under the same guard, unchecking both expand toggles after
        /// collapsing.
        /// </summary>
        public void CollapseRows()
        {
            if (this.gridEXView1 != null && this.gridEXView1.MainGridEX != null && this.gridEXView1.MainGridEX.Hierarchical && this.gridEXView1.MainGridEX.DataSource != null)
            {
                this.gridEXView1.CollapseRows();
                expandCommand.IsChecked = false;
                ExpandCommand1.IsChecked = false;
            }
        }
        /// <summary>
        /// All colour values and the four integer adjustments go straight to the inner view, which
        /// decides how they are applied to objTable.
        /// </summary>
        public void SetGridHeaderRowColor(GridEXTable objTable,
            System.Drawing.Color HeaderForColor, System.Drawing.Color HeaderBackColor,
            System.Drawing.Color RowForColor, System.Drawing.Color RowBackColor,
            int AddToHeaderForColor, int AddToHeaderBackColor,
            int AddToRowForColor, int AddToRowBackColor)
        {
            this.gridEXView1.SetGridHeaderRowColor(objTable, HeaderForColor, HeaderBackColor, RowForColor, RowBackColor,
                                                AddToHeaderForColor, AddToHeaderBackColor, AddToRowForColor, AddToRowBackColor);
        }
        public void SetDefaultHeaderRowColor()
        {
            this.gridEXView1.SetDefaultHeaderRowColor();
        }
        public void SetAutoSize()
        {
            this.gridEXView1.SetAutoSize();
        }
        /// <summary>
        /// MoveTo runs first so that SetCurrentRowStyle styles the row that has just become
        /// current, not the previous one.
        /// </summary>
        public void MoveTo(int index)
        {
            this.gridEXView1.MainGridEX.MoveTo(index);
            this.gridEXView1.SetCurrentRowStyle();
        }
        #endregion
        #region Events
        /// <summary>
        /// The inner grid's double-click is re-raised as this control's event, with the inner grid
        /// kept as sender; nothing happens when no handler is attached.
        /// </summary>
        private void MainGridEX_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            if (RowDoubleClick != null)
                RowDoubleClick(sender, e);
        }

        /// <summary>
        /// ActionMethod receives the command key first and returns whether it handled it; only
        /// unhandled keys reach the switch. Any key not listed there, and not handled by
        /// ActionMethod, does nothing.
        /// </summary>
        private void uiCommandManagerReport_CommandClick(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            if (!this.gridEXView1.ActionMethod(e.Command.Key))
            {
                switch (e.Command.Key)
                {
                    case "PrintPreviewCommand":
                        // ParentForm serves as the preview owner, so the result depends on the
                        // form hosting this control.
                        this.gridEXView1.PrintPreview(this.ParentForm);
                        break;
                    case "expandCommand":
                        // Unlike ExpandRows and CollapseRows, this branch sets IsChecked on
                        // neither expand command.
                        this.gridEXView1.ReverseRowsExpand();
                        break;
                }
            }
        }
        #endregion
    }
}
