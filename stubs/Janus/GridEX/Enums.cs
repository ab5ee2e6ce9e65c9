// Stands in for the Janus controls (Janus.Windows.GridEX): the grid's enumerations.
namespace Janus.Windows.GridEX
{
    public enum InheritableBoolean { Default, True, False }
    public enum TriState { Empty, True, False }
    public enum TextAlignment { Empty, Near, Center, Far }
    public enum ImageHorizontalAlignment { Empty, Near, Center, Far }
    public enum HideSelection { Highlight, HighlightInactive, HideSelection }
    public enum TabKeyBehavior { ControlNavigation, ColumnNavigation }
    public enum EnterKeyBehavior { None, NextCell, ControlNavigation }
    public enum VisualStyle { Standard, Office2003, Office2007, VS2005 }
    public enum ButtonAppearance { Regular, Borderless, Flat }
    public enum SortOrder { None, Ascending, Descending }
    public enum RowType { Record, NewRecord, GroupHeader, GroupFooter, FilterRow, TotalRow }
    public enum GroupRowVisualStyle { UseControlStyle, UseRowStyle, Outlook, Outlook2003, Office2003, Office2007, Formatted }
    public enum GroupMode { Default, Expanded, Collapsed }
    public enum FilterMode { None, Automatic, Manual }
    public enum FilterEditType { Default, NoEdit, TextBox, Combo, DropDownList, CheckBox, CalendarCombo }
    public enum ColumnType { Text, CheckBox, Link, Image, ImageAndText }
    public enum EditType { Default, NoEdit, TextBox, CheckBox, Combo, DropDownList, Custom }
    public enum ConditionOperator { Equal, NotEqual, GreaterThan, GreaterThanOrEqualTo, LessThan, LessThanOrEqualTo, Contains, NotContains, BeginsWith, IsEmpty, NotIsEmpty }
}

namespace Janus.Windows.GridEX.EditControls
{
    public enum EditButtonStyle { NoButton, Ellipsis, DropDown, Image, TextButton }
}
