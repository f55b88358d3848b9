/*
 * Represents a parameter reference node that carries only the NodeBase fields. Clone re-wraps the
 * namespace, name and properties from base.Clone in a new ParameterRefNode, and Dispose is empty,
 * so the finalizer does no cleanup.
 */
using CalraTec.V4Driver.Common.Models.PrinterExtensionNode.Base;

namespace CalraTec.V4Driver.Common.Models.PrinterExtensionNode
{
    public class ParameterRefNode : NodeBase
    {
        ~ParameterRefNode() { this.Dispose(); }

        #region Methods
        public ParameterRefNode Clone()
        {
            ParameterRefNode ret = new ParameterRefNode();

            #region NodeBase
            NodeBase nodeBase = base.Clone();
            ret.SchemaNamespace = nodeBase.SchemaNamespace;
            ret.SchemaName = nodeBase.SchemaName;
            ret.Properties = nodeBase.Properties;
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
