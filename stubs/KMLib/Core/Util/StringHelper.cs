// Stand-in for the maker's core library (VALNEVIK.KM.Lib.Core.Util): substring helpers.
namespace VALNEVIK.KM.Lib.Core.Util
{
    public static class StringHelper
    {
        /// <summary>The text before the first separator; the whole text when there is none.</summary>
        public static string LeftOf(string value, char separator)
        {
            if (value == null)
            {
                return string.Empty;
            }
            int i = value.IndexOf(separator);
            return i < 0 ? value : value.Substring(0, i);
        }

        /// <summary>The text after the first separator; empty when there is none.</summary>
        public static string RightOf(string value, char separator)
        {
            if (value == null)
            {
                return string.Empty;
            }
            int i = value.IndexOf(separator);
            return i < 0 ? string.Empty : value.Substring(i + 1);
        }
    }
}
