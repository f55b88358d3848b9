/*
 * Models a scored property: a schema-named node that has fields for both a literal value and a
 * parameter reference, as read from the XML. Clone rebuilds the NodeBase fields on a new
 * ScoredPropertyNode, copies the value string, and gives the copy its own clone of the parameter
 * reference when one exists.
 */
using CalraTec.V4Driver.Common.Constants.SchemaName;
using CalraTec.V4Driver.Common.Models.PrinterExtensionNode.Base;
using System.Xml.Serialization;

namespace CalraTec.V4Driver.Common.Models.PrinterExtensionNode
{
    public class ScoredPropertyNode : NodeBase
    {
        #region Members
        private string _ScoredPropertyValue;
        private ParameterRefNode _ParameterRef;
        #endregion

        #region Properties
        [XmlElement(ElementName = PrinterExtensionCommonSchema.Value, Namespace = PrinterExtensionCommonSchema.Namespace)]
        public string ScoredPropertyValue { get => _ScoredPropertyValue; set => _ScoredPropertyValue = value; }

        [XmlElement(ElementName = PrinterExtensionPrintSchema.ParameterRef, Namespace = PrinterExtensionPrintSchema.Namespace)]
        public ParameterRefNode ParameterRef { get => _ParameterRef; set => _ParameterRef = value; }
        #endregion
        ~ScoredPropertyNode() { this.Dispose(); }

        #region Method
        public ScoredPropertyNode Clone()
        {
            ScoredPropertyNode ret = new ScoredPropertyNode();

            #region NodeBase
            NodeBase nodeBase = base.Clone();
            ret.SchemaNamespace = nodeBase.SchemaNamespace;
            ret.SchemaName = nodeBase.SchemaName;
            ret.Properties = nodeBase.Properties;
            #endregion

            #region ScoredPropertyNode
            ret.ScoredPropertyValue = this._ScoredPropertyValue;
            // A missing parameter reference stays null in the copy; when one is present, the copy
            // gets its own ParameterRefNode object rather than the original's.
            if (!Equals(_ParameterRef, null))
            {
                ret.ParameterRef = this._ParameterRef.Clone();
            }
            #endregion

            return ret;
        }
        public override void Dispose()
        {
            return;
        }
        #endregion
    }
}
