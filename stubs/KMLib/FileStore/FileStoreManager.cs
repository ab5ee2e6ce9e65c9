// Stand-in for the maker's file store library (VALNEVIK.KM.Lib.FileStore): sets up the file store the documents are kept in.
using VALNEVIK.KM.Lib.Core.Util;
using VALNEVIK.KM.Lib.FileStore.FileStoreServer;

namespace VALNEVIK.KM.Lib.FileStore
{
    public class FileStoreManager
    {
        public enum FileStoreMode
        {
            FileSystem,
            Cached,
            Custom,
            FILESTORE_SERVER_MODE
        }

        private static readonly FileStoreManager _instance = new FileStoreManager();

        private FileStoreManager()
        {
            ShowErrorMessageEnabled = true;
            CurrentFileStoreMode = FileStoreMode.FileSystem;
            FileStore = new FileSystemFileStore(this);
        }

        public static FileStoreManager GetInstance()
        {
            return _instance;
        }

        public IDMFileStore FileStore { get; private set; }

        public FileStoreMode CurrentFileStoreMode { get; private set; }

        /// <summary>When true, a failed copy is shown in a message box as well as logged.</summary>
        public bool ShowErrorMessageEnabled { get; set; }

        /// <summary>Times a copy that fails with an IO error is tried again.</summary>
        public int MaxRetry { get; private set; }

        /// <summary>
        /// Chooses the store for the mode: the server mode talks to the file store server at
        /// serverAddress:port, the other modes keep the files in the store folder on disk (reached
        /// with the logged-in user's own rights here, so the admin login is not needed).
        /// </summary>
        public ErrorCollection Init(FileStoreMode mode, string userId, string password, string serverAddress, int port, int maxRetry)
        {
            ErrorCollection errors = new ErrorCollection();
            MaxRetry = maxRetry < 0 ? 0 : maxRetry;
            if (mode == FileStoreMode.FILESTORE_SERVER_MODE)
            {
                if (string.IsNullOrEmpty(serverAddress) || port <= 0)
                {
                    errors.Add("The file store server address and port must be set.");
                    return errors;
                }
                FileStoreClient client = new FileStoreClient(this);
                client.SetFileStoreServer(serverAddress, port);
                FileStore = client;
            }
            else
            {
                FileStore = new FileSystemFileStore(this);
            }
            CurrentFileStoreMode = mode;
            return errors;
        }
    }
}
