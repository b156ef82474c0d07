// Stand-in for the Janus GridEX control (not the maker's code): written from this program's callers.
namespace Janus.Windows.GridEX
{
    public enum InheritableBoolean { Default, False, True }
    public enum TriState { False, True }
    public enum FilterMode { None, Automatic, Manual, Advanced, Default }
    public enum GroupTotals { Never, Always, Auto, Automatic, BasedOnTotal, Group, Off, ShowAlways, StandardInGroupCaption, VisibleGroup, Yes }
    public enum TextAlignment { General, Near, Center, Far }
    public enum RowType { Record, TotalRow, FilterRow }
    public enum VisualStyle { Office2003, Office2007, Office2010, VS2005 }
    public enum Office2007ColorScheme { Custom }
    public enum ColumnAutoSizeMode { None, AllCells, AllCellsAndHeader, AllCellsInDataSource, AllColumns, AllRecords, AllRows, DataAllRowsAndHeader, DataAndHeader, DataBound, DataSource, DataSourceAndDisplayMemory, DataSourceAndDisplayText, DataWidth, DataWithCaption, DataWithHeader, DataWithoutHeader, DiplayedCellsAndHeader, DisplayCellsAndHeader, DisplayHeader, DisplayedCells, DisplayedCellsAndHeader, DisplayedDataAndHeader }
    public enum FormatMode { Automatic, Always, Custom, FormatString, Inherited, Numeric, UseControlRegionalOptions, UseIAppliesFormatInterface, UseIFormattable, UseIfAttached, UseIfAvailable, UseIndependentFormatString, UseIndex, UseIndexSpecifiedInFormatString, UseIndicatorFormatString, UseIndividualColumnFormatString, UseIndividualColumnFormatStrings, UseIndividualCulture, UsePredefinedFormatter, UseStringFormat }
    public enum ColumnType { Text, CheckBox, Button, Link }
    public enum SelectionMode { SingleSelection, MultipleSelection }
    public enum SelectableCells { All, EntireColumn, None, SingleCell, SingleRow }
    public enum SortOrder { None, Ascending, Descending }
    public enum SortIndicator { None, Ascending }
    public enum EnterKeyBehavior { Default, None, NextCell, NextControl, MoveToNextControl }
    public enum HideSelection { Highlight, HighlightInactive }
    public enum IncrementalSearchMode { AllCharacters }
    public enum BackgroundGradientMode { Solid, Horizontal }
    public enum CellLayoutMode { Default, UseColumnSets }
    public enum FilterRowButtonStyle { ConditionOperatorDropDown }
    public enum View { TableView }
    public enum AggregateFunction { None, Sum, Count, ValueCount, Average, Max, Min }
    public enum FilterEditType { NoEdit, Combo }
    public enum GridArea { None, ColumnHeader, OneRow, MultipleRows }
    public enum RowHeaderContent { AutoSizeColumn, CurrentRowAndRecordNumbers }
    public enum ColumnBoundMode { Bound }
}
namespace Janus.Windows.GridEX.Export
{
    public enum ExportMode { AllRows }
}
namespace Janus.Data
{
    public enum ConditionOperator { Equal }
}
