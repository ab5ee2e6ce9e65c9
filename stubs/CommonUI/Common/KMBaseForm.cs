// Stand-in for the maker's UI library (VALNEVIK.KM.UI.CommonUI.Common): the base form of the screens, with help context and error display.
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using VALNEVIK.KM.Lib.Core.Util;

namespace VALNEVIK.KM.UI.CommonUI.Common
{
    public class KMBaseForm : Form
    {
        /// <summary>Help topic of the screen, shown on F1 through the host.</summary>
        protected string _helpContext = string.Empty;

        private readonly ErrorProvider _errorProvider = new ErrorProvider();

        public KMBaseForm()
        {
            KeyPreview = true;
            _errorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
        }

        public string HelpContext
        {
            get { return _helpContext; }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1 && !string.IsNullOrEmpty(_helpContext) && VALNEVIK.CSS.CssContext.Instance.Host != null)
            {
                VALNEVIK.CSS.CssContext.Instance.Host.ShowHelpWindowForTag(_helpContext);
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }

        /// <summary>Marks each error at the control it names; errors naming no control are shown in a message (an empty one in none).</summary>
        public void DisplayErrors(ErrorCollection errors)
        {
            StringBuilder unplaced = new StringBuilder();
            foreach (Error error in errors)
            {
                Control[] found = string.IsNullOrEmpty(error.Field) ? new Control[0] : Controls.Find(error.Field, true);
                if (found.Length > 0)
                {
                    _errorProvider.SetError(found[0], error.Message);
                    // Mono adds the error icon behind the control's siblings; it is shown in front of them.
                    foreach (Control icon in found[0].Parent.Controls.Cast<Control>().Where(c => c.GetType().DeclaringType == typeof(ErrorProvider)).ToList())
                    {
                        icon.BringToFront();
                    }
                }
                else if (!string.IsNullOrEmpty(error.Message))
                {
                    unplaced.AppendLine(error.Message);
                }
            }
            if (unplaced.Length > 0)
            {
                DMMessageBox.ShowErrorMessage(this, unplaced.ToString());
            }
        }

        public void ResetAllErrors()
        {
            _errorProvider.Clear();
        }
    }
}
