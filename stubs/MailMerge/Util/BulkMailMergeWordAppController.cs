// Stand-in for the maker's mail merge library (VALNEVIK.KM.MailMerge.Util): keeps one Word application for a run of merges.
using Word = Microsoft.Office.Interop.Word;

namespace VALNEVIK.KM.MailMerge.Util
{
    public class BulkMailMergeWordAppController
    {
        private Word.Application _wordApp;

        public void LaunchWordApp()
        {
            if (_wordApp == null)
            {
                _wordApp = new Word.ApplicationClass();
            }
        }

        public void ReleaseWordApp()
        {
            if (_wordApp != null)
            {
                _wordApp.Quit();
            }
            _wordApp = null;
        }
    }
}
