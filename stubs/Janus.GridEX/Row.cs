// Stand-in for the Janus GridEX control (not the maker's code): written from this program's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;

namespace Janus.Windows.GridEX
{
    public class GridEXRow
    {
        readonly GridEX grid;
        internal readonly object item;
        internal readonly Dictionary<string, object> unbound = new Dictionary<string, object>();
        internal readonly Dictionary<string, string> texts = new Dictionary<string, string>();
        internal bool loaded;

        internal GridEXRow(GridEX grid, GridEXTable table, object item)
        {
            this.grid = grid; Table = table; this.item = item;
            Cells = new GridEXCellCollection(this);
        }

        public GridEXTable Table { get; }
        public GridEXCellCollection Cells { get; }
        public object DataRow => item;
        public int Position { get; internal set; }
        public RowType RowType { get; internal set; } = RowType.Record;
        /// <summary>
        /// Parent is always null in this stub, unlike GridEX, where a row in a child table or under
        /// a group gives its parent row.
        /// </summary>
        public GridEXRow Parent => null;
        public bool Selected => grid != null && Position >= 0 && Position < grid.Rows.Count && grid.Rows[Position].Selected;
        public GridEXFormatStyle RowStyle { get { return style; } set { style = value; Refresh(); } }
        GridEXFormatStyle style;

        public void BeginEdit() { (item as IEditableObject)?.BeginEdit(); }
        public void EndEdit() { (item as IEditableObject)?.EndEdit(); Refresh(); }
        public void CancelEdit() { (item as IEditableObject)?.CancelEdit(); Refresh(); }

        public void Delete()
        {
            if (item is DataRowView v) v.Delete();
            else if (grid?.List != null && Position >= 0) grid.List.RemoveAt(Position);
        }

        internal void Refresh() { grid?.RefreshRow(this); }

        PropertyDescriptor Prop(GridEXColumn c)
        {
            return item == null || c.DataMember == "" ? null : TypeDescriptor.GetProperties(item)[c.DataMember];
        }

        internal object Get(GridEXColumn c)
        {
            var p = Prop(c);
            if (p != null) return p.GetValue(item);
            object v;
            return unbound.TryGetValue(c.Key, out v) ? v : null;
        }

        internal void Set(GridEXColumn c, object value)
        {
            var p = Prop(c);
            if (p == null) unbound[c.Key] = value;
            else
            {
                if (value == null && item is DataRowView) value = DBNull.Value;
                if (value != null && value != DBNull.Value && !p.PropertyType.IsInstanceOfType(value))
                {
                    var t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                    if (t != typeof(object)) value = t == typeof(Guid) ? new Guid(value.ToString()) : Convert.ChangeType(value, t);
                }
                p.SetValue(item, value);
            }
            texts.Remove(c.Key);
            Refresh();
        }
    }

    public class GridEXCellCollection : IEnumerable<GridEXCell>
    {
        readonly GridEXRow row;
        internal GridEXCellCollection(GridEXRow row) { this.row = row; }

        public GridEXCell this[string key] { get { var c = row.Table?.Columns[key]; return c == null ? null : new GridEXCell(row, c); } }
        public GridEXCell this[int index] => new GridEXCell(row, row.Table.Columns[index]);
        public GridEXCell this[GridEXColumn column] => column == null ? null : new GridEXCell(row, column);

        public IEnumerator<GridEXCell> GetEnumerator() => (row.Table?.Columns ?? Enumerable.Empty<GridEXColumn>()).Select(c => new GridEXCell(row, c)).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class GridEXCell
    {
        internal GridEXCell(GridEXRow row, GridEXColumn column) { Row = row; Column = column; }
        internal GridEXRow Row { get; }
        public GridEXColumn Column { get; }
        public object Value { get { return Row.Get(Column); } set { Row.Set(Column, value); } }

        // Text shown in the cell; setting it changes what is shown, not the value.
        public string Text
        {
            get { string t; return Row.texts.TryGetValue(Column.Key, out t) ? t : Column.Text(Value); }
            set { Row.texts[Column.Key] = value; Row.Refresh(); }
        }
    }

    public class GridEXSelectedItem
    {
        readonly GridEXRow row;
        internal GridEXSelectedItem(GridEXRow row) { this.row = row; }
        public GridEXRow GetRow() => row;
        public RowType RowType => row.RowType;
        public GridEXTable Table => row.Table;
        internal int Position => row.Position;
    }

    public class RowActionEventArgs : EventArgs
    {
        internal RowActionEventArgs(GridEXRow row) { Row = row; }
        internal GridEXRow Row { get; }
    }

    public class ColumnActionEventArgs : EventArgs
    {
        internal ColumnActionEventArgs(GridEXColumn column) { Column = column; }
        public GridEXColumn Column { get; }
    }

    public class RowLoadEventArgs : EventArgs
    {
        internal RowLoadEventArgs(GridEXRow row) { Row = row; }
        public GridEXRow Row { get; }
    }

    public class SizingColumnEventArgs : EventArgs
    {
        internal SizingColumnEventArgs(GridEXColumn column) { Column = column; }
        internal GridEXColumn Column { get; }
    }

    public class DropDownHideEventArgs : EventArgs
    {
        internal DropDownHideEventArgs(GridEXColumn column) { Column = column; }
        public GridEXColumn Column { get; }
    }

    public delegate void RowActionEventHandler(object sender, RowActionEventArgs e);
    public delegate void ColumnActionEventHandler(object sender, ColumnActionEventArgs e);
    public delegate void RowLoadEventHandler(object sender, RowLoadEventArgs e);
    public delegate void SizingColumnEventHandler(object sender, SizingColumnEventArgs e);
}
