/*
 * Checks that FileLockService holds a file open so no one else can write it until UnlockFile is
 * called. A null path and a second lock on the same path are both expected not to throw.
 */
using System.IO;
using CyveVik.Services;
using Xunit;

namespace CyveVik.Tests.Services
{
    public class FileLockServiceTests
    {
        [Fact]
        public void LockedFileCannotBeWrittenUntilUnlocked()
        {
            var path = Path.GetTempFileName();
            var service = FileLockService.GetInstance();
            service.LockFile(null);
            service.LockFile(path);
            service.LockFile(path);

            var ex = Assert.Throws<IOException>(() => new FileStream(path, FileMode.Open, FileAccess.Write, FileShare.ReadWrite).Dispose());
            // The low 16 bits of HResult carry the Windows error code, and 32 is
            // ERROR_SHARING_VIOLATION.
            Assert.Equal(32, ex.HResult & 0xFFFF);

            service.UnlockFile();
            // Opening for write succeeds only if UnlockFile released the handle.
            File.OpenWrite(path).Dispose();
            File.Delete(path);
        }
    }
}
