// Stand-in for the maker's UI library (VALNEVIK.KM.UI.CommonUI.Components): a drop-down of the e-mail templates
// (Outlook .oft files) found in the user's template folder, headed by "<None>", with a browse button.
using System;
using System.IO;
using System.Windows.Forms;

namespace VALNEVIK.KM.UI.CommonUI.Components
{
    public class EmailTemplatesBrowseControl : UserControl
    {
        private const string NoneEntry = "<None>";

        private readonly ComboBox _combo = new ComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly Button _button = new Button { Dock = DockStyle.Right, Width = 24, Text = "..." };

        public event EventHandler OnButtonClick;
        public event EventHandler SelectedIndexChanged;

        public EmailTemplatesBrowseControl()
        {
            Height = 21;
            Controls.Add(_combo);
            Controls.Add(_button);
            _button.Click += delegate(object sender, EventArgs e) { if (OnButtonClick != null) OnButtonClick(this, e); };
            _combo.SelectedIndexChanged += delegate(object sender, EventArgs e) { if (SelectedIndexChanged != null) SelectedIndexChanged(this, e); };
        }

        /// <summary>The templates are listed once the control is created, after the form has set its list empty.</summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            LoadTemplates(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Path.Combine("Microsoft", "Templates")));
        }

        /// <summary>Lists "&lt;None&gt;" and the template files of the folder (path as value, name as text).</summary>
        private void LoadTemplates(string folder)
        {
            _combo.DataSource = null;
            _combo.Items.Clear();
            _combo.Items.Add(NoneEntry);
            if (Directory.Exists(folder))
            {
                foreach (string file in Directory.GetFiles(folder, "*.oft"))
                {
                    _combo.Items.Add(new TemplateItem(file));
                }
            }
            _combo.SelectedIndex = 0;
        }

        public override string Text
        {
            get { return _combo.Text; }
            set { _combo.Text = value; }
        }

        public object DataSource
        {
            get { return _combo.DataSource; }
            set { _combo.DataSource = value; }
        }

        public string DisplayMember
        {
            get { return _combo.DisplayMember; }
            set { _combo.DisplayMember = value; }
        }

        public string ValueMember
        {
            get { return _combo.ValueMember; }
            set { _combo.ValueMember = value; }
        }

        public int SelectedIndex
        {
            get { return _combo.SelectedIndex; }
            set { if (value < _combo.Items.Count) _combo.SelectedIndex = value; }
        }

        public object SelectedItem
        {
            get { return _combo.SelectedItem; }
            set { _combo.SelectedItem = value; }
        }

        /// <summary>The chosen template's file path (null for "&lt;None&gt;"), or the bound value.</summary>
        public object SelectedValue
        {
            get
            {
                TemplateItem item = _combo.SelectedItem as TemplateItem;
                return item != null ? item.FileName : _combo.SelectedValue;
            }
            set { if (value != null && _combo.DataSource != null) _combo.SelectedValue = value; }
        }

        private class TemplateItem
        {
            public TemplateItem(string fileName) { FileName = fileName; }
            public string FileName { get; private set; }
            public override string ToString() { return Path.GetFileNameWithoutExtension(FileName); }
        }
    }
}
