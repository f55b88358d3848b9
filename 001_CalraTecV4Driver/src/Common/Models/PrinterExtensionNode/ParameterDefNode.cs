/*
 * Represents a parameter definition node that adds no fields of its own to DisplayNodeBase. Clone
 * exists so callers get a ParameterDefNode copy rather than the base type, and Dispose does
 * nothing, so the finalizer has no work.
 */
using CalraTec.V4Driver.Common.Models.PrinterExtensionNode.Base;

namespace CalraTec.V4Driver.Common.Models.PrinterExtensionNode
{
    public class ParameterDefNode : DisplayNodeBase
    {
        ~ParameterDefNode() { this.Dispose(); }

        #region Methods
        public ParameterDefNode Clone()
        {
            ParameterDefNode ret = new ParameterDefNode();

            #region DisplayNodeBase
            DisplayNodeBase displayNodeBase = base.Clone();
            ret.SchemaNamespace = displayNodeBase.SchemaNamespace;
            ret.SchemaName = displayNodeBase.SchemaName;
            ret.Properties = displayNodeBase.Properties;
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
