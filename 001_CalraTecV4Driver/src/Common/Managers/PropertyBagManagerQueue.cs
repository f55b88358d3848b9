/*
 * Queue-level property bag manager. Its structure matches the driver variant, but every read,
 * parse, get and set goes to the queue-specific methods of ReleaseDebugManager, and write streams
 * open on Configuration.Instance.QueuePropertyBag. Each get or set override delegates only after
 * the base check returns true, and returns false otherwise.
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
    internal class PropertyBagManagerQueue : PropertyBagManagerBase<PropertyBagManagerQueue>, IPropertyBagManager
    {
        #region Public Method
        /// <summary>
        /// ストリーム取得
        /// </summary>
        /// <returns>ストリーム</returns>
        public Stream GetReadSream(string schemaName)
        {
            // ReleaseDebugManager decides which queue bag stream to open for the schema name.
            return ReleaseDebugManager.GetReadStreamPropertyBagQueue(schemaName);
        }

        /// <summary>
        /// ストリーム取得
        /// </summary>
        /// <returns>ストリーム</returns>
        public Stream GetWriteSream()
        {
            // Each call builds its own FileManager and returns the write stream created
            // synchronously for the whole queue bag.
            PropertyBag propertyBag = Configuration.Instance.QueuePropertyBag;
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
            // The schema name and extension are not used, so this overload opens the same queue
            // bag stream as the parameterless one. Because it is declared new, it is not reached
            // through a base-typed reference.
            PropertyBag propertyBag = Configuration.Instance.QueuePropertyBag;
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
            propertyBagNode = null;
            // The out node is nulled before ParsePropertyBagQueue fills it, so a caller never sees
            // an earlier value.
            return ReleaseDebugManager.ParsePropertyBagQueue(out propertyBagNode);
        }
        #endregion

        #region Protected Method
        /// <summary>
        /// キュー後のプロパティバッグから指定のキーの値取得
        /// </summary>
        /// <param name="keys">キー群</param>
        /// <param name="keyValues">キー値ペア</param>
        /// <returns>成否</returns>
        protected override bool GetStringTarget(List<string> keys, out Dictionary<string, string> keyValues)
        {
            bool bool_Result = false;

            // The queue is consulted only when the base check passes; otherwise false is returned
            // with the base-assigned dictionary.
            if (base.GetStringTarget(keys, out keyValues))
            {
                bool_Result = ReleaseDebugManager.GetStringQueue(keys, out keyValues);
            }

            return bool_Result;
        }

        /// <summary>
        /// キュー後のプロパティバッグから文字列設定
        /// </summary>
        /// <param name="keyValues">キーと値</param>
        /// <returns>成否</returns>
        protected override bool SetStringTarget(Dictionary<string, string> keyValues)
        {
            bool bool_Result = false;

            // When the base rejects keyValues, the queue bag is not written and the method returns
            // false.
            if (base.SetStringTarget(keyValues))
            {
                bool_Result = ReleaseDebugManager.SetStringQueue(keyValues);
            }

            return bool_Result;
        }
        #endregion
    }
}
