using System.IO;

namespace CyveVik.Services
{
    /// <summary>
    /// Holds the open model file so that no other program writes it while it is open here.
    /// </summary>
    public class FileLockService
    {
        private static readonly FileLockService _instance = new FileLockService();

        private FileStream _lockedFile;

        private FileLockService()
        {
        }

        public static FileLockService GetInstance()
        {
            return _instance;
        }

        /// <summary>
        /// Holds the file at path, readable by others but not writable, in place of any file held before.
        /// A null path (no file yet) changes nothing. A file open for writing elsewhere throws the
        /// sharing violation the callers catch.
        /// </summary>
        public void LockFile(string path)
        {
            if (path == null)
            {
                return;
            }
            UnlockFile();
            _lockedFile = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
        }

        public void UnlockFile()
        {
            _lockedFile?.Dispose();
            _lockedFile = null;
        }
    }
}
