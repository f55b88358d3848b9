/*
 * Holds the capabilities part of the printer extension tree: feature nodes and parameter
 * definition nodes, each bound to Print Schema elements for XmlSerializer. Clone copies the base
 * fields from NodeBase.Clone and gives the copy its own lists, filled with clones of each entry,
 * so adding or removing entries in the copy leaves the source lists untouched.
 */
using CalraTec.V4Driver.Common.Constants.SchemaName;
using CalraTec.V4Driver.Common.Models.PrinterExtensionNode.Base;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace CalraTec.V4Driver.Common.Models.PrinterExtensionNode
{
    /// <summary>
    /// Prtメタデータ_制約情報
    /// </summary>
    internal class PrintCapabilitiesNode : NodeBase
    {
        #region Members
        private List<FeatureNode> _Features;
        private List<ParameterDefNode> _ParameterDefs;
        #endregion

        #region Properties        
        /// <summary>
        /// Features and parameter definitions appear as repeated sibling elements directly under
        /// this node, not inside a wrapper element.
        /// </summary>
        [XmlElement(ElementName = PrinterExtensionPrintSchema.Feature, Namespace = PrinterExtensionPrintSchema.Namespace)]
        public List<FeatureNode> Features { get => _Features; set => _Features = value; }

        [XmlElement(ElementName = PrinterExtensionPrintSchema.PDN, Namespace = PrinterExtensionPrintSchema.Namespace)]
        public List<ParameterDefNode> ParameterDefs { get => _ParameterDefs; set => _ParameterDefs = value; }
        #endregion

        ~PrintCapabilitiesNode() { this.Dispose(); }

        /* Public Methods ========================================================================*/
        public PrintCapabilitiesNode Clone()
        {
            PrintCapabilitiesNode ret = new PrintCapabilitiesNode();

            #region NodeBase
            NodeBase nodeBase = base.Clone();
            ret.SchemaNamespace = nodeBase.SchemaNamespace;
            ret.SchemaName = nodeBase.SchemaName;
            ret.Properties = nodeBase.Properties;
            #endregion

            // Each list is handled on its own: a null list stays null in the copy, and an empty
            // list becomes a new empty list.
            if (!Equals(_Features, null))
            {
                ret.Features = new List<FeatureNode>();
                foreach (FeatureNode feature in _Features)
                {
                    ret.Features.Add(feature.Clone());
                }
            }

            if (!Equals(_ParameterDefs, null))
            {
                ret.ParameterDefs = new List<ParameterDefNode>();
                foreach (ParameterDefNode prop in _ParameterDefs)
                {
                    ret.ParameterDefs.Add(prop.Clone());
                }
            }
            return ret;
        }

        /* Overridden Methods ====================================================================*/
        public override void Dispose()
        {
            return;
        }
    }
}
