// Stands in for the Janus controls (Janus.Windows.UI): shared look enumerations.
namespace Janus.Windows.UI
{
    public enum VisualStyle { Standard, Office2003, Office2007, VS2005 }
    public enum Appearance { Normal, Flat, FlatBorderless }
}
