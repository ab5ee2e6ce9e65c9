// Stands in for the Janus controls (Janus.Windows.CalendarCombo): a date picker on DateTimePicker.
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.CalendarCombo
{
    public enum VisualStyle { Standard, Office2003, Office2007, VS2005 }

    public class CalendarCombo : DateTimePicker
    {
        public CalendarCombo() { Format = DateTimePickerFormat.Short; DropDownCalendar = new DropDownCalendar(); }
        public VisualStyle VisualStyle { get; set; }
        // Settings of the drop-down month calendar; DateTimePicker draws its own.
        public DropDownCalendar DropDownCalendar { get; private set; }
    }

    public class DropDownCalendar
    {
        public System.DateTime FirstMonth { get; set; }
        public Point Location { get; set; }
        public string Name { get; set; }
        public Size Size { get; set; }
        public int TabIndex { get; set; }
        public VisualStyle VisualStyle { get; set; }
    }
}
