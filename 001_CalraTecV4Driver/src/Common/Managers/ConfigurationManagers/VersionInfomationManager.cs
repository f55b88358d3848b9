using System.IO;

using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers.Base;
using CalraTec.V4Driver.Common.Models.Base;

using CalraTec.V4Driver.PrinterExtension.Managers;
using CalraTec.V4Driver.PrinterExtension.Models;

namespace CalraTec.V4Driver.Common.Managers.ConfigurationManagers
{
    /// <summary>
    /// バージョン情報定義管理マネージャー
    /// </summary>
    internal class VersionInfomationManager : ConfigurationManagerBase<VersionInfomationManager>
    {
        /// <summary>
        /// Returns null when the file cannot be opened; Parse logs and rejects a null stream.
        /// </summary>
        public Stream GetReadSream()
        {
            var fileManager = new FileManager();
            fileManager.SyncCreateReadStream(_ApplicationPath, _FileName);
            return fileManager.ReadStream;
        }

        /// <summary>
        /// パース
        /// </summary>
        /// <param name="stream">ReadStream</param>
        /// <returns>成功/失敗</returns>
        public bool Parse(Stream stream)
        {
            var result = false;

            if (object.Equals(stream, null))
            {
                LogManager.Log(LogMessage.MSG021);
                LogManager.Log("Stream", "Null", LogEnum.ERROR, 1);
                return result;
            }

            // Deserialization errors are not caught here and propagate to the caller.
            var versionInfomation = XmlSerialize<VersionInfomation>(stream);

            // The shared singleton is overwritten with the parsed values.
            SingletonModelBase<VersionInfomation>.Instance.Copy(versionInfomation);

            result = true;

            return result;
        }
    }
}
