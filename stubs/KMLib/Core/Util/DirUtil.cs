// Stand-in for the maker's core library (VALNEVIK.KM.Lib.Core.Util): folder path helpers.
using System.IO;

namespace VALNEVIK.KM.Lib.Core.Util
{
    public static class DirUtil
    {
        /// <summary>The folder path ending in a directory separator, ready for a file name to be appended.</summary>
        public static string MakeDirPath(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return string.Empty;
            }
            char last = path[path.Length - 1];
            if (last == Path.DirectorySeparatorChar || last == Path.AltDirectorySeparatorChar || last == '\\')
            {
                return path;
            }
            return path + Path.DirectorySeparatorChar;
        }
    }
}
