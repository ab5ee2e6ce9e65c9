// Stands in for the Janus controls (Janus.Windows.GridEX.EditControls.EditBox): a text box with an optional image and an
// optional button (ellipsis, drop-down, image or text) that raises ButtonClick.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.GridEX.EditControls
{
    public class EditBox : UserControl
    {
        readonly TextBox textBox = new TextBox { BorderStyle = BorderStyle.None, Dock = DockStyle.Fill };
        readonly Button button = new Button { Dock = DockStyle.Right, Width = 22, Visible = false, TabStop = false };
        readonly PictureBox picture = new PictureBox { Dock = DockStyle.Left, Width = 18, SizeMode = PictureBoxSizeMode.CenterImage, Visible = false };
        EditButtonStyle buttonStyle = EditButtonStyle.NoButton;
        ImageHorizontalAlignment imageAlignment = ImageHorizontalAlignment.Near;
        TextAlignment textAlignment = TextAlignment.Near;
        Image image;

        public event EventHandler ButtonClick;

        public EditBox()
        {
            BorderStyle = BorderStyle.FixedSingle;
            BackColor = SystemColors.Window;
            Size = new Size(100, 20);
            Controls.Add(textBox);
            Controls.Add(picture);
            Controls.Add(button);
            button.Click += delegate(object sender, EventArgs e) { OnButtonClick(e); };
            textBox.TextChanged += delegate(object sender, EventArgs e) { OnTextChanged(e); };
            textBox.KeyDown += delegate(object sender, KeyEventArgs e) { OnKeyDown(e); };
            textBox.KeyPress += delegate(object sender, KeyPressEventArgs e) { OnKeyPress(e); };
            textBox.Click += delegate(object sender, EventArgs e) { OnClick(e); };
        }

        protected virtual void OnButtonClick(EventArgs e)
        {
            if (ButtonClick != null) ButtonClick(this, e);
        }

        public override string Text
        {
            get { return textBox.Text; }
            set { textBox.Text = value; }
        }

        public override Color BackColor
        {
            get { return base.BackColor; }
            set { base.BackColor = value; if (textBox != null) textBox.BackColor = value; }
        }

        public override Color ForeColor
        {
            get { return base.ForeColor; }
            set { base.ForeColor = value; if (textBox != null) textBox.ForeColor = value; }
        }

        public bool ReadOnly { get { return textBox.ReadOnly; } set { textBox.ReadOnly = value; } }
        public bool Multiline { get { return textBox.Multiline; } set { textBox.Multiline = value; } }
        public ScrollBars ScrollBars { get { return textBox.ScrollBars; } set { textBox.ScrollBars = value; } }
        public int MaxLength { get { return textBox.MaxLength; } set { textBox.MaxLength = value; } }

        public TextAlignment TextAlignment
        {
            get { return textAlignment; }
            set
            {
                textAlignment = value;
                textBox.TextAlign = value == TextAlignment.Center ? HorizontalAlignment.Center
                    : value == TextAlignment.Far ? HorizontalAlignment.Right : HorizontalAlignment.Left;
            }
        }

        public EditButtonStyle ButtonStyle
        {
            get { return buttonStyle; }
            set { buttonStyle = value; LayoutParts(); }
        }

        // Shown on the button for ButtonStyle.Image, else beside the text.
        public Image Image
        {
            get { return image; }
            set { image = value; LayoutParts(); }
        }

        public ImageHorizontalAlignment ImageHorizontalAlignment
        {
            get { return imageAlignment; }
            set { imageAlignment = value; LayoutParts(); }
        }

        void LayoutParts()
        {
            button.Visible = buttonStyle != EditButtonStyle.NoButton;
            button.Text = buttonStyle == EditButtonStyle.Ellipsis ? "..." : buttonStyle == EditButtonStyle.DropDown ? "v" : string.Empty;
            button.Image = buttonStyle == EditButtonStyle.Image ? image : null;
            picture.Image = buttonStyle == EditButtonStyle.Image ? null : image;
            picture.Visible = picture.Image != null;
            picture.Dock = imageAlignment == ImageHorizontalAlignment.Far ? DockStyle.Right : DockStyle.Left;
        }
    }
}
