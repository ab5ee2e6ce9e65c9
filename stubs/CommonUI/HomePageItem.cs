// Stand-in for the host program Central's home page tile contract (VALNEVIK.CSSInterface.HomePageItem), as the plug-in's home page controls derive from it.
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

namespace VALNEVIK.CSSInterface
{
    /// <summary>A tile shown on a home page: it loads its data and saves/restores its own view as XML.</summary>
    public abstract class HomePageItem : UserControl
    {
        public bool Customise { get; set; }
        public ICSSHost Host { get; set; }
        public bool IsInHomepageArea { get; set; }
        public Bitmap ToolBoxImage { get; set; }
        public Color ToolBoxImageTransparentColor { get; set; }
        public int ToolBoxSequence { get; set; }

        public abstract string ApplicationName { get; }
        public abstract string DisplayName { get; }

        // Mono leaves a hidden anchored child where it is when the tile is resized and later moves it from there when shown;
        // .NET anchors hidden children too. So a hidden child is moved with the tile's edges here (scaling moves it itself).
        private static readonly PropertyInfo OwnVisible = typeof(Control).GetProperty("VisibleInternal", BindingFlags.Instance | BindingFlags.NonPublic);
        private Size _laidOutSize;
        private bool _scaling;

        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            _scaling = true;
            try { base.ScaleControl(factor, specified); }
            finally { _scaling = false; }
        }

        protected override void OnSizeChanged(System.EventArgs e)
        {
            if (OwnVisible != null && !_laidOutSize.IsEmpty && !_scaling)
            {
                int dx = Width - _laidOutSize.Width, dy = Height - _laidOutSize.Height;
                foreach (Control child in Controls)
                {
                    if ((bool)OwnVisible.GetValue(child, null) || child.Dock != DockStyle.None) continue;
                    Rectangle bounds = child.Bounds;
                    if ((child.Anchor & AnchorStyles.Right) != 0) { if ((child.Anchor & AnchorStyles.Left) != 0) bounds.Width += dx; else bounds.X += dx; }
                    if ((child.Anchor & AnchorStyles.Bottom) != 0) { if ((child.Anchor & AnchorStyles.Top) != 0) bounds.Height += dy; else bounds.Y += dy; }
                    child.Bounds = bounds;
                }
            }
            _laidOutSize = Size;
            base.OnSizeChanged(e);
        }

        public virtual void DefaultSettings() { }
        public virtual void LoadData(bool Cache, bool StartNewThread) { }
        public virtual void RestoreCustomisation(XmlElement Customisation) { }
        public virtual void SaveCustomisation(XmlTextWriter XW) { }
    }
}
