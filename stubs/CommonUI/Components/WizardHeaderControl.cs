// Stand-in for the maker's UI library (VALNEVIK.KM.UI.CommonUI.Components): the heading of a wizard page (caption and description).
using System.Drawing;
using System.Windows.Forms;

namespace VALNEVIK.KM.UI.CommonUI.Components
{
    public class WizardHeaderControl : UserControl
    {
        private readonly Label _caption = new Label { Dock = DockStyle.Top, Height = 22, Padding = new Padding(8, 4, 0, 0) };
        private readonly Label _description = new Label { Dock = DockStyle.Fill, Padding = new Padding(20, 2, 0, 0) };

        public WizardHeaderControl()
        {
            BackColor = Color.White;
            Height = 60;
            _caption.Font = new Font(Font, FontStyle.Bold);
            Controls.Add(_description);
            Controls.Add(_caption);
        }

        public string Caption
        {
            get { return _caption.Text; }
            set { _caption.Text = value; }
        }

        public string Description
        {
            get { return _description.Text; }
            set { _description.Text = value; }
        }
    }
}
