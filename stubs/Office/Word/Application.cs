// Stand-in for Word's application object (Microsoft.Office.Interop.Word.Application / ApplicationClass).
namespace Microsoft.Office.Interop.Word
{
    public class Application
    {
        public Documents Documents { get; } = new Documents();

        // Closes the documents still open, unsaved.
        public void Quit()
        {
            Documents.CloseAll();
        }
    }

    // The creatable class behind Application, as in the interop assembly.
    public class ApplicationClass : Application
    {
    }
}
