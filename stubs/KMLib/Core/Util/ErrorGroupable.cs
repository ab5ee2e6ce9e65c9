// Stand-in for the maker's core library (VALNEVIK.KM.Lib.Core.Util): marks a container that shows its children's errors itself.
namespace VALNEVIK.KM.Lib.Core.Util
{
    public interface ErrorGroupable
    {
    }
}
