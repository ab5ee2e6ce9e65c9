// Stand-in for Office's shared tri-state flag (Microsoft.Office.Core.MsoTriState).
namespace Microsoft.Office.Core
{
    public enum MsoTriState
    {
        msoTrue = -1,
        msoFalse = 0
    }
}
