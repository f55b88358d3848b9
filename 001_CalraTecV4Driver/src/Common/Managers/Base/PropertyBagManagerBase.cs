/*
 * Offers key-based reading and writing of strings and XML elements in a property bag, plus output
 * of key:value lines to a stream. Each public Get or Set overload checks its arguments, wraps a
 * single key into a list or dictionary, and passes the work to a protected virtual Target method.
 * The base Target methods store and return nothing yet report success, so derived managers
 * override them to read or store real values.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

using System.Xml.Linq;

namespace CalraTec.V4Driver.Common.Managers.Base
{
    /// <summary>
    /// Extends the print-schema base, so each concrete T also gets the shared singleton Instance
    /// and the parsing helpers.
    /// </summary>
    internal class PropertyBagManagerBase<T> : PrinterExtensionManagerBase<T> where T : PropertyBagManagerBase<T>, new()
    {
        /// <summary>
        /// 渡す文字列コンテンツをStreamWriterに書き込みます。
        /// </summary>
        /// <param name="stream">書込みストリーム</param>
        /// <param name="settingValues">書き込み対象</param>
        /// <returns></returns>
        public bool Write(Stream stream, List<Tuple<string, string>> settingValues)
        {
            // Example: the pairs ("Copies","2") and ("Duplex","On") become the lines Copies:2 and
            // Duplex:On; nothing is escaped, so a colon inside a key or value is written as is.
            bool result = false;
            try
            {
                // Disposing the StreamWriter also closes the passed stream, so the caller cannot
                // use it afterwards.
                using (StreamWriter streamWriter = new StreamWriter(stream))
                {
                    foreach (Tuple<string, string> tuple in settingValues)
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.Append(tuple.Item1);
                        sb.Append(":");
                        sb.Append(tuple.Item2);

                        streamWriter.WriteLine(sb.ToString());
                    }
                }
                result = true;
            }
            catch(Exception e)
            {
                // Any failure, a null stream or list included, is logged and reported as false.
                LogManager.Log(e);
            }

            return result;
        }

        /// <summary>
        /// キー名を指定し、対応する文字列取得を行います。
        /// </summary>
        /// <param name="key">キー</param>
        /// <param name="value">取得した値</param>
        /// <returns>成否</returns>
        public bool GetString(string key, out string value)
        {
            // A null, empty or whitespace key returns false with an empty value. An override of
            // GetStringTarget that returns true must put the requested key in the dictionary,
            // since the indexer below throws KeyNotFoundException otherwise.
            bool result = false;
            value = string.Empty;
            if(!string.IsNullOrWhiteSpace(key))
            {
                List<string> keys = new List<string>();
                keys.Add(key);
                Dictionary<string, string> values = new Dictionary<string, string>();
                if (GetString(keys, out values))
                {
                    value = values[key];
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// キーリスト情報を格納したリストを指定し、対応する複数の文字列取得を行います。
        /// </summary>
        /// <param name="keys">キーリスト</param>
        /// <param name="keyValues">取得した値</param>
        /// <returns>成否</returns>
        public bool GetString(List<string> keys, out Dictionary<string, string> keyValues)
        {
            // A null list returns false with an empty dictionary; otherwise both the result and
            // the dictionary come straight from the override.
            bool result = false;
            keyValues = new Dictionary<string, string>();
            if (!object.Equals(keys, null))
            {
                result = this.GetStringTarget(keys, out keyValues);
            }
            return result;
        }

        /// <summary>
        /// 派生クラスでの実装用（渡した引数の設定対象をkeyValuesにセットして返す）
        /// </summary>
        /// <param name="keys">キーを格納したリスト</param>
        /// <param name="keyValues">返却用の対象</param>
        /// <remarks>論理構成エラー回避のため、戻り値は変更不可とする。</remarks>
        /// <returns></returns>
        protected virtual bool GetStringTarget(List<string> keys, out Dictionary<string, string> keyValues)
        {
            // The default returns no values and success, so callers see true with an empty
            // dictionary.
            keyValues = new Dictionary<string, string>();
            return true;
        }

        /// <summary>
        /// キー名を指定し、対応する文字列取得を行います。
        /// </summary>
        /// <param name="key">キー</param>
        /// <param name="value">取得した値</param>
        /// <returns>成否</returns>
        public bool GetXElement(string key, out XElement value)
        {
            // Follows GetString: a blank key gives false and null, and a true result from the
            // target must include the key.
            bool result = false;
            value = null;
            if (!string.IsNullOrWhiteSpace(key))
            {
                List<string> keys = new List<string>();
                keys.Add(key);
                Dictionary<string, XElement> values = new Dictionary<string, XElement>();
                if (GetXElement(keys, out values))
                {
                    value = values[key];
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// キーリスト情報を格納したリストを指定し、対応する複数の文字列取得を行います。
        /// </summary>
        /// <param name="keys">キーリスト</param>
        /// <param name="keyValues">取得した値</param>
        /// <returns>成否</returns>
        public bool GetXElement(List<string> keys, out Dictionary<string, XElement> keyValues)
        {
            bool result = false;
            keyValues = new Dictionary<string, XElement>();
            if (!object.Equals(keys, null))
            {
                result = this.GetXElementTarget(keys, out keyValues);
            }
            return result;
        }

        /// <summary>
        /// 派生クラスでの実装用（渡した引数の設定対象をkeyValuesにセットして返す）
        /// </summary>
        /// <param name="keys">キーを格納したリスト</param>
        /// <param name="keyValues">返却用の対象</param>
        /// <remarks>論理構成エラー回避のため、戻り値は変更不可とする。</remarks>
        /// <returns></returns>
        protected virtual bool GetXElementTarget(List<string> keys, out Dictionary<string, XElement> keyValues)
        {
            // The default returns an empty dictionary with success.
            keyValues = new Dictionary<string, XElement>();
            return true;
        }

        /// <summary>
        /// キー名の指定で、設定値をセットします。
        /// </summary>
        /// <param name="key">キー</param>
        /// <param name="value">設定値</param>
        /// <returns>成否</returns>
        public bool SetString(string key, string value)
        {
            // The key must not be blank, but the value may be null; the pair is passed on as a
            // one-entry dictionary.
            bool result = false;
            if (!string.IsNullOrWhiteSpace(key))
            {
                Dictionary<string, string> values = new Dictionary<string, string>();
                values.Add(key, value);
                result = SetString(values);
            }
            return result;
        }

        /// <summary>
        /// 値リストで渡された複数設定値をセットします。
        /// </summary>
        /// <param name="keyValues">設定値</param>
        /// <returns>成否</returns>
        public bool SetString(Dictionary<string, string> keyValues)
        {
            bool result = false;

            // A null dictionary returns false without reaching the override.
            if (!object.Equals(keyValues, null))
            {
                result = this.SetStringTarget(keyValues);
            }

            return result;
        }

        /// <summary>
        /// 派生クラスでの実装用（渡した引数の設定値で対象のfalsePropertyBagをセットして返す）
        /// </summary>
        /// <param name="keyValues">キーと値を格納したDictionary</param>
        /// <remarks>論理構成エラー回避のため、戻り値は変更不可とする。</remarks>
        /// <returns></returns>
        protected virtual bool SetStringTarget(Dictionary<string, string> keyValues)
        {
            // The default accepts the values without storing them.
            return true;
        }

        /// <summary>
        /// キー名の指定で、設定値をセットします。
        /// </summary>
        /// <param name="key">キー</param>
        /// <param name="value">設定値</param>
        /// <returns>成否</returns>
        public bool SetXElement(string key, XElement value)
        {
            bool result = false;
            // Follows SetString: a blank key is rejected, and a null XElement is passed through.
            if (!string.IsNullOrWhiteSpace(key))
            {
                Dictionary<string, XElement> values = new Dictionary<string, XElement>();
                values.Add(key, value);
                result = SetXElement(values);
            }
            return result;
        }

        /// <summary>
        /// 値リストで渡された複数設定値をセットします。
        /// </summary>
        /// <param name="keyValues">設定値</param>
        /// <returns>成否</returns>
        public bool SetXElement(Dictionary<string, XElement> keyValues)
        {
            bool result = false;

            if (!object.Equals(keyValues, null))
            {
                result = this.SetXElementTarget(keyValues);
            }

            return result;
        }

        /// <summary>
        /// 派生クラスでの実装用（渡した引数の設定値で対象のfalsePropertyBagをセットして返す）
        /// </summary>
        /// <param name="keyValues">キーと値を格納したDictionary</param>
        /// <remarks>論理構成エラー回避のため、戻り値は変更不可とする。</remarks>
        /// <returns></returns>
        protected virtual bool SetXElementTarget(Dictionary<string, XElement> keyValues)
        {
            // The default reports success without storing anything.
            return true;
        }
    }
}
