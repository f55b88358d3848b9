/*
 * Adds a display layer between NodeBase and concrete printer extension nodes. Its Clone rebuilds
 * the schema namespace, schema name and property list on a new instance from the NodeBase copy.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Models.Base;

namespace CalraTec.V4Driver.Common.Models.PrinterExtensionNode.Base
{
    public class DisplayNodeBase : NodeBase
    {
        /// <summary>
        /// ディストラクタ
        /// </summary>
        ~DisplayNodeBase()
        {
            // リソースの早期解放
            this.Dispose();
        }

        /// <summary>
        /// 自身をCloneします
        /// </summary>
        /// <returns>複製したクラス</returns>
        protected DisplayNodeBase Clone()
        {
            DisplayNodeBase returnNode = new DisplayNodeBase();

            // 親プロパティのメンバ
            NodeBase nodeBase = base.Clone();
            
            returnNode.SchemaNamespace = nodeBase.SchemaNamespace;
            returnNode.SchemaName = nodeBase.SchemaName;
            // The list is taken from the intermediate copy, which already holds freshly cloned
            // properties, so it is not shared with the source node.
            returnNode.Properties = nodeBase.Properties;

            return returnNode;
        }

        /// <summary>
        /// 空のリソースを解放する。
        /// </summary>
        public override void Dispose()
        {
        }
    }
}
