/*
 * Reads and writes the driver, queue and user property bags, capabilities and tickets as local
 * files whose paths come from the Configuration singleton, and it runs the dialog's OK and Cancel
 * handling. Each stream getter creates a new FileManager, asks it to open a read or write stream
 * synchronously on a configured path, and returns that stream to the caller. The Parse and
 * GetString methods share the private ParsePropertyBag, which opens one bag file and hands it to
 * PropertyBagParser. The GetString variants then turn the node into a dictionary with
 * CreateDictionary, while the Set methods pass dictionaries to WritePropertyBag. The OK handler
 * validates the models and then writes the formatted output tickets and the user bag between
 * Encopyprotect and Decopyprotect.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Constants.SchemaName;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Managers.Base;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.Models.PrinterExtensionNode;
using CalraTec.V4Driver.Common.ReleaseDebug.Base;
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.PrinterExtension.Managers;

namespace CalraTec.V4Driver.Common.ReleaseDebug
{
    /// <summary>
    /// Most interface members are public, but WindowTitle, the button handlers, OpenMainWindow and
    /// WindowClosing are explicit implementations, so callers reach them only through an
    /// IReleaseDebugManager reference.
    /// </summary>
    class DebugManager : ReleaseDebugManagerBase, IReleaseDebugManager
    {
        #region static変数定義
        /// <summary>
        /// GetDriverName returns this fixed value; no lookup takes place.
        /// </summary>
        private static String DEBUG_DRIVER_NAME = "Example V4 Printer Driver GPD";
        #endregion

        #region ウインドタイトルを返す
        private string _WindowTitle;
        /// <summary>
        /// The backing field is null until something assigns a title through the interface.
        /// </summary>
        string IReleaseDebugManager.WindowTitle
        {
            get { return _WindowTitle; }
            set { _WindowTitle = value; }
        }
        #endregion

        #region Capabilities.xmlのReadStreamを返す
        /// <summary>
        /// The caller receives whatever ReadStream holds and must dispose it; the parse helpers
        /// below treat that value as possibly null, so callers should check it as well.
        /// </summary>
        public Stream GetReadStreamCapabilities()
        {
            var fileBase = SingletonModelBase<Models.Configuration>.Instance.Capabilities;
            var fm = new FileManager();
            fm.SyncCreateReadStream(fileBase);
            return fm.ReadStream;
        }
        #endregion

        #region Tickets.xmlのReadStreamを返す
        public Stream GetReadStreamTickets()
        {
            var fileBase = SingletonModelBase<Models.Configuration>.Instance.Tickets;
            var fm = new FileManager();
            fm.SyncCreateReadStream(fileBase);
            return fm.ReadStream;
        }

        /// <summary>
        /// Reads use the Tickets entry, but writes go to the separately configured OutputTickets
        /// entry.
        /// </summary>
        public override Stream GetWriteStreamTickets()
        {
            var fileBase = SingletonModelBase<Models.Configuration>.Instance.OutputTickets;
            var fm = new FileManager();
            fm.SyncCreateWriteStream(fileBase);
            return fm.WriteStream;
        }
        #endregion

        #region プロパティバッグのドライバに関する情報を返す
        /// <summary>
        /// schemaName is not used, so every schema gets a stream over the same whole driver bag
        /// file.
        /// </summary>
        public Stream GetReadStreamPropertyBagDriver(String schemaName)
        {
            var fileBase = SingletonModelBase<Models.Configuration>.Instance.DriverPropertyBag;
            var fm = new FileManager();
            fm.SyncCreateReadStream(fileBase);
            return fm.ReadStream;
        }

        /// <summary>
        /// schemaName is ignored; the whole driver property bag file is written.
        /// </summary>
        public Stream GetWriteStreamPropertyBagDriver(string schemaName)
        {
            var fileBase = SingletonModelBase<Models.Configuration>.Instance.DriverPropertyBag;
            var fm = new FileManager();
            fm.SyncCreateWriteStream(fileBase);
            return fm.WriteStream;
        }

        /// <summary>
        /// The keys are the schema names listed for DRIVER_PROPERTY_BAG, and the result is true
        /// only when the parser produced a node; on failure propertyBagNode is null.
        /// </summary>
        public Boolean ParsePropertyBagDriver(out PropertyBagNode propertyBagNode)
        {
            LogManager.Log_START(LogMessage.MSG037);

            var ret = false;

            var keys = SchemaListEnumExt.GetSchemaNames(SchemaListEnum.DRIVER_PROPERTY_BAG);

            var filePathBase = SingletonModelBase<Models.Configuration>.Instance.DriverPropertyBag;

            propertyBagNode = ParsePropertyBag(filePathBase, keys);

            if (!Object.Equals(propertyBagNode, null))
                ret = true;

            LogManager.Log_END(LogMessage.MSG037, ret.ToString());
            return ret;
        }

        /// <summary>
        /// Only the caller's keys are parsed and copied; if parsing fails, the method returns false
        /// with an empty dictionary.
        /// </summary>
        public Boolean GetStringDriver(List<String> keys, out Dictionary<String, String> keyValues)
        {
            LogManager.Log_START(LogMessage.MSG037);

            var ret = false;
            var filePathBase = SingletonModelBase<Models.Configuration>.Instance.DriverPropertyBag;
            keyValues = new Dictionary<String, String>();

            var propertyBagNode = ParsePropertyBag(filePathBase, keys);

            if (!Object.Equals(propertyBagNode, null))
            {
                // CreateDictionary replaces keyValues through its out parameter, so the dictionary
                // created above survives only when parsing fails.
                if (CreateDictionary(keys, out keyValues, propertyBagNode))
                    ret = true;
            }

            LogManager.Log_END(LogMessage.MSG037, ret.ToString());
            return ret;
        }

        /// <summary>
        /// Unlike the Get methods, this setter writes no START/END log entries, and its result is
        /// exactly what WritePropertyBag returns.
        /// </summary>
        public Boolean SetStringDriver(Dictionary<string, string> keyValues)
        {
            var ret = false;
            var filePathBase = SingletonModelBase<Models.Configuration>.Instance.DriverPropertyBag;

            if (WritePropertyBag(filePathBase, keyValues))
                ret = true;

            return ret;
        }
        #endregion

        #region プロパティバッグの用紙キューに関する情報を返す
        public Stream GetReadStreamPropertyBagQueue(string schemaName)
        {
            var fileBase = SingletonModelBase<Models.Configuration>.Instance.QueuePropertyBag;
            var fm = new FileManager();
            fm.SyncCreateReadStream(fileBase);
            return fm.ReadStream;
        }

        /// <summary>
        /// schemaName is ignored; the whole queue property bag file is written.
        /// </summary>
        public Stream GetWriteStreamPropertyBagQueue(string schemaName)
        {
            var fileBase = SingletonModelBase<Models.Configuration>.Instance.QueuePropertyBag;
            var fm = new FileManager();
            fm.SyncCreateWriteStream(fileBase);
            return fm.WriteStream;
        }

        /// <summary>
        /// The queue bag is parsed with the localization suffix and with one extra key beyond the
        /// schema list.
        /// </summary>
        public Boolean ParsePropertyBagQueue(out PropertyBagNode propertyBagNode)
        {
            LogManager.Log_START(LogMessage.MSG079);

            var ret = false;

            var keys = SchemaListEnumExt.GetSchemaNames(SchemaListEnum.QUEUE_PROPERTY_BAG);
            // The paper size display order entry is added to the keys so the parsed node carries
            // it alongside the schema-listed entries.
            keys.Add(PropertyBagSNExt.GetString(PropertyBagSN.PAPER_SIZE_DISPLAY_ORDER));

            // The suffix is passed through to PropertyBagParser.Parse; the driver and user bags
            // use the default empty suffix.
            var suffix = ApplicationManager.Instance.SuffixLocalizeQueue;

            var filePathBase = SingletonModelBase<Models.Configuration>.Instance.QueuePropertyBag;

            propertyBagNode = ParsePropertyBag(filePathBase, keys, suffix);

            if (!Object.Equals(propertyBagNode, null))
                ret = true;

            LogManager.Log_END(LogMessage.MSG079, ret.ToString());
            return ret;
        }

        /// <summary>
        /// Unlike ParsePropertyBagQueue, no paper size key is added here, so only the caller's keys
        /// are read, using the same suffix.
        /// </summary>
        public Boolean GetStringQueue(List<String> keys, out Dictionary<String, String> keyValues)
        {
            LogManager.Log_START(LogMessage.MSG079);

            var ret = false;
            var filePathBase = SingletonModelBase<Models.Configuration>.Instance.QueuePropertyBag;
            var suffix = ApplicationManager.Instance.SuffixLocalizeQueue;
            keyValues = new Dictionary<String, String>();
            var propertyBagNode = ParsePropertyBag(filePathBase, keys, suffix);

            if (!Object.Equals(propertyBagNode, null))
            {
                if (CreateDictionary(keys, out keyValues, propertyBagNode))
                    ret = true;
            }
            LogManager.Log_END(LogMessage.MSG079, ret.ToString());
            return ret;
        }

        public Boolean SetStringQueue(Dictionary<String, String> keyValues)
        {
            var ret = false;
            var filePathBase = SingletonModelBase<Models.Configuration>.Instance.QueuePropertyBag;

            if (WritePropertyBag(filePathBase, keyValues))
                ret = true;

            return ret;
        }

        public String GetDriverName()
        {
            return DEBUG_DRIVER_NAME;
        }
        #endregion

        #region プロパティバッグのユーザーに関する情報を返す
        public Stream GetReadStreamPropertyBagUser(string schemaName)
        {
            var fileBase = SingletonModelBase<Models.Configuration>.Instance.UserPropertyBag;
            var fm = new FileManager();
            fm.SyncCreateReadStream(fileBase);
            return fm.ReadStream;
        }

        /// <summary>
        /// schemaName is ignored; the whole user property bag file is written.
        /// </summary>
        public Stream GetWriteStreamPropertyBagUser(string schemaName)
        {
            var fileBase = SingletonModelBase<Models.Configuration>.Instance.UserPropertyBag;
            var fm = new FileManager();
            fm.SyncCreateWriteStream(fileBase);
            return fm.WriteStream;
        }

        /// <summary>
        /// This works like ParsePropertyBagDriver but uses the USER_PROPERTY_BAG schema list and
        /// the user bag file.
        /// </summary>
        public Boolean ParsePropertyBagUser(out PropertyBagNode propertyBagNode)
        {
            LogManager.Log_START(LogMessage.MSG092);

            var ret = false;

            var keys = SchemaListEnumExt.GetSchemaNames(SchemaListEnum.USER_PROPERTY_BAG);

            var filePathBase = SingletonModelBase<Models.Configuration>.Instance.UserPropertyBag;

            propertyBagNode = ParsePropertyBag(filePathBase, keys);

            if (!Object.Equals(propertyBagNode, null))
                ret = true;

            LogManager.Log_END(LogMessage.MSG092, ret.ToString());
            return ret;
        }

        public Boolean GetStringUser(List<String> keys, out Dictionary<String, String> keyValues)
        {
            LogManager.Log_START(LogMessage.MSG092);

            var ret = false;
            var filePathBase = SingletonModelBase<Models.Configuration>.Instance.UserPropertyBag;
            keyValues = new Dictionary<String, String>();

            var propertyBagNode = ParsePropertyBag(filePathBase, keys);

            if (!Object.Equals(propertyBagNode, null))
            {
                if (CreateDictionary(keys, out keyValues, propertyBagNode))
                    ret = true;
            }

            LogManager.Log_END(LogMessage.MSG092, ret.ToString());
            return ret;
        }

        public Boolean SetStringUser(Dictionary<string, string> keyValues)
        {
            var ret = false;
            var filePathBase = SingletonModelBase<Models.Configuration>.Instance.UserPropertyBag;

            if (WritePropertyBag(filePathBase, keyValues))
                ret = true;

            return ret;
        }

        /// <summary>
        /// Each key is read as its own XML file from the user bag's directory, not from the single
        /// bag file that GetStringUser parses.
        /// </summary>
        public Boolean GetXElementUser(List<String> keys, out Dictionary<String, XElement> keyValues)
        {
            LogManager.Log_START(LogMessage.MSG092);

            var ret = false;
            var filePathBase = SingletonModelBase<Models.Configuration>.Instance.UserPropertyBag;
            keyValues = new Dictionary<String, XElement>();

            if (ParsePropertyBag(filePathBase, keys, out keyValues))
                ret = true;

            LogManager.Log_END(LogMessage.MSG092, ret.ToString());
            return ret;
        }

        /// <summary>
        /// The XElement overload of WritePropertyBag receives the dictionary as it is.
        /// </summary>
        public Boolean SetXElementUser(Dictionary<string, XElement> keyValues)
        {
            var ret = false;
            var filePathBase = SingletonModelBase<Models.Configuration>.Instance.UserPropertyBag;

            if (WritePropertyBag(filePathBase, keyValues))
                ret = true;

            return ret;
        }
        #endregion

        #region 出力ボタンが押された
        /// <summary>
        /// Validation gates all output; the click permission is reset to ALLOW in either case, so
        /// the button becomes usable again even when validation fails.
        /// </summary>
        void IReleaseDebugManager.ClickedOkButton()
        {
            LogManager.Log_START(LogMessage.MSG038);

            var flag = false;

            if (ValidateModels(true))
            {
                // Encopyprotect runs before the ticket and bag writes and Decopyprotect after
                // them, so both writes happen inside that bracket.
                CopyProtectManager.Encopyprotect();

                // フォーマットした出力チケットを出力する
                FormatOutputTickets();

                OutputPropertyBagUser();

                CopyProtectManager.Decopyprotect();

                flag = true;
            }
            ViewModelBase<ViewModels.MainWindowViewModel>.Instance.CliclAllow = AllowEnum.ALLOW;

            LogManager.Log_END(LogMessage.MSG038, flag.ToString());
        }
        #endregion

        #region キャンセルボタンが押された
        /// <summary>
        /// This only requests closure through the view model flag; nothing is validated or written.
        /// </summary>
        void IReleaseDebugManager.ClickedCancelButton()
        {
            LogManager.Log_START(LogMessage.MSG039);

            // ウインドウクローズを要求する
            ViewModelBase<ViewModels.MainWindowViewModel>.Instance.CloseWindow = CloseEnumExt.GetBool(CloseEnum.CLOSE);

            LogManager.Log_END(LogMessage.MSG039);
        }
        #endregion

        #region メインウインドウを表示する
        /// <summary>
        /// ShowDialog blocks until the window closes; any exception during construction or display
        /// is logged and turned into a false result.
        /// </summary>
        bool IReleaseDebugManager.OpenMainWindow()
        {
            var ret = true;
            try
            {
                var mw = new PrinterExtension.Views.MainWindow();
                mw.ShowDialog();
            }
            catch (Exception e)
            {
                LogManager.Log(LogMessage.MSG010);
                LogManager.Log(e, LogEnum.ERROR);
                ret = false;
            }

            return ret;
        }
        #endregion

        #region ウインドウクローズ時の処理
        /// <summary>
        /// Closing only writes a log entry.
        /// </summary>
        void IReleaseDebugManager.WindowClosing()
        {
            LogManager.Log(LogMessage.MSG040);

            // No Action
        }
        #endregion

        #region 
        /// <summary>
        /// Returns false, after logging, when SetString fails.
        /// </summary>
        protected override Boolean _OutputPropertyBagUser(Dictionary<string, string> keyValues)
        {
            var ret = false;

            // The user bag is written through the PropertyBagManagerUser singleton, not through
            // this class's WritePropertyBag.
            if (!SingletonManagerBase<PropertyBagManagerUser>.Instance.SetString(keyValues))
            {
                // On failure the message is logged and false is returned at once, skipping the
                // assignment below.
                LogManager.Log(LogMessage.MSG156);
                return ret;
            }
            else
            {
                ret = true;
            }

            return ret;
        }
        #endregion

        #region Streamを返す
        /// <summary>
        /// The file name is schemaName plus the extension; for example, "Foo" with the default
        /// gives "Foo.txt" in the user bag's directory.
        /// </summary>
        public Stream GetReadSream(String schemaName, String extention = ".txt")
        {
            var directory = SingletonModelBase<Models.Configuration>.Instance.UserPropertyBag.Directory;

            var fileName = schemaName + extention;

            var fm = new FileManager();
            fm.SyncCreateReadStream(directory, fileName);

            return fm.ReadStream;
        }
        #endregion

        #region プロパティバッグを解析しPropertyBagNodeを返す
        /// <summary>
        /// The result is null either when no stream could be opened or when the parser returned
        /// null, and each case logs its own message.
        /// </summary>
        PropertyBagNode ParsePropertyBag<T>(T filePathBase, List<String> keys, String suffix = "") where T : FilePathBase<T>
        {
            PropertyBagNode ret = null;

            var fm = new FileManager();
            fm.SyncCreateReadStream(filePathBase);

            // A using block on a null stream does not throw; the null check below handles that
            // case, and the stream is disposed once parsing ends.
            using (var rs = fm.ReadStream)
            {
                if (Object.Equals(rs, null))
                {
                    LogManager.Log(LogMessage.MSG016);
                    return ret;
                }

                ret = PropertyBagParser.Parse(rs, keys, suffix);

                if (Object.Equals(ret, null))
                    LogManager.Log(LogMessage.MSG015);
            }
            return ret;
        }
        #endregion

        #region プロパティバッグを解析しDictionaryを返す
        /// <summary>
        /// Each key maps to one file named key plus the XML extension, so keys ["A","B"] read A and
        /// B with that extension from the bag's directory.
        /// </summary>
        bool ParsePropertyBag<T>(T filePathBase, List<String> keys, out Dictionary<String, XElement> keyValues) where T : FilePathBase<T>
        {
            LogManager.Log_START(LogMessage.MSG092);

            var ret = false;
            keyValues = new Dictionary<String, XElement>();
            // One FileManager is reused for every key; each SyncCreateReadStream call replaces its
            // ReadStream before the using block disposes it.
            var fm = new FileManager();
            var directory = filePathBase.Directory;

            try
            {
                foreach (var key in keys)
                {
                    LogManager.Log_TARGET(key, LogEnum.TARGET);

                    var fileName = key + ExtentionEnumExt.GetString(ExtentionEnum.XML);

                    XElement element = null;
                    fm.SyncCreateReadStream(directory, fileName);

                    using (var rs = fm.ReadStream)
                    {
                        // A file that cannot be opened is logged and skipped, so that key is
                        // simply absent from the dictionary.
                        if (Object.Equals(rs, null))
                        {
                            LogManager.Log(LogMessage.MSG016);
                            continue;
                        }
                        // XElement.Load throws on malformed XML; the catch below then ends the
                        // loop, and the method returns false.
                        element = XElement.Load(rs);
                    }

                    // Add throws on a key that appears twice in keys, and that exception lands in
                    // the same catch.
                    keyValues.Add(key, element);
                }

                // The result is true whenever no exception occurred, even if every file was
                // skipped and the dictionary is empty.
                ret = true;
            }
            catch (Exception e)
            {
                // After an exception the dictionary still holds the entries loaded before the
                // failure, although the result is false.
                LogManager.Log(e, LogEnum.ERROR);
            }

            LogManager.Log_END(LogMessage.MSG092, ret.ToString());
            return ret;
        }
        #endregion
    }
}
