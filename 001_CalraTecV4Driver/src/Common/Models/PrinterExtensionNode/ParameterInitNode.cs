/*
 * Models a parameter initialization node whose single value element sits beside the NodeBase
 * fields, and supplies two static helpers that are used together when comparing print tickets.
 * GetValueDictionary flattens one node list into a name-to-value map, and Compare then checks
 * another node list against that map, skipping names in an ignore list.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Constants.SchemaName;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Models.PrinterExtensionNode.Base;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace CalraTec.V4Driver.Common.Models.PrinterExtensionNode
{
    public class ParameterInitNode : NodeBase
    {
        #region Members
        private string _ParameterInitValue;
        #endregion

        #region Properties
        [XmlElement(ElementName = PrinterExtensionCommonSchema.Value, Namespace = PrinterExtensionCommonSchema.Namespace)]
        public string ParameterInitValue { get => _ParameterInitValue; set => _ParameterInitValue = value; }
        #endregion

        ~ParameterInitNode() { this.Dispose(); }

        #region Methods
        public ParameterInitNode Clone()
        {
            ParameterInitNode ret = new ParameterInitNode();

            #region NodeBase
            NodeBase nodeBase = base.Clone();
            ret.SchemaNamespace = nodeBase.SchemaNamespace;
            ret.SchemaName = nodeBase.SchemaName;
            ret.Properties = nodeBase.Properties;
            #endregion

            #region ParameterInitNode
            ret.ParameterInitValue = this._ParameterInitValue;
            #endregion

            return ret;
        }

        /* Overridden Methods ====================================================================*/
        public override void Dispose()
        {
            return;
        }

        /// <summary>
        /// ParameterInitNodeからスキーマ名と値のDictionaryを作成する
        /// </summary>
        /// <param name="parameterInitNodes"></param>
        /// <param name="dictionary"></param>
        public static void GetValueDictionary(List<ParameterInitNode> parameterInitNodes, ref Dictionary<string, string> dictionary)
        {
            // A null list throws here, outside the try, so the exception reaches the caller;
            // errors inside the loop only skip the one node.
            foreach (ParameterInitNode currentNode in parameterInitNodes)
            {
                try
                {
                    string key = currentNode.SchemaName;
                    string value = currentNode.ParameterInitValue;
                    // Add throws on a duplicate or null SchemaName; the catch logs it and keeps
                    // the first value, e.g. names A, A with values 1, 2 leave A mapped to 1.
                    dictionary.Add(key, value);
                }
                catch (Exception ex)
                {
                    LogManager.Log(ex);
                    continue;
                }
            }
        }

        /// <summary>
        /// ParameterInitNodeを比較する
        /// </summary>
        /// <param name="parameterInitNodes"></param>
        /// <param name="dictionary"></param>
        /// <param name="ignoreList"></param>
        /// <returns></returns>
        public static bool Compare(List<ParameterInitNode> parameterInitNodes, Dictionary<string, string> dictionary, List<string> ignoreList)
        {
            // Starts true so an empty list, or one where every name is ignored, compares equal;
            // the first missing name or differing value sets false and stops the loop.
            bool ret = true;
            foreach (ParameterInitNode currentNode in parameterInitNodes)
            {
                try
                {
                    string schemaName = currentNode.SchemaName;
                    LogManager.Log_TARGET(schemaName, LogEnum.TARGET);

                    // Ignore対象
                    if (ignoreList.Contains(schemaName))
                    {
                        LogManager.Log(LogMessage.MSG185);
                        continue;
                    }

                    // Only names present in this list are checked, so extra entries in the
                    // dictionary do not cause a mismatch.
                    if (!dictionary.ContainsKey(schemaName))
                    {
                        LogManager.Log(LogMessage.MSG186);
                        ret = false;
                        break;
                    }

                    string currentValue = currentNode.ParameterInitValue;
                    string targetValue = dictionary[schemaName];
                    // The comparison is ordinal and case-sensitive: 1 against 1 passes, On against
                    // on fails. A null current value throws here, which the catch logs and treats
                    // as no difference.
                    if (!currentValue.Equals(targetValue))
                    {
                        LogManager.Log(LogMessage.MSG187, targetValue);
                        ret = false;
                        break;
                    }
                }
                catch (Exception ex)
                {
                    LogManager.Log(ex);
                    continue;
                }
            }
            return ret;
        }
        #endregion
    }
}
