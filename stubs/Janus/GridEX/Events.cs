// Stands in for the Janus controls (Janus.Windows.GridEX): the grid's event arguments and handlers.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{
    public class RowLoadEventArgs : EventArgs
    {
        public RowLoadEventArgs(GridEXRow row) { Row = row; }
        public GridEXRow Row { get; private set; }
    }
    public delegate void RowLoadEventHandler(object sender, RowLoadEventArgs e);

    public class RowActionEventArgs : EventArgs
    {
        public RowActionEventArgs(GridEXRow row) { Row = row; }
        public GridEXRow Row { get; private set; }
    }
    public delegate void RowActionEventHandler(object sender, RowActionEventArgs e);

    public class RowActionCancelEventArgs : CancelEventArgs
    {
        public RowActionCancelEventArgs(GridEXRow row) { Row = row; }
        public GridEXRow Row { get; private set; }
    }
    public delegate void RowActionCancelEventHandler(object sender, RowActionCancelEventArgs e);

    public class ColumnActionEventArgs : EventArgs
    {
        public ColumnActionEventArgs(GridEXColumn column) { Column = column; }
        public GridEXColumn Column { get; private set; }
    }
    public delegate void ColumnActionEventHandler(object sender, ColumnActionEventArgs e);

    public class EditingCellEventArgs : CancelEventArgs
    {
        public EditingCellEventArgs(GridEXColumn column, object value) { Column = column; Value = value; }
        public GridEXColumn Column { get; private set; }
        public object Value { get; private set; }
    }
    public delegate void EditingCellEventHandler(object sender, EditingCellEventArgs e);

    public class InitCustomEditEventArgs : EventArgs
    {
        public InitCustomEditEventArgs(GridEXRow row, GridEXColumn column, object value) { Row = row; Column = column; Value = value; }
        public GridEXRow Row { get; private set; }
        public GridEXColumn Column { get; private set; }
        public object Value { get; private set; }
        public Control EditControl { get; set; }
    }
    public delegate void InitCustomEditEventHandler(object sender, InitCustomEditEventArgs e);

    public class EndCustomEditEventArgs : EventArgs
    {
        public EndCustomEditEventArgs(GridEXRow row, GridEXColumn column, object value, Control editControl)
        {
            Row = row; Column = column; Value = value; EditControl = editControl;
        }
        public GridEXRow Row { get; private set; }
        public GridEXColumn Column { get; private set; }
        public Control EditControl { get; private set; }
        public object Value { get; set; }
        public bool DataChanged { get; set; }
    }
    public delegate void EndCustomEditEventHandler(object sender, EndCustomEditEventArgs e);
}
