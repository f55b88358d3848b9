/*
 * Static helpers for Print Schema XML elements. They read the name attribute, strip or add a
 * schema namespace prefix, and find or delete the first direct child with a given XName whose name
 * matches a schema name. The public overloads for ParameterDefSN and FeatureSN only turn the enum
 * into a string with GetString and forward to private string-based versions. Those versions
 * compare the target against each child's name after RemoveSchemaNamespace, so a prefixed and an
 * unprefixed name can both match. Lookup and deletion stop at the first match, and they log
 * exceptions instead of rethrowing them.
 */
using System.Xml.Linq;
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Constants.SchemaName;
using CalraTec.V4Driver.Common.Extention;
using CalraTec.V4Driver.Common.Models.PrinterExtensionNode.Base;

namespace CalraTec.V4Driver.Common.Managers
{
    public static class ParserCommon
    {
        /// <summary>
        /// Schemaを返す.
        /// </summary>
        /// <param name="xElement">xelement</param>
        /// <returns>結果</returns>
        public static string GetSchema(XElement xElement)
        {
            // Returns null when the element has no name attribute, because the string overload of
            // GetAttribute returns null for a missing attribute.
            return GetAttribute(xElement, AttributeEnum.NAME.GetString());
        }

        /// <summary>
        /// スキーマからスキーマネームスペースを除去.
        /// </summary>
        /// <param name="xElement">xelement</param>
        /// <returns>結果</returns>
        public static string RemoveSchemaNamespace(XElement xElement)
        {
            string schema = GetSchema(xElement);
            string[] splitString = null;

            if (StringExt.SplitSchema(schema, out splitString))
            {
                // When SplitSchema reports a split, element 1 is taken as the bare name. Otherwise
                // the raw attribute value is returned unchanged, and that value is null if the
                // attribute is absent.
                schema = splitString[1];
            }

            return schema;
        }

        /// <summary>
        /// スキーマネームスペースを追加.
        /// </summary>
        /// <param name="node">ノード</param>
        /// <returns>結果</returns>
        public static string AddSchemaNamespace<T>(T node) where T : NodeBase
        {
            string result = null;

            // A null node only logs and yields null; nothing is joined.
            if (node == null)
            {
                LogManager.Log(LogMessage.MSG021);
            }
            else
            {
                string namespase = node.SchemaNamespace;

                // A blank namespace or a blank schema name is only logged. JoinSchema is still
                // called with the blank part, so the result for such input depends on JoinSchema.
                if (string.IsNullOrWhiteSpace(namespase))
                {
                    LogManager.Log(LogMessage.MSG127);
                }

                string schema = node.SchemaName;

                if (string.IsNullOrWhiteSpace(schema))
                {
                    LogManager.Log(LogMessage.MSG063);
                }

                result = StringExt.JoinSchema(schema, namespase);
            }

            return result;
        }

        /// <summary>
        /// 属性を返す.
        /// </summary>
        /// <param name="xElement">xelement</param>
        /// <param name="attributeName">attributeName</param>
        /// <returns>結果</returns>
        public static string GetAttribute(XElement xElement, string attributeName)
        {
            string result = null;

            // This overload returns null for a missing attribute, while the out-overload below
            // returns an empty string with false. Callers must check the matching sentinel.
            if (xElement.Attribute(attributeName) != null)
            {
                result = xElement.Attribute(attributeName).Value;
            }

            return result;
        }

        /// <summary>
        /// 属性を返す.
        /// </summary>
        /// <param name="xElement">xelement</param>
        /// <param name="attributeEnum">属性名</param>
        /// <param name="attribute">属性</param>
        /// <returns>結果</returns>
        public static bool GetAttribute(XElement xElement, AttributeEnum attributeEnum, out string attribute)
        {
            bool result = false;
            // The out value is string.Empty when the attribute is missing. The method returns true
            // whenever the attribute exists, even if its value is empty.
            attribute = string.Empty;

            XAttribute xAttribute = xElement.Attribute(attributeEnum.GetString());
            if (xAttribute != null)
            {
                attribute = xAttribute.Value;
                result = true;
            }

            return result;
        }

        /// <summary>
        /// 対象のXNameと一致するか
        /// </summary>
        /// <param name="schemaName">フィルタ</param>
        /// <param name="rootXElement">ルートXElement</param>
        /// <param name="xName">指定のXName</param>
        /// <returns name="result">一致: true, 不一致: false</returns>
        public static bool IsXElement(ParameterDefSN schemaName, XElement rootXElement, XName xName)
        {
            XElement targetXElement = null;
            // The found element is discarded; only whether a match exists is reported.
            return GetXElement(schemaName.GetString(), rootXElement, xName, out targetXElement);
        }

        /// <summary>
        /// 対象のXNameと一致するか
        /// </summary>
        /// <param name="schemaName">フィルタ</param>
        /// <param name="rootXElement">ルートXElement</param>
        /// <param name="xName">指定のXName</param>
        /// <returns name="result">一致: true, 不一致: false</returns>
        public static bool IsXElement(FeatureSN schemaName, XElement rootXElement, XName xName)
        {
            XElement targetXElement = null;
            return GetXElement(schemaName.GetString(), rootXElement, xName, out targetXElement);
        }

        /// <summary>
        /// XElement取得
        /// </summary>
        /// <param name="schemaName">フィルタ</param>
        /// <param name="rootXElement">ルートXElement</param>
        /// <param name="xName">指定のXName</param>
        /// <param name="targetXElement">対象XElement</param>
        /// <returns name="result">成否</returns>
        public static bool GetXElement(ParameterDefSN schemaName, XElement rootXElement, XName xName, out XElement targetXElement)
        {
            return GetXElement(schemaName.GetString(), rootXElement, xName, out targetXElement);
        }

        /// <summary>
        /// XElement取得
        /// </summary>
        /// <param name="schemaName">フィルタ</param>
        /// <param name="rootXElement">ルートXElement</param>
        /// <param name="xName">指定のXName</param>
        /// <param name="targetXElement">対象XElement</param>
        /// <returns name="result">成否</returns>
        public static bool GetXElement(FeatureSN schemaName, XElement rootXElement, XName xName, out XElement targetXElement)
        {
            return GetXElement(schemaName.GetString(), rootXElement, xName, out targetXElement);
        }

        /// <summary>
        /// XElement取得
        /// </summary>
        /// <param name="schemaName">フィルタ</param>
        /// <param name="rootXElement">ルートXElement</param>
        /// <param name="xName">指定のXName</param>
        /// <param name="targetXElement">対象XElement</param>
        /// <returns name="result">成否</returns>
        private static bool GetXElement(string schemaName, XElement rootXElement, XName xName, out XElement targetXElement)
        {
            // Only direct children of rootXElement with exactly this XName are scanned, because
            // Elements does not search deeper. The first match wins, and targetXElement stays null
            // on no match or on an exception.
            bool result = false;
            targetXElement = null;

            try
            {
                foreach (XElement xElement in rootXElement.Elements(xName))
                {
                    //検索対象Scored-property と Feature はスキーマネームスペースがついている場合がある
                    string nameWithNamespaceRemoved = ParserCommon.RemoveSchemaNamespace(xElement);

                    // string.Equals is an ordinal, case-sensitive comparison. A child with no name
                    // attribute yields null here, which never equals a non-null target.
                    if (schemaName.Equals(nameWithNamespaceRemoved))
                    {
                        targetXElement = xElement;
                        result = true;
                        break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Any exception during the scan is logged and reported as false, with a null out
                // element.
                LogManager.Log(ex, LogEnum.ERROR);
            }

            return result;
        }

        /// <summary>
        /// XElement削除
        /// </summary>
        /// <param name="schemaName">フィルタ</param>
        /// <param name="rootXElement">ルートXElement</param>
        /// <param name="xName">指定のXName</param>
        /// <returns name="result">成否</returns>
        public static bool RemoveXElement(ParameterDefSN schemaName, XElement rootXElement, XName xName)
        {
            return RemoveXElement(schemaName.GetString(), rootXElement, xName);
        }

        /// <summary>
        /// XElement削除
        /// </summary>
        /// <param name="schemaName">フィルタ</param>
        /// <param name="rootXElement">ルートXElement</param>
        /// <param name="xName">指定のXName</param>
        /// <returns name="result">成否</returns>
        public static bool RemoveXElement(FeatureSN schemaName, XElement rootXElement, XName xName)
        {
            return RemoveXElement(schemaName.GetString(), rootXElement, xName);
        }

        /// <summary>
        /// XElement削除
        /// </summary>
        /// <param name="schemaName">フィルタ</param>
        /// <param name="rootXElement">ルートXElement</param>
        /// <param name="xName">指定のXName</param>
        /// <returns name="result">成否</returns>
        private static bool RemoveXElement(string schemaName, XElement rootXElement, XName xName)
        {
            // Returns true only if a child was actually removed. If no child matches, the tree is
            // left as it was and false is returned.
            bool result = false;

            try
            {
                foreach (XElement xElement in rootXElement.Elements(xName))
                {
                    //削除対象Scored-property と Feature はスキーマネームスペースがついている場合がある
                    string nameWithNamespaceRemoved = ParserCommon.RemoveSchemaNamespace(xElement);

                    if (schemaName.Equals(nameWithNamespaceRemoved))
                    {
                        // The loop breaks right after Remove, so the lazily evaluated Elements
                        // sequence is not advanced over a changed tree. As a result only the first
                        // matching child is deleted, and any duplicates remain.
                        xElement.Remove();
                        result = true;
                        break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                LogManager.Log(ex, LogEnum.ERROR);
            }

            return result;
        }
    }
}
