// Stands in for the Janus controls (Janus.Windows.EditControls): buttons, check boxes, radio buttons, combo and group boxes on their Windows Forms counterparts.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.UI;

namespace Janus.Windows.EditControls
{
    public enum ImageHorizontalAlignment { Empty, Near, Left, Center, Far }
    public enum ComboStyle { Combo, DropDownList }

    public class UIButton : Button
    {
        Icon icon;
        string toolTipText;
        ToolTip toolTip;
        ImageHorizontalAlignment imageAlignment;

        public Janus.Windows.UI.Appearance Appearance { get; set; }
        /// <summary>
        /// Appearance and VisualStyle are only stored in this stub and change nothing that is
        /// drawn, unlike Janus, where they set how the button is painted.
        /// </summary>
        public VisualStyle VisualStyle { get; set; }
        public Size ImageSize { get; set; } = new Size(16, 16);
        public Icon Icon
        {
            get { return icon; }
            set { icon = value; Image = value == null ? null : new Icon(value, ImageSize).ToBitmap(); }
        }
        public ImageHorizontalAlignment ImageHorizontalAlignment
        {
            get { return imageAlignment; }
            set
            {
                imageAlignment = value;
                ImageAlign = value == ImageHorizontalAlignment.Center ? ContentAlignment.MiddleCenter
                    : value == ImageHorizontalAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
                TextImageRelation = value == ImageHorizontalAlignment.Center ? TextImageRelation.Overlay : TextImageRelation.ImageBeforeText;
            }
        }
        public string ToolTipText
        {
            get { return toolTipText; }
            set
            {
                toolTipText = value;
                if (toolTip == null) toolTip = new ToolTip();
                toolTip.SetToolTip(this, value);
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && toolTip != null) toolTip.Dispose();
            base.Dispose(disposing);
        }
    }

    public class UICheckBox : CheckBox
    {
        /// <summary>
        /// VisualStyle is only stored here, so the box draws as a plain Windows Forms check box,
        /// unlike Janus, which paints it in the chosen style.
        /// </summary>
        public VisualStyle VisualStyle { get; set; }
        public bool WordWrap { get; set; } = true;
    }

    public class UIRadioButton : RadioButton
    {
        /// <summary>
        /// VisualStyle is only stored here and the button keeps the plain Windows Forms look,
        /// unlike Janus, which paints it in the chosen style.
        /// </summary>
        public VisualStyle VisualStyle { get; set; }
        public object CheckedValue { get; set; }
    }

    public class UIGroupBox : GroupBox, System.ComponentModel.ISupportInitialize
    {
        /// <summary>
        /// VisualStyle is only stored here and the group box keeps the plain Windows Forms look,
        /// unlike Janus.
        /// </summary>
        public VisualStyle VisualStyle { get; set; }

        public void BeginInit() { SuspendLayout(); }

        public void EndInit() { ResumeLayout(); }
    }

    public class UIComboBoxItem
    {
        public UIComboBoxItem() { }
        public UIComboBoxItem(object text) { Text = Convert.ToString(text); }
        public UIComboBoxItem(string text, object value) { Text = text; Value = value; }
        public string Text { get; set; }
        public object Value { get; set; }
        public override string ToString() { return Text; }
    }

    public class UIComboBoxItemCollection : IEnumerable
    {
        readonly ComboBox.ObjectCollection items;
        internal UIComboBoxItemCollection(ComboBox.ObjectCollection items) { this.items = items; }
        public int Count { get { return items.Count; } }
        public UIComboBoxItem this[int index] { get { return items[index] as UIComboBoxItem; } }
        public UIComboBoxItem Add(UIComboBoxItem item) { items.Add(item); return item; }
        public UIComboBoxItem Add(string text, object value) { return Add(new UIComboBoxItem(text, value)); }
        public void Remove(UIComboBoxItem item) { items.Remove(item); }
        public void Clear() { items.Clear(); }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    // Without a DataSource the combo's items are UIComboBoxItems and SelectedValue is the chosen item's Value.
    public class UIComboBox : ComboBox
    {
        ComboStyle comboStyle = ComboStyle.Combo;
        public UIComboBox() { Items = new UIComboBoxItemCollection(base.Items); }
        /// <summary>
        /// VisualStyle is only stored here and the combo keeps the plain Windows Forms look, unlike
        /// Janus, which paints it in the chosen style.
        /// </summary>
        public VisualStyle VisualStyle { get; set; }
        // Bound to a DataSource, the selection moves the source's current item (as ComboBox does).
        public bool SelectInDataSource { get; set; }
        public new UIComboBoxItemCollection Items { get; private set; }
        public ComboStyle ComboStyle
        {
            get { return comboStyle; }
            set { comboStyle = value; DropDownStyle = value == ComboStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }
        public new object SelectedValue
        {
            get
            {
                if (DataSource != null) return base.SelectedValue;
                var item = SelectedItem as UIComboBoxItem;
                return item == null ? null : item.Value;
            }
            set
            {
                if (DataSource != null) { base.SelectedValue = value; return; }
                for (int i = 0; i < base.Items.Count; i++)
                {
                    var item = base.Items[i] as UIComboBoxItem;
                    if (item != null && Equals(item.Value, value)) { SelectedIndex = i; return; }
                }
                SelectedIndex = -1;
            }
        }
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (DataSource == null) OnSelectedValueChanged(EventArgs.Empty);
        }
        // Bound to a DataSource, the value is the ValueMember's: no value change is reported before it is set.
        protected override void OnSelectedValueChanged(EventArgs e)
        {
            if (DataSource == null || !string.IsNullOrEmpty(ValueMember)) base.OnSelectedValueChanged(e);
        }
        // Mono's editable combo lets go of its picked item on Return, raising no event: the item shown stays picked.
        protected override void OnKeyUp(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && SelectedIndex < 0) SelectedIndex = FindStringExact(Text);
            base.OnKeyUp(e);
        }
    }
}
