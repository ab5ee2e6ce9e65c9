// Stand-in for the host program Central's home page tile contract (VALNEVIK.CSSInterface.HomePageItem), as the plug-in's home page controls derive from it.
using System.Drawing;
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

        public virtual void DefaultSettings() { }
        public virtual void LoadData(bool Cache, bool StartNewThread) { }
        public virtual void RestoreCustomisation(XmlElement Customisation) { }
        public virtual void SaveCustomisation(XmlTextWriter XW) { }
    }
}
