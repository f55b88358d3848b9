/*
 * Opens file streams from a directory and a file name, checking first that the directory exists
 * and, for reading, that the file exists too, and logging a warning when a check fails. ExistFile
 * calls ExistDirectory, so a read stream is opened only when both checks pass. The opened stream
 * is stored in the base class's _ReadStream or _WriteStream field rather than returned, and these
 * methods do not assign the field when a check fails. Each async variant runs its sync counterpart
 * on a thread-pool task.
 */
namespace CalraTec.V4Driver.PrinterExtension.Managers
{
    using System.IO;
    using System.Threading.Tasks;
    using CalraTec.V4Driver.Common.Constants;
    using CalraTec.V4Driver.Common.Managers;

    /// <summary>ディレクトリとファイル名からファイルのストリームを生成するFileManagerクラス</summary>
    internal class FileManager : FileManagerBase
    {
        /// <summary>ディレクトリ存在確認</summary>
        /// <param name="directoryPath">ディレクトリパス</param>
        /// <returns>存在する：True 存在しない：False</returns>
        public bool ExistDirectory(string directoryPath)
        {
            // A missing directory is logged as a warning with its path.
            var result = Directory.Exists(directoryPath);
            if (!result)
            {
                LogManager.Log(LogMessage.MSG018);
                LogManager.Log("Directory", directoryPath, LogEnum.WARN, 1);
            }
            return result;
        }

        /// <summary>ファイル存在確認</summary>
        /// <param name="directoryPath">ディレクトリパス</param>
        /// <param name="fileName">ファイル名</param>
        /// <param name="filePath">ファイルパス</param>
        /// <returns>存在する：True 存在しない：False</returns>
        protected bool ExistFile(string directoryPath, string fileName, out string filePath)
        {
            // The path is joined for the running platform, so the same settings work on Windows
            // and elsewhere.
            filePath = Path.Combine(directoryPath, fileName);
            var result = false;
            // When the directory is missing, result stays false and File.Exists is not called, so
            // only the directory warning is logged.
            if (ExistDirectory(directoryPath))
            {
                result = File.Exists(filePath);
                if (!result)
                {
                    LogManager.Log(LogMessage.MSG019);
                    LogManager.Log("File", filePath, LogEnum.WARN, 1);
                }
            }
            return result;
        }

        /// <summary>定義ファイルの読み込みストリーム生成</summary>
        protected override async Task _CreateReadStreamOnlyConfiguration(string directoryPath, string fileName)
        {
            // Configuration files go through the same async read path, with the same existence
            // checks.
            await _AsyncCreateReadStream(directoryPath, fileName);
        }

        /// <summary>同期で読み込みストリーム生成</summary>
        protected override void _SyncCreateReadStream(string directoryPath, string fileName)
        {
            string filePath;
            if (ExistFile(directoryPath, fileName, out filePath))
            {
                // The stream is kept in the base class field and read back by callers through the
                // base class, e.g. FileManager.ReadStream.
                _ReadStream = new FileStream(filePath, FileMode.Open, FileAccess.Read);
            }
        }

        /// <summary>非同期で読み込みストリーム生成</summary>
        protected override async Task _AsyncCreateReadStream(string directoryPath, string fileName)
        {
            // Task.Run moves the blocking checks and open off the caller's thread; an exception
            // from FileStream surfaces when the task is awaited.
            await Task.Run(() => _SyncCreateReadStream(directoryPath, fileName));
        }

        /// <summary>同期で書き込みストリーム生成</summary>
        protected override void _SyncCreateWriteStream(string directoryPath, string fileName)
        {
            // The file is created or truncated; only the directory must already exist.
            if (ExistDirectory(directoryPath))
            {
                _WriteStream = new FileStream(Path.Combine(directoryPath, fileName), FileMode.Create, FileAccess.Write);
            }
        }

        /// <summary>非同期で書き込みストリーム生成</summary>
        protected override async Task _AsyncCreateWriteStream(string directoryPath, string fileName)
        {
            await Task.Run(() => _SyncCreateWriteStream(directoryPath, fileName));
        }
    }
}
