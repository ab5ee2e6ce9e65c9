// Stand-in for the maker's file store library (VALNEVIK.KM.Lib.FileStore): what a document file store does.
namespace VALNEVIK.KM.Lib.FileStore
{
    public interface IDMFileStore
    {
        /// <summary>Copies a local file into the store as fileStorePath\subPath\fileName, replacing any file there.</summary>
        bool CopyFileToFileStore(string localFilePath, string fileStorePath, string subPath, string fileName);

        /// <summary>Copies fileStorePath\subPath\fileName out of the store to destFilePath.</summary>
        bool CopyFileFromFileStore(string fileStorePath, string subPath, string fileName, string destFilePath);
    }
}
