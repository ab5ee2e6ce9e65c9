// Stand-in for the maker's framework controls (VALNEVIK.AF.Core.CommonControls): the settings of its grid and editors.
namespace VALNEVIK.AF.Core.CommonControls
{
    public enum VALNEVIKGridInheritableBoolean { Default, True, False }
    public enum VALNEVIKGridTriState { Empty, True, False }
    public enum VALNEVIKGridColumnType { Default, Text, TextBox, Number, Bool, Boolean, Image, Icon, IconText, Link, Select }
    public enum VALNEVIKGridColumnAutoSizeMode { Default, DataCellsWithHeaders, DisplayedCellsAndHeaders, DisplayedCellsHeader }
    // Record is the same row kind as DataRow (callers test either for a data row).
    public enum VALNEVIKGridRowType { DataRow, Record = DataRow, GroupRow }
    public enum VALNEVIKGridTextAlignment { Near, Center, Far }
    public enum VALNEVIKConditionOperator { Equal, NotEqual, GreaterThanEqual, GreaterThanOrEqualTo, LessThanEqual, LessThanOrEqualTo }
    public enum VALNEVIKLogicalOperator { And, Or }
    public enum VALNEVIKFilterEditType { Default, DropDownList, DropDownCheckList }
    public enum VALNEVIKGridEditTarget { Default, Cell, InPlaceForm }
    public enum VALNEVIKGridEditType { Default, NoEdit }
    public enum VALNEVIKGridBoundMode { Bound, Unbound }
    public enum VALNEVIKGridCellSelectionMode { Current, SingleCell }
    public enum VALNEVIKGridCellToolTip { ShowCurrentCellValue, UseCellToolTipText }
    public enum VALNEVIKGridEnterKeyBehavior { None, NextCell }
    public enum VALNEVIKGridFocusCellDisplayMode { CurrentCellOnly, UseFocusCellFormatStyle, UseSelectedFormatStyle }
    public enum VALNEVIKGridGroupMode { Collapsed, Expandable }
    public enum VALNEVIKGridGroupTotals { Auto, Never }
    public enum VALNEVIKGridHideSelection { None, HighlightInactive }
    public enum VALNEVIKGridIncrementalSearchMode { None, AllCharacters }
    public enum VALNEVIKGridInvalidValueAction { RestoreEditValue, DiscardChanges }
    public enum VALNEVIKGridLines { Default, Horizontal }
    public enum VALNEVIKGridRowCheckStateBehavior { CheckCurrentRow, CheckSelectedRows, ParentChildLinked }
    public enum VALNEVIKGridScrollBars { Auto, Automatic }
    public enum VALNEVIKGridSelectionMode { One, SingleSelection }
    public enum VALNEVIKGridTabKeyBehavior { ControlNavigation, NextCell, CellControlsNavigation }
    public enum VALNEVIKGridTotalRowPosition { BottomOfTable, BottomFixed, BottomScrollable }
    public enum VALNEVIKGridUpdateMode { LostFocus, RowUpdate }
    public enum VALNEVIKGridView { TableView, DetailView }
    public enum VALNEVIKCalendarComboDateFormat { ShortDate, Short }
    public enum VALNEVIKCalendarComboEditStyle { Default, Free, System }
    public enum VALNEVIKDatePortion { None, Date }
    public enum VALNEVIKHoverMode { Highlight }
    public enum VALNEVIKComboStyle { DropDown, DropDownList }
    public enum VALNEVIKEditBoxInputType { Text, Integer }
}
