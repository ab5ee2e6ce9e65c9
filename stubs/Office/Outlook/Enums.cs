// Stand-in for Outlook's enumerations (Microsoft.Office.Interop.Outlook OlItemType, OlBodyFormat, OlSaveAsType, OlInspectorClose).
namespace Microsoft.Office.Interop.Outlook
{
    public enum OlItemType
    {
        olMailItem = 0
    }

    public enum OlBodyFormat
    {
        olFormatHTML = 2
    }

    public enum OlSaveAsType
    {
        olMSG = 3
    }

    public enum OlInspectorClose
    {
        olDiscard = 1
    }
}
