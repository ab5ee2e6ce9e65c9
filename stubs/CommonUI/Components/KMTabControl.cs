// Stand-in for the maker's UI library (VALNEVIK.KM.UI.CommonUI.Components): the tab control of the screens and wizards.
using Janus.Windows.UI.Tab;

namespace VALNEVIK.KM.UI.CommonUI.Components
{
    public class KMTabControl : UITab
    {
    }
}
