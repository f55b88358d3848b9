/*
 * Reads and edits property bag XML. The namespace comes from the root xmlns attribute, and the
 * property and string XNames are built from it into static fields that each call reassigns before
 * use. Parse maps each requested key to the property whose name matches the key plus a suffix,
 * falling back to the bare key. Format overwrites the string value of every property whose name
 * appears in the dictionary and returns a copy of the edited tree. Both methods catch any
 * exception, log it, and report failure as null or false.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Constants.SchemaName;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.PrinterExtensionNode;

namespace CalraTec.V4Driver.Common.Managers
{
    internal class PropertyBagParser
    {
        #region Private Field
        private static XName _PropertyXName;
        private static XName _StringXName;
        #endregion

        #region Publicv Method
        /// <summary>
        /// パース
        /// </summary>
        /// <param name="stream">ストリーム</param>
        /// <param name="keys">キー群</param>
        /// <param name="suffix">サフィックス</param>
        /// <returns>パースオブジェクト</returns>
        public static PropertyBagNode Parse(Stream stream, List<string> keys, string suffix = "")
        {
            PropertyBagNode propertyBagNode = null;

            try
            {
                XElement xElement = XElement.Load(stream);
                // If the root has no xmlns attribute, .Value throws. The catch then logs the error
                // and Parse returns null.
                string pbNamespace = xElement.Attribute(AttributeEnum.XMLNS.GetString()).Value;

                _PropertyXName = XName.Get(NodeEnum.PROPERTY.GetString(), pbNamespace);
                _StringXName = XName.Get(NodeEnum.STRING.GetString(), pbNamespace);

                Dictionary<string, PropertyNode> targetDictionary = new Dictionary<string, PropertyNode>();
                IEnumerable<XElement> propertys = xElement.Elements(_PropertyXName);
                string pbAttribute = AttributeEnum.NAME.GetString();
                Dictionary<string, PropertyNode> _PropertyNodeDictionary = new Dictionary<string, PropertyNode>();

                foreach (XElement item in propertys)
                {
                    string name = item.Attribute(pbAttribute).Value;
                    // When names repeat, the first property element is kept and later ones are
                    // skipped.
                    if (!_PropertyNodeDictionary.ContainsKey(name))
                    {
                        PropertyNode propertyNode = new PropertyNode();
                        propertyNode.SchemaName = name;
                        // A property without a string child throws here, which fails the whole
                        // parse with a null result.
                        propertyNode.PropertyValue = item.Element(_StringXName).Value;
                        _PropertyNodeDictionary.Add(name, propertyNode);
                    }
                }

                foreach (string targetKey in keys)
                {
                    // A key repeated in keys is looked up only once; the first mapping stays.
                    if (!targetDictionary.ContainsKey(targetKey))
                    {
                        // For example, key "Color" with suffix "_A" looks up "Color_A" first. If
                        // that is missing and the suffix is not blank, "Color" is tried. With a
                        // blank suffix the first lookup already used the bare key, so a miss skips
                        // the key.
                        string byFilterKey = targetKey + suffix;

                        if (!_PropertyNodeDictionary.ContainsKey(byFilterKey))
                        {
                            // サフィックス付きのキーが無い場合はサフィックス無しのキーで再検索する

                            if (string.IsNullOrWhiteSpace(suffix))
                            {
                                continue;
                            }

                            byFilterKey = targetKey;

                            if (!_PropertyNodeDictionary.ContainsKey(byFilterKey))
                            {
                                continue;
                            }
                        }

                        PropertyNode pNode = _PropertyNodeDictionary[byFilterKey];
                        // The entry is stored under the requested key even when the suffixed name
                        // matched, so callers never see the suffix.
                        targetDictionary.Add(targetKey, pNode);
                    }
                }

                propertyBagNode = new PropertyBagNode();
                // Keys not found are simply absent, so the dictionary may be empty but is never
                // null on success.
                propertyBagNode.PropertyNodeDictionary = targetDictionary;
            }
            catch (Exception ex)
            {
                LogManager.Log(LogMessage.MSG015);
                LogManager.Log(ex, LogEnum.ERROR);
            }

            return propertyBagNode;
        }

        /// <summary>
        /// フォーマット
        /// </summary>
        /// <param name="stream">ストリーム</param>
        /// <param name="keyValue">キーと値</param>
        /// <param name="xElement">編集後 Xml</param>
        /// <returns>成否</returns>
        public static bool Format(Stream stream, Dictionary<string, string> keyValue, ref XElement xElement)
        {
            // The stream is only read. Properties missing or blank in their name are skipped, and
            // dictionary keys with no matching property are ignored, so no elements are added.
            bool bool_Result = false;

            try
            {
                XElement xElementOld = XElement.Load(stream);
                string pbNamespace = xElementOld.Attribute(AttributeEnum.XMLNS.GetString()).Value;

                _PropertyXName = XName.Get(NodeEnum.PROPERTY.GetString(), pbNamespace);
                _StringXName = XName.Get(NodeEnum.STRING.GetString(), pbNamespace);

                foreach (XElement item in xElementOld.Elements(_PropertyXName))
                {
                    string schemaName = ParserCommon.GetSchema(item);

                    if (!string.IsNullOrWhiteSpace(schemaName))
                    {
                        // タグの値を編集.
                        string value = string.Empty;

                        if (keyValue.ContainsKey(schemaName))
                        {
                            value = keyValue[schemaName];

                            // 値の設定.
                            item.Element(_StringXName).SetValue(value);
                        }
                    }
                }

                // コピー.
                xElement = new XElement(xElementOld);
                // This line is reached only after the copy is made. On any earlier exception the
                // ref argument keeps its incoming value and false is returned.
                bool_Result = true;
            }
            catch (Exception ex)
            {
                LogManager.Log(LogMessage.MSG015);
                LogManager.Log(ex, LogEnum.ERROR);
            }

            return bool_Result;
        }
        #endregion
    }
}
