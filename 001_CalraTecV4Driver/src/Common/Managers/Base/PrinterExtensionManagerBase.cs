/*
 * Parses print-schema XML (Feature, Option, ScoredProperty, Property and Parameter elements) into
 * a tree of node objects and writes XML back out. SetNamespaces collects the root element's
 * attributes, SetXNames turns one chosen namespace into qualified names for each node kind, and
 * GetXName looks those names up during parsing. ParseNode and NodeMethod recurse through the XML,
 * pushing each new node on _NodeStack so nested calls attach their children to it, and SetNodeList
 * copies the finished child list onto the parent found by Peek. SetNamespaces and SetXNames must
 * run before parsing, and a parent node must already be on the stack.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using System.Xml.Linq;

using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Extention;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.PrinterExtensionNode;
using CalraTec.V4Driver.Common.Models.PrinterExtensionNode.Base;
using CalraTec.V4Driver.PrinterExtension.Managers;

namespace CalraTec.V4Driver.Common.Managers.Base
{
    /// <summary>
    /// T is the concrete manager, so inheriting SingletonManagerBase&lt;T&gt; gives each concrete
    /// manager its own shared Instance, and the namespace map, node stack and XName fields below
    /// persist between calls on that instance.
    /// </summary>
    internal class PrinterExtensionManagerBase<T> : SingletonManagerBase<T> where T : PrinterExtensionManagerBase<T>, new()
    {
        #region プロパティ

        /// <summary>
        /// 属性に設定されているネームスペースを格納します。
        /// </summary>
        protected Dictionary<string, string> _Namespaces = new Dictionary<string, string>();
        /// <summary>
        /// ノード保持用スタック
        /// </summary>
        protected Stack<NodeBase> _NodeStack = new Stack<NodeBase>();
        /// <summary>
        /// Featureノード用のXName
        /// </summary>
        protected XName _FeatureXName;
        /// <summary>
        /// ParameterDefノード用のXName
        /// </summary>
        protected XName _ParameterDefXName;
        /// <summary>
        /// ParameterInitノード用のXName
        /// </summary>
        protected XName _ParameterInitXName;
        /// <summary>
        /// ParameterRefノード用のXName
        /// </summary>
        protected XName _ParameterRefXName;
        /// <summary>
        /// ScoredPropertyノード用のXName
        /// </summary>
        protected XName _ScoredPropertyXName;
        /// <summary>
        /// Propertyノード用のXName
        /// </summary>
        protected XName _PropertyXName;
        /// <summary>
        /// Optionノード用のXName
        /// </summary>
        protected XName _OptionXName;
        /// <summary>
        /// Valueノード用のXName
        /// </summary>
        protected XName _ValueXName;
        /// <summary>
        /// 名前空間：Microsoft印刷システム Feature.xml スキーマ
        /// </summary>
        protected static readonly string PSF = NameSpaceEnum.PSF.GetString();
        #endregion

        #region メソッド

        /// <summary>
        /// 指定された情報を基に、バックアップファイルを作成します。
        /// </summary>
        /// <typeparam name="CT">作成設定</typeparam>
        /// <param name="reaedStream">バックアップ対象ファイルの読込ストリーム</param>
        /// <param name="configuration">設定</param>
        protected async Task GetBackup<CT>(Stream reaedStream, CT configuration)
            where CT : FilePathBase<CT>
        {
            // The stream is copied to a backup file only when the configuration's Backup value
            // converts to true; otherwise it is left untouched at its current position.
            if (configuration.Backup.Bool())
            {
                FileManager fileManager = new FileManager();
                // The write stream is opened from the configuration and then taken from
                // WriteStream; the using block disposes it once the copy is saved.
                await fileManager.AsyncCreateWriteStream(configuration);
                using (Stream writeStream = fileManager.WriteStream)
                {
                    // XElement.Load reads the source stream to its end, so the content must be
                    // well-formed XML or Load throws before anything is written.
                    XElement.Load(reaedStream).Save(writeStream);
                    // Rewinding lets the caller parse the same stream again after the backup has
                    // consumed it; this requires a seekable stream.
                    reaedStream.Seek(0, SeekOrigin.Begin);
                }
            }
        }

        /// <summary>
        /// 渡すOSに適したストリームにXElementを書き込みます。（通常は/n区切りのテキストファイル）
        /// </summary>
        /// <param name="writeStream">書込みストリーム</param>
        /// <param name="xElement">XElement</param>
        /// <returns>成否</returns>
        public bool Write(Stream writeStream, XElement xElement)
        {
            // INFO_LOG 開始
            LogManager.Log_START(Constants.LogMessage.MSG105, offset: 0);
            // Returns false without writing when either argument is null, logging MSG021 plus
            // which argument was null; exceptions thrown by Save are not caught here.
            bool result = false;

            if (object.Equals(writeStream, null))
            {
                LogManager.Log(Constants.LogMessage.MSG021, offset: 0);
                LogManager.Log("Stream", "Null", LogEnum.ERROR, 1);
            }
            else if (object.Equals(xElement, null))
            {
                LogManager.Log(Constants.LogMessage.MSG021, offset: 0);
                LogManager.Log("XElement", "Null", LogEnum.ERROR, 1);
            }
            else
            {
                xElement.Save(writeStream);
                result = true;
            }

            // INFO_LOG 終了
            LogManager.Log_END(Constants.LogMessage.MSG105, result.ToString(), offset: 0);
            return result;
        }

        /// <summary>
        /// 名前空間をローカル変数にセットします。
        /// </summary>
        /// <param name="xElement">取得した要素</param>
        /// <returns>結果</returns>
        protected bool SetNamespaces(XElement xElement)
        {
            // Copies every attribute of the element into _Namespaces keyed by local name, so a
            // declaration xmlns:psk="uri" is stored as key psk with value uri; ordinary attributes
            // are stored the same way.
            bool result = false;
            if (xElement.HasAttributes)
            {
                foreach (XAttribute attribute in xElement.Attributes())
                {
                    // Dictionary.Add throws ArgumentException on a key already present, so running
                    // this twice on the same instance, or on an element with two attributes
                    // sharing a local name, ends in an exception.
                    this._Namespaces.Add(attribute.Name.LocalName, attribute.Value);
                }
                // True only means at least one attribute was found, not that any particular prefix
                // is present.
                result = true;
            }
            return result;
        }

        /// <summary>
        /// 取得したネームスペースを使用しXNameをセットします。
        /// </summary>
        /// <param name="key">使用するネームスペースのキー</param>
        /// <param name="nodeEnums">使用するノードを含んだリスト（PRCXMLに準じます）</param>
        /// <returns>成否</returns>
        protected bool SetXNames(string key, List<NodeEnum> nodeEnums)
        {
            // Returns false and changes nothing when the key was not collected by SetNamespaces;
            // with the key present it returns true, even for an empty list.
            bool result = false;
            if (_Namespaces.ContainsKey(key))
            {
                string ns = _Namespaces[key];
                foreach (NodeEnum nodeEnum in nodeEnums)
                {
                    // Each qualified name pairs the element name from GetString with the namespace
                    // stored for the key; a later call overwrites a field that was set before.
                    XName xName = XName.Get(nodeEnum.GetString(), ns);
                    switch (nodeEnum)
                    {
                        case NodeEnum.FEATURE:
                            this._FeatureXName = xName;
                            break;
                        case NodeEnum.PARAMETER_DEF:
                            this._ParameterDefXName = xName;
                            break;
                        case NodeEnum.PARAMETER_INIT:
                            this._ParameterInitXName = xName;
                            break;
                        case NodeEnum.PARAMETER_REF:
                            this._ParameterRefXName = xName;
                            break;
                        case NodeEnum.SCORED_PROPERTY:
                            this._ScoredPropertyXName = xName;
                            break;
                        case NodeEnum.PROPERTY:
                            this._PropertyXName = xName;
                            break;
                        case NodeEnum.OPTION:
                            this._OptionXName = xName;
                            break;
                        case NodeEnum.VALURE:
                            this._ValueXName = xName;
                            break;
                        // Node kinds that have no field here, such as CAPABILITIES or TICKETS, are
                        // skipped.
                        default:
                            break;
                    }
                }

                // ここまで来ていれば成功としてみる
                result = true;
            }
            return result;
        }

        /// <summary>
        /// NodeEnumに対応する、XNameを取得します。
        /// </summary>
        /// <param name="nodeEnum">NodeEnum</param>
        /// <param name="xName">写像するXName</param>
        /// <returns>成否</returns>
        protected bool GetXName(NodeEnum nodeEnum, out XName xName)
        {
            // Reports true only when SetXNames has already stored a name for this kind; kinds
            // never set and kinds without a field both leave xName null and return false, which
            // makes ParseNode skip that level.
            bool result = false;
            xName = null;

            switch (nodeEnum)
            {
                case NodeEnum.FEATURE:
                    xName = _FeatureXName;
                    break;
                case NodeEnum.PARAMETER_DEF:
                    xName = _ParameterDefXName;
                    break;
                case NodeEnum.PARAMETER_INIT:
                    xName = _ParameterInitXName;
                    break;
                case NodeEnum.PARAMETER_REF:
                    xName = _ParameterRefXName;
                    break;
                case NodeEnum.OPTION:
                    xName = _OptionXName;
                    break;
                case NodeEnum.SCORED_PROPERTY:
                    xName = _ScoredPropertyXName;
                    break;
                case NodeEnum.PROPERTY:
                    xName = _PropertyXName;
                    break;
                case NodeEnum.VALURE:
                    xName = _ValueXName;
                    break;
                default:
                    break;
            }

            if (!object.Equals(xName, null))
            {
                result = true;
            }

            return result;
        }

        #endregion

        #region ノードパース

        /// <summary>
        /// NT1型ノードにNT2型ノードのリストを、セットします。
        /// </summary>
        /// <param name="parentNode">親NT1ノード</param>
        /// <param name="nodeList">セットする対象リスト</param>
        protected void SetNodeList<NT1, NT2>(NT1 parentNode, List<NT2> nodeList)
        {
            // Both kinds come from the GetEnum extension: nt1 from the parent's runtime type, nt2
            // from the child type argument.
            NodeEnum nt1 = parentNode.GetType().GetEnum();
            NodeEnum nt2 = typeof(NT2).GetEnum();

            // The child kind picks which parent member receives clones of the parsed nodes; most
            // cases replace the parent's list with a new one, even when nodeList is empty.
            switch (nt2)
            {
                case NodeEnum.FEATURE:
                    // Features can hang off another Feature, the capabilities root or the tickets
                    // root; for any other parent nothing is set.
                    if (nt1 == NodeEnum.FEATURE)
                    {
                        (parentNode as FeatureNode).Features = new List<FeatureNode>();
                        foreach (NT2 nt in nodeList)
                        {
                            (parentNode as FeatureNode).Features.Add((nt as FeatureNode).Clone());
                        }
                    }
                    else if (nt1 == NodeEnum.CAPABILITIES)
                    {
                        (parentNode as PrintCapabilitiesNode).Features = new List<FeatureNode>();
                        foreach (NT2 nt in nodeList)
                        {
                            (parentNode as PrintCapabilitiesNode).Features.Add((nt as FeatureNode).Clone());
                        }
                    }
                    else if (nt1 == NodeEnum.TICKETS)
                    {
                        (parentNode as PrintTicketsNode).Features = new List<FeatureNode>();
                        foreach (NT2 nt in nodeList)
                        {
                            (parentNode as PrintTicketsNode).Features.Add((nt as FeatureNode).Clone());
                        }
                    }
                    break;
                // This case needs a PrintCapabilitiesNode parent and the next a PrintTicketsNode
                // parent; any other parent makes the as cast null and the property access throws
                // NullReferenceException.
                case NodeEnum.PARAMETER_DEF:
                    (parentNode as PrintCapabilitiesNode).ParameterDefs = new List<ParameterDefNode>();
                    foreach (NT2 nt in nodeList)
                    {
                        (parentNode as PrintCapabilitiesNode).ParameterDefs.Add((nt as ParameterDefNode).Clone());
                    }
                    break;
                case NodeEnum.PARAMETER_INIT:
                    (parentNode as PrintTicketsNode).ParameterInits = new List<ParameterInitNode>();
                    foreach (NT2 nt in nodeList)
                    {
                        (parentNode as PrintTicketsNode).ParameterInits.Add((nt as ParameterInitNode).Clone());
                    }
                    break;
                case NodeEnum.PARAMETER_REF:
                    // A ScoredProperty holds a single reference, so only the first parsed
                    // ParameterRef is kept, and an empty list leaves the existing one unchanged.
                    if (nodeList.Count > 0)
                    {
                        var tmp = nodeList[0] as ParameterRefNode;
                        (parentNode as ScoredPropertyNode).ParameterRef = tmp.Clone();
                    }
                    break;
                case NodeEnum.OPTION:
                    // The exact runtime type decides the shape: CapabilitiesManager stores every
                    // option, TicketsManager stores only the first as SelectedOption, and any
                    // other type, a subclass of either included, sets nothing.
                    if (typeof(CapabilitiesManager).Equals(this.GetType()))
                    {
                        (parentNode as FeatureNode).Options = new List<OptionNode>();
                        foreach (NT2 nt in nodeList)
                        {
                            (parentNode as FeatureNode).Options.Add((nt as OptionNode).Clone());
                        }
                    }
                    else if (typeof(TicketsManager).Equals(this.GetType()) && nodeList.Count > 0)
                    {
                        var tmp = nodeList[0] as OptionNode;
                        (parentNode as FeatureNode).SelectedOption = tmp.Clone();
                    }
                    break;
                case NodeEnum.SCORED_PROPERTY:
                    (parentNode as OptionNode).ScoredProperties = new List<ScoredPropertyNode>();
                    foreach (NT2 nt in nodeList)
                    {
                        (parentNode as OptionNode).ScoredProperties.Add((nt as ScoredPropertyNode).Clone());
                    }
                    break;

                // Properties lives on NodeBase, so any parent kind can receive nested Property
                // nodes, another Property included.
                case NodeEnum.PROPERTY:
                    (parentNode as NodeBase).Properties = new List<PropertyNode>();
                    foreach (NT2 nt in nodeList)
                    {
                        (parentNode as NodeBase).Properties.Add((nt as PropertyNode).Clone());
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Optionタグ等に含まれるNodeをParseしていくためのメソッド
        /// </summary>
        /// <typeparam name="NT">含まれるNodeの型</typeparam>
        /// <param name="rootXElement">Nodeを含んだXElement</param>
        protected void ParseNode<NT>(XElement rootXElement) where NT : NodeBase, new()
        {
            // Works only on direct children of rootXElement that carry NT's qualified name; deeper
            // descendants are reached through NodeMethod's recursive calls.
            NodeEnum nodeEnum = typeof(NT).GetEnum();
            XName xName = null;

            // ノードに対応するXNameを取得に成功した場合のみ、後続処理を実施する
            if (this.GetXName(nodeEnum, out xName))
            {
                // 対象ノードを取得（Feature例 → PNS:FeatureがFeatureタグ直下に存在する物）
                IEnumerable<XElement> xElements = rootXElement.Elements(xName);

                // 直下ノードを格納するリスト
                List<NT> nodeList = new List<NT>();

                // Example: a Feature element with two Option children, parsed by
                // CapabilitiesManager, builds two OptionNodes; each is pushed, filled by
                // NodeMethod with its Property and ScoredProperty children, and popped, and the
                // list of two then becomes the FeatureNode's Options.
                foreach (XElement xElement in xElements)
                {
                    // 今回返却を格納するノード
                    NT node = new NT();

                    // スキーマはネームスペースを使用した共通機能を使用する（全ノード共通）
                    node.SetSchema(ParserCommon.GetSchema(xElement));

                    // optionのみ、constrainedが有るかチェックし、有れば値を格納する
                    string constrained = String.Empty;
                    // The value is stored through an OptionNode cast, so this step expects the
                    // attribute on Option elements only; on another node type the cast yields null
                    // and the assignment throws.
                    if (ParserCommon.GetAttribute(xElement, AttributeEnum.CONSTRAINED, out constrained))
                    {
                        string[] values = null;
                        // Only when SplitSchema succeeds is the second part of the split value
                        // converted with GetEnum and stored; otherwise Constrained keeps its
                        // default.
                        if (constrained.SplitSchema(out values)) // [1]で取得できる実数部
                        {
                             (node as OptionNode).Constrained = values[1].GetEnum();
                        }
                    }

                    // スタックにNodeをプッシュ
                    this._NodeStack.Push(node);

                    // ノード個別処理を実施
                    this.NodeMethod<NT>(nodeEnum, xElement, ref node);

                    // スタックにNodeをポップ
                    this._NodeStack.Pop();

                    // 直下ノードのリストに格納する
                    nodeList.Add(node); // 格納対象はPeakするほうがスマート
                }

                // 取得した直下ノードリストを親ノードにセットする。
                // 親ノードはスタックからPeekして取得する。
                NodeBase peakNode = this._NodeStack.Peek();
                // Peek must find a node, so the caller has to push the root node before the first
                // call or Stack.Peek throws InvalidOperationException. The list is set even when
                // no child element matched, so for list-valued kinds an empty list replaces the
                // parent's existing one.
                this.SetNodeList<NodeBase, NT>(peakNode, nodeList);
            }
        }

        /// <summary>
        /// 指定したノードタイプ毎の読み取り処理を実行します。
        /// </summary>
        /// <typeparam name="NT">ノードタイプ</typeparam>
        /// <param name="nodeEnum">Nodeタイプ</param>
        /// <param name="xElement">解析対象XElement</param>
        /// <param name="node">戻り値制御用</param>
        protected void NodeMethod<NT>(NodeEnum nodeEnum, XElement xElement, ref NT node) where NT : NodeBase
        {
            // The node passed by ref is the same object ParseNode pushed, so child ParseNode calls
            // attach their results to it through Peek while values are written on it directly; the
            // reference itself is never reassigned.
            switch (nodeEnum)
            {
                // A Feature is filled in three passes, options first, then properties, then nested
                // features, and each pass sets only its own member on the FeatureNode.
                case NodeEnum.FEATURE:
                    {
                        // 階層下部ノードの持つOption毎に、ScoreProperyを保持するため次の階層の処理に進む
                        this.ParseNode<OptionNode>(xElement);
                    }
                    // = = = = = = = = = = = = = = = = = = 
                    // FeatureノードとPropertyノードの階層は共通
                    {
                        // Propertyは値に関しては無いため、次の階層の処理に進む
                        this.ParseNode<PropertyNode>(xElement);
                    }
                    // = = = = = = = = = = = = = = = = = = 
                    {
                        // 下位のFeatureノードを取得する
                        ParseNode<FeatureNode>(xElement);
                    }
                    break;

                // A ParameterDef contributes only its Property children.
                case NodeEnum.PARAMETER_DEF:
                    {
                        // Propertyは値に関しては無いため、次の階層の処理に進む
                        this.ParseNode<PropertyNode>(xElement);
                    }
                    break;
                // Each Value child overwrites ParameterInitValue, so with several Value elements
                // the last one wins; with none the field keeps its default.
                case NodeEnum.PARAMETER_INIT:
                    // 先に値を格納
                    foreach (XElement xele in xElement.Elements(this._ValueXName))
                    {
                        (node as ParameterInitNode).ParameterInitValue = xele.Value;
                    }
                    break;
                case NodeEnum.OPTION:
                    // FeatureノードとPropertyノードの階層は共通
                    {
                        // Propertyは値に関しては無いため、次の階層の処理に進む
                        this.ParseNode<PropertyNode>(xElement);
                    }
                    // = = = = = = = = = = = = = = = = = = 
                    {
                        // Optionはscored-Propertyを下位ノードに配置するため、値は無いが次の階層の処理に進む
                        this.ParseNode<ScoredPropertyNode>(xElement);
                    }

                    break;

                // The ParameterRef is attached first; as with ParameterInit, the last Value child
                // supplies ScoredPropertyValue.
                case NodeEnum.SCORED_PROPERTY:
                    {
                        // Propertyはscored-Propertyを下位ノードに配置するため、次の階層の処理に進む
                        this.ParseNode<ParameterRefNode>(xElement);

                        // 先に値を格納
                        foreach (XElement xele in xElement.Elements(this._ValueXName))
                        {
                            (node as ScoredPropertyNode).ScoredPropertyValue = xele.Value;
                        }
                    }
                    break;

                // Property nests recursively: inner Property elements are parsed into this node's
                // Properties before the node's own last Value child is stored.
                case NodeEnum.PROPERTY:
                    {
                        // Propertyは値に関しては無いため、次の階層の処理に進む
                        this.ParseNode<PropertyNode>(xElement);
                    }
                    // = = = = = = = = = = = = = = = = = = 
                    // 下位階層の取得完了したら、値をセットする
                    foreach (XElement xele in xElement.Elements(this._ValueXName))
                    {
                        (node as PropertyNode).PropertyValue = xele.Value;
                    }
                    break;

                // ParameterRef and any other kind have no children or values read here, so their
                // nodes carry only the schema set in ParseNode.
                default:
                    break;
            }
        }

        #endregion

    }
}
