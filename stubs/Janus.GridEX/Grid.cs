// Stand-in for the Janus GridEX control (not the maker's code): written from this program's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{
    // The grid is a DataGridView bound to the list of its DataSource/DataMember; the Janus surface
    // (RootTable, GridEXRow, events) is laid over it. Rows read the bound list directly, so a grid
    // that is never shown (e.g. made only to export) still has rows.
    public class GridEX : DataGridView
    {
        GridEXTable root;
        object source;
        string member = "";
        IList list;
        int pos = -1;
        bool editing, dirty, sorted, filtered;
        int editedRow = -1;
        InheritableBoolean allowEdit = InheritableBoolean.Default, allowAddNew, allowDelete, columnHeaders, rowHeaders;
        GridEXLayout designLayout;
        internal readonly Dictionary<object, GridEXRow> rowCache = new Dictionary<object, GridEXRow>();

        public GridEX()
        {
            AutoGenerateColumns = false;
            base.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            base.MultiSelect = false;
            AllowUserToAddRows = AllowUserToDeleteRows = false;
            RowHeadersVisible = false;
            BackgroundColor = SystemColors.Window;
            EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
            foreach (var s in new[] { RowFormatStyle, AlternatingRowFormatStyle, HeaderFormatStyle, SelectedFormatStyle })
                s.Changed = ApplyStyles;
        }

        #region Data
        public new object DataSource { get { return source; } set { SetDataBinding(value, member); } }
        public new string DataMember { get { return member; } set { SetDataBinding(source, value); } }

        public void SetDataBinding(object dataSource, string dataMember)
        {
            source = dataSource;
            member = dataMember ?? "";
            Bind();
            if (list != null && (root == null || root.Columns.Count == 0)) RetrieveStructure();
            else ShowColumns();
        }

        void Bind()
        {
            if (list is IBindingList old) old.ListChanged -= ListChanged;
            list = null;
            if (source != null)
            {
                try { list = ListBindingHelper.GetList(source, member) as IList; }
                catch (ArgumentException) { list = ListBindingHelper.GetList(source) as IList; }
            }
            if (list is IBindingList bl) bl.ListChanged += ListChanged;
            rowCache.Clear();
            sorted = filtered = false;
            pos = RowCount > 0 ? 0 : -1;
            base.DataSource = list;
            ApplySort();
            ApplyFilter();
        }

        void ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemAdded || e.ListChangedType == ListChangedType.ItemDeleted || e.ListChangedType == ListChangedType.Reset)
            {
                rowCache.Clear();
                if (pos >= RowCount) pos = RowCount - 1;
                RowCountChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        internal IList List => list;

        public void Refetch() { Bind(); }

        public void RetrieveStructure() { RetrieveStructure(Hierarchical); }

        // Makes the root table from the fields of the bound list; child tables from its relations when asked.
        public void RetrieveStructure(bool childTables)
        {
            var t = new GridEXTable();
            if (list != null) FillTable(t, list, new PropertyDescriptor[0], childTables);
            RootTable = t;
        }

        static void FillTable(GridEXTable t, IList list, PropertyDescriptor[] path, bool children)
        {
            foreach (PropertyDescriptor p in ListBindingHelper.GetListItemProperties(list, path))
            {
                if (typeof(IList).IsAssignableFrom(p.PropertyType))
                {
                    if (!children || path.Length > 4) continue;
                    var child = new GridEXTable { Key = p.Name, DataMember = p.Name };
                    FillTable(child, list, path.Concat(new[] { p }).ToArray(), true);
                    t.ChildTables.Add(child);
                }
                else t.Columns.Add(new GridEXColumn(p.Name, p.PropertyType) { Caption = p.DisplayName, DataMember = p.Name });
            }
        }

        public GridEXTable RootTable
        {
            get { return root; }
            set
            {
                if (root != null) root.Grid = null;
                root = value;
                if (root != null) root.Grid = this;
                rowCache.Clear();
                ShowColumns();
                ApplySort();
                ApplyFilter();
            }
        }

        public GridEXTable[] Tables => root == null ? new GridEXTable[0] : new[] { root }.Concat(root.ChildTables).ToArray();

        // Rebuilds the DataGridView columns from the root table.
        internal void ShowColumns()
        {
            if (IsDisposed) return;
            Columns.Clear();
            if (root == null) return;
            foreach (var c in root.Columns.OrderBy(c => c.Position))
            {
                c.Col.DataGridView?.Columns.Remove(c.Col);
                Columns.Add(c.Col);
            }
            FrozenColumns = FrozenColumns;
        }

        internal GridEXColumn ColumnOf(int index)
        {
            if (root == null || index < 0 || index >= Columns.Count) return null;
            return root.Columns.FirstOrDefault(c => c.Col == Columns[index]);
        }

        // Sort keys (after the group columns) and the filter condition go to the bound DataView; a view
        // sort or filter that the grid did not set is left alone until the grid has one of its own.
        internal void ApplySort()
        {
            if (!(list is DataView dv) || root == null) return;
            // Group columns here only add to the sort of the view, so rows with equal values come
            // out next to each other; unlike GridEX, this stub builds no group header rows and no
            // group totals.
            var keys = root.Groups.Select(g => new GridEXSortKey(g.Column, g.SortOrder)).Concat(root.SortKeys)
                .Where(k => k.Column != null && k.Column.DataMember != "").ToList();
            if (keys.Count == 0 && !sorted) return;
            sorted = keys.Count > 0;
            dv.Sort = string.Join(",", keys.Select(k => "[" + k.Column.DataMember + "]" + (k.SortOrder == Janus.Windows.GridEX.SortOrder.Descending ? " DESC" : "")));
            rowCache.Clear();
        }

        internal void ApplyFilter()
        {
            if (!(list is DataView dv) || root == null) return;
            string f = root.FilterCondition?.Expression() ?? "";
            if (f == "" && !filtered || dv.RowFilter == f) return;
            filtered = f != "";
            dv.RowFilter = f;
            rowCache.Clear();
            FilterApplied?.Invoke(this, EventArgs.Empty);
        }
        #endregion

        #region Rows
        public new int RowCount => list?.Count ?? 0;
        public int RecordCount => RowCount;

        int Pos
        {
            get
            {
                if (Rows.Count > 0 && CurrentCellAddress.Y >= 0 && CurrentCellAddress.Y < RowCount) pos = CurrentCellAddress.Y;
                return pos < RowCount ? pos : RowCount - 1;
            }
        }

        public GridEXRow GetRow() => GetRow(Pos);

        public GridEXRow GetRow(int index)
        {
            if (list == null || index < 0 || index >= list.Count) return null;
            object item = list[index];
            if (item == null) return null;
            if (!rowCache.TryGetValue(item, out var r)) rowCache[item] = r = new GridEXRow(this, root, item);
            r.Position = index;
            return r;
        }

        public GridEXRow[] GetRows() => Enumerable.Range(0, RowCount).Select(GetRow).ToArray();
        public GridEXRow[] GetDataRows() => GetRows();

        public GridEXRow GetTotalRow()
        {
            if (root == null) return null;
            var t = new GridEXRow(this, root, null) { RowType = RowType.TotalRow, Position = -1 };
            var rows = GetRows();
            foreach (var c in root.Columns.Where(c => c.AggregateFunction != AggregateFunction.None))
            {
                var vals = rows.Select(r => r.Cells[c].Value).Where(v => v != null && v != DBNull.Value).ToList();
                var nums = vals.Select(v => { decimal d; return decimal.TryParse(Convert.ToString(v), out d) ? (decimal?)d : null; }).Where(d => d.HasValue).Select(d => d.Value).ToList();
                object res;
                switch (c.AggregateFunction)
                {
                    case AggregateFunction.Count: res = rows.Length; break;
                    case AggregateFunction.ValueCount: res = vals.Count; break;
                    case AggregateFunction.Average: res = nums.Count > 0 ? nums.Average() : 0m; break;
                    case AggregateFunction.Max: res = nums.Count > 0 ? nums.Max() : 0m; break;
                    case AggregateFunction.Min: res = nums.Count > 0 ? nums.Min() : 0m; break;
                    default: res = nums.Sum(); break;
                }
                t.unbound[c.Key] = res;
            }
            return t;
        }

        public new GridEXRow CurrentRow => GetRow(Pos);

        public GridEXColumn CurrentColumn
        {
            get { return CurrentCell == null ? null : ColumnOf(CurrentCell.ColumnIndex); }
            set { if (value != null && value.Col.DataGridView == this) Col = value.Col.Index; }
        }

        public int Col
        {
            get { return CurrentCellAddress.X; }
            set { int r = Pos; if (r >= 0 && r < Rows.Count && value < Columns.Count && Columns[value].Visible) CurrentCell = Rows[r].Cells[value]; }
        }

        public List<GridEXSelectedItem> SelectedItems
        {
            get
            {
                var idx = new SortedSet<int>();
                foreach (DataGridViewRow r in SelectedRows) idx.Add(r.Index);
                foreach (DataGridViewCell c in SelectedCells) idx.Add(c.RowIndex);
                if (idx.Count == 0 && Pos >= 0) idx.Add(Pos);
                return idx.Where(i => i >= 0 && i < RowCount).Select(i => new GridEXSelectedItem(GetRow(i))).ToList();
            }
        }

        public void MoveTo(GridEXRow row) { if (row != null) MoveTo(row.Position); }

        public void MoveTo(int index)
        {
            if (index < 0 || index >= RowCount) return;
            bool changed = index != pos;
            pos = index;
            if (index < Rows.Count)
            {
                var cell = Rows[index].Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible);
                try
                {
                    if (cell != null) CurrentCell = cell;
                    ClearSelection();
                    Rows[index].Selected = true;
                }
                catch (InvalidOperationException) { }
            }
            else if (changed) OnSelectionChanged(EventArgs.Empty);
        }

        public void MoveToRowIndex(int index) { MoveTo(index); }
        public void MoveFirst() { MoveTo(0); }
        public void MoveLast() { MoveTo(RowCount - 1); }
        public void MoveNext() { MoveTo(Pos + 1); }
        public void MovePrevious() { MoveTo(Pos - 1); }

        public bool UpdateData()
        {
            try
            {
                if (IsCurrentCellInEditMode && !EndEdit()) return false;
                if (list != null && BindingContext != null) BindingContext[list].EndCurrentEdit();
                return true;
            }
            catch (Exception) { return false; }
        }

        public void CancelCurrentEdit()
        {
            CancelEdit();
            if (list != null && BindingContext != null) BindingContext[list].CancelCurrentEdit();
        }

        public void Delete()
        {
            if (list == null || allowDelete != InheritableBoolean.True) return;
            foreach (var i in SelectedItems.Select(s => s.Position).OrderByDescending(i => i)) list.RemoveAt(i);
        }

        internal void RefreshRow(GridEXRow r)
        {
            if (r.Position >= 0 && r.Position < Rows.Count) InvalidateRow(r.Position);
        }

        /// <summary>
        /// Expanding and collapsing do nothing in this stub, unlike GridEX, which opens or closes
        /// its child and group rows; no such rows exist here, so there is nothing to expand.
        /// </summary>
        public void ExpandRecords() { }
        public void CollapseRecords() { }
        /// <summary>
        /// This stub has no field chooser window, so this always gives false.
        /// </summary>
        public bool IsFieldChooserVisible() => false;

        public new GridArea HitTest(int x, int y)
        {
            var h = base.HitTest(x, y);
            if (h.Type == DataGridViewHitTestType.ColumnHeader) return GridArea.ColumnHeader;
            if (h.Type == DataGridViewHitTestType.Cell || h.Type == DataGridViewHitTestType.RowHeader)
                return SelectedRows.Count > 1 ? GridArea.MultipleRows : GridArea.OneRow;
            return GridArea.None;
        }

        public GridEXColumn ColumnFromPoint(int x, int y) => ColumnOf(base.HitTest(x, y).ColumnIndex);

        public void AutoSizeColumns()
        {
            if (ColumnAutoResize) return;
            foreach (DataGridViewColumn c in Columns)
                if (c.Visible) AutoResizeColumn(c.Index, ColumnAutoSizeMode == ColumnAutoSizeMode.DisplayedCells ? DataGridViewAutoSizeColumnMode.DisplayedCells : DataGridViewAutoSizeColumnMode.AllCells);
        }
        #endregion

        #region Layout
        public GridEXLayout DesignTimeLayout
        {
            get { return designLayout ?? (designLayout = new GridEXLayout { grid = this, LayoutString = GridEXLayout.Save(root) }); }
            set { designLayout = value; if (value != null) { value.grid = this; LoadLayout(value.LayoutString); } }
        }

        /// <summary>
        /// This is a plain stored value: setting it does not load the layout into the grid, unlike
        /// GridEX, where setting the current layout applies it. Only DesignTimeLayout's setter and
        /// LoadLayoutFile change the columns here.
        /// </summary>
        public GridEXLayout CurrentLayout { get; set; }

        internal void LoadLayout(string xml)
        {
            var t = GridEXLayout.Load(xml);
            if (t != null) RootTable = t;
        }

        public void LoadLayoutFile(Stream stream) { LoadLayout(new StreamReader(stream).ReadToEnd()); }

        public void SaveLayoutFile(Stream stream)
        {
            var w = new StreamWriter(stream);
            w.Write(GridEXLayout.Save(root));
            w.Flush();
        }
        #endregion

        #region Settings
        public InheritableBoolean AllowEdit { get { return allowEdit; } set { allowEdit = value; ReadOnly = value == InheritableBoolean.False; } }
        public InheritableBoolean AllowAddNew { get { return allowAddNew; } set { allowAddNew = value; AllowUserToAddRows = value == InheritableBoolean.True; } }
        public InheritableBoolean AllowDelete { get { return allowDelete; } set { allowDelete = value; AllowUserToDeleteRows = value == InheritableBoolean.True; } }
        public InheritableBoolean ColumnHeaders { get { return columnHeaders; } set { columnHeaders = value; ColumnHeadersVisible = value != InheritableBoolean.False; } }
        public InheritableBoolean RowHeaders { get { return rowHeaders; } set { rowHeaders = value; RowHeadersVisible = value == InheritableBoolean.True; } }
        public new SelectionMode SelectionMode { get { return MultiSelect ? SelectionMode.MultipleSelection : SelectionMode.SingleSelection; } set { MultiSelect = value == SelectionMode.MultipleSelection; } }

        public bool ColumnAutoResize
        {
            get { return AutoSizeColumnsMode == DataGridViewAutoSizeColumnsMode.Fill; }
            set { AutoSizeColumnsMode = value ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None; }
        }

        int frozen;
        public int FrozenColumns
        {
            get { return frozen; }
            set
            {
                frozen = value;
                var cols = Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex).ToList();
                for (int i = 0; i < cols.Count; i++)
                {
                    if (i < value && cols[i].InheritedAutoSizeMode == DataGridViewAutoSizeColumnMode.Fill) cols[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    cols[i].Frozen = i < value;
                }
            }
        }

        bool alternating;
        public bool AlternatingColors { get { return alternating; } set { alternating = value; ApplyStyles(); } }

        public GridEXFormatStyle RowFormatStyle { get; } = new GridEXFormatStyle();
        public GridEXFormatStyle AlternatingRowFormatStyle { get; } = new GridEXFormatStyle();
        public GridEXFormatStyle HeaderFormatStyle { get; } = new GridEXFormatStyle();
        public GridEXFormatStyle SelectedFormatStyle { get; } = new GridEXFormatStyle();
        public GridEXFormatStyle FocusCellFormatStyle { get; } = new GridEXFormatStyle();
        public GridEXFormatStyle GroupByBoxFormatStyle { get; } = new GridEXFormatStyle();
        public GridEXFormatStyle GroupTotalRowFormatStyle { get; } = new GridEXFormatStyle();
        public GridEXFormatStyle LinkFormatStyle { get; } = new GridEXFormatStyle();

        void ApplyStyles()
        {
            RowFormatStyle.ApplyTo(DefaultCellStyle, Font);
            AlternatingRowsDefaultCellStyle.BackColor = alternating ? (AlternatingRowFormatStyle.BackColor.IsEmpty ? Color.WhiteSmoke : AlternatingRowFormatStyle.BackColor) : Color.Empty;
            HeaderFormatStyle.ApplyTo(ColumnHeadersDefaultCellStyle, Font);
            EnableHeadersVisualStyles = HeaderFormatStyle.BackColor.IsEmpty;
            if (!SelectedFormatStyle.BackColor.IsEmpty) DefaultCellStyle.SelectionBackColor = SelectedFormatStyle.BackColor;
            if (!SelectedFormatStyle.ForeColor.IsEmpty) DefaultCellStyle.SelectionForeColor = SelectedFormatStyle.ForeColor;
        }

        public ColumnAutoSizeMode ColumnAutoSizeMode { get; set; }
        /// <summary>
        /// GroupByBoxVisible, TotalRow, GroupTotals, View and the other auto-properties down to
        /// VisualStyle are only stored in this stub. Setting them shows no group-by box, total row
        /// or other change, unlike GridEX, where they change what is drawn. AutomaticSort is among
        /// them, so header clicks sort as the DataGridView does whatever it holds.
        /// </summary>
        public bool GroupByBoxVisible { get; set; }
        public InheritableBoolean HideColumnsWhenGrouped { get; set; }
        public bool KeepRowSettings { get; set; }
        public GroupTotals GroupTotals { get; set; }
        public InheritableBoolean TotalRow { get; set; }
        public bool Hierarchical { get; set; }
        public ImageList ImageList { get; set; }
        public IncrementalSearchMode IncrementalSearchMode { get; set; }
        public FilterMode FilterMode { get; set; }
        public FilterRowButtonStyle FilterRowButtonStyle { get; set; }
        /// <summary>
        /// A filter row object is made for callers to read, but this stub never draws it, unlike
        /// GridEX, which shows an editable filter row under the headers. Filtering here comes only
        /// from the root table's filter condition on a bound DataView.
        /// </summary>
        public GridEXRow FilterRow => FilterMode == FilterMode.None || root == null ? null : filterRow ?? (filterRow = new GridEXRow(this, root, null) { RowType = RowType.FilterRow, Position = -1 });
        GridEXRow filterRow;
        public string BuiltInTextsData { get; set; }
        public string SettingsKey { get; set; }
        public int ScrollBarWidth { get; set; }
        public View View { get; set; }
        public RowHeaderContent RowHeaderContent { get; set; }
        public HideSelection HideSelection { get; set; }
        public EnterKeyBehavior EnterKeyBehavior { get; set; }
        public bool AutomaticSort { get; set; } = true;
        public InheritableBoolean AllowRemoveColumns { get; set; }
        public VisualStyle VisualStyle { get; set; }
        #endregion

        #region Events
        public event RowActionEventHandler RowDoubleClick;
        public event ColumnActionEventHandler CellEdited, CellUpdated, ColumnButtonClick, LinkClicked;
        public event RowLoadEventHandler LoadingRow, FormattingRow;
        public event EventHandler RecordUpdated, RowCountChanged, FilterApplied;
        public event CancelEventHandler AddingRecord;
        public event SizingColumnEventHandler SizingColumn;
        public event ColumnActionEventHandler ColumnVisibleChanged;
        public new event ColumnActionEventHandler CellValueChanged;

        protected override void OnCellDoubleClick(DataGridViewCellEventArgs e)
        {
            base.OnCellDoubleClick(e);
            if (e.RowIndex >= 0 && e.RowIndex < RowCount) RowDoubleClick?.Invoke(this, new RowActionEventArgs(GetRow(e.RowIndex)));
        }

        protected override void OnCellContentClick(DataGridViewCellEventArgs e)
        {
            base.OnCellContentClick(e);
            var c = ColumnOf(e.ColumnIndex);
            if (c == null || e.RowIndex < 0 || e.RowIndex >= RowCount) return;
            if (c.ColumnType == ColumnType.Button) ColumnButtonClick?.Invoke(this, new ColumnActionEventArgs(c));
            else if (c.ColumnType == ColumnType.Link) LinkClicked?.Invoke(this, new ColumnActionEventArgs(c));
        }

        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e) { base.OnCellBeginEdit(e); editing = true; }
        protected override void OnCellEndEdit(DataGridViewCellEventArgs e) { base.OnCellEndEdit(e); editing = false; }

        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            base.OnCellValueChanged(e);
            var c = ColumnOf(e.ColumnIndex);
            if (!editing || c == null || e.RowIndex < 0) return;
            dirty = true;
            editedRow = e.RowIndex;
            var a = new ColumnActionEventArgs(c);
            CellEdited?.Invoke(this, a);
            CellUpdated?.Invoke(this, a);
            CellValueChanged?.Invoke(this, a);
        }

        // Leaving a row whose cells were edited tells RecordUpdated.
        protected override void OnCurrentCellChanged(EventArgs e)
        {
            base.OnCurrentCellChanged(e);
            if (CurrentCellAddress.Y == editedRow || !dirty) return;
            dirty = false;
            RecordUpdated?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnUserAddedRow(DataGridViewRowEventArgs e)
        {
            var a = new CancelEventArgs();
            AddingRecord?.Invoke(this, a);
            if (a.Cancel) BeginInvoke(new Action(() => CancelCurrentEdit()));
            base.OnUserAddedRow(e);
        }

        protected override void OnColumnWidthChanged(DataGridViewColumnEventArgs e)
        {
            base.OnColumnWidthChanged(e);
            var c = ColumnOf(e.Column.Index);
            if (c != null) SizingColumn?.Invoke(this, new SizingColumnEventArgs(c));
        }

        protected override void OnColumnStateChanged(DataGridViewColumnStateChangedEventArgs e)
        {
            base.OnColumnStateChanged(e);
            var c = e.StateChanged == DataGridViewElementStates.Visible ? ColumnOf(e.Column.Index) : null;
            if (c != null) ColumnVisibleChanged?.Invoke(this, new ColumnActionEventArgs(c));
        }

        protected override void OnRowPrePaint(DataGridViewRowPrePaintEventArgs e)
        {
            base.OnRowPrePaint(e);
            var r = e.RowIndex < RowCount ? GetRow(e.RowIndex) : null;
            if (r != null) FormattingRow?.Invoke(this, new RowLoadEventArgs(r));
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);
            var c = ColumnOf(e.ColumnIndex);
            var r = e.RowIndex >= 0 && e.RowIndex < RowCount ? GetRow(e.RowIndex) : null;
            if (r == null || c == null) return;
            if (!r.loaded) { r.loaded = true; LoadingRow?.Invoke(this, new RowLoadEventArgs(r)); }
            string text;
            if (r.texts.TryGetValue(c.Key, out text)) { e.Value = text; e.FormattingApplied = true; }
            else if (c.HasValueList && e.Value != null && c.ValueList.TryGetValue(e.Value, out text)) { e.Value = text; e.FormattingApplied = true; }
            r.RowStyle?.ApplyTo(e.CellStyle, Font);
            foreach (var f in root.FormatConditions)
                if (f.Matches(r)) f.FormatStyle.ApplyTo(e.CellStyle, Font);
        }

        protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
            base.OnDataError(false, e);
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            return (keyData & Keys.KeyCode) == Keys.Enter && EnterKey() || base.ProcessDialogKey(keyData);
        }

        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            return e.KeyCode == Keys.Enter && EnterKey() || base.ProcessDataGridViewKey(e);
        }

        bool EnterKey()
        {
            if (EnterKeyBehavior == EnterKeyBehavior.NextCell) { EndEdit(); return ProcessTabKey(Keys.Tab); }
            if (EnterKeyBehavior == EnterKeyBehavior.NextControl || EnterKeyBehavior == EnterKeyBehavior.MoveToNextControl)
            {
                EndEdit();
                return Parent != null && Parent.SelectNextControl(this, true, true, true, true);
            }
            return false;
        }
        #endregion
    }
}
