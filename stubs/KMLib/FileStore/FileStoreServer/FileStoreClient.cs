// Stand-in for the maker's file store server client (VALNEVIK.KM.Lib.FileStore.FileStoreServer): no server here, so files go to the store folder on disk.
namespace VALNEVIK.KM.Lib.FileStore.FileStoreServer
{
    public class FileStoreClient : FileSystemFileStore
    {
        public FileStoreClient(FileStoreManager manager)
            : base(manager)
        {
        }

        private string _serverAddress;
        private int _serverPort;

        public void SetFileStoreServer(string serverAddress, int port)
        {
            _serverAddress = serverAddress;
            _serverPort = port;
        }
    }
}
