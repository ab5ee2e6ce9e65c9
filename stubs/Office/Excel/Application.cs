// Stand-in for Excel's application object (Microsoft.Office.Interop.Excel.Application / ApplicationClass).
namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public Application()
        {
            Workbooks = new Workbooks(this);
        }

        public string Version { get { return "16.0"; } }
        public Workbooks Workbooks { get; private set; }
        public XlFileFormat DefaultSaveFormat { get; set; } = XlFileFormat.xlOpenXMLWorkbook;
        public bool EnableEvents { get; set; } = true;
        public bool AskToUpdateLinks { get; set; } = true;
    }

    // The creatable class behind Application, as in the interop assembly.
    public class ApplicationClass : Application
    {
    }
}
