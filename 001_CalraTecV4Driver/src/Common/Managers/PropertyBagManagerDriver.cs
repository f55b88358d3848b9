/*
 * Driver-level property bag manager. It reads, parses, gets and sets string values through the
 * driver-specific methods of ReleaseDebugManager, and it opens write streams on
 * Configuration.Instance.DriverPropertyBag through a new FileManager each time. The overridden
 * GetStringTarget and SetStringTarget first run the base check and call ReleaseDebugManager only
 * when that check returns true; otherwise they return false.
 */
using System.Collections.Generic;
using System.IO;
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers.Base;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.Models.PrinterExtensionNode;
using CalraTec.V4Driver.Common.Models.PrinterExtensionNode.Base;
using static CalraTec.V4Driver.Common.ReleaseDebug.SwitchManager;
using CalraTec.V4Driver.PrinterExtension.Managers;

namespace CalraTec.V4Driver.Common.Managers
{
    internal class PropertyBagManagerDriver : PropertyBagManagerBase<PropertyBagManagerDriver>, IPropertyBagManager
    {
        #region Public Method
        /// <summary>
        /// ストリーム取得
        /// </summary>
        /// <returns>ストリーム</returns>
        public Stream GetReadSream(string schemaName)
        {
            // The read stream for the given schema name is chosen entirely by ReleaseDebugManager.
            return ReleaseDebugManager.GetReadStreamPropertyBagDriver(schemaName);
        }

        /// <summary>
        /// ストリーム取得
        /// </summary>
        /// <returns>ストリーム</returns>
        public Stream GetWriteSream()
        {
            // A new FileManager is created on every call. Its write stream is created
            // synchronously for the whole driver property bag, not for one schema.
            PropertyBag propertyBag = Configuration.Instance.DriverPropertyBag;
            FileManager fileManager = new FileManager();
            fileManager.SyncCreateWriteStream(propertyBag);
            return fileManager.WriteStream;
        }

        /// <summary>
        /// ストリーム取得
        /// </summary>
        /// <returns>ストリーム</returns>
        public new Stream GetWriteSream(string schemaName, ExtentionEnum extentionEnum = ExtentionEnum.TEXT)
        {
            // schemaName and extentionEnum are ignored, so every call targets the same driver bag
            // as GetWriteSream(). Because the member is declared new, a call through a base-typed
            // reference reaches the base version instead of this one.
            PropertyBag propertyBag = Configuration.Instance.DriverPropertyBag;

            FileManager fileManager = new FileManager();
            fileManager.SyncCreateWriteStream(propertyBag);

            return fileManager.WriteStream;
        }

        /// <summary>
        /// パース
        /// </summary>
        /// <returns>成否</returns>
        public bool Parse(out PropertyBagNode propertyBagNode)
        {
            // The out value is set to null first, then replaced by whatever ParsePropertyBagDriver
            // produces.
            propertyBagNode = null;
            return ReleaseDebugManager.ParsePropertyBagDriver(out propertyBagNode);
        }
        #endregion

        #region Protected Method
        /// <summary>
        /// ドライバのプロパティバッグから指定のキーの値取得
        /// </summary>
        /// <param name="keys">キー群</param>
        /// <param name="keyValues">キー値ペア</param>
        /// <returns>成否</returns>
        protected override bool GetStringTarget(List<string> keys, out Dictionary<string, string> keyValues)
        {
            bool bool_Result = false;

            // If the base check fails, keyValues keeps what the base assigned and false is
            // returned without any driver lookup.
            if (base.GetStringTarget(keys, out keyValues))
            {
                bool_Result = ReleaseDebugManager.GetStringDriver(keys, out keyValues);
            }

            return bool_Result;
        }

        /// <summary>
        /// ドライバのプロパティバッグへ文字列設定
        /// </summary>
        /// <param name="keyValues">キーと値</param>
        /// <returns>成否</returns>
        protected override bool SetStringTarget(Dictionary<string, string> keyValues)
        {
            bool bool_Result = false;

            // The driver bag is written only after the base accepts keyValues; otherwise the
            // result is false.
            if (base.SetStringTarget(keyValues))
            {
                bool_Result = ReleaseDebugManager.SetStringDriver(keyValues);
            }

            return bool_Result;
        }
        #endregion
    }
}
