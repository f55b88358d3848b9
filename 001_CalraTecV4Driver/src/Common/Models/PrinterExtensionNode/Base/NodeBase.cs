/*
 * Base for printer extension nodes, holding a schema namespace, a schema name and a list of
 * property nodes. SetSchema fills the namespace and name from one schema string split by
 * StringExt.SplitSchema. Clone produces a copy whose property list and property nodes are all new.
 */
using CalraTec.V4Driver.Common.Extention;
using CalraTec.V4Driver.Common.Models.Base;
using System.Collections.Generic;

namespace CalraTec.V4Driver.Common.Models.PrinterExtensionNode.Base
{
    public class NodeBase : ModelBase
    {
        /// <summary>
        /// スキーマの名前空間
        /// </summary>
        private string _SchemaNamespace;

        /// <summary>
        /// スキーマの名前
        /// </summary>
        private string _SchemaName;

        /// <summary>
        /// プロパティ
        /// </summary>
        private List<PropertyNode> _Properties;

        /// <summary>
        /// スキーマの名前空間
        /// </summary>
        public string SchemaNamespace
        {
            get { return _SchemaNamespace; }
            set { _SchemaNamespace = value; }
        }

        /// <summary>
        /// スキーマの名前
        /// </summary>
        public string SchemaName
        {
            get { return _SchemaName; }
            set { _SchemaName = value; }
        }

        /// <summary>
        /// プロパティ
        /// </summary>
        public List<PropertyNode> Properties
        {
            get { return _Properties; }
            set { _Properties = value; }
        }

        /// <summary>
        /// ディストラクタ
        /// </summary>
        ~NodeBase()
        {
            // リソースの早期解放
            this.Dispose();
        }

        /// <summary>
        /// 引数をスキーマに分割してセットする
        /// </summary>
        public bool SetSchema(string schema)
        {
            bool result = false;
            string[] results = null;

            // On success the first part becomes the namespace and the second the name. On failure
            // both fields keep their previous values and false is returned.
            if (StringExt.SplitSchema(schema, out results))
            {
                _SchemaNamespace = results[0];
                _SchemaName = results[1];
                result = true;
            }

            return result;
        }

        /// <summary>
        /// 自身をCloneします
        /// </summary>
        /// <returns>複製したクラス</returns>
        protected NodeBase Clone()
        {
            // Clone is protected, so it is reached from derived nodes through their own Clone
            // methods.
            NodeBase returnNode = new NodeBase();

            returnNode.SchemaNamespace = _SchemaNamespace;
            returnNode.SchemaName = _SchemaName;

            // A null property list stays null in the copy. A present list, even an empty one,
            // becomes a new list of cloned property nodes.
            if (!Equals(_Properties, null))
            {
                returnNode.Properties = new List<PropertyNode>();
                foreach (PropertyNode node in Properties)
                {
                    returnNode.Properties.Add(node.Clone());
                }
            }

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
