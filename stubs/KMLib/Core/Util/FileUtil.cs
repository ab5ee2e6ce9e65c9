// Stand-in for the maker's core library (VALNEVIK.KM.Lib.Core.Util): file attribute helpers.
using System.IO;

namespace VALNEVIK.KM.Lib.Core.Util
{
    public static class FileUtil
    {
        /// <summary>Clears read-only and marks the file for archiving.</summary>
        public static void SetFileAttributeArchive(string fileName)
        {
            File.SetAttributes(fileName, FileAttributes.Archive);
        }

        public static void SetFileAttributeReadOnly(string fileName)
        {
            File.SetAttributes(fileName, File.GetAttributes(fileName) | FileAttributes.ReadOnly);
        }
    }
}
