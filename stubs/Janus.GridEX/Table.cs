// Stand-in for the Janus GridEX control (not the maker's code): written from this program's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Janus.Data;

namespace Janus.Windows.GridEX
{
    // A list that tells its owner when it changes (sort keys, groups, conditions, child tables).
    public class GridEXList<T> : Collection<T>
    {
        internal Action Changed;
        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); Changed?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); Changed?.Invoke(); }
    }

    public class GridEXTable
    {
        GridEXFilterCondition filter;

        public GridEXTable()
        {
            Columns = new GridEXColumnCollection(this);
            ChildTables = new GridEXTableCollection(this);
            SortKeys.Owner = this;
            SortKeys.Changed = Groups.Changed = () => Grid?.ApplySort();
            FormatConditions.Changed = () => Grid?.Invalidate();
        }

        internal GridEX Grid;
        public string Key { get; set; } = "";
        public string DataMember { get; set; } = "";
        public GridEXColumnCollection Columns { get; }
        public GridEXTableCollection ChildTables { get; }
        public GridEXSortKeyCollection SortKeys { get; } = new GridEXSortKeyCollection();
        public GridEXList<GridEXGroup> Groups { get; } = new GridEXList<GridEXGroup>();
        public GridEXList<GridEXFormatCondition> FormatConditions { get; } = new GridEXList<GridEXFormatCondition>();
        public CellLayoutMode CellLayoutMode { get; set; }
        public GridEXFormatStyle RowFormatStyle { get; } = new GridEXFormatStyle();
        public GridEXFormatStyle RowHeaderFormatStyle { get; } = new GridEXFormatStyle();

        public GridEXFilterCondition FilterCondition { get { return filter; } set { filter = value; Grid?.ApplyFilter(); } }
        public void ApplyFilter(GridEXFilterCondition condition) { FilterCondition = condition; }
        public void RemoveFilter() { FilterCondition = null; }
    }

    public class GridEXSortKeyCollection : GridEXList<GridEXSortKey>
    {
        internal GridEXTable Owner;
        public void Add(GridEXColumn column) { Add(new GridEXSortKey(column, SortOrder.Ascending)); }
        public void Add(string key, SortOrder sortOrder) { Add(new GridEXSortKey(Owner.Columns[key], sortOrder)); }
        public void Add(GridEXColumn column, SortOrder sortOrder) { Add(new GridEXSortKey(column, sortOrder)); }
    }

    public class GridEXTableCollection : GridEXList<GridEXTable>
    {
        readonly GridEXTable owner;
        internal GridEXTableCollection(GridEXTable owner) { this.owner = owner; }
        public GridEX GridEX => owner.Grid;
    }

    public class GridEXColumnCollection : IEnumerable<GridEXColumn>
    {
        readonly List<GridEXColumn> items = new List<GridEXColumn>();
        readonly GridEXTable table;
        internal GridEXColumnCollection(GridEXTable table) { this.table = table; }

        public int Count => items.Count;
        public GridEXColumn this[int index] => items[index];
        public GridEXColumn this[string key] => items.FirstOrDefault(c => string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase));

        public GridEXColumn Add(GridEXColumn column)
        {
            column.Table = table;
            if (column.Position < 0) column.position = items.Count;
            items.Add(column);
            table.Grid?.ShowColumns();
            return column;
        }

        public GridEXColumn Add(string key) => Add(new GridEXColumn(key));
        public void AddRange(GridEXColumn[] columns) { foreach (var c in columns) Add(c); }

        public bool Contains(string key) => this[key] != null;
        public IEnumerator<GridEXColumn> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }

    public class GridEXColumn
    {
        DataGridViewColumn col;
        string key = "", caption = "", dataMember = "", format = "";
        bool visible = true, selectable = true, wordWrap, allowSort = true;
        int width = 100;
        internal int position = -1;
        ColumnType type;
        TextAlignment align, headerAlign;

        internal GridEXColumn(string key)
        {
            this.key = caption = dataMember = key;
            HeaderStyle.Changed = Apply;
        }
        internal GridEXColumn(string key, Type type) : this(key) { Type = type; }

        // The DataGridView column that shows this one; made again when ColumnType changes.
        internal DataGridViewColumn Col
        {
            get
            {
                if (col == null)
                {
                    col = type == ColumnType.CheckBox || type == ColumnType.Text && Type == typeof(bool) ? new DataGridViewCheckBoxColumn()
                        : type == ColumnType.Button ? new DataGridViewButtonColumn { UseColumnTextForButtonValue = false }
                        : type == ColumnType.Link ? new DataGridViewLinkColumn() : (DataGridViewColumn)new DataGridViewTextBoxColumn();
                    col.Width = width;
                    Apply();
                }
                return col;
            }
        }

        void Apply()
        {
            if (col == null) return;
            col.Name = key;
            col.DataPropertyName = dataMember ?? "";
            col.HeaderText = caption;
            col.Visible = visible;
            col.ReadOnly = !selectable;
            col.SortMode = allowSort && type == ColumnType.Text ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
            col.DefaultCellStyle.Format = format;
            col.DefaultCellStyle.Alignment = GridEXFormatStyle.Align(align);
            col.DefaultCellStyle.WrapMode = wordWrap ? DataGridViewTriState.True : DataGridViewTriState.NotSet;
            col.HeaderCell.Style.Alignment = GridEXFormatStyle.Align(headerAlign);
            HeaderStyle.ApplyTo(col.HeaderCell.Style, null);
            if (col.DataGridView != null && position >= 0 && position < col.DataGridView.Columns.Count) col.DisplayIndex = position;
        }

        void Rebuild()
        {
            col = null;
            Table?.Grid?.ShowColumns();
        }

        public GridEXTable Table { get; internal set; }
        public string Key { get { return key; } set { key = value ?? ""; Apply(); } }
        public string Caption { get { return caption; } set { caption = value ?? ""; Apply(); } }
        internal string DataMember { get { return dataMember; } set { dataMember = value ?? ""; Apply(); } }
        public string FormatString { get { return format; } set { format = value ?? ""; Apply(); } }
        public bool Visible { get { return visible; } set { visible = value; Apply(); } }
        public int Width { get { return col != null ? col.Width : width; } set { width = Math.Max(value, 5); if (col != null) col.Width = width; } }
        public int Position { get { return position; } set { position = value; Apply(); } }
        public int Index => Table == null ? -1 : Table.Columns.ToList().IndexOf(this);
        public bool Selectable { get { return selectable; } set { selectable = value; Apply(); } }
        public bool WordWrap { get { return wordWrap; } set { wordWrap = value; Apply(); } }
        public bool AllowSort { get { return allowSort; } set { allowSort = value; Apply(); } }
        public TextAlignment TextAlignment { get { return align; } set { align = value; Apply(); } }
        public TextAlignment HeaderAlignment { get { return headerAlign; } set { headerAlign = value; Apply(); } }
        public ColumnType ColumnType { get { return type; } set { if (type != value) { type = value; Rebuild(); } } }
        public Type Type { get; set; } = typeof(string);
        /// <summary>
        /// FormatMode, AggregateFunction, FilterEditType, BoundMode, SelectableCells, AllowDrag,
        /// AllowGroup, AllowRemove and DropDown are only stored in this stub and nothing here reads
        /// them, whereas GridEX uses them for display, totals, filter editing and user actions.
        /// </summary>
        public FormatMode FormatMode { get; set; }
        public AggregateFunction AggregateFunction { get; set; }
        public FilterEditType FilterEditType { get; set; }
        public ColumnBoundMode BoundMode { get; set; }
        public SelectableCells SelectableCells { get; set; }
        public bool AllowDrag { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public InheritableBoolean AllowRemove { get; set; }
        public GridEXDropDown DropDown { get; set; }
        public SortIndicator SortIndicator
        {
            get { return sortIndicator; }
            // Only Ascending shows a glyph in this stub; Descending clears it as None does, unlike
            // GridEX, which shows a descending arrow.
            set { sortIndicator = value; Col.HeaderCell.SortGlyphDirection = value == SortIndicator.Ascending ? System.Windows.Forms.SortOrder.Ascending : System.Windows.Forms.SortOrder.None; }
        }
        SortIndicator sortIndicator;
        public bool ShowInFieldChooser { get; set; } = true;
        public object Tag { get; set; }
        public GridEXFormatStyle HeaderStyle { get; } = new GridEXFormatStyle();
        public Dictionary<object, string> ValueList { get; } = new Dictionary<object, string>();
        public bool HasValueList => ValueList.Count > 0;

        public GridEXGroup Group => Table?.Groups.FirstOrDefault(g => g.Column == this);
        public GridEXSortKey SortKey => Table?.SortKeys.FirstOrDefault(k => k.Column == this);
        public SortOrder SortOrder
        {
            get { return SortKey?.SortOrder ?? SortOrder.None; }
            set
            {
                var k = SortKey;
                if (k != null) Table.SortKeys.Remove(k);
                if (value != SortOrder.None) Table?.SortKeys.Add(new GridEXSortKey(this, value));
            }
        }

        public void AutoSize()
        {
            if (col?.DataGridView != null && col.Visible) col.DataGridView.AutoResizeColumn(col.Index, DataGridViewAutoSizeColumnMode.AllCells);
        }

        internal string Text(object value)
        {
            if (value == null || value == DBNull.Value) return "";
            string t;
            if (HasValueList && ValueList.TryGetValue(value, out t)) return t;
            return format != "" && value is IFormattable f ? f.ToString(format, CultureInfo.CurrentCulture) : Convert.ToString(value);
        }
    }

    // The grid that a column shows when it drops down.
    public class GridEXDropDown : GridEX { }

    public class GridEXSortKey
    {
        public GridEXSortKey(GridEXColumn column, SortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
        internal GridEXColumn Column { get; }
        public SortOrder SortOrder { get; set; } = SortOrder.Ascending;
    }

    public class GridEXGroup
    {
        public GridEXGroup(GridEXColumn column) { Column = column; }
        internal GridEXGroup(GridEXColumn column, SortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
        internal GridEXColumn Column { get; }
        public SortOrder SortOrder { get; set; } = SortOrder.Ascending;
    }

    // Conditions compare a column with a value (the callers use Equal only); added conditions join with AND.
    public class GridEXFilterCondition
    {
        readonly List<GridEXFilterCondition> conditions = new List<GridEXFilterCondition>();

        public GridEXFilterCondition() { }
        /// <summary>
        /// The conditionOperator argument is ignored in this stub, so every condition is an
        /// equality test on the values' invariant-culture strings, unlike GridEX, which applies the
        /// operator given.
        /// </summary>
        public GridEXFilterCondition(GridEXColumn column, ConditionOperator conditionOperator, object value1)
        {
            this.column = column; this.value1 = value1;
        }

        GridEXColumn column;
        readonly object value1;

        public void AddCondition(GridEXFilterCondition condition) { conditions.Add(condition); }
        public void Clear() { conditions.Clear(); column = null; }

        // The DataView row filter of this condition.
        internal string Expression()
        {
            var parts = conditions.Select(c => c.Expression()).Where(e => e != "").ToList();
            if (column != null && column.DataMember != "")
                parts.Insert(0, "Convert([" + column.DataMember.Replace("]", "\\]") + "], 'System.String') = '" + Convert.ToString(value1, CultureInfo.InvariantCulture).Replace("'", "''") + "'");
            return parts.Count == 0 ? "" : "(" + string.Join(") AND (", parts) + ")";
        }

        internal bool Matches(GridEXRow row)
        {
            return conditions.All(c => c.Matches(row))
                && (column == null || Convert.ToString(row.Cells[column]?.Value, CultureInfo.InvariantCulture) == Convert.ToString(value1, CultureInfo.InvariantCulture));
        }
    }

    public class GridEXFormatCondition : GridEXFilterCondition
    {
        /// <summary>
        /// As in the base class, the operator is dropped, so a format condition here matches only
        /// equal values, whereas GridEX honours the operator.
        /// </summary>
        public GridEXFormatCondition(GridEXColumn column, ConditionOperator conditionOperator, object value1) : base(column, conditionOperator, value1) { }
        public GridEXFormatStyle FormatStyle { get; set; } = new GridEXFormatStyle();
    }

    public class GridEXFormatStyle
    {
        Color back = Color.Empty, fore = Color.Empty;
        float size;
        TriState? bold, underline;
        TextAlignment align;
        Font made, madeFrom;
        internal Action Changed;

        void C() { madeFrom = null; Changed?.Invoke(); }
        public Color BackColor { get { return back; } set { back = value; C(); } }
        public Color ForeColor { get { return fore; } set { fore = value; C(); } }
        public float FontSize { get { return size; } set { size = value; C(); } }
        public TriState FontBold { get { return bold ?? TriState.False; } set { bold = value; C(); } }
        public TriState FontUnderline { get { return underline ?? TriState.False; } set { underline = value; C(); } }
        public TextAlignment TextAlignment { get { return align; } set { align = value; C(); } }
        /// <summary>
        /// The gradient mode is only stored in this stub: ApplyTo never uses it, so no gradient is
        /// drawn as GridEX would.
        /// </summary>
        public BackgroundGradientMode BackgroundGradientMode { get; set; }

        internal static DataGridViewContentAlignment Align(TextAlignment a)
        {
            return a == TextAlignment.Near ? DataGridViewContentAlignment.MiddleLeft : a == TextAlignment.Center ? DataGridViewContentAlignment.MiddleCenter
                : a == TextAlignment.Far ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.NotSet;
        }

        internal void ApplyTo(DataGridViewCellStyle s, Font baseFont)
        {
            if (!back.IsEmpty) s.BackColor = back;
            if (!fore.IsEmpty) s.ForeColor = fore;
            if (align != TextAlignment.General) s.Alignment = Align(align);
            Font f = s.Font ?? baseFont;
            if (f != null && (size > 0 || bold.HasValue || underline.HasValue))
            {
                var st = f.Style;
                if (bold.HasValue) st = bold == TriState.True ? st | FontStyle.Bold : st & ~FontStyle.Bold;
                if (underline.HasValue) st = underline == TriState.True ? st | FontStyle.Underline : st & ~FontStyle.Underline;
                if (madeFrom != f) { madeFrom = f; made = new Font(f.FontFamily, size > 0 ? size : f.Size, st); }
                s.Font = made;
            }
        }
    }
}
