/*
 * Turns a print capabilities XML element into a tree of node model objects rooted at a
 * PrintCapabilitiesNode. Parse reads the root's attributes to build psf-qualified element names,
 * pushes the root onto a static stack, and calls the Parse helpers. Each helper pushes a node for
 * every matching child element and recurses into that element's children. It then pops the node
 * and attaches clones of the collected nodes to whatever node is now on top of the stack. The
 * stack and the XName fields are static, so every call to Parse shares them, and any exception
 * makes Parse return null.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Extention;
using CalraTec.V4Driver.Common.Models.PrinterExtensionNode;
using CalraTec.V4Driver.Common.Models.PrinterExtensionNode.Base;
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Linq;
using System.IO;
using System.Printing;

// 本クラスでは、解析対象のノードをモデルクラスに当てはめてツリー構造を作り、
// 解析で得られた情報を構造化して保持することで、後続処理を楽にしている

namespace CalraTec.V4Driver.Common.Managers
{
    /// <summary>
    /// PrinterExtensionの解析処理を提供します。
    /// </summary>
    internal static class CapabilitiesParser
    {
        #region Fields
        /// <summary>
        /// NameTableから取得したXMLノードを積むスタック
        /// </summary>
        private static Stack<object> _NodeStack = new Stack<object>();

        /// <summary>
        /// フィーチャーXNameオブジェクト
        /// </summary>
        private static XName _FeatureXName;

        /// <summary>
        /// PrivateTypesスキーマ:ParameterDefインスタンスXNameオブジェクト
        /// </summary>
        private static XName _ParameterDefXName;

        /// <summary>
        /// ParameterRefインスタンスXNameオブジェクト
        /// </summary>
        private static XName _ParameterRefXName;

        /// <summary>
        /// スコアドプロパティインスタンスXNameオブジェクト
        /// </summary>
        private static XName _ScoredPropertyXName;

        /// <summary>
        /// プロパティインスタンスXNameオブジェクト
        /// </summary>
        private static XName _PropertyXName;

        /// <summary>
        /// オプションXNameオブジェクト
        /// </summary>
        private static XName _OptionXName;

        /// <summary>
        /// 設定値インスタンスXNameオブジェクト
        /// </summary>
        private static XName _ValueXName;

        #endregion

        #region Public Methods
        /// <summary>
        /// PrinterExtension解析
        /// </summary>
        /// <param name="printCapabilitiesElement">fdk-print-driver-default.xmlファイルから取得したXMLノード</param>
        /// <returns>解析例外に該当したらnull、無いならPrintCapabilitiesNode</returns>
        public static PrintCapabilitiesNode Parse(XElement printCapabilitiesElement)
        {
            try
            {
                // Maps each root attribute's local name to its value, so a declaration such as
                // xmlns:psf="..." is stored under the key "psf"; ordinary attributes are added by
                // local name in the same way.
                Dictionary<string, string> namespaces = new Dictionary<string, string>();
                if (printCapabilitiesElement.HasAttributes)
                {
                    foreach (XAttribute nsAttribute in printCapabilitiesElement.Attributes())
                    {
                        // Dictionary.Add throws on a repeated local name, and the catch below
                        // turns that into a null result.
                        namespaces.Add(nsAttribute.Name.LocalName, nsAttribute.Value);
                    }
                }

                // スキーマのPrefix情報を元にXNameを設定
                _FeatureXName = XName.Get(NodeEnum.FEATURE.GetString(), namespaces["psf"]);
                // All element names share the namespace stored under "psf"; if the root declares
                // no psf prefix, the lookup throws KeyNotFoundException and Parse returns null.
                _ParameterDefXName = XName.Get(NodeEnum.PARAMETER_DEF.GetString(), namespaces["psf"]);
                _ParameterRefXName = XName.Get(NodeEnum.PARAMETER_REF.GetString(), namespaces["psf"]);
                _ScoredPropertyXName = XName.Get(NodeEnum.SCORED_PROPERTY.GetString(), namespaces["psf"]);
                _PropertyXName = XName.Get(NodeEnum.PROPERTY.GetString(), namespaces["psf"]);
                _OptionXName = XName.Get(NodeEnum.OPTION.GetString(), namespaces["psf"]);
                _ValueXName = XName.Get(NodeEnum.VALURE.GetString(), namespaces["psf"]);

                // ノードツリーの頂上になるインスタンスをスタックに積む
                PrintCapabilitiesNode printCapabilitiesNode = new PrintCapabilitiesNode();
                // The root must be on the stack before the helpers run, because each helper
                // attaches its results to whatever node is on top when it finishes.
                _NodeStack.Push(printCapabilitiesNode);

                // Features, parameter definitions and then direct properties are parsed, each
                // writing one list onto the root node.
                ParseFeatures(printCapabilitiesElement.Elements(_FeatureXName));
                ParseParameterDefs(printCapabilitiesElement.Elements(_ParameterDefXName));
                ParsePropeties<PrintCapabilitiesNode>(printCapabilitiesElement.Elements(_PropertyXName));

                // スタックから解析済のノードツリーを取得
                object topNode = _NodeStack.Pop();
                // Only an object whose exact runtime type is PrintCapabilitiesNode is returned;
                // any other object popped here yields null.
                if (topNode.GetType().Equals(typeof(PrintCapabilitiesNode)))
                {
                    return (PrintCapabilitiesNode)topNode;
                }
                else
                {
                    return null;
                }
            }
            catch (FileNotFoundException)
            {
                // ノードを取得できない場合は何もしない
                return null;
            }
            catch (Exception)
            {
                // Also covers KeyNotFoundException for a missing psf prefix, InvalidCastException
                // from the helpers' casts on the stack top, and a null input element.
                return null;
            }
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// 再帰処理を利用してフィーチャーノードを再帰的に探索して
        /// ノードリストを作成する
        /// </summary>
        /// <param name="featureElements">フィーチャーノード</param>
        private static void ParseFeatures(IEnumerable<XElement> featureElements)
        {
            // Nodes collected at this nesting level; they are attached to the parent only after
            // the loop, once the parent is back on top of the stack.
            List<FeatureNode> featureNodes = new List<FeatureNode>();

            foreach (XElement featureElement in featureElements)
            {
                FeatureNode featureNode = new FeatureNode();
                featureNode.SetSchema(ParserCommon.GetSchema(featureElement));
                // While this feature is on top, the option, property and nested-feature calls
                // below attach their lists to it.
                _NodeStack.Push(featureNode);

                // スタックの一番上にあるノードにオプションノードを設定する
                ParseOptions(featureElement.Elements(_OptionXName));
                // スタックの一番上にあるノードにプロパティノードを設定する
                ParsePropeties<FeatureNode>(featureElement.Elements(_PropertyXName));
                
                // 次の階層のフィーチャーノードを再帰的に探索
                ParseFeatures(featureElement.Elements(_FeatureXName));

                // Popping before the clone makes the parent the top again; cloning after the
                // nested calls means the clone is taken once options, properties and child
                // features have been set on the node.
                _NodeStack.Pop();
                featureNodes.Add(featureNode.Clone());
            }

            object topNode = _NodeStack.Peek();
            // Exact type checks decide the parent: the root at the first level, a FeatureNode for
            // nested features. Either way the Features list is replaced, so a feature without
            // child features gets an empty list. Any other top node receives nothing.
            if (topNode.GetType().Equals(typeof(PrintCapabilitiesNode)))
            {
                (topNode as PrintCapabilitiesNode).Features = new List<FeatureNode>();
                foreach (FeatureNode featureNode in featureNodes)
                {
                    (topNode as PrintCapabilitiesNode).Features.Add(featureNode.Clone());
                }
            }
            else if (topNode.GetType().Equals(typeof(FeatureNode)))
            {
                (topNode as FeatureNode).Features = new List<FeatureNode>();
                foreach (FeatureNode featureNode in featureNodes)
                {
                    (topNode as FeatureNode).Features.Add(featureNode.Clone());
                }
            }
        }
         
        /// <summary>
        /// オプションノードを解析して解析済ノードツリーに格納
        /// </summary>
        /// <param name="optionElements">オプションノード</param>
        private static void ParseOptions(IEnumerable<XElement> optionElements)
        {
            List<OptionNode> optionNodes = new List<OptionNode>();
            foreach (XElement optionElement in optionElements)
            {
                OptionNode optionNode = new OptionNode();
                // Each option element becomes its own node, and its constrained attribute, when
                // present, sets Constrained directly.
                optionNode.SetSchema(ParserCommon.GetSchema(optionElement));

                // オプションインスタンスに対して
                // constrained属性があるかどうかチェック
                string constrainedValue = ParserCommon.GetAttribute(
                                    optionElement,
                                    AttributeEnum.CONSTRAINED.GetString());
                // A missing, empty or whitespace-only attribute leaves Constrained at its default.
                if (!string.IsNullOrWhiteSpace(constrainedValue))
                {
                    // constrained属性がある場合は、自分で設定
                    string[] splitedValue;
                    // Constrained is set only when SplitSchema reports success; the element at
                    // index 1 of the split result is converted with GetEnum.
                    if (constrainedValue.SplitSchema(out splitedValue))
                    {
                        optionNode.Constrained = splitedValue[1]
                                                 .GetEnum();
                    }
                }

                // Pushed so the property and scored-property calls below attach their lists to
                // this option.
                _NodeStack.Push(optionNode);

                // プロパティノード解析
                ParsePropeties<OptionNode>(optionElement.Elements(_PropertyXName));
                // スコアドプロパティノードを解析
                ParseScoredProperties(optionElement.Elements(_ScoredPropertyXName));

                _NodeStack.Pop();
                optionNodes.Add(optionNode.Clone());
            }

            // スタックの一番上は必ずフィーチャーのはず
            FeatureNode topNode = (FeatureNode)_NodeStack.Peek();

            // 解析済ノードツリーのフィーチャーにオプションリストを格納
            topNode.Options = new List<OptionNode>();
            foreach (OptionNode optionNode in optionNodes)
            {
                topNode.Options.Add(optionNode.Clone());
            }
        }

        /// <summary>
        /// プロパティノードを解析して、スタックの一番上のプロパティ
        /// リストに再帰的にツリー構造を作りながら格納する
        /// </summary>
        /// <param name="propertyElements">プロパティノード</param>
        private static void ParsePropeties<T>(IEnumerable<XElement> propertyElements)
                                                        where T : NodeBase
        {
            List<PropertyNode> propertyNodes = new List<PropertyNode>();

            // Called with T set to the type of the node on top, which must match: the root, a
            // feature, an option, a parameter definition or a parent property.
            foreach (XElement propertyElement in propertyElements)
            {
                PropertyNode propertyNode = new PropertyNode();
                propertyNode.SetSchema(ParserCommon.GetSchema(propertyElement));
                _NodeStack.Push(propertyNode);

                // プロパティノードはネストしているので再帰的に探索
                ParsePropeties<PropertyNode>(propertyElement.Elements(_PropertyXName));

                // プロパティの必須値の解析
                foreach (XElement valueElement in propertyElement.Elements(_ValueXName))
                {
                    // Each value element overwrites the previous one, so with values "A" then "B"
                    // PropertyValue ends as "B"; with none it keeps its default.
                    propertyNode.PropertyValue = valueElement.Value;
                }

                _NodeStack.Pop();
                propertyNodes.Add(propertyNode.Clone());
            }

            // 基本的にはスタックの一番上はフィーチャー、オプションのどちらかのはず
            T topNode = (T)_NodeStack.Peek();
            // 解析済ノードツリーにプロパティリストを格納
            topNode.Properties = new List<PropertyNode>();

            foreach (PropertyNode propertyNode in propertyNodes)
            {
                topNode.Properties.Add(propertyNode.Clone());
            }
        }

        /// <summary>
        /// スコアドプロパティノードを解析して、スタックの一番上にあるオプション
        /// ノードのスコアドプロパティリストに再帰的にツリー構造を作りながら格納する
        /// </summary>
        /// <param name="scoredPropertyElements">スコアドプロパティノード</param>
        private static void ParseScoredProperties(IEnumerable<XElement> scoredPropertyElements)
        {
            List<ScoredPropertyNode> scoredPropertyNodes = new List<ScoredPropertyNode>();

            foreach (XElement scoredPropertyElement in scoredPropertyElements)
            {
                ScoredPropertyNode scoredPropertyNode = new ScoredPropertyNode();
                scoredPropertyNode.SetSchema(ParserCommon.GetSchema(scoredPropertyElement));
                // Pushed so ParseParameterRefs can assign its result to this scored property.
                _NodeStack.Push(scoredPropertyNode);

                // パラメータ参照ノードを解析
                ParseParameterRefs(scoredPropertyElement.Elements(_ParameterRefXName));

                // スコアドプロパティの値ノードを解析
                foreach (XElement valueElement in scoredPropertyElement.Elements(_ValueXName))
                {
                    // As with properties, the last value element wins.
                    scoredPropertyNode.ScoredPropertyValue = valueElement.Value;
                }

                _NodeStack.Pop();
                scoredPropertyNodes.Add(scoredPropertyNode.Clone());
            }

            // スタックの一番上は必ずオプションのはず
            OptionNode topNode = (OptionNode)_NodeStack.Peek();

            // 解析済ノードツリーにスコアドプロパティリストを格納
            topNode.ScoredProperties = new List<ScoredPropertyNode>();

            foreach (ScoredPropertyNode scoredPropertyNode in scoredPropertyNodes)
            {
                topNode.ScoredProperties.Add(scoredPropertyNode.Clone());
            }
        }

        /// <summary>
        /// パラメータ参照を解析して、スタックの一番上にあるスコアドプロパティに値をセットします
        /// </summary>
        /// <param name="parameterRefElements">パラメータ参照</param>
        private static void ParseParameterRefs(IEnumerable<XElement> parameterRefElements)
        {
            // One node serves all reference elements, so SetSchema runs on the same instance for
            // each; with none, a node on which SetSchema never ran is still assigned.
            ParameterRefNode parameterRef = new ParameterRefNode();
            foreach (XElement parameterRefElement in parameterRefElements)
            {
                parameterRef.SetSchema(ParserCommon.GetSchema(parameterRefElement));
            }

            // スタックの一番上は必ずスコアドプロパティのはず
            ((ScoredPropertyNode)_NodeStack.Peek()).ParameterRef = parameterRef.Clone();
        }

        /// <summary>
        /// パラメータ定義を解析して、スタックの一番上にある
        /// プリントキャパビリティノードにセットする
        /// </summary>
        /// <param name="parameterDefElements">パラメータ定義ノード</param>
        private static void ParseParameterDefs(IEnumerable<XElement> parameterDefElements)
        {
            List<ParameterDefNode> parameterDefNodes = new List<ParameterDefNode>();
            foreach (XElement parameterDefElement in parameterDefElements)
            {
                ParameterDefNode parameterDefNode = new ParameterDefNode();
                parameterDefNode.SetSchema(ParserCommon.GetSchema(parameterDefElement));
                // Pushed so ParsePropeties<ParameterDefNode> attaches its property list to this
                // definition.
                _NodeStack.Push(parameterDefNode);

                // パラメータ定義内のプロパティリストを取得する
                ParsePropeties<ParameterDefNode>(parameterDefElement.Elements(_PropertyXName));

                _NodeStack.Pop();
                parameterDefNodes.Add(parameterDefNode.Clone());
            }

            // スタックの一番上は必ずプリントキャパビリティのはず
            object topNode = _NodeStack.Peek();
            // Definitions are attached only when the root is on top; otherwise the parsed list is
            // dropped without error.
            if (topNode.GetType().Equals(typeof(PrintCapabilitiesNode)))
            {
                (topNode as PrintCapabilitiesNode).ParameterDefs = new List<ParameterDefNode>();

                foreach (ParameterDefNode parameterDefNode in parameterDefNodes)
                {
                    (topNode as PrintCapabilitiesNode).ParameterDefs
                                                      .Add(parameterDefNode.Clone());
                }
            }
        }
        #endregion
    }
}
