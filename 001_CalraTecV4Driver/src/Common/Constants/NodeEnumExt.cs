/*
 * Converts between NodeEnum values, their XML tag names and the node model types. GetString
 * indexes a tag-name array with the enum's integer value and falls back to the entry at
 * GlobalVarDefine.INIT_INT when that index is out of range. GetEnum looks a node class up in a
 * type table. Both the array and the table must be kept aligned with NodeEnum when members are
 * added.
 */
using System;
using System.Collections.Generic;

namespace CalraTec.V4Driver.Common.Constants
{
    using CalraTec.V4Driver.Common.Managers;
    using CalraTec.V4Driver.Common.Models.PrinterExtensionNode;

    /// <summary>
    /// NodeEnumの拡張クラス
    /// </summary>
    internal static class NodeEnumExt
    {
        /// <summary>
        /// タグ名配列(NodeEnumと同じ順番)。プレフィックスは付けず、ネームスペースはXNameで指定する
        /// </summary>
        private static string[] NodeEnums =
        {
            "",
            "Feature",
            "ParameterInit",
            "Option",
            "ScoredProperty",
            "ParameterRef",
            "ParameterDef",
            "Property",
            "Value",
            "String",
            "PropertyBag",
            "PrintCapabilities",
            "PrintTicket"
        };

        /// <summary>
        /// ノードの型とNodeEnumの対応表
        /// </summary>
        private static Dictionary<Type, NodeEnum> NodeTypes = new Dictionary<Type, NodeEnum>()
        {
            { typeof(FeatureNode),           NodeEnum.FEATURE },
            { typeof(ParameterInitNode),     NodeEnum.PARAMETER_INIT },
            { typeof(OptionNode),            NodeEnum.OPTION },
            { typeof(ScoredPropertyNode),    NodeEnum.SCORED_PROPERTY },
            { typeof(ParameterRefNode),      NodeEnum.PARAMETER_REF },
            { typeof(ParameterDefNode),      NodeEnum.PARAMETER_DEF },
            { typeof(PropertyNode),          NodeEnum.PROPERTY },
            { typeof(PropertyBagNode),       NodeEnum.PROPERTY_BAG },
            { typeof(PrintCapabilitiesNode), NodeEnum.CAPABILITIES },
            { typeof(PrintTicketsNode),      NodeEnum.TICKETS }
        };

        /// <summary>
        /// タグ文字列取得
        /// </summary>
        /// <param name="nodeEnum">Node種類</param>
        /// <returns>タグ文字列</returns>
        public static string GetString(this NodeEnum nodeEnum)
        {
            string retString = NodeEnums[GlobalVarDefine.INIT_INT];

            try
            {
                // The enum's integer value is the array index. An out-of-range value throws, the
                // exception is caught and logged, and the fallback entry is returned.
                retString = NodeEnums[(int)nodeEnum];
            }
            catch (Exception ex)
            {
                LogManager.Log(ex, LogEnum.ERROR);
            }

            return retString;
        }

        /// <summary>
        /// ノードの型からNode種類を取得
        /// </summary>
        /// <param name="nodeType">ノードの型(例: typeof(FeatureNode))</param>
        /// <returns>Node種類(該当なしはINIT)</returns>
        public static NodeEnum GetEnum(this Type nodeType)
        {
            NodeEnum retEnum = NodeEnum.INIT;

            // Lookup is by exact Type, so a subclass of a mapped node class is not found and takes
            // this logging branch.
            if (!NodeTypes.TryGetValue(nodeType, out retEnum))
            {
                // Logs the generic message, then the unmatched type's name at ERROR level; the
                // caller still receives whatever retEnum holds.
                LogManager.Log(LogMessage.MSG128);
                LogManager.Log("Type", nodeType.Name, LogEnum.ERROR);
            }

            return retEnum;
        }
    }
}
