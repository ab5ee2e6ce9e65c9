// Stand-in for the maker's framework controls (VALNEVIK.AF.Core.CommonControls): button, check box, combo box, edit box and date combo on the WinForms controls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VALNEVIK.AF.Core.CommonControls
{
    public class VALNEVIKButton : Button
    {
        public delegate void ClickEventHandler(object sender, EventArgs e);

        public new event ClickEventHandler Click;

        private readonly ToolTip _toolTip = new ToolTip();
        private string _toolTipText = string.Empty;

        public string ToolTip
        {
            get { return _toolTipText; }
            set { _toolTipText = value; _toolTip.SetToolTip(this, value); }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (Click != null)
            {
                Click(this, e);
            }
        }
    }

    public class VALNEVIKCheckBox : CheckBox
    {
        public delegate void CheckedChangedEventHandler(object sender, EventArgs e);

        public new event CheckedChangedEventHandler CheckedChanged;

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            if (CheckedChanged != null)
            {
                CheckedChanged(this, e);
            }
        }
    }

    public class VALNEVIKComboBox : ComboBox
    {
        public delegate void SelectedItemHandler(object sender, EventArgs e);

        public new event SelectedItemHandler SelectedIndexChanged;

        public VALNEVIKComboStyle ComboStyle
        {
            get { return DropDownStyle == ComboBoxStyle.DropDownList ? VALNEVIKComboStyle.DropDownList : VALNEVIKComboStyle.DropDown; }
            set { DropDownStyle = value == VALNEVIKComboStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (SelectedIndexChanged != null)
            {
                SelectedIndexChanged(this, e);
            }
        }
    }

    /// <summary>A text box in a panel; as an Integer box it takes digits only.</summary>
    public class VALNEVIKEditBox : UserControl
    {
        private readonly TextBox _box = new TextBox();

        public VALNEVIKEditBox()
        {
            _box.Dock = DockStyle.Fill;
            _box.KeyPress += delegate(object sender, KeyPressEventArgs e)
            {
                e.Handled = InputType == VALNEVIKEditBoxInputType.Integer && !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
            };
            _box.Leave += delegate
            {
                if (!AllowBlankValue && _box.Text.Trim().Length == 0 && InputType == VALNEVIKEditBoxInputType.Integer)
                {
                    _box.Text = "0";
                }
            };
            Controls.Add(_box);
        }

        public bool AllowBlankValue { get; set; }

        public VALNEVIKEditBoxInputType InputType { get; set; }

        [Browsable(true)]
        public override string Text
        {
            get { return _box.Text; }
            set { _box.Text = value; }
        }

        public VALNEVIKGridTextAlignment TextAlignment
        {
            get { return _box.TextAlign == HorizontalAlignment.Center ? VALNEVIKGridTextAlignment.Center : _box.TextAlign == HorizontalAlignment.Right ? VALNEVIKGridTextAlignment.Far : VALNEVIKGridTextAlignment.Near; }
            set { _box.TextAlign = value == VALNEVIKGridTextAlignment.Center ? HorizontalAlignment.Center : value == VALNEVIKGridTextAlignment.Far ? HorizontalAlignment.Right : HorizontalAlignment.Left; }
        }
    }

    /// <summary>
    /// A date picker that can also hold no date (IsNullDate): shown blank, set by the Delete key or
    /// by code, cleared when a date is picked or set.
    /// </summary>
    public class VALNEVIKCalendarCombo : DateTimePicker
    {
        private bool _isNullDate;
        private VALNEVIKCalendarComboDateFormat _dateFormat;

        public VALNEVIKCalendarCombo(IContainer container)
        {
            if (container != null)
            {
                container.Add(this);
            }
            Format = DateTimePickerFormat.Short;
        }

        public new DateTime Value
        {
            get { return base.Value; }
            set { IsNullDate = false; base.Value = value; }
        }

        public bool IsNullDate
        {
            get { return _isNullDate; }
            set
            {
                _isNullDate = value;
                Format = value ? DateTimePickerFormat.Custom : DateTimePickerFormat.Short;
                base.CustomFormat = value ? " " : CustomFormat;
            }
        }

        public DateTime BindableValue { get; set; }
        public VALNEVIKDatePortion ActiveDatePortion { get; set; }
        public object ColorScheme { get; set; }
        public new string CustomFormat { get; set; }
        public VALNEVIKCalendarComboDateFormat DateFormat
        {
            get { return _dateFormat; }
            set { _dateFormat = value; }
        }
        public int DayIncrement { get; set; }
        public int MonthIncrement { get; set; }
        public int YearIncrement { get; set; }
        public int HourIncrement { get; set; }
        public int MinuteIncrement { get; set; }
        public int SecondIncrement { get; set; }
        public int DropDownColumns { get; set; }
        public int DropDownRows { get; set; }
        public bool DroppedDown { get; set; }
        public VALNEVIKCalendarComboEditStyle EditStyle { get; set; }
        public VALNEVIKHoverMode HoverMode { get; set; }
        public string NullButtonText { get; set; }
        public bool ShowDropDown { get; set; }
        public bool ShowNullButton { get; set; }
        public bool ShowTodayButton { get; set; }
        public string TodayButtonText { get; set; }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if ((e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back) && !_isNullDate)
            {
                IsNullDate = true;
                OnValueChanged(EventArgs.Empty);
            }
        }

        protected override void OnCloseUp(EventArgs e)
        {
            base.OnCloseUp(e);
            if (_isNullDate)
            {
                IsNullDate = false;
                OnValueChanged(EventArgs.Empty);
            }
        }
    }

    /// <summary>A small window with a message and a progress bar.</summary>
    public class VALNEVIKProgressForm : Form
    {
        private readonly Label _message = new Label();
        private readonly ProgressBar _bar = new ProgressBar();

        public VALNEVIKProgressForm()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ControlBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(360, 70);
            _message.SetBounds(12, 10, 336, 20);
            _bar.SetBounds(12, 36, 336, 20);
            Controls.Add(_message);
            Controls.Add(_bar);
        }

        public void ShowWithPercentageCompleted(string message, int percentCompleted, Form owner)
        {
            _message.Text = message;
            _bar.Value = Math.Max(0, Math.Min(100, percentCompleted));
            if (!Visible)
            {
                Show(owner);
            }
            Refresh();
        }
    }
}
