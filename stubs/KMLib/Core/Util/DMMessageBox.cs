// Stand-in for the maker's core library (VALNEVIK.KM.Lib.Core.Util): Document Manager message boxes.
using System.Windows.Forms;

namespace VALNEVIK.KM.Lib.Core.Util
{
    public static class DMMessageBox
    {
        private const string CAPTION = "Document Manager";

        public static DialogResult ShowMessage(string message)
        {
            return MessageBox.Show(message, CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static DialogResult ShowWarningMessage(string message)
        {
            return MessageBox.Show(message, CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static DialogResult ShowWarningMessage(IWin32Window owner, string message)
        {
            return MessageBox.Show(owner, message, CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static DialogResult ShowErrorMessage(string message)
        {
            return MessageBox.Show(message, CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static DialogResult ShowErrorMessage(IWin32Window owner, string message)
        {
            return MessageBox.Show(owner, message, CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static DialogResult ShowYesNoMessage(string message)
        {
            return MessageBox.Show(message, CAPTION, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        public static DialogResult ShowYesNoMessage(IWin32Window owner, string message)
        {
            return MessageBox.Show(owner, message, CAPTION, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }
    }
}
