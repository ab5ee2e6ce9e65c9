// Stand-in for the maker's UI library (VALNEVIK.KM.UI.CommonUI.DM.Class): the link state a document list row carries (LinkStatus column).
namespace VALNEVIK.KM.UI.CommonUI.DM.Class
{
    public enum DMLinkStatus
    {
        NotLinked = 0,
        LinkedToOthers = 1
    }
}
