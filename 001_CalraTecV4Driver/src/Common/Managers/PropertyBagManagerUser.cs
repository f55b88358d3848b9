/*
 * User-level property bag manager. It routes reads, parses, string gets and sets, and XElement
 * gets and sets to the user-specific methods of ReleaseDebugManager. It also holds a
 * PropertyBagNode that UpdateUserControlModels pushes into UserControlModelsConverter. Unlike the
 * driver and queue variants, the schema-aware GetWriteSream builds a separate file for each schema
 * inside the user bag directory. Every target override delegates only after its base check returns
 * true.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers.Base;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.Models.PrinterExtensionNode;
using static CalraTec.V4Driver.Common.ReleaseDebug.SwitchManager;
using CalraTec.V4Driver.PrinterExtension.Managers;

namespace CalraTec.V4Driver.Common.Managers
{
    internal class PropertyBagManagerUser : PropertyBagManagerBase<PropertyBagManagerUser>, IPropertyBagManager
    {
        #region Public Property
        /// <summary>
        /// Only ever assigned through the setter. Parse returns its node through the out parameter
        /// and does not store it here, so a caller must set this before calling
        /// UpdateUserControlModels.
        /// </summary>
        private PropertyBagNode _PropertyBagNode;
        public PropertyBagNode PropertyBagNode
        {
            get { return _PropertyBagNode; }
            set { _PropertyBagNode = value; }
        }
        #endregion

        #region Public Method
        /// <summary>
        /// ストリーム取得
        /// </summary>
        /// <returns>ストリーム</returns>
        public Stream GetReadSream(string schemaName)
        {
            // ReleaseDebugManager picks the user bag read stream for the schema name.
            return ReleaseDebugManager.GetReadStreamPropertyBagUser(schemaName);
        }

        /// <summary>
        /// ストリーム取得
        /// </summary>
        /// <returns>ストリーム</returns>
        public Stream GetWriteSream()
        {
            // With no schema name, the stream is created for the user bag as a whole, using a new
            // FileManager each call.
            PropertyBag propertyBag = Configuration.Instance.UserPropertyBag;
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
            PropertyBag propertyBag = Configuration.Instance.UserPropertyBag;

            FileManager fileManager = new FileManager();
            string directory = propertyBag.Directory;
            // The file name is the schema name followed by the extension enum's string. For
            // example, schema name "Foo" with TEXT gives "Foo" plus TEXT's suffix, placed in the
            // user bag directory.
            string filename = schemaName + extentionEnum.GetString();
            fileManager.SyncCreateWriteStream(directory, filename);
            return fileManager.WriteStream;
        }

        /// <summary>
        /// パース
        /// </summary>
        /// <returns>成否</returns>
        public bool Parse(out PropertyBagNode propertyBagNode)
        {
            // The out node starts as null and is replaced by the result of ParsePropertyBagUser.
            propertyBagNode = null;
            return ReleaseDebugManager.ParsePropertyBagUser(out propertyBagNode);
        }

        public bool UpdateUserControlModels()
        {
            LogManager.Log_START(LogMessage.MSG025, string.Empty);
            bool bool_Result = false;

            // With no node assigned, the method logs a warning and returns false without calling
            // the converter.
            if (object.Equals(_PropertyBagNode, null))
            {
                LogManager.Log(LogMessage.MSG021);
                LogManager.Log("UserPropertyBagNode", "Null", LogEnum.WARN);
            }
            else
            {
                // The stored node is handed to the converter to update the user control models,
                // and the method reports success.
                UserControlModelsConverter.UpdateByPropertyBag(_PropertyBagNode);
                bool_Result = true;
            }

            LogManager.Log_END(LogMessage.MSG025, bool_Result.ToString());
            return bool_Result;
        }
        #endregion

        #region Protected Method
        /// <summary>
        /// ユーザー情報のプロパティバッグから指定のキーの値取得
        /// </summary>
        /// <param name="keys">キー群</param>
        /// <param name="keyValues">キー値ペア</param>
        /// <returns>成否</returns>
        protected override bool GetStringTarget(List<string> keys, out Dictionary<string, string> keyValues)
        {
            bool bool_Result = false;

            // The user bag is read only after the base check on keys passes.
            if (base.GetStringTarget(keys, out keyValues))
            {
                bool_Result = ReleaseDebugManager.GetStringUser(keys, out keyValues);
            }

            return bool_Result;
        }

        /// <summary>
        /// ユーザー情報のプロパティバッグから文字列設定
        /// </summary>
        /// <param name="keyValues">キーと値</param>
        /// <returns>成否</returns>
        protected override bool SetStringTarget(Dictionary<string, string> keyValues)
        {
            bool bool_Result = false;

            // The user bag is written only when the base accepts keyValues; otherwise the result
            // is false.
            if (base.SetStringTarget(keyValues))
            {
                bool_Result = ReleaseDebugManager.SetStringUser(keyValues);
            }

            return bool_Result;
        }

        /// <summary>
        /// ユーザー情報のプロパティバッグから指定のキーのXElement取得
        /// </summary>
        /// <param name="keys">キー群</param>
        /// <param name="keyValues">キー値ペア</param>
        /// <returns>成否</returns>
        protected override bool GetXElementTarget(List<string> keys, out Dictionary<string, XElement> keyValues)
        {
            bool bool_Result = false;

            // XElement values follow the same gate as strings: base check first, then
            // ReleaseDebugManager.GetXElementUser.
            if (base.GetXElementTarget(keys, out keyValues))
            {
                bool_Result = ReleaseDebugManager.GetXElementUser(keys, out keyValues);
            }

            return bool_Result;
        }

        /// <summary>
        /// ユーザー情報のプロパティバッグへXElement設定
        /// </summary>
        /// <param name="keyValues">キーと値</param>
        /// <returns>成否</returns>
        protected override bool SetXElementTarget(Dictionary<string, XElement> keyValues)
        {
            bool bool_Result = false;

            // XElement values are stored in the user bag only after the base accepts them.
            if (base.SetXElementTarget(keyValues))
            {
                bool_Result = ReleaseDebugManager.SetXElementUser(keyValues);
            }

            return bool_Result;
        }
        #endregion
    }
}
