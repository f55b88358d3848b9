/*
 * Reads and writes string and XML settings through an IPrinterPropertyBag at three scopes: driver,
 * queue and user. Each bag comes from a protected virtual getter that returns null unless a
 * subclass overrides it. String reads go through ParsePropertyBag, which gathers a PropertyNode
 * per key into a PropertyBagNode, and CreateDictionary then turns that node into the caller's
 * dictionary. Queue reads first try each key with the ApplicationManager queue suffix appended and
 * fall back to the plain key. Writes try every key even after a failure; XML values travel as
 * whole documents through the bag's read and write streams.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using System.IO;
using System.Xml.Linq;

using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.PrinterExtensionNode;
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Managers.Base;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.PrinterExtensionLibrary;

namespace CalraTec.V4Driver.Common.ReleaseDebug.Base
{
    /// <summary>
    /// Subclasses choose where each scope's data lives by overriding the three getters, while the
    /// public read and write methods stay the same for all of them.
    /// </summary>
    internal class ReleaseManagerBase : ReleaseDebugManagerBase
    {
        protected RequestEnum _RequestCompleted;
        #region タイトル設定

        protected string _WindowTitle;
        public string WindowTitle
        {
            get { return _WindowTitle; }
            set { _WindowTitle = value; }
        }

        #endregion
        #region IPrinterPropertyBagによるドライバ単位入出力
        // ドライバ単位情報を保存しているPropertyBagを取得
        protected virtual IPrinterPropertyBag GetPrinterPropertyBagDriver()
        {
            // With no override, reads return false from ParsePropertyBag's outer catch and text
            // writes report false because every per-key write fails.
            return null;
        }

        // ドライバ単位入力
        public bool GetStringDriver(List<string> keys, out Dictionary<string, string> keyValues)
        {
            // Log_START and Log_END bracket the read under MSG037, and the END call records the
            // boolean result as text.
            LogManager.Log_START(LogMessage.MSG037);
            bool ret = false;

            IPrinterPropertyBag printerPropertyBag = GetPrinterPropertyBagDriver();

            // Set before parsing so the out dictionary is non-null and empty whenever
            // ParsePropertyBag returns null; on the other path CreateDictionary supplies it.
            keyValues = new Dictionary<string, string>();

            // ParsePropertyBag returns null only when its outer loop throws, for example when keys
            // is null. Failed reads of single keys, including every read on a null bag, are caught
            // per key, so the node is still returned with those keys absent.
            PropertyBagNode propertyBagNode = ParsePropertyBag(printerPropertyBag, keys);
            if (!object.Equals(propertyBagNode, null))
            {
                if (CreateDictionary(keys, out keyValues, propertyBagNode))
                {
                    ret = true;
                }
            }

            LogManager.Log_END(LogMessage.MSG037, ret.ToString());
            return ret;
        }

        // ドライバ単位出力
        public bool SetStringDriver(Dictionary<string, string> keyValues)
        {
            // False if any key failed to store, while the others may already have been written.
            bool ret = false;

            // 出力先の準備
            IPrinterPropertyBag printerPropertyBag = GetPrinterPropertyBagDriver();

            // With a null bag every SetString throws, so the result is false. The exception is an
            // empty dictionary, which writes nothing and reports true.
            if (WritePropertyBag(printerPropertyBag, keyValues))
            {
                ret = true;
            }
            return ret;
        }
        #endregion

        #region IPrinterPropertyBagによるキュー単位入出力

        // キュー単位情報を保存しているPropertyBagを取得
        protected virtual IPrinterPropertyBag GetPrinterPropertyBagQueue()
        {
            return null;
        }

        // キュー単位入力
        public bool GetStringQueue(List<string> keys, out Dictionary<string, string> keyValues)
        {
            LogManager.Log_START(LogMessage.MSG079);

            bool ret = false;

            // Read on every call, so a change to SuffixLocalizeQueue applies to the next read. For
            // a key K and suffix S, the bag is asked for K+S first and then for K.
            string suffix = SingletonManagerBase<ApplicationManager>.Instance.SuffixLocalizeQueue;


            IPrinterPropertyBag printerPropertyBag = GetPrinterPropertyBagQueue();

            keyValues = new Dictionary<string, string>();

            PropertyBagNode propertyBagNode = ParsePropertyBag(printerPropertyBag, keys, suffix);
            if (!object.Equals(propertyBagNode, null))
            {
                if (CreateDictionary(keys, out keyValues, propertyBagNode))
                {
                    ret = true;
                }
            }

            LogManager.Log_END(LogMessage.MSG079, ret.ToString());
            return ret;
        }

        // キュー単位出力
        public bool SetStringQueue(Dictionary<string, string> keyValues)
        {
            bool ret = false;

            // 出力先の準備
            IPrinterPropertyBag printerPropertyBag = GetPrinterPropertyBagQueue();

            // Writes keys exactly as given and appends no suffix, so a value meant to be found by
            // the suffixed read must arrive under the suffixed key.
            if (WritePropertyBag(printerPropertyBag, keyValues))
            {
                ret = true;
            }

            return ret;
        }
        #endregion

        #region IPrinterPropertyBagによるユーザ単位入出力

        // ユーザ単位情報を保存しているPropertyBagを取得
        protected virtual IPrinterPropertyBag GetPrinterPropertyBagUser()
        {
            return null;
        }

        // ユーザ単位入力
        public bool GetStringUser(List<string> keys, out Dictionary<string, string> keyValues)
        {
            LogManager.Log_START(LogMessage.MSG092);

            bool ret = false;

            // 入力元の準備
            IPrinterPropertyBag printerPropertyBag = GetPrinterPropertyBagUser();

            keyValues = new Dictionary<string, string>();

            // Same as the driver read but against the user bag and with no suffix, so a key that
            // fails to read is simply left out.
            PropertyBagNode propertyBagNode = ParsePropertyBag(printerPropertyBag, keys);
            if (!object.Equals(propertyBagNode, null))
            {
                if (CreateDictionary(keys, out keyValues, propertyBagNode))
                {
                    ret = true;
                }
            }

            LogManager.Log_END(LogMessage.MSG092, ret.ToString());
            return ret;
        }

        // ユーザ単位出力
        public virtual bool SetStringUser(Dictionary<string, string> keyValues)
        {
            // Virtual, unlike the driver and queue writes, so a subclass can replace how user
            // values are stored.
            bool ret = false;

            // 出力先の準備
            IPrinterPropertyBag printerPropertyBag = GetPrinterPropertyBagUser();

            if (WritePropertyBag(printerPropertyBag, keyValues))
            {
                ret = true;
            }

            return ret;
        }
        #endregion
        
        #region IPrinterPropertyBagによるユーザ単位XML入出力
        /// <summary>
        /// Returns true only when every key loaded as XML. keyValues still holds the keys that did
        /// load, so partial results are available on false. The nested ParsePropertyBag call logs
        /// its own MSG092 start and end inside this method's pair.
        /// </summary>
        public bool GetXElementUser(List<string> keys, out Dictionary<string, XElement> keyValues)
        {
            LogManager.Log_START(LogMessage.MSG092);

            bool ret = false;

            // 入力元の準備
            IPrinterPropertyBag printerPropertyBag = GetPrinterPropertyBagUser();

            if (ParsePropertyBag(printerPropertyBag, keys, out keyValues))
            {
                ret = true;
            }

            LogManager.Log_END(LogMessage.MSG092, ret.ToString());
            return ret;
        }

        /// <summary>
        /// Each value is saved as a whole XML document under its key. The method returns true only
        /// if every key's stream was written, which includes the case of an empty dictionary.
        /// </summary>
        public virtual bool SetXElementUser(Dictionary<string, XElement> keyValues)
        {
            bool ret = false;

            // 出力先の準備
            IPrinterPropertyBag printerPropertyBag = GetPrinterPropertyBagUser();

            if (WritePropertyBag(printerPropertyBag, keyValues))
            {
                ret = true;
            }

            return ret;
        }
        #endregion

        #region printerPropertyBag共通

        // 入力
        protected PropertyBagNode ParsePropertyBag(IPrinterPropertyBag printerPropertyBag, List<string> keys, string suffix = "")
        {
            // Stays null unless the whole loop completes, which is how callers tell a failed parse
            // from one where only some keys were missing.
            PropertyBagNode propertyBagNode = null;

            try
            {
                Dictionary<string, PropertyNode> propertyNodeDictionary = new Dictionary<string, PropertyNode>();

                // 個別設定優先取得
                foreach (string key in keys)
                {
                    // A repeated key is read once. A key whose read failed was never added,
                    // though, so a later repeat of it is tried again.
                    if (!propertyNodeDictionary.ContainsKey(key))
                    {
                        // The per-queue name is tried first. With an empty suffix k equals key,
                        // and the catch below then drops the key without a second attempt.
                        string k = key + suffix;
                        string value = string.Empty;

                        try
                        {
                            LogManager.Log_TARGET(k);
                            value = printerPropertyBag.GetString(k);
                        }
                        catch (Exception)
                        {
                            // IsNullOrWhiteSpace also treats a suffix of spaces as no suffix, so
                            // such a key is dropped after one failed read on the space-padded
                            // name.
                            if(string.IsNullOrWhiteSpace(suffix))
                            {
                                // 共通命令指定時は個別設定は不要なのでスルー
                                continue;
                            }

                            // 個別命令で無かった場合は共通設定を探して入力する
                            k = key;
                            // Fallback to the shared name. A failure here is logged as an error
                            // and the key is left out of the result.
                            try
                            {
                                LogManager.Log_TARGET(k);
                                value = printerPropertyBag.GetString(k);
                            }
                            catch(Exception e)
                            {
                                LogManager.Log(e, LogEnum.ERROR);
                                continue;
                            }
                        }

                        // Stored under the plain key whichever name supplied the value, so callers
                        // never see the suffix.
                        PropertyNode propertyNode = new PropertyNode();
                        propertyNode.SchemaName = key;
                        propertyNode.PropertyValue = value;
                        propertyNodeDictionary.Add(key, propertyNode);
                        // ログ
                        LogManager.Log(key, propertyNode.PropertyValue, LogEnum.TRACE, 1);
                    }
                }


                propertyBagNode = new PropertyBagNode();
                propertyBagNode.PropertyNodeDictionary = propertyNodeDictionary;
            }
            catch (Exception e)
            {
                LogManager.Log(LogMessage.MSG015);
                LogManager.Log(e, LogEnum.ERROR);
            }

            return propertyBagNode;
        }

        // 入力
        protected bool ParsePropertyBag(IPrinterPropertyBag printerPropertyBag, List<string> keys, out Dictionary<string, XElement> keyValues)
        {
            bool ret = false;

            LogManager.Log_START(LogMessage.MSG092);

            keyValues = new Dictionary<string, XElement>();

            // This overload has no outer catch. A null keys list throws to the caller, and a key
            // that appears twice and loads both times makes Add throw, so keys must be distinct.
            foreach (string key in keys)
            {
                XElement xElement = null;
                try
                {
                    LogManager.Log_TARGET(key);
                    // The using disposes the read stream even when XElement.Load throws on
                    // malformed content.
                    using (Stream stream = printerPropertyBag.GetReadStream(key))
                    {
                        xElement = XElement.Load(stream);
                    }
                }
                catch (Exception e)
                {
                    LogManager.Log(e, LogEnum.ERROR);
                    continue;
                }

                keyValues.Add(key, xElement);
            }

            // Counts, not names, decide success: each failed key leaves keyValues one entry short.
            // For example, 3 keys with 1 unreadable gives 2 entries and false.
            if (keys.Count == keyValues.Count)
            {
                ret = true;
            }

            LogManager.Log_END(LogMessage.MSG092, ret.ToString());
            return ret;
        }

        // 出力
        protected bool WritePropertyBag(IPrinterPropertyBag printerPropertyBag, Dictionary<string, string> keyValues)
        {
            // Starts true and any failed key flips it, so an empty dictionary returns true without
            // touching the bag.
            bool ret = true;
            List<string> keys = new List<string>(keyValues.Keys);

            foreach (string key in keys)
            {
                try
                {
                    LogManager.Log_TARGET(key);
                    string value = keyValues[key];
                    printerPropertyBag.SetString(key, value);
                }
                catch (Exception e)
                {
                    LogManager.Log(e, LogEnum.ERROR);
                    ret = false;
                }
            }

            return ret;
        }

        // 出力
        protected bool WritePropertyBag(IPrinterPropertyBag printerPropertyBag, Dictionary<string, XElement> keyValues)
        {
            bool ret = false;
            int count = 0;

            List<string> keys = new List<string>(keyValues.Keys);

            foreach (string key in keys)
            {
                try
                {
                    LogManager.Log_TARGET(key);
                    // A null bag, or a stream that cannot be obtained, throws here, and the key is
                    // counted as failed.
                    using (Stream stream = printerPropertyBag.GetWriteStream(key))
                    {
                        // Truncates the stored data first so a shorter document does not leave
                        // bytes of the previous one after it. A stream that does not support
                        // SetLength throws, and that key fails.
                        stream.SetLength(0);

                        using (StreamWriter streamWriter = new StreamWriter(stream))
                        {
                            // A null XElement in keyValues throws here, and only that key fails;
                            // count rises only after Save returns.
                            keyValues[key].Save(streamWriter);
                            count++;
                        }
                    }
                }
                catch (Exception e)
                {
                    LogManager.Log(e, LogEnum.ERROR);
                }
            }

            // Equal counts mean every key was written. An empty dictionary gives 0 == 0 and
            // returns true.
            if (count == keys.Count)
            {
                ret = true;
            }

            return ret;
        }
        #endregion
        #region 実行時のみで使用し、マルチスレッドを気にしない

        // ユーザ単位出力
        protected override bool _OutputPropertyBagUser(Dictionary<string, string> keyValues)
        {
            // Like SetStringUser, this reports false if any key fails, though the remaining keys
            // are still written.
            bool ret = true;

            // 出力先の準備
            IPrinterPropertyBag printerPropertyBag = GetPrinterPropertyBagUser();

            // Same per-key loop as the string WritePropertyBag, run against the user bag. With the
            // default null bag every key fails and the result is false, unless keyValues is empty.
            List<string> keys = new List<string>(keyValues.Keys);

            foreach (string key in keys)
            {
                try
                {
                    LogManager.Log_TARGET(key);
                    string value = keyValues[key];
                    printerPropertyBag.SetString(key, value);

                }
                catch (Exception e)
                {
                    LogManager.Log(e, LogEnum.ERROR);
                    ret = false;
                }
            }

            return ret;
        }
        #endregion
    }
}
