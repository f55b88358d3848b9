/*
 * Loads the main driver configuration in two steps. GetReadSream opens the file at
 * _ApplicationPath and _FileName through FileManager.CreateReadStreamOnlyConfiguration. Parse then
 * deserializes the stream into a Configuration and copies it into the shared Configuration
 * singleton that the other managers read. Parse leaves disposing the stream to the caller.
 */
using System.IO;
using System.Threading.Tasks;

using CalraTec.V4Driver.PrinterExtension.Managers;
using CalraTec.V4Driver.Common.Managers.Base;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.Constants;

namespace CalraTec.V4Driver.Common.Managers
{
    /// <summary>
    /// 定義管理マネージャー
    /// </summary>
    internal class ConfigurationManager : ConfigurationManagerBase<ConfigurationManager>
    {
        /// <summary>
        /// ストリーム
        /// </summary>
        /// <returns>成功/無し</returns>
        public async Task<Stream> GetReadSream()
        {
            FileManager fileManager = new FileManager();
            await fileManager.CreateReadStreamOnlyConfiguration(_ApplicationPath, _FileName);
            return fileManager.ReadStream;
        }

        /// <summary>
        /// パース
        /// </summary>
        /// <param name="stream">ReadStream</param>
        /// <returns>成功/失敗</returns>
        public bool Parse(Stream stream)
        {
            bool ret = false;

            // Unlike the layout manager, a null stream returns false without any log entry.
            if (Equals(stream, null))
            {
                return ret;
            }

            // xml を model に
            Configuration model = XmlSerialize<Configuration>(stream);

            // シングルトンのインスタンスを取得
            Configuration configuration = SingletonModelBase<Configuration>.Instance;

            // コピー
            configuration.Copy(model);
            if (Equals(configuration, null))
            {
                return ret;
            }

            ret = true;
            return ret;
        }
    }
}
