/*
 * Wraps a dictionary of property nodes keyed by schema name and offers lookups by enum or by
 * string. The enum overloads turn the value into a name with PropertyBagSNExt.GetString and defer
 * to the string lookup. That lookup returns null and logs the reason for a blank name, a missing
 * dictionary or an unknown key. GetPropertyValue builds on it to return a property's value as an
 * out string together with a success flag.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Constants.SchemaName;
using CalraTec.V4Driver.Common.Managers;
using System.Collections.Generic;

namespace CalraTec.V4Driver.Common.Models.PrinterExtensionNode
{
    internal class PropertyBagNode
    {
        #region Members
        private Dictionary<string, PropertyNode> _PropertyNodeDictionary;
        #endregion

        #region Properties
        [System.Xml.Serialization.XmlArray("property", Namespace = PrinterExtensionPropertyBag.PropertyBagNamespace),
            System.Xml.Serialization.XmlArrayItem("value", Namespace = PrinterExtensionPropertyBag.PropertyBagNamespace, NestingLevel = 1)]
        public Dictionary<string, PropertyNode> PropertyNodeDictionary { get => _PropertyNodeDictionary; set => _PropertyNodeDictionary = value; }
        #endregion

        #region Methods
        /// <summary>
        /// Prtメタデータ_印刷制約 > property
        /// PropertyNodeDictionaryから指定したスキーマ名のPropertyノードを取得します
        /// </summary>
        /// <param name="propertyBagSN"></param>
        /// <returns></returns>
        public PropertyNode SearchPropertyNodeDictionary(PropertyBagSN propertyBagSN)
        {
            // A null or blank string from GetString is handled by the checks in the string
            // overload.
            return this.SearchPropertyNodeDictionary(PropertyBagSNExt.GetString(propertyBagSN));
        }
        /// <summary>
        /// Prtメタデータ_印刷制約 > property
        /// PropertyNodeDictionaryから指定したスキーマ名のPropertyノードを取得します
        /// </summary>
        /// <param name="schemaName"></param>
        /// <returns></returns>
        public PropertyNode SearchPropertyNodeDictionary(string schemaName)
        {
            PropertyNode ret = null;

            // The checks run in order, so a blank name is reported before a null dictionary, and
            // ContainsKey guards the indexer, which would otherwise throw KeyNotFoundException.
            if (string.IsNullOrWhiteSpace(schemaName))
            {
                LogManager.Log(LogMessage.MSG021);
                LogManager.Log("SchemaName", "Null or WhiteSpace", LogEnum.WARN, 1);
            }
            else if (Equals(_PropertyNodeDictionary, null))
            {
                LogManager.Log(LogMessage.MSG032);
            }
            else if (!_PropertyNodeDictionary.ContainsKey(schemaName))
            {
                LogManager.Log(LogMessage.MSG033);
                LogManager.Log("SchemaName", schemaName, LogEnum.WARN, 1);
            }
            else
            {
                ret = this._PropertyNodeDictionary[schemaName];
            }
            return ret;
        }
        /// <summary>
        /// Prtメタデータ_印刷制約 > property
        /// 指定したスキーマ名のProperty要素のvalue要素の値(PropertyValue)を取得します
        /// </summary>
        /// <param name="propertyBagSN"></param>
        /// <param name="propertyValueStr"></param>
        /// <returns></returns>
        public bool GetPropertyValue(PropertyBagSN propertyBagSN, out string propertyValueStr)
        {
            bool ret = false;
            // The out value starts as an empty string, so on a miss callers get false and an empty
            // string, never null; on a hit it is the node's PropertyValue, which may itself be
            // null.
            propertyValueStr = string.Empty;
            PropertyNode prop = this.SearchPropertyNodeDictionary(propertyBagSN);
            if (!Equals(prop, null))
            {
                propertyValueStr = prop.PropertyValue;
                ret = true;
            }
            return ret;
        }
        #endregion
    }
}
