// Stand-in for Word documents (Microsoft.Office.Interop.Word.Documents, Document): a new document's text, saved as a file where asked.
using System.Collections.Generic;
using System.IO;

namespace Microsoft.Office.Interop.Word
{
    public class Documents
    {
        private readonly List<Document> _open = new List<Document>();
        private int _newCount;

        // A new blank document.
        public Document Add()
        {
            _newCount++;
            Document doc = new Document(this, "Document" + _newCount);
            _open.Add(doc);
            return doc;
        }

        internal void Remove(Document doc)
        {
            _open.Remove(doc);
        }

        internal void CloseAll()
        {
            _open.Clear();
        }
    }

    public class Document
    {
        private readonly Documents _owner;

        internal Document(Documents owner, string fullName)
        {
            _owner = owner;
            FullName = fullName;
        }

        public string FullName { get; private set; }

        // Writes the document to FileName (a blank document has no text); ".docx" is added when it has no extension.
        public void SaveAs2(object FileName)
        {
            string fileName = Path.GetFullPath((string)FileName);
            if (Path.GetExtension(fileName) == string.Empty)
            {
                fileName += ".docx";
            }
            File.WriteAllText(fileName, string.Empty);
            FullName = fileName;
        }

        public void Close()
        {
            _owner.Remove(this);
        }
    }
}
