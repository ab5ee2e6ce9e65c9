// Stand-in for Excel's enumerations (Microsoft.Office.Interop.Excel XlFileFormat, XlSaveAsAccessMode, XlSaveAction).
namespace Microsoft.Office.Interop.Excel
{
    public enum XlFileFormat
    {
        xlOpenXMLWorkbook = 51,
        xlOpenXMLWorkbookMacroEnabled = 52
    }

    public enum XlSaveAsAccessMode
    {
        xlNoChange = 1
    }

    public enum XlSaveAction
    {
        xlSaveChanges = 1
    }
}
