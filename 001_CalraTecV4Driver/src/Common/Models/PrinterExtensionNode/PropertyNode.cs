/*
 * Models a property-bag property: a schema-named node carrying one value element, serialized in
 * the common schema namespace. Clone moves the fields from NodeBase.Clone onto a new PropertyNode
 * so the derived type is kept, then copies the value string. Dispose does nothing, so the
 * finalizer releases nothing.
 */
using CalraTec.V4Driver.Common.Constants.SchemaName;
using CalraTec.V4Driver.Common.Models.PrinterExtensionNode.Base;
using System.Xml.Serialization;

namespace CalraTec.V4Driver.Common.Models.PrinterExtensionNode
{
    /// <summary>
    /// Prtメタデータ_印刷制約 > property
    /// </summary>
    public class PropertyNode : NodeBase
    {
        #region Members
        private string _PropertyValue;
        #endregion

        #region Properties
        [XmlElement(ElementName = PrinterExtensionCommonSchema.Value, Namespace = PrinterExtensionCommonSchema.Namespace)]
        public string PropertyValue { get => _PropertyValue; set => _PropertyValue = value; }
        #endregion
        ~PropertyNode() { this.Dispose(); }

        #region Methods
        public PropertyNode Clone()
        {
            PropertyNode ret = new PropertyNode();

            #region NodeBase
            NodeBase nodeBase = base.Clone();
            ret.SchemaNamespace = nodeBase.SchemaNamespace;
            ret.SchemaName = nodeBase.SchemaName;
            ret.Properties = nodeBase.Properties;
            #endregion

            #region PropertyNode
            // Strings are immutable, so sharing the same value reference between the original and
            // the copy is enough to keep them independent.
            ret.PropertyValue = this._PropertyValue;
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
