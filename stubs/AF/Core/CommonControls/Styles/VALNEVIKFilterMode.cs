// Stand-in for the maker's framework controls (VALNEVIK.AF.Core.CommonControls.Styles): how a grid offers filtering.
namespace VALNEVIK.AF.Core.CommonControls.Styles
{
    public enum VALNEVIKFilterMode { Automatic, Manual, Programmed, AdvancedOnly, SmartSearch }
}
