/*
 * Models one option element of the printer extension schema tree: a list of scored properties, an
 * optional single property-bag property and a Constrained value, added to the namespace, name and
 * properties kept by NodeBase. Clone builds a new OptionNode. It takes the base fields from
 * NodeBase.Clone, gives the copy its own list holding a clone of each scored property, and gives
 * it its own clone of the property when one is present.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Constants.SchemaName;
using CalraTec.V4Driver.Common.Models.PrinterExtensionNode.Base;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace CalraTec.V4Driver.Common.Models.PrinterExtensionNode
{
    public class OptionNode : NodeBase
    {
        #region Members
        private List<ScoredPropertyNode> _ScoredProperties;
        private PropertyNode _Property;
        private ConstrainedEnum _Constrained;
        #endregion

        #region Properties        
        /// <summary>
        /// With XmlElement on a list, each scored property is read and written as a repeated
        /// sibling element, with no wrapping list element around them.
        /// </summary>
        [XmlElement(ElementName = PrinterExtensionPrintSchema.ScoredProperty, Namespace = PrinterExtensionPrintSchema.Namespace)]
        public List<ScoredPropertyNode> ScoredProperties { get => _ScoredProperties; set => _ScoredProperties = value; }

        [XmlElement(ElementName = PrinterExtensionPropertyBag.Property, Namespace = PrinterExtensionPropertyBag.PropertyBagNamespace)]
        public PropertyNode Property { get => _Property; set => _Property = value; }

        public ConstrainedEnum Constrained { get => _Constrained; set => _Constrained = value; }
        #endregion
        ~OptionNode() { this.Dispose(); }

        #region Methods
        public OptionNode Clone()
        {
            OptionNode ret = new OptionNode();

            #region NodeBase
            // base.Clone returns a plain NodeBase, so its namespace, name and properties are moved
            // onto a new OptionNode to keep the derived type.
            NodeBase nodeBase = base.Clone();
            ret.SchemaNamespace = nodeBase.SchemaNamespace;
            ret.SchemaName = nodeBase.SchemaName;
            ret.Properties = nodeBase.Properties;
            #endregion

            #region OptionNode
            ret.Constrained = this._Constrained;
            // A null list stays null in the copy rather than becoming empty; otherwise each entry
            // is cloned into a fresh list, so adding or removing entries on the copy leaves the
            // source list alone.
            if (!Equals(_ScoredProperties, null))
            {
                ret.ScoredProperties = new List<ScoredPropertyNode>();
                foreach (ScoredPropertyNode scored in _ScoredProperties)
                {
                    ret.ScoredProperties.Add(scored.Clone());
                }
            }
            if (!Equals(_Property, null))
            {
                ret.Property = this._Property.Clone();
            }
            #endregion

            return ret;
        }

        /* Overridden Methods ====================================================================*/
        public override void Dispose()
        {
            return;
        }
        #endregion
    }
}
