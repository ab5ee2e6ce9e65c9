// Stand-in for the maker's file store library (VALNEVIK.KM.Lib.FileStore): a store that is a folder on disk.
using System;
using System.IO;
using System.Threading;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Util;

namespace VALNEVIK.KM.Lib.FileStore
{
    public class FileSystemFileStore : IDMFileStore
    {
        private readonly FileStoreManager _manager;

        public FileSystemFileStore(FileStoreManager manager)
        {
            _manager = manager;
        }

        public bool CopyFileToFileStore(string localFilePath, string fileStorePath, string subPath, string fileName)
        {
            string storeFile = Path.Combine(Path.Combine(fileStorePath, subPath ?? string.Empty), fileName);
            return Copy(localFilePath, storeFile);
        }

        public bool CopyFileFromFileStore(string fileStorePath, string subPath, string fileName, string destFilePath)
        {
            string storeFile = Path.Combine(Path.Combine(fileStorePath, subPath ?? string.Empty), fileName);
            return Copy(storeFile, destFilePath);
        }

        /// <summary>
        /// Copies with overwrite, creating the target folder; an IO failure is tried again up to the
        /// manager's retry count. A failure is logged, shown when the manager shows errors, and gives false.
        /// </summary>
        private bool Copy(string source, string target)
        {
            for (int attempt = 0; ; attempt++)
            {
                try
                {
                    string dir = Path.GetDirectoryName(target);
                    if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
                    {
                        Directory.CreateDirectory(dir);
                    }
                    if (File.Exists(target))
                    {
                        File.SetAttributes(target, FileAttributes.Normal);
                    }
                    File.Copy(source, target, true);
                    return true;
                }
                catch (IOException) when (attempt < _manager.MaxRetry)
                {
                    Thread.Sleep(500);
                }
                catch (Exception ex)
                {
                    string msg = string.Format("Cannot copy {0} to {1}: {2}", source, target, ex.Message);
                    ValnevikLog.Error(msg);
                    if (_manager.ShowErrorMessageEnabled)
                    {
                        DMMessageBox.ShowErrorMessage(msg);
                    }
                    return false;
                }
            }
        }
    }
}
