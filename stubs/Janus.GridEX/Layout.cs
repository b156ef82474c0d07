// Stand-in for the Janus GridEX control (not the maker's code): written from this program's callers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Janus.Windows.GridEX
{
    // A layout is the root table (columns, sort keys, groups, child tables) written as XML.
    public class GridEXLayout
    {
        internal GridEX grid;
        public string LayoutString { get; set; } = "";
        public object Tag { get; set; }
        public GridEXLayoutCollection ChildLayouts { get; } = new GridEXLayoutCollection();

        public void Update() { if (grid != null) LayoutString = Save(grid.RootTable); }

        /// <summary>
        /// Only the table structure is written here: columns, sort keys, groups and child tables.
        /// Unlike a GridEX layout, which also carries grid settings and format styles, the grid's
        /// own settings are not saved, so loading a layout restores only its tables.
        /// </summary>
        internal static string Save(GridEXTable t) => t == null ? "" : new XElement("GridEXLayout", Table(t)).ToString();

        static XElement Table(GridEXTable t) => new XElement("Table", new XAttribute("Key", t.Key), new XAttribute("DataMember", t.DataMember),
            t.Columns.Select(c => new XElement("Column", new XAttribute("Key", c.Key), new XAttribute("Caption", c.Caption), new XAttribute("DataMember", c.DataMember),
                new XAttribute("Type", c.Type.FullName), new XAttribute("ColumnType", c.ColumnType), new XAttribute("Visible", c.Visible), new XAttribute("Width", c.Width),
                new XAttribute("Position", c.Position), new XAttribute("FormatString", c.FormatString), new XAttribute("TextAlignment", c.TextAlignment),
                new XAttribute("AggregateFunction", c.AggregateFunction))),
            t.SortKeys.Where(k => k.Column != null).Select(k => new XElement("SortKey", new XAttribute("Column", k.Column.Key), new XAttribute("Order", k.SortOrder))),
            t.Groups.Where(g => g.Column != null).Select(g => new XElement("Group", new XAttribute("Column", g.Column.Key), new XAttribute("Order", g.SortOrder))),
            t.ChildTables.Select(Table));

        // The table a layout string describes, or null when the string is empty or not a layout.
        internal static GridEXTable Load(string s)
        {
            if (string.IsNullOrWhiteSpace(s)) return null;
            try
            {
                var e = XElement.Parse(s).Element("Table");
                return e == null ? null : Table(e);
            }
            catch (Exception) { return null; }
        }

        static GridEXTable Table(XElement e)
        {
            var t = new GridEXTable { Key = (string)e.Attribute("Key"), DataMember = (string)e.Attribute("DataMember") };
            foreach (var c in e.Elements("Column"))
                t.Columns.Add(new GridEXColumn((string)c.Attribute("Key"), Type.GetType((string)c.Attribute("Type")) ?? typeof(string))
                {
                    Caption = (string)c.Attribute("Caption"), DataMember = (string)c.Attribute("DataMember"), Visible = (bool)c.Attribute("Visible"),
                    ColumnType = E<ColumnType>(c, "ColumnType"), Width = (int)c.Attribute("Width"), Position = (int)c.Attribute("Position"),
                    FormatString = (string)c.Attribute("FormatString"), TextAlignment = E<TextAlignment>(c, "TextAlignment"), AggregateFunction = E<AggregateFunction>(c, "AggregateFunction")
                });
            foreach (var k in e.Elements("SortKey")) t.SortKeys.Add(new GridEXSortKey(t.Columns[(string)k.Attribute("Column")], E<SortOrder>(k, "Order")));
            foreach (var g in e.Elements("Group")) t.Groups.Add(new GridEXGroup(t.Columns[(string)g.Attribute("Column")], E<SortOrder>(g, "Order")));
            foreach (var c in e.Elements("Table")) t.ChildTables.Add(Table(c));
            return t;
        }

        static T E<T>(XElement e, string name) where T : struct => (T)Enum.Parse(typeof(T), (string)e.Attribute(name));
    }

    public class GridEXLayoutCollection : List<GridEXLayout> { }
}
