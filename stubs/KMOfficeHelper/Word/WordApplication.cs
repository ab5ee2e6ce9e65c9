// Stand-in for the maker's Office helper library (VALNEVIK.KM.OfficeHelper.Word): creates Word documents through Word.
namespace VALNEVIK.KM.OfficeHelper.Word
{
    public static class WordApplication
    {
        // Creates a blank document saved as fileName; fileName comes back with the extension Word gave it.
        public static void CreateBlankWordDocument(ref string fileName)
        {
            Microsoft.Office.Interop.Word.Application app = new Microsoft.Office.Interop.Word.ApplicationClass();
            try
            {
                Microsoft.Office.Interop.Word.Document doc = app.Documents.Add();
                doc.SaveAs2(fileName);
                fileName = doc.FullName;
                doc.Close();
            }
            finally
            {
                app.Quit();
            }
        }
    }
}
