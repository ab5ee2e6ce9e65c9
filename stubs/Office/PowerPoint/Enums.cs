// Stand-in for PowerPoint's enumerations (Microsoft.Office.Interop.PowerPoint PpSlideLayout, PpSaveAsFileType).
namespace Microsoft.Office.Interop.PowerPoint
{
    public enum PpSlideLayout
    {
        ppLayoutBlank = 12
    }

    public enum PpSaveAsFileType
    {
        ppSaveAsDefault = 11
    }
}
