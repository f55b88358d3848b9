/*
 * Holds the print ticket part of the printer extension tree: feature nodes, which can nest further
 * features, and parameter initialization nodes. Lookups by schema name return the first match or
 * null, and they log why when the name is blank or the list is missing. Compare decides whether
 * this ticket matches another. It maps the target's options and parameter values into
 * dictionaries, then checks this ticket's features and then its parameters against them, skipping
 * names in the ignore list.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Constants.SchemaName;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Models.PrinterExtensionNode.Base;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace CalraTec.V4Driver.Common.Models.PrinterExtensionNode
{
    /// <summary>
    /// Prtメタデータ_印刷ジョブパラメーター > printTicket
    /// </summary>
    internal class PrintTicketsNode : NodeBase
    {
        #region Members
        private List<FeatureNode> _Features;
        private List<ParameterInitNode> _ParameterInits;
        #endregion

        #region Properties        
        /// <summary>
        /// Both lists are written as repeated sibling elements, using the Print Schema names bound
        /// here rather than the property names.
        /// </summary>
        [XmlElement(ElementName = PrinterExtensionPrintSchema.PTN, Namespace = PrinterExtensionPrintSchema.Namespace)]
        public List<FeatureNode> Features { get => _Features; set => _Features = value; }

        [XmlElement(ElementName = PrinterExtensionPrintSchema.PIN, Namespace = PrinterExtensionPrintSchema.Namespace)]
        public List<ParameterInitNode> ParameterInits { get => _ParameterInits; set => _ParameterInits = value; }
        #endregion

        ~PrintTicketsNode() { this.Dispose(); }

        /* Overridden Methods ====================================================================*/
        public override void Dispose()
        {
            return;
        }

        /* Public Methods ========================================================================*/
        /// <summary>
        /// Prtメタデータ_印刷ジョブパラメーター > printTicket > Feature
        /// Featuresから指定したスキーマ名のFeatureノードを取得します
        /// </summary>
        /// <param name="schemaName"></param>
        /// <returns></returns>
        public FeatureNode GetFeatureNode(string schemaName)
        {
            FeatureNode ret = null;

            // A null, empty or whitespace name returns null after logging a warning; a null
            // feature list returns null with its own log entry.
            if (string.IsNullOrWhiteSpace(schemaName))
            {
                LogManager.Log(LogMessage.MSG021);
                LogManager.Log("SchemaName", "Null or WhiteSpace", LogEnum.WARN, 1);
            }
            else if (Equals(_Features, null))
            {
                LogManager.Log(LogMessage.MSG034);
            }
            else
            {
                ret = SearchFeatures(schemaName, _Features);
            }
            return ret;
        }
        /// <summary>
        /// Prtメタデータ_印刷ジョブパラメーター > printTicket > Feature
        /// Featuresから指定したスキーマ名のFeatureノードを取得します
        /// </summary>
        /// <param name="schemaName"></param>
        /// <param name="features"></param>
        /// <returns></returns>
        private FeatureNode SearchFeatures(string schemaName, List<FeatureNode> features)
        {
            FeatureNode ret = null;
            // The search is depth-first and pre-order: each feature is checked before its
            // children, and the first match at any depth ends the search. For a list A(B, C), D, a
            // search for C checks A, B, C and stops.
            foreach (FeatureNode feature in features)
            {
                if (Equals(schemaName, feature.SchemaName))
                {
                    ret = feature;
                    break;
                }
                else if (!Equals(feature.Features, null))
                {
                    // A subtree with no match returns null and the loop moves on to the next
                    // sibling, so ret is non-null only when a match was found.
                    ret = SearchFeatures(schemaName, feature.Features);
                    if (!Equals(ret, null))
                    {
                        break;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Prtメタデータ_印刷ジョブパラメーター > printTicket > parameterInit
        /// ParameterInitsから指定したスキーマ名のParameterInitノードを取得します
        /// </summary>
        /// <param name="schemaName"></param>
        /// <returns></returns>
        public ParameterInitNode GetParameterInitNode(string schemaName)
        {
            ParameterInitNode ret = null;

            if (string.IsNullOrWhiteSpace(schemaName))
            {
                LogManager.Log(LogMessage.MSG021);
                LogManager.Log("SchemaName", "Null or WhiteSpace", LogEnum.WARN, 1);
            }
            else if (Equals(_ParameterInits, null))
            {
                LogManager.Log(LogMessage.MSG058);
            }
            else
            {
                // Unlike the feature lookup, this scans only the top-level list and returns the
                // first node with an equal name.
                foreach (ParameterInitNode parameterInit in this._ParameterInits)
                {
                    if (Equals(schemaName, parameterInit.SchemaName))
                    {
                        ret = parameterInit;
                        break;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// PrintTicketNodeの比較
        /// </summary>
        /// <param name="target"></param>
        /// <param name="ignoreList"></param>
        /// <returns></returns>
        public bool Compare(PrintTicketsNode target, List<string> ignoreList = null)
        {
            LogManager.Log_START(LogMessage.MSG184);

            // Starts false so a null target, or a failure in either stage, yields false.
            bool ret = false;

            if (target == null)
            {
                LogManager.Log(LogMessage.MSG021);
            }
            else
            {
                if (ignoreList == null)
                {
                    // A null ignore list is replaced with an empty one because
                    // ParameterInitNode.Compare calls Contains on it for every node.
                    ignoreList = new List<string>();
                }

                Dictionary<string, OptionNode> optionNodeDictionary = new Dictionary<string, OptionNode>();
                FeatureNode.GetOptionDictionary(target.Features, ref optionNodeDictionary);
                // Features are compared first; parameter values are only gathered and checked when
                // the feature comparison passes.
                if (FeatureNode.Compare(this._Features, optionNodeDictionary, ignoreList))
                {
                    Dictionary<string, string> valueDictionary = new Dictionary<string, string>();
                    // The parameter check is one-way: names present only in the target's
                    // ParameterInits do not make the result false.
                    ParameterInitNode.GetValueDictionary(target.ParameterInits, ref valueDictionary);
                    if (ParameterInitNode.Compare(this._ParameterInits, valueDictionary, ignoreList))
                    {
                        ret = true;
                    }
                }
            }

            LogManager.Log_END(LogMessage.MSG184, ret.ToString());
            return ret;
        }
    }
}
