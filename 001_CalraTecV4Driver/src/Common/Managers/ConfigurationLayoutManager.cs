/*
 * Loads the screen layout definition. GetReadSream opens a read stream for the file named by the
 * base fields _ApplicationPath and _FileName. Parse deserializes that stream as XML into a
 * ConfigurationLayout and copies it into the shared ConfigurationLayout singleton. Callers obtain
 * the stream first and then pass it to Parse, which does not dispose it.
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
    /// 画面レイアウト定義ファイル管理マネージャー
    /// </summary>
    internal class ConfigurationLayoutManager : ConfigurationManagerBase<ConfigurationLayoutManager>
    {
        /// <summary>
        /// ストリーム
        /// </summary>
        /// <returns>成功/無し</returns>
        public async Task<Stream> GetReadSream()
        {
            FileManager fileManager = new FileManager();
            await fileManager.AsyncCreateReadStream(_ApplicationPath, _FileName);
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

            if(Equals(stream, null))
            {
                // A null stream is logged with MSG021 plus an ERROR entry and reported as failure,
                // leaving the singleton unchanged.
                LogManager.Log(LogMessage.MSG021);
                LogManager.Log("Stream", "Null", LogEnum.ERROR, 1);
                return ret;
            }

            // xml を model に
            ConfigurationLayout model = XmlSerialize<ConfigurationLayout>(stream);

            // シングルトンのインスタンスを取得
            ConfigurationLayout layoutModel = SingletonModelBase<ConfigurationLayout>.Instance;

            // コピー
            layoutModel.Copy(model);
            if (Equals(layoutModel, null))
            {
                LogManager.Log(LogMessage.MSG026);
                return ret;
            }

            ret = true;
            return ret;
        }
    }
}
