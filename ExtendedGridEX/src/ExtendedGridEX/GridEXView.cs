/*
 * A user control that wraps a GridEX grid with a filter editor, toolbars and a column-header
 * context menu built on a UICommandManager. Callers bind a DataSet or DataTable through a
 * SetDataSource overload. Each overload can convert date cells to the Jalali calendar, rebuilds or
 * reuses the column structure, copies captions and visibility from the DataColumns, and then
 * applies any saved default layout. Menu clicks go through commandManager_CommandClick and
 * cmHeader_CommandClick to sort, group, aggregate, filter, export and print actions. Printing sets
 * up the GridEXPrintDocument before each run and draws a header and logo on every page.
 * Row-number, copy-count and landscape settings are read from an XML file at Load and written back
 * when the hosting form closes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ExtendedGridEX.Classes;
using Janus.Windows.GridEX;
using Janus.Data;
using Janus.Windows.GridEX.Export;
using Janus.Windows.UI.CommandBars;
using ContextMenu = Janus.Windows.UI.CommandBars.UIContextMenu;
using DataTable = System.Data.DataTable;
using FilterEditor = Janus.Windows.FilterEditor.FilterEditor;
using Image = System.Drawing.Image;

namespace ExtendedGridEX
{
    public class GridEXView : ContentViewControl
    {
        /// <summary>
        /// Raised at the end of cmHeader_CommandClick for every command key that reaches it,
        /// including keys that match no case. This covers commands passed on by the default branch
        /// of commandManager_CommandClick.
        /// </summary>
        public event EventHandler CMHeader_CommandClick;
        /// <summary>
        /// Set to false at the start of LoadDefoultLayout and to true only after a stored default
        /// layout stream has actually been loaded into the grid.
        /// </summary>
        public bool LayoutIsSet { get; set; }

        private bool _setLayoutAuto = true;

        /// <summary>
        /// When false, LoadDefoultLayout still reads the stored layouts for this control but does
        /// not apply the default one, so the grid keeps the structure built from the data source.
        /// </summary>
        public bool SetLayoutAuto {
            get { return _setLayoutAuto; }
            set { _setLayoutAuto = value; }
        }

        /// <summary>
        /// The header column that was right-clicked. ShowHeaderMenu sets it before cmHeader.Show
        /// and sets it back to null afterwards. The sort, group, alignment, best-fit and aggregate
        /// handlers read it without a null check, so they rely on it still holding the clicked
        /// column when they run.
        /// </summary>
        private GridEXColumn mContextMenuColumn;
        /// <summary>
        /// Holds the grid's DesignTimeLayout as captured in the constructor, so
        /// DefaultLayoutCommand_Click can put that layout back after the user has changed the view.
        /// </summary>
        private GridEXLayout gridEXLayoutX;
        private UIContextMenu contextMenu;
        private System.ComponentModel.IContainer components;

        #region "properties"

        public PrinterSettings PrinterSetting {
            // Created on first read. Only PrinterName is used, in SetSettingsAgoPrint, where a
            // nonempty name overrides the printer of the print document.
            get {
                if (_printerSettings == null) {
                    _printerSettings = new PrinterSettings();
                }
                return _printerSettings;
            }
            set { _printerSettings = value; }
        }

        private PrinterSettings _printerSettings = null;

        /// <summary>
        /// Assigned once in the static constructor. It is the folder that SaveSettingsPrintInFile
        /// creates and writes to and that LoadSettingsPrintOfFile reads from.
        /// </summary>
        public static readonly string strSaveSettingsDir;

        private string strSaveSettingFile {
            // Builds the base name of the print-settings XML file from the parent form name, the
            // root table key and one number for each column. For example, form "frmMain", root key
            // "Orders" and columns "ID" and "Name" give "frmMainOrders" + "141" + "179". Renaming
            // the form, the table or any column's first or last letter therefore points to a
            // different settings file.
            get {
                string storageName = string.Empty;
                if (this.ParentForm != null) {
                    storageName = this.ParentForm.Name;
                }
                if (MainGridEX.RootTable != null) {
                    storageName += MainGridEX.RootTable.Key;
                    foreach (GridEXColumn col in MainGridEX.RootTable.Columns) {
                        // Adding two chars yields an int, so ToString appends the sum of the two
                        // character codes, not the two letters. For "ID" this is 73 + 68 = 141.
                        storageName += (col.Key[0] + (col.Key[col.Key.Length - 1])).ToString();
                    }
                }
                return storageName;
            }
        }

        /// <summary>
        /// Passed to SaveLayoutFormForm. ShowSaveLayoutForm replaces it with a fresh Guid on each
        /// call while MainGridEX.Tag is null.
        /// </summary>
        public Guid KeyLayoutGridex { get; set; }

        public KeyInfo keyinfo { get; set; }

        public Guid TagForm { get; set; }

        public GridEXLayout GridEXLayoutX {
            get { return gridEXLayoutX; }
        }

        public override int ItemCount {
            // Counts records as the grid reports them, so rows hidden by the current filter do not
            // count.
            get { return mainGridEX.RecordCount; }
        }

        public override bool Printable {
            get { return true; }
        }

        public override bool CanDelete {
            // True only when the grid allows deletion and at least one selected item is a record
            // row. A selection made only of group or other non-record rows returns false.
            get {
                if (mainGridEX.AllowDelete == InheritableBoolean.True) {
                    foreach (GridEXSelectedItem item in mainGridEX.SelectedItems) {
                        if (item.RowType == RowType.Record) {
                            return true;
                        }
                    }
                }
                return false;
            }
        }

        public override bool CanEdit {
            // Does not look at AllowEdit. It requires a selected record row that belongs to the
            // root table, so a selection of child-table rows alone returns false.
            get {
                foreach (GridEXSelectedItem item in mainGridEX.SelectedItems) {
                    if (item.RowType == RowType.Record && item.Table == mainGridEX.RootTable) {
                        return true;
                    }
                }
                return false;
            }
        }

        [Browsable(true)]
        public override object CurrentItem {
            get {
                // Returns the underlying DataRow only when the current grid row is a record bound
                // through a DataRowView. Group rows, an empty grid or any other kind of bound
                // object give null.
                GridEXRow row = mainGridEX.GetRow();
                if (row != null && row.RowType == RowType.Record) {
                    DataRowView view = (row.DataRow as DataRowView);
                    if (view != null) {
                        return view.Row;
                    }
                }
                return null;
            }
        }

        public override UICommandManager ControlCommandManager {
            get { return commandManager; }
        }

        public ContextMenu ContextMenu {
            get { return contextMenu; }
            // A null assignment is ignored, so once a menu is set it cannot be cleared through
            // this property. GridEX_MouseUp shows the menu on a right-click over rows or empty
            // grid area.
            set {
                if (value != null) {
                    contextMenu = value;
                }
            }
        }

        public override string StatusBarInfo {
            // For example, a grid holding 25 records reports "25 Items".
            get { return mainGridEX.RecordCount.ToString() + " Items"; }
        }

        public bool IsGenerateStructure {
            // True once the root table has at least one column. The DataSet overloads of
            // GridEXProvider do nothing until this holds.
            get {
                if (mainGridEX.RootTable != null && mainGridEX.RootTable.Columns != null
                    && mainGridEX.RootTable.Columns.Count > 0) return true;
                return false;
            }
        }

        public GridEX MainGridEX {
            get { return mainGridEX; }
            // A null assignment is ignored, so the grid that the print document, exporter and
            // filter editor point to is never replaced by null here.
            set {
                if (value != null) {
                    mainGridEX = value;
                }
            }
        }

        public bool GroupByBoxVisible {
            get {
                return mainGridEX.GroupByBoxVisible;
            }
            set {
                // Two command instances share the group-by-box key, one on the toolbar and one in
                // the header menu, so both check states are updated to match the grid.
                mainGridEX.GroupByBoxVisible = value;
                cmdGroupByBox.IsChecked = mainGridEX.GroupByBoxVisible;
                cmdGroupByBox1.IsChecked = mainGridEX.GroupByBoxVisible;
            }
        }

        public bool FilterEditorVisible {
            get {
                return filterEditorVisible;
            }

            set {
                // Shows or hides the filter editor panel and keeps both filter command instances
                // checked in step. When the editor is shown, the filter edit type of every column
                // is refreshed to match its current visibility.
                filterEditorVisible = value;
                FilterEditor1.Visible = filterEditorVisible;
                cmdFilter.IsChecked = filterEditorVisible;
                cmdFilter2.IsChecked = filterEditorVisible;
                if (value && mainGridEX.RootTable != null) {
                    TurnOffColumnsFromFilterCombo(mainGridEX.RootTable);
                }
            }
        }

        private void TurnOffColumnsFromFilterCombo(GridEXTable gridExTable)
        {
            // Walks the given table and all its child tables recursively. A hidden column gets
            // NoEdit and a visible one gets Combo, so only visible columns offer a filter combo.
            // It returns early when the grid has no root table, even when a child table is passed.
            // FilterEditorVisible, LoadDefoultLayout and mainGridEX_ColumnVisibleChanged all call
            // it.
            if (mainGridEX.RootTable == null) {
                return;
            }

            foreach (GridEXColumn item in gridExTable.Columns) {

                if (!item.Visible) {
                    item.FilterEditType = FilterEditType.NoEdit;
                } else {
                    item.FilterEditType = FilterEditType.Combo;
                }
            }

            if (gridExTable.ChildTables.Count > 0) {
                for (int i = 0; i < gridExTable.ChildTables.Count; i++) {
                    TurnOffColumnsFromFilterCombo(gridExTable.ChildTables[i]);
                }
            }
        }

        public bool ShowBuiltInRowNumberColumn {
            // Both branches keep row headers on and change only what they show: current-row and
            // record numbers when true, an auto-sized blank column when false. The menu check mark
            // is updated to match.
            get {
                return showBuiltInRowNumberColumn;
            }
            set {
                showBuiltInRowNumberColumn = value;
                if (value) {
                    MainGridEX.RowHeaders = InheritableBoolean.True;
                    MainGridEX.RowHeaderContent = RowHeaderContent.CurrentRowAndRecordNumbers;
                    cmdDisplayRowNumber.Checked = Janus.Windows.UI.InheritableBoolean.True;
                } else {
                    MainGridEX.RowHeaders = InheritableBoolean.True;
                    MainGridEX.RowHeaderContent = RowHeaderContent.AutoSizeColumn;
                    cmdDisplayRowNumber.Checked = Janus.Windows.UI.InheritableBoolean.False;
                }
            }
        }

        public bool ShowBuiltInRowNumberChildColumn {
            // Reads and writes the same backing field as ShowBuiltInRowNumberColumn. There is no
            // separate setting for child tables.
            get {
                return (ShowBuiltInRowNumberColumn);
            }
            set {
                ShowBuiltInRowNumberColumn = value;
            }
        }

        public InheritableBoolean AllowDelete {
            get {
                return mainGridEX.AllowDelete;
            }
            set {
                mainGridEX.AllowDelete = value;
            }
        }

        public InheritableBoolean AllowEdit {
            get {
                return mainGridEX.AllowEdit;
            }
            set {
                mainGridEX.AllowEdit = value;
            }
        }

        public FilterMode FilterMode {
            get {
                return mainGridEX.FilterMode;
            }
            set {
                mainGridEX.FilterMode = value;
            }
        }

        public string PageHeaderCenterText {
            // The page header and footer texts are stored directly on printDocument.
            // PageHeaderLeftText is rewritten on every printed page by printDocument_PrintPage, so
            // any value set by a caller is replaced during printing.
            get {
                return printDocument.PageHeaderCenter;
            }
            set {
                printDocument.PageHeaderCenter = value;
            }
        }

        public string PageHeaderRightText {
            get {
                return printDocument.PageHeaderRight;
            }
            set {
                printDocument.PageHeaderRight = value;
            }
        }

        public string PageHeaderLeftText {
            get {
                return printDocument.PageHeaderLeft;
            }
            set {
                printDocument.PageHeaderLeft = value;
            }
        }

        public string PageFooterCenterText {
            get {
                return printDocument.PageFooterCenter;
            }
            set {
                printDocument.PageFooterCenter = value;
            }
        }

        public bool ConvertDateTimeInShow {
            // Read by the SetDataSource overloads, which convert DataTable date cells before
            // binding, and by GridEXView_Load, which attaches the Jalali cell converter. It must
            // be set before Load for the converter part to apply.
            get {
                return convertDateTimeInShow;
            }
            set {
                convertDateTimeInShow = value;
            }
        }

        /// <summary>
        /// Passed to the DataTable converter in every SetDataSource overload to choose whether
        /// converted date cells keep the time part.
        /// </summary>
        public bool ShowTimeInDateTimeColumns { get; set; }

        public GroupTotals GroupTotal {
            get {
                return MainGridEX.GroupTotals;
            }
            set {
                MainGridEX.GroupTotals = value;
            }
        }

        public InheritableBoolean TotalRow {
            get {
                return MainGridEX.TotalRow;
            }

            set {
                MainGridEX.TotalRow = value;
            }
        }

        public InheritableBoolean HideColumnsWhenGrouped {
            get {
                return MainGridEX.HideColumnsWhenGrouped;
            }

            set {
                MainGridEX.HideColumnsWhenGrouped = value;
            }
        }

        public bool IsExpanded {
            // Only ReverseRowsExpand, ExpandRows and CollapseRows change this flag. The
            // expand-then-collapse pass in SetDataSource does not update it.
            get {
                return isExpanded;
            }
        }

        #endregion Propertise

        #region "Property Print"

        /// <summary>
        /// The setter keeps the landscape command's check mark in step. SetSettingsAgoPrint copies
        /// the value into the default page settings, and printDocument_PrintPage applies it again
        /// to each page. The value is saved to and loaded from the print-settings XML file.
        /// </summary>
        [Browsable(true)]
        [Category("Print Settings")]
        [DefaultValue(false)]
        [Description("اگر این ویژگی مقدار درستی باشد کاغذ بصورت افقی چاپ می شود")]
        public bool PrintPageIsLandscape {
            get { return _PrintPageIsLandscape; }
            set {
                _PrintPageIsLandscape = value;
                cmdPrintIsLandscape.Checked = (value) ? Janus.Windows.UI.InheritableBoolean.True : Janus.Windows.UI.InheritableBoolean.False;
            }
        }

        /// <summary>
        /// When set, SetSettingsAgoPrint replaces this image with a copy resized to
        /// PrintLogoPicSize and re-encoded as JPEG. printDocument_PrintPage draws it at
        /// PrintLogoLocation on every page.
        /// </summary>
        [Browsable(true)]
        [Category("Print Settings")]
        [Description("تصویر لوگوئی که هنگام چاپ بالا سمت چپ چاپ می شود")]
        public Image PrintLogoPic { get; set; }

        [Browsable(true)]
        [Category("Print Settings")]
        [Description("اندازه تصویر لوگوئی که هنگام چاپ بالا سمت چپ چاپ می شود")]
        public Size PrintLogoPicSize {
            get { return _PrintLogoPicSize; }
            set { _PrintLogoPicSize = value; }
        }

        [Browsable(true)]
        [Category("Print Settings")]
        [Description("اندازه تصویر لوگوئی که هنگام چاپ بالا سمت چپ چاپ می شود")]
        public Point PrintLogoLocation {
            get { return _PrintLogoLocation; }
            set { _PrintLogoLocation = value; }
        }

        /// <summary>
        /// The setter updates the copy-count control only when the value changes. Print calls
        /// printDocument.Print once for each copy, so a value of 3 prints three times and 0 or less
        /// prints nothing.
        /// </summary>
        [Browsable(true)]
        [Category("Print Settings")]
        [Description("تعداد چاپ هائی که از گرید گرفته می شود")]
        public short PrintCount {
            get { return _PrintCount; }
            set {
                if (value != _PrintCount) {
                    _PrintCount = value;
                    cmdCountPrint1.ControlValue = value.ToString();
                }
            }
        }

        /// <summary>
        /// When true, printDocument_PrintPage writes the current page and total page count into the
        /// left page header.
        /// </summary>
        [Browsable(true)]
        [Category("Print Settings")]
        [Description("اگر درست باشد شماره صفحه چاپ می شود")]
        public bool PrintPageNumber { get; set; }

        /// <summary>
        /// When true, printDocument_PrintPage appends today's Persian-calendar date and the current
        /// hour and minute to the left page header.
        /// </summary>
        public bool PrintDateTime { get; set; }

        #endregion

        #region "ColorSettings"

        /// <summary>
        /// Gate for GridEX_SelectionChanged. Binding code and ExpandRows clear it, so selection
        /// changes caused by rebinding or expanding do not restyle rows or raise
        /// CurrentItemChanged.
        /// </summary>
        private bool _bRaiseEvent = true;

        /// <summary>
        /// Set back to true by every SetDataSource call and cleared once the user resizes a column
        /// by hand. While true, SetCurrentRowStyle re-autosizes columns on grids with at most 500
        /// rows.
        /// </summary>
        private bool _autosize = true;

        /// <summary>
        /// These four colors hold the root-table colors last passed to SetGridHeaderRowColor.
        /// SetDefaultHeaderRowColor applies them again after rebinding and before printing.
        /// </summary>
        private Color ColorHeaderForeColor {
            get { return _ColorHeaderForeColor; }
            set { _ColorHeaderForeColor = value; }
        }

        private Color ColorHeaderBackColor {
            get { return _ColorHeaderBackColor; }
            set { _ColorHeaderBackColor = value; }
        }

        private Color ColorRowForeColor {
            get { return _ColorRowForeColor; }
            set { _ColorRowForeColor = value; }
        }

        private Color ColorRowBackColor {
            get { return _ColorRowBackColor; }
            set { _ColorRowBackColor = value; }
        }

        #endregion //"ColorSettings"

        private string strParent = string.Empty;
        private bool showBuiltInRowNumberColumn = true;
        private bool filterEditorVisible = false;
        private Size _PrintLogoPicSize = new Size(40, 40);
        private Point _PrintLogoLocation = new Point(10, 10);
        private bool convertDateTimeInShow = false;
        private short _PrintCount = 1;
        private bool _PrintPageIsLandscape = false;
        /// <summary>
        /// Used only to build the year/month/day text for the printed page header.
        /// </summary>
        private PersianCalendar objPersianCalendar = new PersianCalendar();
        private Color _ColorHeaderForeColor = Color.Black;
        private Color _ColorHeaderBackColor = Color.LightGray;
        private Color _ColorRowForeColor = Color.Black;
        private Color _ColorRowBackColor = Color.White;
        private bool isExpanded = false;
        /// <summary>
        /// The row that last received the enlarged current-row style. ClearRowStyle resets its
        /// style, so only one row is restyled at a time.
        /// </summary>
        private GridEXRow _oldRow;

        static GridEXView()
        {
            // The settings folder is the user's Personal folder plus "LayoutData", and it is
            // shared by all instances of the control.
            strSaveSettingsDir = Environment.GetFolderPath(Environment.SpecialFolder.Personal)
                + Path.DirectorySeparatorChar.ToString() + "LayoutData";
        }

        public GridEXView()
        {
            // Must run first: every control, command and the print document used below are created
            // inside InitializeComponent.
            InitializeComponent();

            if (this.Parent != null && this.Parent.Tag == null) {
                this.Parent.Tag = Guid.NewGuid();
            }
            FilterEditor1.BackColor = mainGridEX.GroupByBoxFormatStyle.BackColor;
            gridEXLayoutX = new GridEXLayout();
            // Replaces the layout created on the line above with the grid's design-time layout,
            // which DefaultLayoutCommand_Click later restores.
            gridEXLayoutX = mainGridEX.DesignTimeLayout;

            // The PrintCount field already holds 1, so the PrintCount setter sees no change and
            // skips the control update. The copy-count control is therefore set to "1" explicitly
            // below.
            PrintPageIsLandscape = false;
            PrintCount = 1;
            cmdCountPrint.ControlValue = "1";
            PrintLogoPic = null;
            ShowBuiltInRowNumberColumn = true;
            ShowBuiltInRowNumberChildColumn = true;
            cmdDisplayRowNumber.Checked = Janus.Windows.UI.InheritableBoolean.True;
            printDocument.PrintCellBackground = true;
            PrintDateTime = true;
            PrintPageNumber = true;
        }

        #region "private functions"

        /// <summary>
        /// نستهای داده را به گرید ست می کند
        /// </summary>
        public void SetDataSource(DataSet dataSource, string dataMember)
        {
            // Binds with a rebuilt structure through the three-argument overload.
            SetDataSource(dataSource, dataMember, -1);
        }

        public void SetDataSource(DataSet dataSource, string dataMember, int dataSourceLayoutIndex)
        {
            // Steps: convert dates in place, bind with events suppressed, retrieve the full
            // structure, apply DataColumn captions, clear format strings, then apply the saved
            // default layout. The layout is applied last, so a saved layout overrides captions and
            // visibility set just before it.
            _autosize = true;
            if (dataSource != null) {
                //تبدیل تاریخ های میلادی به شمسی
                if (dataSource.Tables.Count > 0 && convertDateTimeInShow) {
                    // Converts the date cells of every table in the set in place, before binding,
                    // so the grid shows the converted values.
                    for (int i = 0; i < dataSource.Tables.Count; i++) {
                        DataTable dt = dataSource.Tables[i];
                        DateConvertor.DataTableJalaliConvertor.ConvertDateTimeCells(ref dt, ShowTimeInDateTimeColumns);
                    }
                }
                // Binding fires selection changes. With the flag cleared, GridEX_SelectionChanged
                // ignores them until binding is complete.
                _bRaiseEvent = false;
                mainGridEX.Hierarchical = true;
                mainGridEX.SetDataBinding(dataSource, dataMember);
                // Passing true makes the grid rebuild the root table and its child tables from the
                // DataSet relations. GridEXProvider then walks those child tables.
                mainGridEX.RetrieveStructure(true);

                //نام ستونها را متناسب با سورس داده درست می کند
                GridEXProvider(dataSource, dataMember);
                //ستون هایی که فرمت نامناسب دارند فرمت آن را پاک می کند
                ClearGridEXColumnsFormatString();
                _bRaiseEvent = true;
                LoadDefoultLayout();
            } else {
                // A null data source only unbinds the grid. Autosize and header colors are still
                // applied below.
                mainGridEX.DataSource = null;
            }
            SetAutoSize();
            SetDefaultHeaderRowColor();
        }

        /// <summary>
        /// نستهای داده را به گرید ست می کند
        /// </summary>
        public void SetDataSource(DataSet dataSource, string dataMember, string relationName, bool isRetrieveStructure)
        {
            // Forwards with the layout index argument set to -1.
            SetDataSource(dataSource, dataMember, relationName, isRetrieveStructure, -1);
        }

        public void SetDataSource(DataSet dataSource, string dataMember, string relationName, bool isRetrieveStructure, int dataSourceLayoutIndex)
        {
            _autosize = true;
            if (dataSource != null) {
                //تبدیل تاریخ های میلادی به شمسی
                if (dataSource.Tables.Count > 0 && convertDateTimeInShow) {
                    for (int i = 0; i < dataSource.Tables.Count; i++) {
                        DataTable dt = dataSource.Tables[i];
                        DateConvertor.DataTableJalaliConvertor.ConvertDateTimeCells(ref dt, ShowTimeInDateTimeColumns);
                    }
                }

                // When no structure is to be retrieved, the grid must already have a root table
                // with at least one child table. The child table's DataMember is set to
                // relationName. Without a root table a NullReferenceException is thrown.
                if (!isRetrieveStructure) {//قبلا ساختار ساخته شده قراره فقط سورس گرید ست بشه
                    if (mainGridEX.RootTable == null) throw new NullReferenceException("در متد SetDataSource در کلاس GridEXView ساختار جدول ایجاد نشده است");
                    _bRaiseEvent = false;
                    mainGridEX.Hierarchical = true;
                    mainGridEX.DataMember = dataMember;
                    mainGridEX.RootTable.ChildTables[0].DataMember = relationName;
                    mainGridEX.DataSource = dataSource;
                    mainGridEX.Refresh();
                    _bRaiseEvent = true;
                } else {
                    _bRaiseEvent = false;
                    mainGridEX.Hierarchical = true;
                    // Same path as the two-argument overload: bind to the named member and rebuild
                    // the hierarchical structure.
                    mainGridEX.SetDataBinding(dataSource, dataMember);
                    mainGridEX.RetrieveStructure(true);
                    _bRaiseEvent = true;
                }
                //نام ستونها را متناسب با سورس داده درست می کند
                GridEXProvider(dataSource, dataMember, relationName);
                //ستون هایی که فرمت نامناسب دارند فرمت آن را پاک می کند
                ClearGridEXColumnsFormatString();
                LoadDefoultLayout();
            } else {
                mainGridEX.DataSource = null;
            }

            // Expanding and then collapsing every record with events off leaves all rows
            // collapsed. isExpanded is not changed by this pass.
            _bRaiseEvent = false;
            SetAutoSize();
            SetDefaultHeaderRowColor();

            mainGridEX.ExpandRecords();
            mainGridEX.CollapseRecords();
            _bRaiseEvent = true;

            // Applies the enlarged style to whichever record row is current after binding, and
            // autosizes columns if _autosize is still true.
            SetCurrentRowStyle();
        }

        /// <summary>
        /// نستهای داده را به گرید ست می کند
        /// </summary>
        public void SetDataSource(DataTable dataSource, bool isRetrieveStructure)
        {
            // Forwards with the layout index argument set to -1.
            SetDataSource(dataSource, isRetrieveStructure, -1);
        }

        public void SetDataSource(DataTable dataSource, bool isRetrieveStructure, int dataSourceLayoutIndex)
        {
            // The table may be replaced through the ref argument during date conversion, and the
            // converted table is the one that gets bound. The grid is bound to its DefaultView,
            // not to the table.
            _autosize = true;
            if (dataSource != null) {
                if (convertDateTimeInShow) {
                    DateConvertor.DataTableJalaliConvertor.ConvertDateTimeCells(ref dataSource, ShowTimeInDateTimeColumns);
                }
                if (!isRetrieveStructure) {//قبلا ساختار ساخته شده قراره فقط سورس گرید ست بشه
                    // When the structure is reused, a missing root table throws. Otherwise only
                    // the data source changes and the existing columns stay.
                    if (mainGridEX.RootTable == null) throw new NullReferenceException("در متد SetDataSource در کلاس GridEXView ساختار جدول ایجاد نشده است");
                    _bRaiseEvent = false;
                    mainGridEX.DataSource = dataSource.DefaultView;
                    mainGridEX.Refresh();
                    _bRaiseEvent = true;
                } else {
                    //New DataGridView has no structure so creates a new structure here
                    _bRaiseEvent = false;
                    // Uses the table's name as the data member for the view binding.
                    mainGridEX.SetDataBinding(dataSource.DefaultView, dataSource.TableName);
                    this.mainGridEX.RetrieveStructure();
                    _bRaiseEvent = true;
                }
                //نام ستونها را متناسب با سورس داده درست می کند
                GridEXProvider(dataSource);
                //ستون هایی که فرمت نامناسب دارند فرمت آن را پاک می کند
                ClearGridEXColumnsFormatString();
                LoadDefoultLayout();
            } else {
                mainGridEX.DataSource = null;
            }
            SetAutoSize();
            SetDefaultHeaderRowColor();
        }

        public void SetAutoSize()
        {
            // Turning off ColumnAutoResize stops columns from being fitted to the grid width.
            // AutoSizeColumns can then size each column to the widest content across all records.
            MainGridEX.ColumnAutoResize = false;
            MainGridEX.ColumnAutoSizeMode = ColumnAutoSizeMode.AllRecords;
            MainGridEX.AutoSizeColumns();
        }

        public void SetGridEXColumns(GridEX currentGridEX)
        {
            // Acts on any grid passed in, not only mainGridEX, and only when that grid is bound
            // and has root columns. Columns keyed "ID", "Name" and "Output" get fixed captions,
            // and ID is hidden.
            if (currentGridEX != null && currentGridEX.DataSource != null &&
                currentGridEX.RootTable != null && currentGridEX.RootTable.Columns != null &&
                currentGridEX.RootTable.Columns.Count > 0) {
                if (currentGridEX.RootTable.Columns.Contains("ID")) {
                    currentGridEX.RootTable.Columns["ID"].Visible = false;
                    currentGridEX.RootTable.Columns["ID"].Caption = "شماره";
                }
                if (currentGridEX.RootTable.Columns.Contains("Name")) {
                    currentGridEX.RootTable.Columns["Name"].Visible = true;
                    currentGridEX.RootTable.Columns["Name"].Caption = "نام";
                }
                if (currentGridEX.RootTable.Columns.Contains("Output")) {
                    currentGridEX.RootTable.Columns["Output"].Visible = true;
                    currentGridEX.RootTable.Columns["Output"].Caption = "شناسه";
                }
            }
        }

        /// <summary>
        /// تعیین نام عنوان ستونها در صورت نامشخص بودن
        /// </summary>
        private void GridEXProvider(DataSet source, string datatMember, string relationName)
        {
            try {
                // Applies captions to the root table from the DataSet table named by the data
                // member, then to each direct child table, which recurses further. If no table has
                // that name, the indexer returns null and the root pass does nothing.
                if (source != null && source.Tables.Count > 0 && IsGenerateStructure) {
                    GridEXProvider(mainGridEX.RootTable, source.Tables[datatMember]);
                    if (mainGridEX.RootTable != null && mainGridEX.RootTable.ChildTables != null && mainGridEX.RootTable.ChildTables.Count > 0) {
                        foreach (GridEXTable gridEXTable in mainGridEX.RootTable.ChildTables) {
                            GridEXProvider(gridEXTable, source);
                        }
                    }
                }
            } catch {
                // Any exception stops the whole pass and shows a message box. Tables not yet
                // reached keep the captions the grid generated.
                MessageBox.Show("عملیات تنظیم نام ستون ها با خطا متوقف شد", "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error,
                     MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void GridEXProvider(DataSet source, string datatMember)
        {
            try {
                // Same walk as the overload above: root table from the named DataSet table, then
                // each child table resolved by its key.
                if (source != null && source.Tables.Count > 0 && IsGenerateStructure) {
                    GridEXProvider(mainGridEX.RootTable, source.Tables[datatMember]);
                    if (mainGridEX.RootTable != null && mainGridEX.RootTable.ChildTables != null && mainGridEX.RootTable.ChildTables.Count > 0) {
                        foreach (GridEXTable gridEXTable in mainGridEX.RootTable.ChildTables) {
                            GridEXProvider(gridEXTable, source);
                        }
                    }
                }
            } catch {
                MessageBox.Show("عملیات تنظیم نام ستون ها با خطا متوقف شد", "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error,
                     MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void GridEXProvider(GridEXTable gridEXTable, DataSet source)
        {
            try {
                if (gridEXTable != null && source != null) {
                    // A child table's key may be a table name or a relation name. When no table
                    // has that key, the child table of the relation with that key is used. If
                    // neither exists, the relation lookup yields null, the exception is caught and
                    // a message is shown.
                    DataTable dataTable = source.Tables[gridEXTable.Key];
                    if (dataTable == null) {
                        dataTable = source.Relations[gridEXTable.Key].ChildTable;
                    }
                    GridEXProvider(gridEXTable, dataTable);

                    if (gridEXTable.ChildTables != null && gridEXTable.ChildTables.Count > 0) {
                        foreach (GridEXTable gridEXChildTable in gridEXTable.ChildTables) {
                            GridEXProvider(gridEXChildTable, source);
                        }
                    }
                }
            } catch {
                MessageBox.Show("عملیات تنظیم نام ستون ها با خطا متوقف شد", "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error,
                     MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void GridEXProvider(DataTable source)
        {
            // Applies captions and visibility to the root table only; a DataTable source has no
            // child tables to walk.
            try { GridEXProvider(mainGridEX.RootTable, source); } catch {
                MessageBox.Show("عملیات تنظیم نام ستون ها با خطا متوقف شد", "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error,
                     MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void GridEXProvider(GridEXTable gridEXTable, DataTable dataSource)
        {
            try {
                // Only bound columns are touched. Visibility follows the DataColumn's
                // ColumnMapping (Hidden hides the column), the caption comes from
                // DataColumn.Caption, and the column is kept out of the field chooser. A bound key
                // with no matching DataColumn raises an exception, which stops the loop and shows
                // the message.
                if (gridEXTable != null && dataSource != null) {
                    if (gridEXTable.Columns != null && gridEXTable.Columns.Count > 0 && dataSource.Columns.Count > 0 && dataSource.Columns.Count > 0) {
                        foreach (GridEXColumn gridEXColumn in gridEXTable.Columns) {
                            if (gridEXColumn.BoundMode == ColumnBoundMode.Bound) {
                                gridEXColumn.Visible = !(dataSource.Columns[gridEXColumn.Key].ColumnMapping == MappingType.Hidden);
                                gridEXColumn.ShowInFieldChooser = false;
                                gridEXColumn.Caption = dataSource.Columns[gridEXColumn.Key].Caption;
                            }
                        }
                    }
                }
            } catch {
                MessageBox.Show("عملیات تنظیم نام ستون ها با خطا متوقف شد", "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error,
                     MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void ClearGridEXColumnsFormatString()
        {
            // Clears format strings on the root table and its direct child tables. Deeper child
            // tables are not visited.
            if (MainGridEX.RootTable != null) {
                ClearGridEXColumnsFormatString(MainGridEX.RootTable);
                if (MainGridEX.RootTable.ChildTables != null && MainGridEX.RootTable.ChildTables.Count > 0) {
                    foreach (GridEXTable gridEXTable in MainGridEX.RootTable.ChildTables) {
                        ClearGridEXColumnsFormatString(gridEXTable);
                    }
                }
            }
        }

        private void ClearGridEXColumnsFormatString(GridEXTable gridEXTable)
        {
            if (gridEXTable != null && gridEXTable.Columns != null && gridEXTable.Columns.Count > 0) {
                foreach (GridEXColumn gridEXColumn in gridEXTable.Columns) {
                    // With an empty FormatString the grid shows each value with its default
                    // formatting, including values already converted by the Jalali converter.
                    gridEXColumn.FormatString = string.Empty;
                }
            }
        }
        /// <summary>
        /// این متد برای ست کردن تک ستون در گرید استفاده می شود
        /// </summary>
        public void SetGridEXColumn(GridEXColumn column)
        {
            // Creates the root table on first use, so a grid with no structure can be built column
            // by column. A null column throws NullReferenceException.
            if (column != null) {
                if (mainGridEX.RootTable == null) mainGridEX.RootTable = new GridEXTable();
                mainGridEX.RootTable.Columns.Add(column);
            } else throw new NullReferenceException("در متد SetGridEXColumn در کلاس GridEXView مقدار ورودی Null می باشد");
        }

        /// <summary>
        /// این متد برای ست کردن آرایه ستون در گرید استفاده می شود
        /// </summary>
        public void SetGridEXColumn(GridEXColumn[] columns)
        {
            // An empty array is rejected in the same way as null.
            if (columns != null && columns.Length > 0) {
                if (mainGridEX.RootTable == null) mainGridEX.RootTable = new GridEXTable();
                mainGridEX.RootTable.Columns.AddRange(columns);
            } else throw new NullReferenceException("در متد SetGridEXColumn در کلاس GridEXView مقدار ورودی Null می باشد");
        }
        #endregion

        public bool ActionMethod(string key)
        {
            // Maps external action keys to the same handlers the menus use. It returns false for
            // an unrecognised key and true once the action has run.
            switch (key) {
                case "FieldChooserCommand": OnFieldChooserCommand(); break;
                case "FilterEditorCommand": OnFilterCommand(); break;
                case "GroupByBoxCommand": OnGroupByBoxCommand(); break;
                case "ShowFieldsCommand": ShowFieldsDialog(); break;
                case "GroupByCommand": ShowGroupByDialog(); break;
                case "SortCommand": ShowSortDialog(); break;
                case "FormatViewCommand": ShowFormatViewDialog(); break;
                case "FormatConditionsCommand": ShowFormatConditionsDialog(); break;
                case "ViewSummaryCommand": ShowViewSummaryDialog(); break;
                case "PrintCommand": Print(); break;
                case "commandPrintGrouping": PrintByGrouping(); break;
                default: return false;
            }
            return true;
        }

        /// <summary>
        /// Commit the changes to database
        /// </summary>
        /// <returns><b>true</b> if success</returns>
        public override bool UpdateChanges()
        {
            // Returns the GridEX result of pushing pending edits to the bound data.
            return mainGridEX.UpdateData();
        }

        private void AddViews(GridEXLayoutCollection layouts, ArrayList list)
        {
            // Adds each layout whose Tag is set and is not "NOSHOW" in any letter case. Child
            // layouts are visited whether or not their parent was added.
            foreach (GridEXLayout layout in layouts) {
                if (layout.Tag != null && layout.Tag.ToString().ToUpper() != "NOSHOW") {
                    list.Add(layout);
                }
                AddViews(layout.ChildLayouts, list);
            }
        }


        private void PrintByGrouping()
        {
            // Passes a flattened table that contains only visible columns when the grid source is
            // not a related DataSet, plus the parent form name or an empty string when the control
            // has no parent form.
            frmPrintByGrouping objPrintByGrouping = new frmPrintByGrouping(GetDataTableOfRootTable(true), (this.ParentForm != null) ? this.ParentForm.Name : string.Empty);
            objPrintByGrouping.ShowDialog(this);
        }

        /// <summary>
        /// With a DataSet that has a relation, returns a flat join of the first relation's parent
        /// and child tables. Each parent is paired with every child whose first child key equals
        /// the first parent key, and a parent with no children yields no row. Otherwise it copies
        /// the root table's columns, those of a single child table, and the grid's current rows.
        /// </summary>
        public DataTable GetDataTableOfRootTable(bool addOnlyVisableColumn)
        {
            // The join branch runs only when the grid is bound directly to a DataSet that has at
            // least one relation. A DataView or DataTable binding goes to the grid-row branch
            // below.
            DataSet ds = mainGridEX.DataSource as DataSet;
            DataTable dt = null;
            if (ds != null && ds.Relations.Count > 0 && ds.Relations[0].ParentTable != null && ds.Relations[0].ChildTable != null) {
                dt = new DataTable(ds.Relations[0].ParentTable.TableName);
                // The result's columns are all parent columns followed by each child column whose
                // name is not already present, with captions copied so printed headers match the
                // source.
                foreach (DataColumn dc in ds.Relations[0].ParentTable.Columns) {
                    dt.Columns.Add(dc.ColumnName, dc.DataType);
                    dt.Columns[dc.ColumnName].Caption = dc.Caption;
                }

                foreach (DataColumn dc in ds.Relations[0].ChildTable.Columns) {
                    if (!dt.Columns.Contains(dc.ColumnName)) {
                        dt.Columns.Add(dc.ColumnName, dc.DataType);
                        dt.Columns[dc.ColumnName].Caption = dc.Caption;
                    }
                }

                // Nested loop over the first relation, comparing only its first key column. For
                // parent keys 1 and 2 and child keys 1, 1 and 3, parent 1 yields two rows, parent
                // 2 yields none, and child 3 is never output.
                foreach (DataRow parentRow in ds.Relations[0].ParentTable.Rows) {
                    foreach (DataRow childRow in ds.Relations[0].ChildTable.Rows) {
                        if (parentRow[ds.Relations[0].ParentColumns[0].ColumnName].Equals(
                            childRow[ds.Relations[0].ChildColumns[0].ColumnName])) {
                            DataRow row = dt.NewRow();
                            // The parent values are written first. The child copy skips the child
                            // key column, so the parent's key value stays, but any other column
                            // name shared by both tables ends up with the child's value.
                            SetRow(row, parentRow, string.Empty);
                            SetRow(row, childRow, ds.Relations[0].ChildColumns[0].ColumnName);
                            dt.Rows.Add(row);
                        }
                    }
                }
            } else {
                GridEXTable gridEXTable = MainGridEX.RootTable;
                // Removes any grouping from the grid itself before reading rows, and the user's
                // grouping is not restored afterwards.
                if (gridEXTable.Groups != null && gridEXTable.Groups.Count > 0) gridEXTable.Groups.Clear();
                if (gridEXTable != null) {
                    dt = new DataTable(gridEXTable.Key);
                    foreach (GridEXColumn gridEXColumn in gridEXTable.Columns) {
                        if (!addOnlyVisableColumn || gridEXColumn.Visible) {
                            dt.Columns.Add(gridEXColumn.Key, gridEXColumn.Type);
                            dt.Columns[gridEXColumn.Key].Caption = gridEXColumn.Caption;
                        }
                    }
                    // Child columns are added only when the root table has exactly one child
                    // table, and only under names not already taken by root columns.
                    if (MainGridEX.RootTable.ChildTables != null && mainGridEX.RootTable.ChildTables.Count == 1 && mainGridEX.RootTable.ChildTables[0] != null) {
                        foreach (GridEXColumn gridEXColumn in mainGridEX.RootTable.ChildTables[0].Columns) {
                            if ((!addOnlyVisableColumn || gridEXColumn.Visible) && !dt.Columns.Contains(gridEXColumn.Key)) {
                                dt.Columns.Add(gridEXColumn.Key, gridEXColumn.Type);
                                dt.Columns[gridEXColumn.Key].Caption = gridEXColumn.Caption;
                            }
                        }
                    }
                    // Cells are read by DataTable column name. A root row has no cell for a column
                    // of the child table, which stays empty.
                    foreach (GridEXRow gridEXRow in MainGridEX.GetRows()) {
                        DataRow row = dt.NewRow();
                        foreach (DataColumn dc in dt.Columns) {
                            GridEXCell cell = gridEXRow.Cells[dc.ColumnName];
                            if (cell != null) row[dc.ColumnName] = cell.Value;
                        }
                        dt.Rows.Add(row);
                    }
                }
            }
            return dt;
        }

        private void SetRow(DataRow row, DataRow rowSource, string childColumnName)
        {
            // Copies every column of the source row except the one named by childColumnName. The
            // target row must already contain all the source's column names, which
            // GetDataTableOfRootTable ensures.
            if (row != null && rowSource != null) {
                foreach (DataColumn dc in rowSource.Table.Columns) {
                    if (childColumnName != dc.ColumnName) row[dc.ColumnName] = rowSource[dc.ColumnName];
                }
            }
        }

        /// <summary>
        /// Preview the GridEX
        /// </summary>
        public override void PrintPreview(Form ownerForm)
        {
            // Removes the enlarged current-row style first so it does not appear in the preview,
            // then applies the print settings before showing the document.
            ClearRowStyle();
            PrintPreviewForm previewForm = new PrintPreviewForm();
            SetSettingsAgoPrint();
            previewForm.Show(printDocument, ownerForm);
        }

        /// <summary>
        ///تنظیم ستون های سرگروه
        /// </summary>
        public void SetDefaultHeaderRowColor()
        {
            // Applies the stored root colors. Each child level shifts header fore, header back and
            // row fore by +50 and row back by -50 on the ARGB value; see SetGridHeaderRowColor.
            if (MainGridEX.RootTable != null) SetGridHeaderRowColor(MainGridEX.RootTable, ColorHeaderForeColor, ColorHeaderBackColor, ColorRowForeColor, ColorRowBackColor, 50, 50, 50, -50);
        }

        /// <summary>
        /// Print the GridEX 
        /// </summary>
        public override void Print()
        {
            try {
                // Removes the enlarged current-row style so it does not appear on paper.
                ClearRowStyle();
                SetSettingsAgoPrint();
                //چاپ تکراری به تعداد نسخه
                for (short i = 0; i < PrintCount; i++) {
                    // One Print call per copy. An exception in setup or on any copy shows its
                    // message and ends the loop, so later copies are not printed.
                    printDocument.Print();
                }
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// ست شدن مقدار ویژگی ها باید قبل از برد فعلیت مشکلی ایجاد کنند
        /// به همین جهت تمام تنظیمات چاپ در این متد ست میگردد
        /// </summary>
        private void SetSettingsAgoPrint()
        {
            //تنظیم ستون های سرگروه
            SetDefaultHeaderRowColor();

            //set page header and logo
            this.printDocument.PrintPage += new PrintPageEventHandler(this.printDocument_PrintPage);

            //Set print Logo
            if (PrintLogoPic != null) {
                // Resizes the logo to PrintLogoPicSize and reloads it from a JPEG in memory, and
                // the result replaces PrintLogoPic. Each print or preview therefore resizes the
                // image produced by the previous run.
                Bitmap objImage = new Bitmap(PrintLogoPic, PrintLogoPicSize);
                MemoryStream ms = new MemoryStream();
                objImage.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                PrintLogoPic = Image.FromStream(ms);
            }

            // Sets the document default page orientation. printDocument_PrintPage also turns
            // individual pages to landscape.
            printDocument.DefaultPageSettings.Landscape = PrintPageIsLandscape;

            #region Set PaperSize
            // Picks the first A4 entry the selected printer reports. When the printer lists no A4
            // size, null is assigned.
            printDocument.DefaultPageSettings.PaperSize = GetPaperA4(printDocument.PrinterSettings);
            #endregion

            // Margins are 5 on the left and right and 50 at the top. The bottom is 50 when footer
            // text is set and 5 otherwise, so the footer has room only when it is used.
            printDocument.DefaultPageSettings.Margins = new Margins(5, 5, 50, (!string.IsNullOrEmpty(PageFooterCenterText))
                ? 50
                : 5);
            printDocument.FooterDistance = 40;
            printDocument.HeaderDistance = 40;
            // Collapsed child rows are left off the printout, and hierarchical printing follows
            // the grid's own Hierarchical flag.
            printDocument.PrintCollapsedRows = false;
            printDocument.PrintHierarchical = mainGridEX.Hierarchical;
            // A printer name chosen through PrinterSetting overrides the document's printer. An
            // empty name keeps the current one.
            if (PrinterSetting != null && PrinterSetting.PrinterName != string.Empty) {
                printDocument.PrinterSettings.PrinterName = PrinterSetting.PrinterName;
            }
        }

        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Runs for each printed page. The left header becomes empty or a single newline, then
            // the page number text below replaces it when PrintPageNumber is true, so any caller's
            // left header text does not survive.
            PageHeaderLeftText = (string.IsNullOrEmpty(PageHeaderLeftText) ? string.Empty : Environment.NewLine);
            if (PrintPageNumber) PageHeaderLeftText = "صفحه " + printDocument.Page.ToString() + " از " + printDocument.TotalPages.ToString();
            // The date parts and time are not zero-padded, so 09:05 prints as "9:5". The Persian
            // year, month and day are joined with "/".
            if (PrintDateTime)
                PageHeaderLeftText = PageHeaderLeftText + Environment.NewLine + "تاریخ :" +
                    objPersianCalendar.GetYear(DateTime.Today).ToString() + "/" +
                    objPersianCalendar.GetMonth(DateTime.Today).ToString() + "/" +
                    objPersianCalendar.GetDayOfMonth(DateTime.Today).ToString() + " " +
                    DateTime.Now.Hour.ToString() + ":" +
                    DateTime.Now.Minute.ToString();

            // Only turns a portrait page into landscape when PrintPageIsLandscape is true. A page
            // that is already landscape is left as it is.
            if (!e.PageSettings.Landscape) e.PageSettings.Landscape = PrintPageIsLandscape;

            if (PrintLogoPic != null) {
                // The logo is drawn on every page at PrintLogoLocation, in page coordinates, after
                // the header text has been set.
                e.Graphics.DrawImage(PrintLogoPic, PrintLogoLocation);
            }
        }

        public PaperSize GetPaperA4(PrinterSettings objPrinterSettings)
        {
            // Returns the first paper size of kind A4, or null if the printer offers none.
            PaperSize result = null;
            foreach (PaperSize p in objPrinterSettings.PaperSizes) {
                if (p.Kind == PaperKind.A4) {
                    result = p;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Delete the current row (selected row)
        /// </summary>
        public override void Delete()
        {
            // Deletes through the grid's own Delete, which works on the current selection.
            mainGridEX.Delete();
        }
        private void ShowListOfLayoutName()
        {
            // GetParentsName appends to strParent, so the field must be emptied before each key is
            // built.
            strParent = string.Empty;
            // The layout key combines the product name, the chain of parent names and this
            // control's name. keyinfo also takes Parent.Text, so the control must have a parent
            // here.
            string productName = Application.ProductName + "_" + GetParentsName(this) + "_" + this.Name;
            keyinfo = new KeyInfo(productName, this.Parent.Text);
            GridEXLayoutProviderData objGridEXLayoutProviderData = new GridEXLayoutProviderData();
            Dictionary<KeyInfo, List<GridEXLayoutInfo>> Values = objGridEXLayoutProviderData.LoadData(keyinfo);
            if (Values != null && Values.Count > 0) {
                FormShowGridEXLayoutList formLayoutList = new FormShowGridEXLayoutList(keyinfo, Values);
                if (formLayoutList.ShowDialog() != DialogResult.Cancel) {
                    MemoryStream ms = new MemoryStream();
                    // The chosen layout is stored as an XML string. It is turned into a UTF-8
                    // stream and rewound to position 0 before the grid reads it.
                    byte[] buffer = Encoding.UTF8.GetBytes(formLayoutList.strXMLLayout);
                    ms.Write(buffer, 0, buffer.Length);
                    ms.Seek(0, SeekOrigin.Begin);
                    mainGridEX.LoadLayoutFile(ms);
                    // After a layout is loaded, the dictionary handed to the dialog is saved back
                    // through the provider.
                    objGridEXLayoutProviderData.SaveLayout(Values, keyinfo);
                }
            }
        }
        private void ShowSaveLayoutForm()
        {
            // A fresh Guid is generated for every save while the grid's Tag is unset.
            if (MainGridEX.Tag == null) {
                KeyLayoutGridex = Guid.NewGuid();
            }
            strParent = string.Empty;
            string productName = Application.ProductName + "_" + GetParentsName(this) + "_" + this.Name;
            keyinfo = new KeyInfo(productName, this.Parent.Text);
            GridEXLayoutProviderData objGridEXLayoutProviderData = new GridEXLayoutProviderData();
            Dictionary<KeyInfo, List<GridEXLayoutInfo>> Values = objGridEXLayoutProviderData.LoadData(keyinfo);
            // With no stored layouts yet, an empty dictionary is passed so the save form can add
            // the first entry.
            if (Values == null) {
                Values = new Dictionary<KeyInfo, List<GridEXLayoutInfo>>();
            }

            SaveLayoutFormForm saveLayoutForm = new SaveLayoutFormForm(MainGridEX, "", keyinfo, KeyLayoutGridex, Values);
            saveLayoutForm.ShowDialog();
        }

        public string GetParentsName(Control control)
        {
            // Builds the name in the strParent field by prepending each ancestor's name, and the
            // recursive call's return value is not used. For control "grid1" in "panel1" on form
            // "frmMain", the result is "frmMain_panel1_grid1", so the product key ends in
            // "_frmMain_panel1_grid1_grid1".
            strParent = control.Name + strParent;
            if (control.Parent != null) {
                strParent = "_" + strParent;
                GetParentsName(control.Parent);
            }
            return strParent;
        }

        /// <summary>
        /// Show View Summary Dialog 
        /// </summary>
        public void ShowViewSummaryDialog()
        {
            // Each dialog below follows the same pattern: it is created, shown modally with the
            // grid and parent form, and disposed as soon as it closes.
            ViewSummaryForm dlg = new ViewSummaryForm();
            dlg.ShowDialog(mainGridEX, this.ParentForm, this);
            dlg.Dispose();
        }

        /// <summary>
        /// Show Sort Dialog
        /// </summary>
        public void ShowSortDialog()
        {
            SortForm dlg = new SortForm();
            dlg.ShowDialog(mainGridEX, this.ParentForm);
            dlg.Dispose();
        }

        /// <summary>
        /// Show Fields Dialog
        /// </summary>
        public void ShowFieldsDialog()
        {
            ShowFieldForm dlg = new ShowFieldForm();
            dlg.ShowDialog(mainGridEX, this.ParentForm);
            dlg.Dispose();
        }

        /// <summary>
        /// Show Format View Dialog
        /// </summary>
        public void ShowFormatViewDialog()
        {
            FormatViewForm dlg = new FormatViewForm();
            dlg.ShowDialog(mainGridEX, this.ParentForm);
            dlg.Dispose();
        }

        /// <summary>
        /// Show Format Conditions Dialog
        /// </summary>
        public void ShowFormatConditionsDialog()
        {
            FormatConditionsFrom dlg = new FormatConditionsFrom();
            dlg.ShowDialog(mainGridEX, this.ParentForm);
            dlg.Dispose();
        }

        /// <summary>
        /// Show Group By Dialog
        /// </summary>
        public void ShowGroupByDialog()
        {
            GroupByForm dlg = new GroupByForm();
            dlg.ShowDialog(mainGridEX, this.ParentForm);
            dlg.Dispose();
        }

        /// <summary>
        /// Show Filter Dialog
        /// </summary>
        public void ShowFilterDialog()
        {
            FilterFrom dlg = new FilterFrom();
            dlg.ShowDialog(mainGridEX, this.ParentForm);
            dlg.Dispose();
        }

        /// <summary>
        /// Show the header context menu
        /// </summary>
        /// <param name="column"></param>
        private void ShowHeaderMenu(GridEXColumn column)
        {
            // Sets the check, text and enabled state of each header-menu command from the clicked
            // column and the grid before the menu opens.
            mContextMenuColumn = column;

            // Fast search shows as checked for both the Automatic and the Advanced filter mode.
            if (mainGridEX.FilterMode == FilterMode.Automatic || mainGridEX.FilterMode == FilterMode.Advanced) {
                FastSearchCommand.IsChecked = true;
            } else {
                FastSearchCommand.IsChecked = false;
            }

            if (mContextMenuColumn.SortOrder == Janus.Windows.GridEX.SortOrder.Ascending) {
                cmdSortAscending.IsChecked = true;
            } else {
                cmdSortAscending.IsChecked = false;
            }

            if (mContextMenuColumn.SortOrder == Janus.Windows.GridEX.SortOrder.Descending) {
                cmdSortDescending.IsChecked = true;
            } else {
                cmdSortDescending.IsChecked = false;
            }

            if (mContextMenuColumn.Group == null) {
                cmdGroupByThisField.Text = "&Group By This Field";
            } else {
                cmdGroupByThisField.Text = "Don't &Group By This Field";
            }

            if (mainGridEX.GroupByBoxVisible) {
                cmdGroupByBox.IsChecked = true;
            } else {
                cmdGroupByBox.IsChecked = false;
            }

            if (mContextMenuColumn.ColumnType == ColumnType.CheckBox) {
                cmdColumnAlignment.IsEnabled = false;
            } else {
                cmdColumnAlignment.IsEnabled = true;

                cmdAlignRight.IsChecked = (mContextMenuColumn.TextAlignment == TextAlignment.Far);
                cmdAlignCenter.IsChecked = (mContextMenuColumn.TextAlignment == TextAlignment.Center);
                // Left alignment is checked for both Near and General, because General is shown as
                // left here.
                cmdAlignLeft.IsChecked = (mContextMenuColumn.TextAlignment == TextAlignment.Near
                   | mContextMenuColumn.TextAlignment == TextAlignment.General);
            }

            // The field chooser is available only in table view without column sets.
            // EnableCommands repeats this rule.
            if ((mainGridEX.View != Janus.Windows.GridEX.View.TableView) ||
                 (mainGridEX.RootTable.CellLayoutMode == Janus.Windows.GridEX.CellLayoutMode.UseColumnSets)) {
                cmdFieldChooser.IsEnabled = false;
            } else {
                cmdFieldChooser.IsEnabled = true;
            }

            // Columns cannot be removed from a table laid out with column sets.
            if (mContextMenuColumn.Table.CellLayoutMode == Janus.Windows.GridEX.CellLayoutMode.UseColumnSets) {
                cmdRemoveThisColumn.IsEnabled = false;
            } else {
                cmdRemoveThisColumn.IsEnabled = true;
            }

            if (mainGridEX.IsFieldChooserVisible()) {
                // The check mark is looked up by key, so whichever command holds "cmdFieldChooser"
                // reflects whether the chooser is open.
                commandManager.Commands["cmdFieldChooser"].Checked = Janus.Windows.UI.InheritableBoolean.True;
            } else {
                commandManager.Commands["cmdFieldChooser"].Checked = Janus.Windows.UI.InheritableBoolean.False;
            }

            cmHeader.Show(mainGridEX);
            mContextMenuColumn = null;
        }

        private void OnSortAscendingCommand()
        {
            // If the column is grouped, the group order changes. If it already has a sort key,
            // that key's order changes. Otherwise all sort keys of the table are replaced by this
            // one column.
            if (mContextMenuColumn.Group != null) {
                mContextMenuColumn.Group.SortOrder = Janus.Windows.GridEX.SortOrder.Ascending;
            } else if (mContextMenuColumn.SortKey != null) {
                mContextMenuColumn.SortKey.SortOrder = Janus.Windows.GridEX.SortOrder.Ascending;
            } else {
                mContextMenuColumn.Table.SortKeys.Clear();
                mContextMenuColumn.Table.SortKeys.Add(new GridEXSortKey(mContextMenuColumn, Janus.Windows.GridEX.SortOrder.Ascending));
            }
        }

        private void OnSortDescendingCommand()
        {
            // Same order of checks as the ascending command, but with descending order.
            if (mContextMenuColumn.Group != null) {
                mContextMenuColumn.Group.SortOrder = Janus.Windows.GridEX.SortOrder.Descending;
            } else if (mContextMenuColumn.SortKey != null) {
                mContextMenuColumn.SortKey.SortOrder = Janus.Windows.GridEX.SortOrder.Descending;
            } else {
                mContextMenuColumn.Table.SortKeys.Clear();
                mContextMenuColumn.Table.SortKeys.Add(new GridEXSortKey(mContextMenuColumn, Janus.Windows.GridEX.SortOrder.Descending));
            }
        }

        private void OnGroupByThisFieldCommand()
        {
            // Toggles grouping: an ungrouped column gets a new group added to its table, and a
            // grouped one has its group removed.
            if (mContextMenuColumn.Group == null) {
                mContextMenuColumn.Table.Groups.Add(new GridEXGroup(mContextMenuColumn));
            } else {
                mContextMenuColumn.Table.Groups.Remove(mContextMenuColumn.Group);
            }
        }

        private void OnGroupByBoxCommand()
        {
            mainGridEX.GroupByBoxVisible = !mainGridEX.GroupByBoxVisible;
        }

        private void OnRemoveThisColumnCommand()
        {
            // The column is hidden but still listed in the field chooser, so the user can show it
            // again from there.
            mContextMenuColumn.Visible = false;
            mContextMenuColumn.ShowInFieldChooser = true;
        }

        /// <summary>
        /// At most one field chooser window per control. It is disposed in Dispose if still open.
        /// </summary>
        private FieldChooserForm fieldChoser;

        private void OnFieldChooserCommand()
        {
            // Opens a new chooser when none exists or the last one was closed by the user, and
            // otherwise closes and disposes the open one.
            if (fieldChoser == null || fieldChoser.IsDisposed) {
                fieldChoser = new FieldChooserForm();
                fieldChoser.Show(mainGridEX, this.FindForm());
            } else {
                fieldChoser.Close();
                fieldChoser.Dispose();
                fieldChoser = null;
            }
        }

        private void OnFilterCommand()
        {
            FilterEditorVisible = !FilterEditorVisible;
        }

        public void UpdateLayout()
        {
            // Clears the value lists of every column in every table, then saves the grid state
            // into the current layout. The lists stay empty in the grid afterwards as well.
            if (mainGridEX.CurrentLayout != null) {
                foreach (GridEXTable gridEXTable in mainGridEX.Tables) {
                    foreach (GridEXColumn column in gridEXTable.Columns) {
                        if (column.HasValueList) column.ValueList.Clear();
                    }
                }
                mainGridEX.CurrentLayout.Update();
            }
        }

        public override void LoadSettings()
        {
        }

        protected void EnableCommands()
        {
            // The group-by box is usable only in table view. In any other view it is disabled and
            // unchecked.
            if (mainGridEX.View == Janus.Windows.GridEX.View.TableView) {
                cmdGroupByBox.IsChecked = mainGridEX.GroupByBoxVisible;
                cmdGroupByBox.IsEnabled = true;
            } else {
                cmdGroupByBox.IsEnabled = false;
                cmdGroupByBox.IsChecked = false;
            }

            if ((mainGridEX.View != Janus.Windows.GridEX.View.TableView) ||
                (mainGridEX.RootTable.CellLayoutMode == Janus.Windows.GridEX.CellLayoutMode.UseColumnSets)) {
                cmdFieldChooser.IsEnabled = false;
            } else {
                cmdFieldChooser.IsEnabled = true;
            }
        }

        public void ReverseRowsExpand()
        {
            // Acts only on a bound hierarchical grid and flips between expanding and collapsing
            // all records, keeping isExpanded in step.
            if (mainGridEX != null && mainGridEX.Hierarchical && mainGridEX.DataSource != null) {
                if (isExpanded) {
                    mainGridEX.CollapseRecords();
                } else {
                    mainGridEX.ExpandRecords();
                }
                isExpanded = !isExpanded;
            }
        }

        public void ExpandRows()
        {
            // Selection events are suppressed while all records expand.
            _bRaiseEvent = false;
            if (mainGridEX != null && mainGridEX.Hierarchical && mainGridEX.DataSource != null) {
                mainGridEX.ExpandRecords();
                isExpanded = true;
            }
            _bRaiseEvent = true;
        }

        public void CollapseRows()
        {
            // Collapses all records of a bound hierarchical grid and records the collapsed state.
            if (mainGridEX != null && mainGridEX.Hierarchical && mainGridEX.DataSource != null) {
                mainGridEX.CollapseRecords();
                isExpanded = false;
            }
        }

        public void SetGridHeaderRowColor(GridEXTable objTable, Color HeaderForColor, Color HeaderBackColor, Color RowForColor, Color RowBackColor, int AddToHeaderForColor, int AddToHeaderBackColor, int AddToRowForColor, int AddToRowBackColor)
        {
            // Colors the given table and then each child table recursively. The offsets are
            // applied again at each depth, so grandchildren are shifted twice.
            if (objTable != null) {
                // Only the root table stores its colors in the four color properties, and these
                // are the colors that SetDefaultHeaderRowColor reuses.
                if (objTable.Key == MainGridEX.RootTable.Key) {
                    ColorHeaderBackColor = HeaderBackColor;
                    ColorHeaderForeColor = HeaderForColor;
                    ColorRowBackColor = RowBackColor;
                    ColorRowForeColor = RowForColor;
                }
                if (objTable.Columns != null && objTable.Columns.Count > 0) {
                    foreach (GridEXColumn column in objTable.Columns) {
                        column.HeaderStyle.ForeColor = HeaderForColor;
                        column.HeaderStyle.BackColor = HeaderBackColor;
                    }
                }
                objTable.RowFormatStyle.BackColor = RowBackColor;
                objTable.RowFormatStyle.ForeColor = RowForColor;
                objTable.RowHeaderFormatStyle.ForeColor = RowForColor;
                objTable.RowHeaderFormatStyle.BackColor = RowBackColor;
                if (objTable.ChildTables != null && objTable.ChildTables.Count > 0) {
                    foreach (GridEXTable objTableChild in objTable.ChildTables) {
                        // Offsets are added to the packed ARGB integer, not to each channel
                        // separately. White is -1, and -1 + -50 = -51, which is 0xFFFFFFCD, a pale
                        // yellow. Black is 0xFF000000, and + 50 gives 0xFF000032, a dark blue.
                        int intHeaderForColor = HeaderForColor.ToArgb();
                        int intHeaderBackColor = HeaderBackColor.ToArgb();
                        int intRowForColor = RowForColor.ToArgb();
                        int intRowBackColor = RowBackColor.ToArgb();
                        try { intHeaderForColor += AddToHeaderForColor; } catch { }
                        try { intHeaderBackColor += AddToHeaderBackColor; } catch { }
                        try { intRowForColor += AddToRowForColor; } catch { }
                        try { intRowBackColor += AddToRowBackColor; } catch { }
                        SetGridHeaderRowColor(objTableChild,
                            Color.FromArgb(intHeaderForColor),
                            Color.FromArgb(intHeaderBackColor),
                            Color.FromArgb(intRowForColor),
                            Color.FromArgb(intRowBackColor),
                            AddToHeaderForColor, AddToHeaderBackColor,
                            AddToRowForColor, AddToRowBackColor);
                    }
                }
            }
        }

        private void SaveSettingsPrintInFile()
        {
            // Skipped in the designer. It writes a one-row table holding the row-number flag, copy
            // count and landscape flag to an XML file named after strSaveSettingFile. Any error is
            // ignored.
            if (!this.DesignMode) {
                try {
                    DataTable dt = new DataTable(strSaveSettingFile);
                    dt.Columns.Add("ShowRowNumber", typeof(bool));
                    dt.Columns.Add("intCountPrint", typeof(uint));
                    dt.Columns.Add("Landscape", typeof(bool));

                    DataRow row = dt.NewRow();
                    row["ShowRowNumber"] = ShowBuiltInRowNumberColumn;
                    row["intCountPrint"] = PrintCount;
                    row["Landscape"] = PrintPageIsLandscape;

                    dt.Rows.Add(row);
                    // The settings folder is created on first save.
                    if (!Directory.Exists(strSaveSettingsDir))
                        Directory.CreateDirectory(strSaveSettingsDir);
                    dt.WriteXml(strSaveSettingsDir + "\\" + strSaveSettingFile + ".xml");
                } catch { }
            }
        }

        private void LoadSettingsPrintOfFile()
        {
            if (!this.DesignMode) {
                try {
                    // Only an existing file is read. The columns are declared before ReadXml so
                    // the values come back typed for the casts below.
                    if (File.Exists(strSaveSettingsDir + "\\" + strSaveSettingFile + ".xml")) {
                        DataTable dt = new DataTable(strSaveSettingFile);
                        dt.Columns.Add("ShowRowNumber", typeof(bool));
                        dt.Columns.Add("intCountPrint", typeof(short));
                        dt.Columns.Add("Landscape", typeof(bool));

                        dt.ReadXml(strSaveSettingsDir + "\\" + strSaveSettingFile + ".xml");
                        if (dt.Rows.Count > 0) {
                            if (dt.Columns.Contains("ShowRowNumber")) ShowBuiltInRowNumberColumn = (bool)dt.Rows[0]["ShowRowNumber"];
                            if (dt.Columns.Contains("Landscape")) PrintPageIsLandscape = (bool)dt.Rows[0]["Landscape"];
                            // Setting PrintCount through its property also updates the copy-count
                            // control.
                            if (dt.Columns.Contains("intCountPrint")) PrintCount = (short)dt.Rows[0]["intCountPrint"];
                        }
                    }
                } catch { }
            }
        }

        private decimal GetSumColumn(GridEXColumn col)
        {
            // Sums the parsed text of the column's cell in each row the grid returns. Text that
            // does not parse is skipped, so cells "120", "" and "30" give 150.
            decimal result = 0;
            if (MainGridEX != null && col != null) {
                foreach (GridEXRow row in MainGridEX.GetRows()) {
                    decimal temp;
                    if (row != null && row.Cells[col] != null && decimal.TryParse(row.Cells[col].Text, out temp)) result += temp;
                }
            }
            return result;
        }

        #region Events

        private void commandManager_CommandClick(object sender, CommandEventArgs e)
        {

            // Handles the toolbar-level commands and passes every other key, including header-menu
            // commands, to cmHeader_CommandClick.
            switch (e.Command.Key) {
                case "cmdShowFields": ShowFieldsDialog(); break;
                case "cmdSort": ShowSortDialog(); break;
                case "cmdGroupBy": ShowGroupByDialog(); break;
                case "cmdFormatView": ShowFormatViewDialog(); break;
                case "cmdAutomaticFormatting": ShowFormatConditionsDialog(); break;
                case "cmdViewSummary": ShowViewSummaryDialog(); break;
                case "rcmdGroupByBox": OnGroupByBoxCommand(); break;
                case "SaveCommand": ShowSaveLayoutForm(); break;
                case "OpenFileCommand": ShowListOfLayoutName(); break;
                default: cmHeader_CommandClick(e); break;
            }
        }

        private void cmHeader_CommandClick(CommandEventArgs e)
        {
            // Reset on every command. Only the root-table sum below sets it back to true.
            mainGridEX.KeepRowSettings = false;
            if (e == null) {
                throw new ArgumentNullException("e");
            }

            switch (e.Command.Key) {
                case "cmdSortAscending": OnSortAscendingCommand(); break;
                case "cmdSortDescending": OnSortDescendingCommand(); break;
                case "cmdGroupByThisField": OnGroupByThisFieldCommand(); break;
                case "cmdGroupByBox": OnGroupByBoxCommand(); break;
                case "cmdRemoveThisColumn": OnRemoveThisColumnCommand(); break;
                case "cmdFieldChooser": OnFieldChooserCommand(); break;
                case "cmdFilter": OnFilterCommand(); break;
                case "cmdBestFit": mContextMenuColumn.AutoSize(); break;
                case "cmdCustomizeView": ShowViewSummaryDialog(); break;
                case "cmdAlignLeft": mContextMenuColumn.TextAlignment = TextAlignment.Near; break;
                case "cmdAlignRight": mContextMenuColumn.TextAlignment = TextAlignment.Far; break;
                case "cmdAlignCenter": mContextMenuColumn.TextAlignment = TextAlignment.Center; break;
                case "cmdAggregate_Average":
                    mainGridEX.TotalRow = InheritableBoolean.True;
                    mContextMenuColumn.AggregateFunction = AggregateFunction.Average;
                    break;
                case "cmdAggregate_Count":
                    mainGridEX.TotalRow = InheritableBoolean.True;
                    mContextMenuColumn.AggregateFunction = AggregateFunction.Count;
                    break;
                case "cmdAggregate_Max":
                    mainGridEX.TotalRow = InheritableBoolean.True;
                    mContextMenuColumn.AggregateFunction = AggregateFunction.Max;
                    break;
                case "cmdAggregate_Min":
                    mainGridEX.TotalRow = InheritableBoolean.True;
                    mContextMenuColumn.AggregateFunction = AggregateFunction.Min;
                    break;
                case "cmdAggregate_Sum":
                    // For the root table, the sum is computed here from the cell text and written
                    // into the total row, and the built-in aggregate is cleared. Format "{0:#,#}"
                    // prints 1234567 as "1,234,567" with the current group separator and prints 0
                    // as an empty string. Child tables use the grid's own Sum aggregate.
                    mainGridEX.KeepRowSettings = true;

                    if (mContextMenuColumn.Table.Key == mainGridEX.RootTable.Key) {
                        mContextMenuColumn.AggregateFunction = AggregateFunction.None;
                        mainGridEX.TotalRow = InheritableBoolean.True;
                        GridEXRow totalsRow = mainGridEX.GetTotalRow();
                        decimal SumColumn = GetSumColumn(mContextMenuColumn);
                        totalsRow.Cells[mContextMenuColumn].Text = string.Format("{0:#,#}", SumColumn);
                    } else {
                        mainGridEX.TotalRow = InheritableBoolean.True;
                        mContextMenuColumn.AggregateFunction = AggregateFunction.Sum;
                    }
                    break;
                case "cmdAggregate_ValueCount":
                    mainGridEX.TotalRow = InheritableBoolean.True;
                    mContextMenuColumn.AggregateFunction = AggregateFunction.ValueCount;
                    break;
                case "cmdExpandAll": ExpandRows(); break;
                case "cmdCollapseAll": CollapseRows(); break;
                case "cmdDisplayRowNumber":
                    // Flips the row-number setting. The setter also updates the check mark.
                    ShowBuiltInRowNumberColumn = !ShowBuiltInRowNumberColumn;
                    cmdDisplayRowNumber.Checked = (ShowBuiltInRowNumberColumn) ? Janus.Windows.UI.InheritableBoolean.True : Janus.Windows.UI.InheritableBoolean.False;
                    break;
                case "cmdPrintIsLandscape":
                    PrintPageIsLandscape = !PrintPageIsLandscape;
                    cmdPrintIsLandscape.Checked = (PrintPageIsLandscape) ? Janus.Windows.UI.InheritableBoolean.True : Janus.Windows.UI.InheritableBoolean.False;
                    break;
                case "cmdDirectPrint": Print(); break;
                case "cmdPreviewPrint": PrintPreview(this.ParentForm); break;
                case "cmdGrouping": PrintByGrouping(); break;

            }
            // Raised after every command handled here, whether or not its key matched a case.
            if (CMHeader_CommandClick != null) {
                CMHeader_CommandClick(this, new EventArgs());
            }
        }

        private void cmdToExcel_Click(object sender, CommandEventArgs e)
        {
            // Exports all rows, child tables and collapsed rows, with headers and format styles,
            // into the chosen file through the writer's underlying stream.
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Excel File {*.xls}|*.xls";
            if (sfd.ShowDialog() == DialogResult.OK) {
                using (StreamWriter fileWriter = new StreamWriter(sfd.FileName, false, Encoding.UTF8)) {

                    gridEXExporter1.ExportMode = ExportMode.AllRows;
                    gridEXExporter1.IncludeChildTables = true;
                    gridEXExporter1.IncludeCollapsedRows = true;
                    gridEXExporter1.IncludeExcelProcessingInstruction = true;
                    gridEXExporter1.IncludeFormatStyle = true;
                    gridEXExporter1.IncludeHeaders = true;
                    gridEXExporter1.Export(fileWriter.BaseStream);
                }
            }
        }

        private void FastSearchCommand_Click(object sender, CommandEventArgs e)
        {
            // Switches between None and Automatic. Any other mode, such as the designer's
            // Advanced, counts as not None, so the first click turns it to None. Root columns are
            // made selectable only in Automatic mode.
            mainGridEX.FilterMode = (mainGridEX.FilterMode == FilterMode.None) ? FilterMode.Automatic : FilterMode.None;
            foreach (GridEXColumn column in mainGridEX.RootTable.Columns) {
                column.Selectable = (mainGridEX.FilterMode == FilterMode.Automatic);
            }
        }

        private void DefaultLayoutCommand_Click(object sender, CommandEventArgs e)
        {
            // Puts the design-time layout captured in the constructor back on the grid and removes
            // any root-table filter.
            mainGridEX.DesignTimeLayout = gridEXLayoutX;
            mainGridEX.RootTable.RemoveFilter();
        }

        private void VisualStyleManager_ColorSchemeChanged(object sender, Janus.Windows.Common.ColorSchemeChangedEventArgs e)
        {
            // Keeps the filter editor's background the same as the group-by box when the color
            // scheme changes.
            FilterEditor1.BackColor = mainGridEX.GroupByBoxFormatStyle.BackColor;
        }

        /// <summary>
        /// Runtime-only setup. The Jalali cell converter is attached only when dates are shown
        /// converted. Saved print settings are loaded, and they are saved again when the hosting
        /// Form closes.
        /// </summary>
        private void GridEXView_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode) {
                // Hooks the color-scheme change only at run time, and copies the current group-by
                // box color to the filter editor at once.
                FilterEditor1.VisualStyleManager.ColorSchemeChanged += new Janus.Windows.Common.ColorSchemeChangedEventHandler(VisualStyleManager_ColorSchemeChanged);
                FilterEditor1.BackColor = mainGridEX.GroupByBoxFormatStyle.BackColor;

                if (convertDateTimeInShow) jalaliGridEXCellsConvertor1.CurrentGridEX = mainGridEX;
                else jalaliGridEXCellsConvertor1.CurrentGridEX = null;

                LoadSettingsPrintOfFile();
                // The form that holds the control, directly or inside other containers, is hooked.
                Form objForm = this.FindForm();
                // FindForm returns null when the control is not on a form yet. In that case
                // settings are never saved on close.
                if (objForm != null) objForm.FormClosing += new FormClosingEventHandler(objForm_FormClosing);
            }
        }

        private void objForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveSettingsPrintInFile();
        }

        private void LoadDefoultLayout()
        {
            // Six grid settings are taken before the layout is loaded and written back after it,
            // so a saved layout cannot change the group-by box, auto-resize, editing, row headers,
            // filter mode or automatic sort. Any exception is shown as a message.
            try {
                LayoutIsSet = false;
                bool groupByBox = MainGridEX.GroupByBoxVisible;
                bool columnAutoResize = MainGridEX.ColumnAutoResize;
                InheritableBoolean allowEdit = MainGridEX.AllowEdit;
                InheritableBoolean rowHeaders = MainGridEX.RowHeaders;
                FilterMode filterMode = MainGridEX.FilterMode;
                bool automaticSort = MainGridEX.AutomaticSort;

                strParent = string.Empty;
                string productName = Application.ProductName + "_" + GetParentsName(this) + "_" + this.Name;
                // Builds the same layout key as the save and open commands, so the default layout
                // saved for this control on this parent is found here.
                keyinfo = new KeyInfo(productName, this.Parent.Text);
                GridEXLayoutProviderData objGridEXLayoutProviderData =
                    new GridEXLayoutProviderData();
                Dictionary<KeyInfo, List<GridEXLayoutInfo>> Values = objGridEXLayoutProviderData.LoadData(keyinfo);

                if (SetLayoutAuto) {
                    if (Values != null && Values.Count > 0) {
                        MemoryStream mStream = GetDefaultLayout(keyinfo, Values);
                        if (mStream != null) {
                            mainGridEX.LoadLayoutFile(mStream);
                            MainGridEX.GroupByBoxVisible = groupByBox;
                            MainGridEX.ColumnAutoResize = columnAutoResize;
                            MainGridEX.AllowEdit = allowEdit;
                            MainGridEX.RowHeaders = rowHeaders;
                            MainGridEX.FilterMode = filterMode;
                            MainGridEX.AutomaticSort = automaticSort;
                            LayoutIsSet = true;
                        }
                    }
                }
                // Runs whether or not a layout was loaded: alternating colors on, enabled-state
                // styling, and filter edit types refreshed.
                mainGridEX.AlternatingColors = true;
                SetUIWhenEnabledChanged();
                TurnOffColumnsFromFilterCombo(mainGridEX.RootTable);
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        private MemoryStream GetDefaultLayout(KeyInfo keyInfo, Dictionary<KeyInfo, List<GridEXLayoutInfo>> dictionary)
        {
            // Matches a stored KeyInfo by its key field rather than by dictionary lookup, so a
            // different instance with the same key still matches. The first layout marked as
            // default is returned as a UTF-8 stream at position 0, and null is returned when there
            // is no match or no default.
            if (dictionary.Count == 0 || keyInfo == null) return null;
            KeyInfo finded = null;
            foreach (KeyInfo mKeyInfo in dictionary.Keys) {
                if (mKeyInfo.key == keyInfo.key) {
                    finded = mKeyInfo;
                    break;
                }
            }
            if (finded == null) return null;

            foreach (GridEXLayoutInfo layInfo in dictionary[finded]) {
                if (layInfo.ISDefaultItem) {
                    MemoryStream ms = new MemoryStream();
                    byte[] buffer = Encoding.UTF8.GetBytes(layInfo.GridEXLayoutString);
                    ms.Write(buffer, 0, buffer.Length);
                    ms.Seek(0, SeekOrigin.Begin);
                    return ms;
                }
            }
            return null;
        }

        private void GridEX_SelectionChanged(object sender, EventArgs e)
        {
            // Ignores selection changes while binding or expansion has cleared the gate.
            if (!_bRaiseEvent) return;

            SetCurrentRowStyle();
            OnCurrentItemChanged(EventArgs.Empty);
        }

        public void SetCurrentRowStyle()
        {
            // The previous row's style is cleared first, so only the current record row gets the
            // 12-point font. Group and other row types get no style.
            ClearRowStyle();
            if (mainGridEX.CurrentRow != null && mainGridEX.CurrentRow.RowType == RowType.Record) {
                _oldRow = mainGridEX.CurrentRow;

                GridEXFormatStyle _FormatStyle1 = new GridEXFormatStyle();
                _FormatStyle1.FontSize = 12;

                mainGridEX.CurrentRow.RowStyle = _FormatStyle1;
                // Column autosizing on selection is limited to grids with 500 rows or fewer. A
                // 501-row grid is skipped, and so is any grid after the user has resized a column.
                if (mainGridEX.RowCount <= 500 && _autosize) {
                    MainGridEX.ColumnAutoResize = false;
                    mainGridEX.ColumnAutoSizeMode = ColumnAutoSizeMode.AllRecords;
                    mainGridEX.AutoSizeColumns();
                    try {
                        // Child-table autosizing goes through the grid reached from ChildTables.
                        // Any error there is ignored.
                        if (mainGridEX.RootTable.ChildTables.Count > 0 && mainGridEX.HasChildren) {
                            mainGridEX.RootTable.ChildTables.GridEX.ColumnAutoResize = false;
                            mainGridEX.RootTable.ChildTables.GridEX.ColumnAutoSizeMode =
                                ColumnAutoSizeMode.AllRecords;
                            mainGridEX.RootTable.ChildTables.GridEX.AutoSizeColumns();
                        }
                    } catch { }
                }
            }
        }

        public void ClearRowStyle()
        {
            if (_oldRow != null)
                _oldRow.RowStyle = null;
        }

        private void GridEXView_SystemColorsChanged(object sender, EventArgs e)
        {
            FilterEditor1.BackColor = mainGridEX.GroupByBoxFormatStyle.BackColor;
        }

        private void GridEX_DoubleClick(object sender, EventArgs e)
        {
        }

        private void GridEX_LoadingRow(object sender, RowLoadEventArgs e)
        {
        }

        private void GridEX_MouseUp(object sender, MouseEventArgs e)
        {
            // A right-click on a column header opens the header menu for that column. A
            // right-click on one or more rows or on empty area opens the caller's context menu, if
            // one is set.
            if (e.Button == MouseButtons.Right) {
                if (mainGridEX.HitTest(e.X, e.Y) == GridArea.ColumnHeader) {
                    GridEXColumn column = mainGridEX.ColumnFromPoint(e.X, e.Y);
                    if (column != null) ShowHeaderMenu(column);
                }

                if (mainGridEX.HitTest(e.X, e.Y) == GridArea.MultipleRows
                     || mainGridEX.HitTest(e.X, e.Y) == GridArea.OneRow
                     || mainGridEX.HitTest(e.X, e.Y) == GridArea.None) {
                    if (contextMenu != null) contextMenu.Show(mainGridEX);
                }
            }
        }

        private void GridEX_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter on the selected filter row replaces the grid's filter. Every root column whose
            // filter cell has text adds an Equal condition, with the text passed through
            // Global.ConvertToWinXP, and the collected conditions are applied as one filter.
            if (mainGridEX.FilterMode != FilterMode.None
                 && mainGridEX.FilterRow != null
                 && mainGridEX.FilterRow.Selected
                 && e.KeyValue == (int)Keys.Enter) {
                GridEXFilterCondition filter = new GridEXFilterCondition();
                // A placeholder condition on the first column is assigned and then removed, which
                // clears any existing root filter before the new one is built.
                mainGridEX.RootTable.FilterCondition = new GridEXFilterCondition(mainGridEX.RootTable.Columns[0],
                      ConditionOperator.Equal, "");
                mainGridEX.RootTable.RemoveFilter();
                filter.Clear();

                foreach (GridEXColumn column in mainGridEX.RootTable.Columns) {
                    if (mainGridEX.FilterRow.Cells[column].Text != string.Empty) {
                        filter.AddCondition(new GridEXFilterCondition(mainGridEX.RootTable.Columns[column.Index],
                              ConditionOperator.Equal, Global.ConvertToWinXP(mainGridEX.FilterRow.Cells[column].Text)));
                    }
                }

                mainGridEX.RootTable.ApplyFilter(filter);
                e.Handled = true;
            }
        }

        private void GridEX_RowCountChanged(object sender, EventArgs e)
        {
        }

        private void commandManager_CommandControlValueChanged(object sender, CommandEventArgs e)
        {
            try {
                // Handles the editable copy-count box. Empty text restores the current count, text
                // that parses as a short becomes PrintCount, and anything else shows a message and
                // clears the box. For example, "3" sets three copies and "-2" sets -2, which makes
                // Print's loop run zero times.
                if (e.Command.Key == "cmdCountPrint") {
                    short result;
                    if (string.IsNullOrEmpty(e.Command.ControlValue.ToString())) {
                        e.Command.ControlValue = PrintCount.ToString();
                    } else if (short.TryParse(e.Command.ControlValue.ToString(), out result)) {
                        if (PrintCount != result) PrintCount = result;
                    } else {
                        MessageBox.Show("لطفا یک عدد مثبت وارد کنید", "Selvabex Soft");
                        e.Command.ControlValue = "";
                    }
                }
            } catch { }
        }

        private void mainGridEX_EnabledChanged(object sender, EventArgs e)
        {
            // Switches the grid's visual style and background whenever the grid's enabled state
            // changes.
            SetUIWhenEnabledChanged();
        }

        private void SetUIWhenEnabledChanged()
        {
            // Uses the enabled state of this control, not of the grid, to choose between the
            // active style with a white background and the inactive style with a grey background.
            if (this.Enabled) {
                mainGridEX.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
                mainGridEX.BackColor = Color.White;
            } else {
                mainGridEX.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
                mainGridEX.BackColor = Color.Gainsboro;
            }
        }

        private void mainGridEX_ColumnVisibleChanged(object sender, ColumnActionEventArgs e)
        {
            // Showing or hiding a column refreshes which columns offer a filter combo.
            TurnOffColumnsFromFilterCombo(mainGridEX.RootTable);
        }

        private void mainGridEX_SizingColumn(object sender, SizingColumnEventArgs e)
        {
            // A manual column resize stops SetCurrentRowStyle from autosizing columns until the
            // next SetDataSource.
            _autosize = false;
        }

        private void mainGridEX_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicking applies the current-row style even when SelectionChanged is suppressed.
            SetCurrentRowStyle();
        }

        private void mainGridEX_FilterApplied(object sender, EventArgs e)
        {
            // After a filter is applied, the grid moves to the first remaining row, if any.
            if (mainGridEX.RootTable != null && mainGridEX.RowCount > 0) mainGridEX.MoveTo(0);
        }

        private void FilterEditor1_FilterConditionChanged(object sender, EventArgs e)
        {
            // Filter editor changes move to the first row in the same way.
            if (mainGridEX.RootTable != null && mainGridEX.RowCount > 0) mainGridEX.MoveTo(0);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // The grid is unbound before disposal, and errors from unbinding are ignored. The
            // components container and any open field chooser are then disposed.
            try {
                if (mainGridEX != null) mainGridEX.DataSource = null;
            } catch {
            }
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }

                if (fieldChoser != null) {
                    fieldChoser.Dispose();
                    fieldChoser = null;
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every command, menu, rebar, the grid, the filter editor, the print document, the
        /// exporter and the Jalali converter, and wires their events. Several commands share one
        /// key, such as cmdSortAscending and cmdSortAscending1, so a click on either reaches the
        /// same case in the handlers. The grid fills the area below the filter editor and top
        /// rebar, which are both docked to the top.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExtendedGridEX.GridEXView));
            this.cmdCurrentView1 = new Janus.Windows.UI.CommandBars.UICommand("cmdCurrentView");
            this.cmdView = new Janus.Windows.UI.CommandBars.UICommand("cmdView");
            this.cmdShowFields1 = new Janus.Windows.UI.CommandBars.UICommand("cmdShowFields");
            this.cmdSort1 = new Janus.Windows.UI.CommandBars.UICommand("cmdSort");
            this.cmdGroupBy1 = new Janus.Windows.UI.CommandBars.UICommand("cmdGroupBy");
            this.cmdFormatView1 = new Janus.Windows.UI.CommandBars.UICommand("cmdFormatView");
            this.cmdAutomaticFormatting1 = new Janus.Windows.UI.CommandBars.UICommand("cmdAutomaticFormatting");
            this.cmdViewSummary1 = new Janus.Windows.UI.CommandBars.UICommand("cmdViewSummary");
            this.cmdCurrentView = new Janus.Windows.UI.CommandBars.UICommand("cmdCurrentView");
            this.Separator1 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.cmdShowFields = new Janus.Windows.UI.CommandBars.UICommand("cmdShowFields");
            this.cmdSort = new Janus.Windows.UI.CommandBars.UICommand("cmdSort");
            this.cmdGroupBy = new Janus.Windows.UI.CommandBars.UICommand("cmdGroupBy");
            this.cmdFormatView = new Janus.Windows.UI.CommandBars.UICommand("cmdFormatView");
            this.cmdAutomaticFormatting = new Janus.Windows.UI.CommandBars.UICommand("cmdAutomaticFormatting");
            this.cmdViewSummary = new Janus.Windows.UI.CommandBars.UICommand("cmdViewSummary");
            this.cmdSortAscending = new Janus.Windows.UI.CommandBars.UICommand("cmdSortAscending");
            this.cmdSortDescending = new Janus.Windows.UI.CommandBars.UICommand("cmdSortDescending");
            this.cmdGroupByThisField = new Janus.Windows.UI.CommandBars.UICommand("cmdGroupByThisField");
            this.cmdGroupByBox = new Janus.Windows.UI.CommandBars.UICommand("cmdGroupByBox");
            this.cmdRemoveThisColumn = new Janus.Windows.UI.CommandBars.UICommand("cmdRemoveThisColumn");
            this.cmdFieldChooser = new Janus.Windows.UI.CommandBars.UICommand("cmdFieldChooser");
            this.cmdAlignLeft1 = new Janus.Windows.UI.CommandBars.UICommand("cmdAlignLeft");
            this.cmdAlignRight1 = new Janus.Windows.UI.CommandBars.UICommand("cmdAlignRight");
            this.cmdAlignCenter1 = new Janus.Windows.UI.CommandBars.UICommand("cmdAlignCenter");
            this.cmdColumnAlignment = new Janus.Windows.UI.CommandBars.UICommand("cmdColumnAlignment");
            this.cmdBestFit = new Janus.Windows.UI.CommandBars.UICommand("cmdBestFit");
            this.cmdCustomizeView = new Janus.Windows.UI.CommandBars.UICommand("cmdCustomizeView");
            this.cmdAlignLeft = new Janus.Windows.UI.CommandBars.UICommand("cmdAlignLeft");
            this.cmdAlignRight = new Janus.Windows.UI.CommandBars.UICommand("cmdAlignRight");
            this.cmdAlignCenter = new Janus.Windows.UI.CommandBars.UICommand("cmdAlignCenter");
            this.cmdSortAscending1 = new Janus.Windows.UI.CommandBars.UICommand("cmdSortAscending");
            this.cmdSortDescending1 = new Janus.Windows.UI.CommandBars.UICommand("cmdSortDescending");
            this.cmdSeparator1 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.cmdGroupByThisField1 = new Janus.Windows.UI.CommandBars.UICommand("cmdGroupByThisField");
            this.cmdGroupByBox1 = new Janus.Windows.UI.CommandBars.UICommand("cmdGroupByBox");
            this.cmdSeparator2 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.cmdRemoveThisColumn1 = new Janus.Windows.UI.CommandBars.UICommand("cmdRemoveThisColumn");
            this.cmdFieldChooser1 = new Janus.Windows.UI.CommandBars.UICommand("cmdFieldChooser");
            this.cmdSeparator3 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.cmdColumnAlignment1 = new Janus.Windows.UI.CommandBars.UICommand("cmdColumnAlignment");
            this.cmdBestFit1 = new Janus.Windows.UI.CommandBars.UICommand("cmdBestFit");
            this.cmdSeparator4 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.mainGridEX = new Janus.Windows.GridEX.GridEX();
            this.printDocument = new Janus.Windows.GridEX.GridEXPrintDocument();
            this.commandManager = new Janus.Windows.UI.CommandBars.UICommandManager(this.components);
            this.BottomRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.cmdFilter = new Janus.Windows.UI.CommandBars.UICommand("cmdFilter");
            this.cmdToExcel = new Janus.Windows.UI.CommandBars.UICommand("cmdToE&xcel");
            this.cmdPrint = new Janus.Windows.UI.CommandBars.UICommand("cmdPrint");
            this.cmdDirectPrint1 = new Janus.Windows.UI.CommandBars.UICommand("cmdDirectPrint");
            this.cmdPreviewPrint1 = new Janus.Windows.UI.CommandBars.UICommand("cmdPreviewPrint");
            this.Separator9 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.cmdPrintIsLandscape1 = new Janus.Windows.UI.CommandBars.UICommand("cmdPrintIsLandscape");
            this.cmdCountPrint1 = new Janus.Windows.UI.CommandBars.UICommand("cmdCountPrint");
            this.FastSearchCommand = new Janus.Windows.UI.CommandBars.UICommand("FastSearchCommand");
            this.DefaultLayoutCommand = new Janus.Windows.UI.CommandBars.UICommand("DefaultLayoutCommand");
            this.LayoutSettingCommand = new Janus.Windows.UI.CommandBars.UICommand("LayoutSettingCommand");
            this.SaveCommand1 = new Janus.Windows.UI.CommandBars.UICommand("SaveCommand");
            this.OpenFileCommand1 = new Janus.Windows.UI.CommandBars.UICommand("OpenFileCommand");
            this.SaveCommand = new Janus.Windows.UI.CommandBars.UICommand("SaveCommand");
            this.OpenFileCommand = new Janus.Windows.UI.CommandBars.UICommand("OpenFileCommand");
            this.cmdAggregateFunction = new Janus.Windows.UI.CommandBars.UICommand("cmdAggregateFunction");
            this.cmdAggregate_Count1 = new Janus.Windows.UI.CommandBars.UICommand("cmdAggregate_Count");
            this.cmdAggregate_Sum1 = new Janus.Windows.UI.CommandBars.UICommand("cmdAggregate_Sum");
            this.cmdAggregate_Average1 = new Janus.Windows.UI.CommandBars.UICommand("cmdAggregate_Average");
            this.cmdAggregate_Min1 = new Janus.Windows.UI.CommandBars.UICommand("cmdAggregate_Min");
            this.cmdAggregate_Max1 = new Janus.Windows.UI.CommandBars.UICommand("cmdAggregate_Max");
            this.cmdAggregate_ValueCount1 = new Janus.Windows.UI.CommandBars.UICommand("cmdAggregate_ValueCount");
            this.cmdAggregate_Average = new Janus.Windows.UI.CommandBars.UICommand("cmdAggregate_Average");
            this.cmdAggregate_Count = new Janus.Windows.UI.CommandBars.UICommand("cmdAggregate_Count");
            this.cmdAggregate_Max = new Janus.Windows.UI.CommandBars.UICommand("cmdAggregate_Max");
            this.cmdAggregate_Min = new Janus.Windows.UI.CommandBars.UICommand("cmdAggregate_Min");
            this.cmdAggregate_Sum = new Janus.Windows.UI.CommandBars.UICommand("cmdAggregate_Sum");
            this.cmdAggregate_ValueCount = new Janus.Windows.UI.CommandBars.UICommand("cmdAggregate_ValueCount");
            this.cmdDisplayRowNumber = new Janus.Windows.UI.CommandBars.UICommand("cmdDisplayRowNumber");
            this.cmdExpandAll = new Janus.Windows.UI.CommandBars.UICommand("cmdExpandAll");
            this.cmdCollapseAll = new Janus.Windows.UI.CommandBars.UICommand("cmdCollapseAll");
            this.cmdPrintIsLandscape = new Janus.Windows.UI.CommandBars.UICommand("cmdPrintIsLandscape");
            this.cmdCountPrint = new Janus.Windows.UI.CommandBars.UICommand("cmdCountPrint");
            this.cmdDirectPrint = new Janus.Windows.UI.CommandBars.UICommand("cmdDirectPrint");
            this.cmdPreviewPrint = new Janus.Windows.UI.CommandBars.UICommand("cmdPreviewPrint");
            this.cmdGrouping = new Janus.Windows.UI.CommandBars.UICommand("cmdGrouping");
            this.cmHeader = new Janus.Windows.UI.CommandBars.UIContextMenu();
            this.FastSearchCommand1 = new Janus.Windows.UI.CommandBars.UICommand("FastSearchCommand");
            this.DefaultLayoutCommand1 = new Janus.Windows.UI.CommandBars.UICommand("DefaultLayoutCommand");
            this.Separator5 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.LayoutSettingCommand1 = new Janus.Windows.UI.CommandBars.UICommand("LayoutSettingCommand");
            this.Separator6 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.cmdFilter2 = new Janus.Windows.UI.CommandBars.UICommand("cmdFilter");
            this.cmdDisplayRowNumber1 = new Janus.Windows.UI.CommandBars.UICommand("cmdDisplayRowNumber");
            this.cmdExpandAll1 = new Janus.Windows.UI.CommandBars.UICommand("cmdExpandAll");
            this.cmdCollapseAll1 = new Janus.Windows.UI.CommandBars.UICommand("cmdCollapseAll");
            this.Separator8 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.Separator3 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.cmdToExcel1 = new Janus.Windows.UI.CommandBars.UICommand("cmdToE&xcel");
            this.Separator4 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.cmdAggregateFunction1 = new Janus.Windows.UI.CommandBars.UICommand("cmdAggregateFunction");
            this.Separator7 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.cmdPrint1 = new Janus.Windows.UI.CommandBars.UICommand("cmdPrint");
            this.cmdGrouping1 = new Janus.Windows.UI.CommandBars.UICommand("cmdGrouping");
            this.LeftRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.RightRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.TopRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.FilterEditor1 = new Janus.Windows.FilterEditor.FilterEditor();
            this.imgToolbars = new System.Windows.Forms.ImageList(this.components);
            this.ribbonLargeImages = new System.Windows.Forms.ImageList(this.components);
            this.Separator2 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.jalaliGridEXCellsConvertor1 = new DateConvertor.JalaliGridEXStringCellsConvertor(this.components);
            this.LayoutSettingCommand2 = new Janus.Windows.UI.CommandBars.UICommand("LayoutSettingCommand");
            this.gridEXExporter1 = new Janus.Windows.GridEX.Export.GridEXExporter(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.mainGridEX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.commandManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).BeginInit();
            this.SuspendLayout();
            //
            // cmdCurrentView1
            //
            this.cmdCurrentView1.Key = "cmdCurrentView";
            this.cmdCurrentView1.Name = "cmdCurrentView1";
            //
            // cmdView
            //
            this.cmdView.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.cmdCurrentView1});
            this.cmdView.Key = "cmdView";
            this.cmdView.MergeType = Janus.Windows.UI.CommandBars.CommandMergeType.Append;
            this.cmdView.Name = "cmdView";
            this.cmdView.Text = "View";
            //
            // cmdShowFields1
            //
            this.cmdShowFields1.Key = "cmdShowFields";
            this.cmdShowFields1.Name = "cmdShowFields1";
            //
            // cmdSort1
            //
            this.cmdSort1.Key = "cmdSort";
            this.cmdSort1.Name = "cmdSort1";
            //
            // cmdGroupBy1
            //
            this.cmdGroupBy1.Key = "cmdGroupBy";
            this.cmdGroupBy1.Name = "cmdGroupBy1";
            //
            // cmdFormatView1
            //
            this.cmdFormatView1.Key = "cmdFormatView";
            this.cmdFormatView1.Name = "cmdFormatView1";
            //
            // cmdAutomaticFormatting1
            //
            this.cmdAutomaticFormatting1.Key = "cmdAutomaticFormatting";
            this.cmdAutomaticFormatting1.Name = "cmdAutomaticFormatting1";
            //
            // cmdViewSummary1
            //
            this.cmdViewSummary1.Key = "cmdViewSummary";
            this.cmdViewSummary1.Name = "cmdViewSummary1";
            //
            // cmdCurrentView
            //
            this.cmdCurrentView.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.cmdShowFields1,
            this.cmdSort1,
            this.cmdGroupBy1,
            this.cmdFormatView1,
            this.cmdAutomaticFormatting1,
            this.Separator1,
            this.cmdViewSummary1});
            this.cmdCurrentView.Key = "cmdCurrentView";
            this.cmdCurrentView.Name = "cmdCurrentView";
            this.cmdCurrentView.Text = "Current View";
            //
            // Separator1
            //
            this.Separator1.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator1.Key = "Separator";
            this.Separator1.Name = "Separator1";
            //
            // cmdShowFields
            //
            this.cmdShowFields.Key = "cmdShowFields";
            this.cmdShowFields.Name = "cmdShowFields";
            this.cmdShowFields.Text = "Show Fields...";
            //
            // cmdSort
            //
            this.cmdSort.Key = "cmdSort";
            this.cmdSort.Name = "cmdSort";
            this.cmdSort.Text = "Sort...";
            //
            // cmdGroupBy
            //
            this.cmdGroupBy.Key = "cmdGroupBy";
            this.cmdGroupBy.Name = "cmdGroupBy";
            this.cmdGroupBy.Text = "Group By...";
            //
            // cmdFormatView
            //
            this.cmdFormatView.Key = "cmdFormatView";
            this.cmdFormatView.Name = "cmdFormatView";
            this.cmdFormatView.Text = "Format View...";
            //
            // cmdAutomaticFormatting
            //
            this.cmdAutomaticFormatting.Key = "cmdAutomaticFormatting";
            this.cmdAutomaticFormatting.Name = "cmdAutomaticFormatting";
            this.cmdAutomaticFormatting.Text = "Automatic Formatting";
            //
            // cmdViewSummary
            //
            this.cmdViewSummary.Key = "cmdViewSummary";
            this.cmdViewSummary.Name = "cmdViewSummary";
            this.cmdViewSummary.Text = "View Summary...";
            //
            // cmdSortAscending
            //
            this.cmdSortAscending.ImageIndex = 6;
            this.cmdSortAscending.Key = "cmdSortAscending";
            this.cmdSortAscending.Name = "cmdSortAscending";
            this.cmdSortAscending.Text = "Sort &Ascending";
            //
            // cmdSortDescending
            //
            this.cmdSortDescending.ImageIndex = 7;
            this.cmdSortDescending.Key = "cmdSortDescending";
            this.cmdSortDescending.Name = "cmdSortDescending";
            this.cmdSortDescending.Text = "Sort &Descending";
            //
            // cmdGroupByThisField
            //
            this.cmdGroupByThisField.ImageIndex = 0;
            this.cmdGroupByThisField.Key = "cmdGroupByThisField";
            this.cmdGroupByThisField.Name = "cmdGroupByThisField";
            this.cmdGroupByThisField.Text = "&Group By This Field";
            //
            // cmdGroupByBox
            //
            this.cmdGroupByBox.CommandType = Janus.Windows.UI.CommandBars.CommandType.Check;
            this.cmdGroupByBox.Image = ((System.Drawing.Image)(resources.GetObject("cmdGroupByBox.Image")));
            this.cmdGroupByBox.Key = "cmdGroupByBox";
            this.cmdGroupByBox.Name = "cmdGroupByBox";
            this.cmdGroupByBox.Text = "Group &By Box";
            this.cmdGroupByBox.ToolTipText = "Group By Box";
            //
            // cmdRemoveThisColumn
            //
            this.cmdRemoveThisColumn.Key = "cmdRemoveThisColumn";
            this.cmdRemoveThisColumn.Name = "cmdRemoveThisColumn";
            this.cmdRemoveThisColumn.Text = "&Remove This Column";
            //
            // cmdFieldChooser
            //
            this.cmdFieldChooser.CommandType = Janus.Windows.UI.CommandBars.CommandType.Check;
            this.cmdFieldChooser.Image = ((System.Drawing.Image)(resources.GetObject("cmdFieldChooser.Image")));
            this.cmdFieldChooser.Key = "cmdFieldChooser";
            this.cmdFieldChooser.Name = "cmdFieldChooser";
            this.cmdFieldChooser.Text = "Field &Chooser";
            this.cmdFieldChooser.ToolTipText = "Field Chooser";
            //
            // cmdAlignLeft1
            //
            this.cmdAlignLeft1.Image = ((System.Drawing.Image)(resources.GetObject("cmdAlignLeft1.Image")));
            this.cmdAlignLeft1.Key = "cmdAlignLeft";
            this.cmdAlignLeft1.Name = "cmdAlignLeft1";
            this.cmdAlignLeft1.Text = "چپ چین";
            //
            // cmdAlignRight1
            //
            this.cmdAlignRight1.Image = ((System.Drawing.Image)(resources.GetObject("cmdAlignRight1.Image")));
            this.cmdAlignRight1.Key = "cmdAlignRight";
            this.cmdAlignRight1.Name = "cmdAlignRight1";
            this.cmdAlignRight1.Text = "راست چین";
            //
            // cmdAlignCenter1
            //
            this.cmdAlignCenter1.Image = ((System.Drawing.Image)(resources.GetObject("cmdAlignCenter1.Image")));
            this.cmdAlignCenter1.Key = "cmdAlignCenter";
            this.cmdAlignCenter1.Name = "cmdAlignCenter1";
            this.cmdAlignCenter1.Text = "وسط";
            //
            // cmdColumnAlignment
            //
            this.cmdColumnAlignment.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.cmdAlignLeft1,
            this.cmdAlignRight1,
            this.cmdAlignCenter1});
            this.cmdColumnAlignment.Key = "cmdColumnAlignment";
            this.cmdColumnAlignment.Name = "cmdColumnAlignment";
            this.cmdColumnAlignment.Text = "A&lignment";
            //
            // cmdBestFit
            //
            this.cmdBestFit.Key = "cmdBestFit";
            this.cmdBestFit.Name = "cmdBestFit";
            this.cmdBestFit.Text = "Best &Fit";
            //
            // cmdCustomizeView
            //
            this.cmdCustomizeView.Key = "cmdCustomizeView";
            this.cmdCustomizeView.Name = "cmdCustomizeView";
            this.cmdCustomizeView.Text = "&Customize";
            //
            // cmdAlignLeft
            //
            this.cmdAlignLeft.ImageIndex = 3;
            this.cmdAlignLeft.Key = "cmdAlignLeft";
            this.cmdAlignLeft.Name = "cmdAlignLeft";
            this.cmdAlignLeft.Text = "Align &Left";
            //
            // cmdAlignRight
            //
            this.cmdAlignRight.ImageIndex = 5;
            this.cmdAlignRight.Key = "cmdAlignRight";
            this.cmdAlignRight.Name = "cmdAlignRight";
            this.cmdAlignRight.Text = "Align &Right";
            //
            // cmdAlignCenter
            //
            this.cmdAlignCenter.ImageIndex = 4;
            this.cmdAlignCenter.Key = "cmdAlignCenter";
            this.cmdAlignCenter.Name = "cmdAlignCenter";
            this.cmdAlignCenter.Text = "&Center";
            //
            // cmdSortAscending1
            //
            this.cmdSortAscending1.Key = "cmdSortAscending";
            this.cmdSortAscending1.Name = "cmdSortAscending1";
            this.cmdSortAscending1.Text = "مرتب کردن صعودی";
            //
            // cmdSortDescending1
            //
            this.cmdSortDescending1.Key = "cmdSortDescending";
            this.cmdSortDescending1.Name = "cmdSortDescending1";
            this.cmdSortDescending1.Text = "مرتب کردن نزولی";
            //
            // cmdSeparator1
            //
            this.cmdSeparator1.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.cmdSeparator1.Key = "Separator";
            this.cmdSeparator1.Name = "cmdSeparator1";
            //
            // cmdGroupByThisField1
            //
            this.cmdGroupByThisField1.Key = "cmdGroupByThisField";
            this.cmdGroupByThisField1.Name = "cmdGroupByThisField1";
            this.cmdGroupByThisField1.Text = "گروه کردن با این ستون";
            //
            // cmdGroupByBox1
            //
            this.cmdGroupByBox1.Key = "cmdGroupByBox";
            this.cmdGroupByBox1.Name = "cmdGroupByBox1";
            this.cmdGroupByBox1.Text = "کادر گروه بندی";
            //
            // cmdSeparator2
            //
            this.cmdSeparator2.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.cmdSeparator2.Key = "Separator";
            this.cmdSeparator2.Name = "cmdSeparator2";
            //
            // cmdRemoveThisColumn1
            //
            this.cmdRemoveThisColumn1.Key = "cmdRemoveThisColumn";
            this.cmdRemoveThisColumn1.Name = "cmdRemoveThisColumn1";
            this.cmdRemoveThisColumn1.Text = "حذف این ستون";
            //
            // cmdFieldChooser1
            //
            this.cmdFieldChooser1.Key = "cmdFieldChooser";
            this.cmdFieldChooser1.Name = "cmdFieldChooser1";
            this.cmdFieldChooser1.Text = "انتخاب ستونها";
            //
            // cmdSeparator3
            //
            this.cmdSeparator3.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.cmdSeparator3.Key = "Separator";
            this.cmdSeparator3.Name = "cmdSeparator3";
            //
            // cmdColumnAlignment1
            //
            this.cmdColumnAlignment1.Key = "cmdColumnAlignment";
            this.cmdColumnAlignment1.Name = "cmdColumnAlignment1";
            this.cmdColumnAlignment1.Text = "چیدمان";
            //
            // cmdBestFit1
            //
            this.cmdBestFit1.Key = "cmdBestFit";
            this.cmdBestFit1.Name = "cmdBestFit1";
            this.cmdBestFit1.Text = "بهترین اندازه";
            //
            // cmdSeparator4
            //
            this.cmdSeparator4.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.cmdSeparator4.Key = "Separator";
            this.cmdSeparator4.Name = "cmdSeparator4";
            
            //
            // mainGridEX
            //
            this.mainGridEX.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.mainGridEX.AlternatingColors = true;
            this.mainGridEX.BuiltInTextsData = resources.GetString("mainGridEX.BuiltInTextsData");
            this.mainGridEX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainGridEX.FilterMode = Janus.Windows.GridEX.FilterMode.Advanced;
            this.mainGridEX.FilterRowButtonStyle = Janus.Windows.GridEX.FilterRowButtonStyle.ConditionOperatorDropDown;
            this.mainGridEX.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mainGridEX.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
            this.mainGridEX.Location = new System.Drawing.Point(0, 44);
            this.mainGridEX.Name = "mainGridEX";
            this.mainGridEX.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.mainGridEX.ScrollBarWidth = 17;
            this.mainGridEX.Size = new System.Drawing.Size(560, 244);
            this.mainGridEX.TabIndex = 0;
            this.mainGridEX.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.mainGridEX.ColumnVisibleChanged += new Janus.Windows.GridEX.ColumnActionEventHandler(this.mainGridEX_ColumnVisibleChanged);
            this.mainGridEX.RowCountChanged += new System.EventHandler(this.GridEX_RowCountChanged);
            this.mainGridEX.LoadingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.GridEX_LoadingRow);
            this.mainGridEX.SizingColumn += new Janus.Windows.GridEX.SizingColumnEventHandler(this.mainGridEX_SizingColumn);
            this.mainGridEX.SelectionChanged += new System.EventHandler(this.GridEX_SelectionChanged);
            this.mainGridEX.FilterApplied += new System.EventHandler(this.mainGridEX_FilterApplied);
            this.mainGridEX.EnabledChanged += new System.EventHandler(this.mainGridEX_EnabledChanged);
            this.mainGridEX.DoubleClick += new System.EventHandler(this.GridEX_DoubleClick);
            this.mainGridEX.KeyUp += new System.Windows.Forms.KeyEventHandler(this.GridEX_KeyUp);
            this.mainGridEX.MouseClick += new System.Windows.Forms.MouseEventHandler(this.mainGridEX_MouseClick);
            this.mainGridEX.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GridEX_MouseUp);
            // 
            // printDocument
            // 
            this.printDocument.GridEX = this.mainGridEX;
            this.printDocument.PrintCellBackground = false;
            // 
            // commandManager
            // 
            this.commandManager.BottomRebar = this.BottomRebar1;
            this.commandManager.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.cmdView,
            this.cmdCurrentView,
            this.cmdShowFields,
            this.cmdSort,
            this.cmdGroupBy,
            this.cmdFormatView,
            this.cmdAutomaticFormatting,
            this.cmdViewSummary,
            this.cmdSortAscending,
            this.cmdSortDescending,
            this.cmdGroupByThisField,
            this.cmdGroupByBox,
            this.cmdRemoveThisColumn,
            this.cmdFieldChooser,
            this.cmdColumnAlignment,
            this.cmdBestFit,
            this.cmdCustomizeView,
            this.cmdAlignLeft,
            this.cmdAlignRight,
            this.cmdAlignCenter,
            this.cmdFilter,
            this.cmdToExcel,
            this.cmdPrint,
            this.FastSearchCommand,
            this.DefaultLayoutCommand,
            this.LayoutSettingCommand,
            this.SaveCommand,
            this.OpenFileCommand,
            this.cmdAggregateFunction,
            this.cmdAggregate_Average,
            this.cmdAggregate_Count,
            this.cmdAggregate_Max,
            this.cmdAggregate_Min,
            this.cmdAggregate_Sum,
            this.cmdAggregate_ValueCount,
            this.cmdDisplayRowNumber,
            this.cmdExpandAll,
            this.cmdCollapseAll,
            this.cmdPrintIsLandscape,
            this.cmdCountPrint,
            this.cmdDirectPrint,
            this.cmdPreviewPrint,
            this.cmdGrouping});
            this.commandManager.ContainerControl = this;
            this.commandManager.ContextMenus.AddRange(new Janus.Windows.UI.CommandBars.UIContextMenu[] {
            this.cmHeader});
            this.commandManager.EditContextMenu.SetUseJanusEditMenu(this.mainGridEX, true);
            this.commandManager.Id = new System.Guid("deb99014-92e4-4dbc-b2ca-598d67fccefe");
            this.commandManager.LeftRebar = this.LeftRebar1;
            this.commandManager.RightRebar = this.RightRebar1;
            this.commandManager.Tag = null;
            this.commandManager.TopRebar = this.TopRebar1;
            this.commandManager.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.commandManager.CommandClick += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.commandManager_CommandClick);
            this.commandManager.CommandControlValueChanged += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.commandManager_CommandControlValueChanged);
            // 
            // BottomRebar1
            // 
            this.BottomRebar1.CommandManager = this.commandManager;
            this.BottomRebar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomRebar1.Location = new System.Drawing.Point(0, 0);
            this.BottomRebar1.Name = "BottomRebar1";
            this.BottomRebar1.Size = new System.Drawing.Size(0, 0);
            // 
            // cmdFilter
            // 
            this.cmdFilter.Checked = Janus.Windows.UI.InheritableBoolean.True;
            this.cmdFilter.CommandType = Janus.Windows.UI.CommandBars.CommandType.Check;
            this.cmdFilter.ImageIndex = 8;
            this.cmdFilter.Key = "cmdFilter";
            this.cmdFilter.Name = "cmdFilter";
            this.cmdFilter.Text = "&Filter";
            this.cmdFilter.ToolTipText = "Filter By";
            // 
            // cmdToExcel
            // 
            this.cmdToExcel.Image = ((System.Drawing.Image)(resources.GetObject("cmdToExcel.Image")));
            this.cmdToExcel.Key = "cmdToE&xcel";
            this.cmdToExcel.Name = "cmdToExcel";
            this.cmdToExcel.Text = "ToExcel";
            this.cmdToExcel.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.cmdToExcel_Click);
            // 
            // cmdPrint
            // 
            this.cmdPrint.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.cmdDirectPrint1,
            this.cmdPreviewPrint1,
            this.Separator9,
            this.cmdPrintIsLandscape1,
            this.cmdCountPrint1});
            this.cmdPrint.Image = ((System.Drawing.Image)(resources.GetObject("cmdPrint.Image")));
            this.cmdPrint.Key = "cmdPrint";
            this.cmdPrint.Name = "cmdPrint";
            this.cmdPrint.Text = "چاپ";
            //
            // cmdDirectPrint1
            //
            this.cmdDirectPrint1.Key = "cmdDirectPrint";
            this.cmdDirectPrint1.Name = "cmdDirectPrint1";
            //
            // cmdPreviewPrint1
            //
            this.cmdPreviewPrint1.Key = "cmdPreviewPrint";
            this.cmdPreviewPrint1.Name = "cmdPreviewPrint1";
            //
            // Separator9
            //
            this.Separator9.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator9.Key = "Separator";
            this.Separator9.Name = "Separator9";
            //
            // cmdPrintIsLandscape1
            //
            this.cmdPrintIsLandscape1.Key = "cmdPrintIsLandscape";
            this.cmdPrintIsLandscape1.Name = "cmdPrintIsLandscape1";
            //
            // cmdCountPrint1
            //
            this.cmdCountPrint1.ControlValue = "";
            this.cmdCountPrint1.Key = "cmdCountPrint";
            this.cmdCountPrint1.Name = "cmdCountPrint1";
            // 
            // FastSearchCommand
            // 
            this.FastSearchCommand.Key = "FastSearchCommand";
            this.FastSearchCommand.Name = "FastSearchCommand";
            this.FastSearchCommand.Text = "جستجوی سریع";
            this.FastSearchCommand.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.FastSearchCommand_Click);
            // 
            // DefaultLayoutCommand
            // 
            this.DefaultLayoutCommand.Key = "DefaultLayoutCommand";
            this.DefaultLayoutCommand.Name = "DefaultLayoutCommand";
            this.DefaultLayoutCommand.Text = "بازگردانی به حالت اولیه";
            this.DefaultLayoutCommand.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.DefaultLayoutCommand_Click);
            // 
            // LayoutSettingCommand
            // 
            this.LayoutSettingCommand.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.SaveCommand1,
            this.OpenFileCommand1});
            this.LayoutSettingCommand.Key = "LayoutSettingCommand";
            this.LayoutSettingCommand.Name = "LayoutSettingCommand";
            this.LayoutSettingCommand.Text = "تنظیمات قالب نمایش";
            //
            // SaveCommand1
            //
            this.SaveCommand1.Image = ((System.Drawing.Image)(resources.GetObject("SaveCommand1.Image")));
            this.SaveCommand1.Key = "SaveCommand";
            this.SaveCommand1.Name = "SaveCommand1";
            //
            // OpenFileCommand1
            //
            this.OpenFileCommand1.Image = ((System.Drawing.Image)(resources.GetObject("OpenFileCommand1.Image")));
            this.OpenFileCommand1.Key = "OpenFileCommand";
            this.OpenFileCommand1.Name = "OpenFileCommand1";
            this.OpenFileCommand1.Text = "بارگذاری  و یا حذف قالب نمایش";
            //
            // SaveCommand
            //
            this.SaveCommand.Key = "SaveCommand";
            this.SaveCommand.Name = "SaveCommand";
            this.SaveCommand.Text = "ذخیره قالب نمایش جاری";
            //
            // OpenFileCommand
            //
            this.OpenFileCommand.Key = "OpenFileCommand";
            this.OpenFileCommand.Name = "OpenFileCommand";
            this.OpenFileCommand.Text = "بارگذاری قالب نمایش";
            //
            // cmdAggregateFunction
            //
            this.cmdAggregateFunction.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.cmdAggregate_Count1,
            this.cmdAggregate_Sum1,
            this.cmdAggregate_Average1,
            this.cmdAggregate_Min1,
            this.cmdAggregate_Max1,
            this.cmdAggregate_ValueCount1});
            this.cmdAggregateFunction.Key = "cmdAggregateFunction";
            this.cmdAggregateFunction.Name = "cmdAggregateFunction";
            this.cmdAggregateFunction.Text = "توابع تجمیع";
            //
            // cmdAggregate_Count1
            //
            this.cmdAggregate_Count1.Key = "cmdAggregate_Count";
            this.cmdAggregate_Count1.Name = "cmdAggregate_Count1";
            //
            // cmdAggregate_Sum1
            //
            this.cmdAggregate_Sum1.Key = "cmdAggregate_Sum";
            this.cmdAggregate_Sum1.Name = "cmdAggregate_Sum1";
            //
            // cmdAggregate_Average1
            //
            this.cmdAggregate_Average1.Key = "cmdAggregate_Average";
            this.cmdAggregate_Average1.Name = "cmdAggregate_Average1";
            //
            // cmdAggregate_Min1
            //
            this.cmdAggregate_Min1.Key = "cmdAggregate_Min";
            this.cmdAggregate_Min1.Name = "cmdAggregate_Min1";
            //
            // cmdAggregate_Max1
            //
            this.cmdAggregate_Max1.Key = "cmdAggregate_Max";
            this.cmdAggregate_Max1.Name = "cmdAggregate_Max1";
            //
            // cmdAggregate_ValueCount1
            //
            this.cmdAggregate_ValueCount1.Key = "cmdAggregate_ValueCount";
            this.cmdAggregate_ValueCount1.Name = "cmdAggregate_ValueCount1";
            this.cmdAggregate_ValueCount1.Text = "تعداد ردیف دارای مقدار";
            //
            // cmdAggregate_Average
            //
            this.cmdAggregate_Average.Key = "cmdAggregate_Average";
            this.cmdAggregate_Average.Name = "cmdAggregate_Average";
            this.cmdAggregate_Average.Text = "میانگین";
            //
            // cmdAggregate_Count
            //
            this.cmdAggregate_Count.Key = "cmdAggregate_Count";
            this.cmdAggregate_Count.Name = "cmdAggregate_Count";
            this.cmdAggregate_Count.Text = "تعداد";
            //
            // cmdAggregate_Max
            //
            this.cmdAggregate_Max.Key = "cmdAggregate_Max";
            this.cmdAggregate_Max.Name = "cmdAggregate_Max";
            this.cmdAggregate_Max.Text = "بیشترین مقدار";
            //
            // cmdAggregate_Min
            //
            this.cmdAggregate_Min.Key = "cmdAggregate_Min";
            this.cmdAggregate_Min.Name = "cmdAggregate_Min";
            this.cmdAggregate_Min.Text = "کمترین مقدار";
            //
            // cmdAggregate_Sum
            //
            this.cmdAggregate_Sum.Key = "cmdAggregate_Sum";
            this.cmdAggregate_Sum.Name = "cmdAggregate_Sum";
            this.cmdAggregate_Sum.Text = "مجموع";
            //
            // cmdAggregate_ValueCount
            //
            this.cmdAggregate_ValueCount.Key = "cmdAggregate_ValueCount";
            this.cmdAggregate_ValueCount.Name = "cmdAggregate_ValueCount";
            this.cmdAggregate_ValueCount.Text = "تعداد دارای مقدار";
            //
            // cmdDisplayRowNumber
            //
            this.cmdDisplayRowNumber.Key = "cmdDisplayRowNumber";
            this.cmdDisplayRowNumber.Name = "cmdDisplayRowNumber";
            this.cmdDisplayRowNumber.Text = "نمایش شماره ردیف";
            //
            // cmdExpandAll
            //
            this.cmdExpandAll.Key = "cmdExpandAll";
            this.cmdExpandAll.Name = "cmdExpandAll";
            this.cmdExpandAll.Text = "نمایش جزئیات";
            //
            // cmdCollapseAll
            //
            this.cmdCollapseAll.Key = "cmdCollapseAll";
            this.cmdCollapseAll.Name = "cmdCollapseAll";
            this.cmdCollapseAll.Text = "عدم نمایش جزئیات";
            //
            // cmdPrintIsLandscape
            //
            this.cmdPrintIsLandscape.Key = "cmdPrintIsLandscape";
            this.cmdPrintIsLandscape.Name = "cmdPrintIsLandscape";
            this.cmdPrintIsLandscape.Text = "چاپ بصورت افقی";
            //
            // cmdCountPrint
            //
            this.cmdCountPrint.CommandType = Janus.Windows.UI.CommandBars.CommandType.Control;
            this.cmdCountPrint.ControlValue = "";
            this.cmdCountPrint.IsEditableControl = Janus.Windows.UI.InheritableBoolean.True;
            this.cmdCountPrint.Key = "cmdCountPrint";
            this.cmdCountPrint.Name = "cmdCountPrint";
            this.cmdCountPrint.Text = "تعداد چاپ";
            //
            // cmdDirectPrint
            //
            this.cmdDirectPrint.Key = "cmdDirectPrint";
            this.cmdDirectPrint.Name = "cmdDirectPrint";
            this.cmdDirectPrint.Text = "چاپ مستقیم";
            //
            // cmdPreviewPrint
            //
            this.cmdPreviewPrint.Key = "cmdPreviewPrint";
            this.cmdPreviewPrint.Name = "cmdPreviewPrint";
            this.cmdPreviewPrint.Text = "پیش نمایش چاپ";
            //
            // cmdGrouping
            //
            this.cmdGrouping.Key = "cmdGrouping";
            this.cmdGrouping.Name = "cmdGrouping";
            this.cmdGrouping.Text = "چاپ با گروه بندی";
            // 
            // cmHeader
            // 
            this.cmHeader.CommandManager = this.commandManager;
            this.cmHeader.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.FastSearchCommand1,
            this.DefaultLayoutCommand1,
            this.Separator5,
            this.LayoutSettingCommand1,
            this.Separator6,
            this.cmdSortAscending1,
            this.cmdSortDescending1,
            this.cmdSeparator1,
            this.cmdGroupByThisField1,
            this.cmdGroupByBox1,
            this.cmdFilter2,
            this.cmdSeparator2,
            this.cmdDisplayRowNumber1,
            this.cmdRemoveThisColumn1,
            this.cmdFieldChooser1,
            this.cmdSeparator3,
            this.cmdColumnAlignment1,
            this.cmdBestFit1,
            this.cmdSeparator4,
            this.cmdExpandAll1,
            this.cmdCollapseAll1,
            this.Separator8,
            this.Separator3,
            this.cmdToExcel1,
            this.Separator4,
            this.cmdAggregateFunction1,
            this.Separator7,
            this.cmdPrint1,
            this.cmdGrouping1});
            this.cmHeader.Key = "HeaderMenu";
            // 
            // FastSearchCommand1
            // 
            this.FastSearchCommand1.Image = ((System.Drawing.Image)(resources.GetObject("FastSearchCommand1.Image")));
            this.FastSearchCommand1.Key = "FastSearchCommand";
            this.FastSearchCommand1.Name = "FastSearchCommand1";
            // 
            // DefaultLayoutCommand1
            // 
            this.DefaultLayoutCommand1.Image = ((System.Drawing.Image)(resources.GetObject("DefaultLayoutCommand1.Image")));
            this.DefaultLayoutCommand1.Key = "DefaultLayoutCommand";
            this.DefaultLayoutCommand1.Name = "DefaultLayoutCommand1";
            // 
            // Separator5
            // 
            this.Separator5.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator5.Key = "Separator";
            this.Separator5.Name = "Separator5";
            // 
            // LayoutSettingCommand1
            // 
            this.LayoutSettingCommand1.Key = "LayoutSettingCommand";
            this.LayoutSettingCommand1.Name = "LayoutSettingCommand1";
            //
            // Separator6
            //
            this.Separator6.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator6.Key = "Separator";
            this.Separator6.Name = "Separator6";
            //
            // cmdFilter2
            //
            this.cmdFilter2.Checked = Janus.Windows.UI.InheritableBoolean.False;
            this.cmdFilter2.Image = ((System.Drawing.Image)(resources.GetObject("cmdFilter2.Image")));
            this.cmdFilter2.Key = "cmdFilter";
            this.cmdFilter2.Name = "cmdFilter2";
            this.cmdFilter2.Text = "فیلتر";
            //
            // cmdDisplayRowNumber1
            //
            this.cmdDisplayRowNumber1.Key = "cmdDisplayRowNumber";
            this.cmdDisplayRowNumber1.Name = "cmdDisplayRowNumber1";
            //
            // cmdExpandAll1
            //
            this.cmdExpandAll1.Key = "cmdExpandAll";
            this.cmdExpandAll1.Name = "cmdExpandAll1";
            //
            // cmdCollapseAll1
            //
            this.cmdCollapseAll1.Key = "cmdCollapseAll";
            this.cmdCollapseAll1.Name = "cmdCollapseAll1";
            //
            // Separator8
            //
            this.Separator8.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator8.Key = "Separator";
            this.Separator8.Name = "Separator8";
            //
            // Separator3
            //
            this.Separator3.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator3.Key = "Separator";
            this.Separator3.Name = "Separator3";
            //
            // cmdToExcel1
            //
            this.cmdToExcel1.Image = ((System.Drawing.Image)(resources.GetObject("cmdToExcel1.Image")));
            this.cmdToExcel1.Key = "cmdToE&xcel";
            this.cmdToExcel1.Name = "cmdToExcel1";
            this.cmdToExcel1.Text = "انتقال به اکسل ...";
            //
            // Separator4
            //
            this.Separator4.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator4.Key = "Separator";
            this.Separator4.Name = "Separator4";
            //
            // cmdAggregateFunction1
            //
            this.cmdAggregateFunction1.Key = "cmdAggregateFunction";
            this.cmdAggregateFunction1.Name = "cmdAggregateFunction1";
            //
            // Separator7
            //
            this.Separator7.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator7.Key = "Separator";
            this.Separator7.Name = "Separator7";
            //
            // cmdPrint1
            //
            this.cmdPrint1.Key = "cmdPrint";
            this.cmdPrint1.Name = "cmdPrint1";
            //
            // cmdGrouping1
            //
            this.cmdGrouping1.Key = "cmdGrouping";
            this.cmdGrouping1.Name = "cmdGrouping1";
            // 
            // LeftRebar1
            // 
            this.LeftRebar1.CommandManager = this.commandManager;
            this.LeftRebar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar1.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar1.Name = "LeftRebar1";
            this.LeftRebar1.Size = new System.Drawing.Size(0, 0);
            // 
            // RightRebar1
            // 
            this.RightRebar1.CommandManager = this.commandManager;
            this.RightRebar1.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar1.Location = new System.Drawing.Point(0, 0);
            this.RightRebar1.Name = "RightRebar1";
            this.RightRebar1.Size = new System.Drawing.Size(0, 0);
            // 
            // TopRebar1
            // 
            this.TopRebar1.CommandManager = this.commandManager;
            this.TopRebar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar1.Location = new System.Drawing.Point(0, 0);
            this.TopRebar1.Name = "TopRebar1";
            this.TopRebar1.Size = new System.Drawing.Size(560, 0);
            // 
            // FilterEditor1
            // 
            this.FilterEditor1.AutoApply = true;
            this.FilterEditor1.AutomaticHeightResize = true;
            this.FilterEditor1.BackColor = System.Drawing.Color.Transparent;
            this.FilterEditor1.BuiltInTextsData = resources.GetString("FilterEditor1.BuiltInTextsData");
            this.FilterEditor1.DefaultConditionOperator = Janus.Data.ConditionOperator.Equal;
            this.FilterEditor1.Dock = System.Windows.Forms.DockStyle.Top;
            this.FilterEditor1.InnerAreaStyle = Janus.Windows.UI.Dock.PanelInnerAreaStyle.Solid;
            this.FilterEditor1.Location = new System.Drawing.Point(0, 0);
            this.FilterEditor1.MinSize = new System.Drawing.Size(16, 44);
            this.FilterEditor1.Name = "FilterEditor1";
            this.FilterEditor1.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Default;
            this.FilterEditor1.ScrollMode = Janus.Windows.UI.Dock.ScrollMode.XY;
            this.FilterEditor1.ScrollStep = 15;
            this.FilterEditor1.Size = new System.Drawing.Size(560, 44);
            this.FilterEditor1.SourceControl = this.mainGridEX;
            this.FilterEditor1.Visible = false;
            this.FilterEditor1.FilterConditionChanged += new System.EventHandler(this.FilterEditor1_FilterConditionChanged);
            // 
            // imgToolbars
            // 
            this.imgToolbars.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgToolbars.ImageStream")));
            this.imgToolbars.TransparentColor = System.Drawing.Color.Transparent;
            this.imgToolbars.Images.SetKeyName(0, "Print.ico");
            this.imgToolbars.Images.SetKeyName(1, "PrintPreview.ico");
            this.imgToolbars.Images.SetKeyName(2, "");
            this.imgToolbars.Images.SetKeyName(3, "");
            this.imgToolbars.Images.SetKeyName(4, "");
            this.imgToolbars.Images.SetKeyName(5, "");
            this.imgToolbars.Images.SetKeyName(6, "");
            this.imgToolbars.Images.SetKeyName(7, "");
            this.imgToolbars.Images.SetKeyName(8, "");
            this.imgToolbars.Images.SetKeyName(9, "");
            this.imgToolbars.Images.SetKeyName(10, "");
            this.imgToolbars.Images.SetKeyName(11, "");
            this.imgToolbars.Images.SetKeyName(12, "");
            this.imgToolbars.Images.SetKeyName(13, "");
            this.imgToolbars.Images.SetKeyName(14, "");
            this.imgToolbars.Images.SetKeyName(15, "");
            this.imgToolbars.Images.SetKeyName(16, "29.ico");
            this.imgToolbars.Images.SetKeyName(17, "30.ico");
            this.imgToolbars.Images.SetKeyName(18, "31.ico");
            this.imgToolbars.Images.SetKeyName(19, "32.ico");
            this.imgToolbars.Images.SetKeyName(20, "");
            this.imgToolbars.Images.SetKeyName(21, "");
            this.imgToolbars.Images.SetKeyName(22, "");
            this.imgToolbars.Images.SetKeyName(23, "");
            this.imgToolbars.Images.SetKeyName(24, "");
            this.imgToolbars.Images.SetKeyName(25, "");
            this.imgToolbars.Images.SetKeyName(26, "");
            this.imgToolbars.Images.SetKeyName(27, "");
            this.imgToolbars.Images.SetKeyName(28, "");
            this.imgToolbars.Images.SetKeyName(29, "");
            this.imgToolbars.Images.SetKeyName(30, "");
            this.imgToolbars.Images.SetKeyName(31, "");
            this.imgToolbars.Images.SetKeyName(32, "");
            this.imgToolbars.Images.SetKeyName(33, "");
            this.imgToolbars.Images.SetKeyName(34, "");
            this.imgToolbars.Images.SetKeyName(35, "8.ico");
            this.imgToolbars.Images.SetKeyName(36, "7.ico");
            this.imgToolbars.Images.SetKeyName(37, "Info.ICO");
            this.imgToolbars.Images.SetKeyName(38, "Filter.ico");
            this.imgToolbars.Images.SetKeyName(39, "FilterPane.ico");
            this.imgToolbars.Images.SetKeyName(40, "properties.ico");
            this.imgToolbars.Images.SetKeyName(41, "Copy of 29.ico");
            this.imgToolbars.Images.SetKeyName(42, "PrintOptions.ico");
            this.imgToolbars.Images.SetKeyName(43, "Delete.ico");
            this.imgToolbars.Images.SetKeyName(44, "NewCustomer.ico");
            this.imgToolbars.Images.SetKeyName(45, "EditEmployee.ico");
            this.imgToolbars.Images.SetKeyName(46, "NewEmployee.ico");
            this.imgToolbars.Images.SetKeyName(47, "EditSuppliers.ico");
            this.imgToolbars.Images.SetKeyName(48, "NewSupplier.ico");
            this.imgToolbars.Images.SetKeyName(49, "t_folder1.ico");
            // 
            // ribbonLargeImages
            // 
            this.ribbonLargeImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ribbonLargeImages.ImageStream")));
            this.ribbonLargeImages.TransparentColor = System.Drawing.Color.Transparent;
            this.ribbonLargeImages.Images.SetKeyName(0, "");
            this.ribbonLargeImages.Images.SetKeyName(1, "");
            this.ribbonLargeImages.Images.SetKeyName(2, "");
            this.ribbonLargeImages.Images.SetKeyName(3, "");
            this.ribbonLargeImages.Images.SetKeyName(4, "");
            this.ribbonLargeImages.Images.SetKeyName(5, "");
            this.ribbonLargeImages.Images.SetKeyName(6, "");
            this.ribbonLargeImages.Images.SetKeyName(7, "");
            this.ribbonLargeImages.Images.SetKeyName(8, "");
            this.ribbonLargeImages.Images.SetKeyName(9, "");
            this.ribbonLargeImages.Images.SetKeyName(10, "");
            this.ribbonLargeImages.Images.SetKeyName(11, "");
            this.ribbonLargeImages.Images.SetKeyName(12, "");
            this.ribbonLargeImages.Images.SetKeyName(13, "");
            this.ribbonLargeImages.Images.SetKeyName(14, "");
            this.ribbonLargeImages.Images.SetKeyName(15, "");
            //
            // Separator2
            //
            this.Separator2.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator2.Key = "Separator";
            this.Separator2.Name = "Separator2";
            // 
            // jalaliGridEXCellsConvertor1
            // 
            this.jalaliGridEXCellsConvertor1.FormatString = null;
            this.jalaliGridEXCellsConvertor1.MaximumDateTimeAccepted = new System.DateTime(2200, 1, 1, 0, 0, 0, 0);
            this.jalaliGridEXCellsConvertor1.MinimumDateTimeAccepted = new System.DateTime(1800, 1, 1, 0, 0, 0, 0);
            // 
            // LayoutSettingCommand2
            // 
            this.LayoutSettingCommand2.Key = "LayoutSettingCommand";
            this.LayoutSettingCommand2.Name = "LayoutSettingCommand2";
            // 
            // gridEXExporter1
            // 
            this.gridEXExporter1.GridEX = this.mainGridEX;
            // 
            // GridEXView
            // 
            this.Controls.Add(this.mainGridEX);
            this.Controls.Add(this.FilterEditor1);
            this.Controls.Add(this.TopRebar1);
            this.Name = "GridEXView";
            this.Size = new System.Drawing.Size(560, 288);
            this.Load += new System.EventHandler(this.GridEXView_Load);
            this.SystemColorsChanged += new System.EventHandler(this.GridEXView_SystemColorsChanged);
            ((System.ComponentModel.ISupportInitialize)(this.mainGridEX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.commandManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The grid every member of this control works on. It is protected so derived views can
        /// reach it.
        /// </summary>
        protected GridEX mainGridEX;
        /// <summary>
        /// Bound to mainGridEX in InitializeComponent. SetSettingsAgoPrint prepares it before each
        /// print or preview.
        /// </summary>
        protected GridEXPrintDocument printDocument;
        protected UIRebar TopRebar1;
        protected UIContextMenu cmHeader;
        protected UICommand cmdCurrentView1;
        protected UICommand cmdView;
        protected UICommand cmdShowFields1;
        protected UICommand cmdSort1;
        protected UICommand cmdCurrentView;
        protected UICommand cmdShowFields;
        protected UICommand cmdSort;
        protected UICommand cmdGroupBy;
        protected UICommand cmdFormatView;
        protected UICommand cmdAutomaticFormatting;
        protected UICommand cmdViewSummary;
        protected UICommand cmdSortAscending;
        protected UICommand cmdSortDescending;
        protected UICommand cmdGroupByThisField;
        protected UICommand cmdGroupByBox;
        protected UICommand cmdRemoveThisColumn;
        protected UICommand cmdFieldChooser;
        protected UICommand cmdColumnAlignment;
        protected UICommand cmdBestFit;
        protected UICommand cmdCustomizeView;
        protected UICommand cmdAlignLeft;
        protected UICommand cmdAlignRight;
        protected UICommand cmdAlignCenter;
        protected UICommand cmdGroupBy1;
        protected UICommand cmdFormatView1;
        protected UICommand cmdAutomaticFormatting1;
        protected UICommand cmdViewSummary1;
        protected UICommand cmdAlignLeft1;
        protected UICommand cmdAlignRight1;
        protected UICommand cmdAlignCenter1;
        protected UICommand cmdSortAscending1;
        protected UICommand cmdSortDescending1;
        protected UICommand cmdSeparator1;
        protected UICommand cmdGroupByThisField1;
        protected UICommand cmdGroupByBox1;
        protected UICommand cmdSeparator2;
        protected UICommand cmdRemoveThisColumn1;
        protected UICommand cmdFieldChooser1;
        protected UICommand cmdSeparator3;
        protected UICommand cmdColumnAlignment1;
        protected UICommand cmdBestFit1;
        protected UICommand cmdSeparator4;
        protected UICommand cmdCustomizeView15;
        protected UICommand Separator1;
        internal UIRebar BottomRebar1;
        internal UIRebar LeftRebar1;
        internal UIRebar RightRebar1;
        internal UICommand cmdFilter;
        internal UICommand cmdFilter2;
        protected FilterEditor FilterEditor1;
        private ImageList ribbonLargeImages;
        private ImageList imgToolbars;
        private UICommand Separator2;
        private UICommand Separator3;
        private UICommand cmdToExcel;
        private UICommand cmdToExcel1;
        private UICommand cmdPrint;
        private UICommand Separator4;
        private UICommand cmdPrint1;
        private UICommand FastSearchCommand;
        private UICommand FastSearchCommand1;
        private UICommand Separator5;
        private UICommand DefaultLayoutCommand;
        private UICommand DefaultLayoutCommand1;
        /// <summary>
        /// Public so hosts can reach the commands. ControlCommandManager also returns it.
        /// </summary>
        public UICommandManager commandManager;
        /// <summary>
        /// Attached to mainGridEX in GridEXView_Load only when ConvertDateTimeInShow is true. It
        /// accepts dates only within the range set in InitializeComponent.
        /// </summary>
        private DateConvertor.JalaliGridEXStringCellsConvertor jalaliGridEXCellsConvertor1;
        private UICommand LayoutSettingCommand;
        private UICommand LayoutSettingCommand1;
        private UICommand Separator6;
        private UICommand LayoutSettingCommand2;
        private UICommand SaveCommand1;
        private UICommand OpenFileCommand1;
        private UICommand SaveCommand;
        private UICommand OpenFileCommand;
        private UICommand cmdAggregateFunction;
        private UICommand cmdAggregate_Average;
        private UICommand cmdAggregateFunction1;
        private UICommand cmdAggregate_Count;
        private UICommand cmdAggregate_Max;
        private UICommand cmdAggregate_Min;
        private UICommand cmdAggregate_Average1;
        private UICommand cmdAggregate_Count1;
        private UICommand cmdAggregate_Max1;
        private UICommand cmdAggregate_Min1;
        private UICommand cmdAggregate_Sum1;
        private UICommand cmdAggregate_ValueCount1;
        private UICommand cmdAggregate_Sum;
        private UICommand cmdAggregate_ValueCount;
        private UICommand Separator7;
        private UICommand cmdDisplayRowNumber;
        private UICommand cmdDisplayRowNumber1;
        private UICommand cmdExpandAll;
        private UICommand cmdExpandAll1;
        private UICommand Separator8;
        private UICommand cmdCollapseAll;
        private UICommand cmdCollapseAll1;
        private UICommand cmdPrintIsLandscape;
        private UICommand cmdCountPrint;
        private UICommand cmdDirectPrint;
        private UICommand cmdPreviewPrint;
        private UICommand cmdDirectPrint1;
        private UICommand cmdPreviewPrint1;
        private UICommand cmdPrintIsLandscape1;
        private UICommand cmdCountPrint1;
        private UICommand Separator9;
        private UICommand cmdGrouping;
        private UICommand cmdGrouping1;
        /// <summary>
        /// Bound to mainGridEX and used only by cmdToExcel_Click.
        /// </summary>
        private GridEXExporter gridEXExporter1;
    }
}
