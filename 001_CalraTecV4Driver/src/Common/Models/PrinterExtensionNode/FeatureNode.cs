/*
 * Represents a print feature node with its selection type, its selected option, its available
 * options and any nested features, and offers static helpers to flatten and compare feature trees.
 * GetOptionDictionary walks a list of features depth first and records each feature's selected
 * option under its schema name. Compare walks another feature list the same way and checks each
 * feature's selected option against that dictionary. Errors inside either walk are logged per
 * feature and do not stop the walk.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Models.PrinterExtensionNode.Base;
using System;
using System.Collections.Generic;

namespace CalraTec.V4Driver.Common.Models.PrinterExtensionNode
{
    public class FeatureNode : DisplayNodeBase
    {
        /// <summary>
        /// 選択種別
        /// </summary>
        private string _SelectionType;

        /// <summary>
        /// 選択オプション
        /// </summary>
        private OptionNode _SelectedOption;

        /// <summary>
        /// オプション
        /// </summary>
        private List<OptionNode> _Options;

        /// <summary>
        /// Featureノード
        /// </summary>
        private List<FeatureNode> _Features;

        /// <summary>
        /// Featureノード
        /// </summary>
        public List<FeatureNode> Features
        {
            get { return _Features; }
            set { _Features = value; }
        }

        /// <summary>
        /// オプション
        /// </summary>
        public List<OptionNode> Options
        {
            get { return _Options; }
            set { _Options = value; }
        }

        /// <summary>
        /// SelectionType
        /// </summary>
        public string SelectionType
        {
            get { return _SelectionType; }
            set { _SelectionType = value; }
        }

        /// <summary>
        /// SelectedOption
        /// </summary>
        public OptionNode SelectedOption
        {
            get { return _SelectedOption; }
            set { _SelectedOption = value; }
        }

        /// <summary>
        /// ディストラクタ
        /// </summary>
        ~FeatureNode()
        {
            // リソースの早期解放
            this.Dispose();
        }

        /// <summary>
        /// 自身をCloneします
        /// </summary>
        /// <returns>複製したクラス</returns>
        public FeatureNode Clone()
        {
            // A new FeatureNode is built because the base copy is only a DisplayNodeBase.
            FeatureNode featureNode = new FeatureNode();

            // 親プロパティのメンバ
            DisplayNodeBase dptebase = base.Clone();

            featureNode.SchemaNamespace = dptebase.SchemaNamespace;
            featureNode.SchemaName = dptebase.SchemaName;
            featureNode.Properties = dptebase.Properties;
            featureNode.SelectionType = _SelectionType;

            // The selected option, the options and the nested features are each deep-cloned.
            // Nested features recurse through this same Clone, so the whole subtree is copied.
            if (!Equals(_SelectedOption, null))
            {
                featureNode.SelectedOption = _SelectedOption.Clone();
            }

            if (!Equals(_Options, null))
            {
                featureNode.Options = new List<OptionNode>();
                foreach (OptionNode node in _Options)
                {
                    featureNode.Options.Add(node.Clone());
                }
            }

            if (!Equals(_Features, null))
            {
                featureNode.Features = new List<FeatureNode>();
                foreach (FeatureNode node in _Features)
                {
                    featureNode.Features.Add(node.Clone());
                }
            }

            return featureNode;
        }

        /// <summary>
        /// 空のリソースを解放する。
        /// </summary>
        public override void Dispose()
        {
        }

        /// <summary>
        /// Capabilitiesの内容に従いOptionDictionaryを作成する
        /// </summary>
        /// <param name="featureNodes">Capabilitiesのノード</param>
        /// <param name="dictionary">変換後のノード</param>
        public static void GetOptionDictionary(List<FeatureNode> featureNodes, ref Dictionary<string, OptionNode> dictionary)
        {
            // A null featureNodes list throws at the foreach, which is outside the try, so only
            // errors for individual features are caught.
            foreach (FeatureNode featureNode in featureNodes)
            {
                try
                {
                    // 再帰的にサブノードを変換する
                    if (featureNode.Features != null)
                    {
                        // Sub-features are added before their parent, so a tree with parent A and
                        // child B adds B first and then A.
                        GetOptionDictionary(featureNode.Features, ref dictionary);
                    }

                    // A null Features list means the node has no sub-features to add.
                    string name = featureNode.SchemaName;
                    OptionNode option = featureNode.SelectedOption;
                    OptionNode node = option.Clone();
                    // Dictionary.Add throws on a duplicate schema name, and a null SelectedOption
                    // makes Clone throw. In either case the catch logs the error and the feature
                    // is skipped, leaving any earlier entry for that name in place.
                    dictionary.Add(name, node);
                }
                catch (Exception ex)
                {
                    LogManager.Log(ex);
                }
            }
        }

        /// <summary>
        /// Capabilitiesの内容とOptionDictionaryの内容を比較する
        /// </summary>
        /// <param name="featureNodes">Capabilitiesのノード</param>
        /// <param name="dictionary">PrintTicketの変換ノード</param>
        /// <param name="ignoreList">チェックしない項目</param>
        /// <returns>一致：true 不一致：false</returns>
        public static bool Compare(List<FeatureNode> featureNodes, Dictionary<string, OptionNode> dictionary, List<string> ignoreList)
        {
            // Starts as false so every early return reports a mismatch; only a complete pass sets
            // it to true.
            bool result = false;

            foreach (FeatureNode featureNode in featureNodes)
            {
                try
                {
                    // 再帰的にサブノードをチェックする
                    if (featureNode.Features != null && !Compare(featureNode.Features, dictionary, ignoreList))
                    {
                        // A mismatch anywhere among the sub-features ends the whole comparison
                        // with false before the parent itself is checked.
                        return result;
                    }

                    // ここからキーのチェック
                    string name = featureNode.SchemaName;

                    LogManager.Log_TARGET(name, LogEnum.TARGET);

                    // 無視リストにあるならチェックしない
                    if (ignoreList.Contains(name))
                    {
                        LogManager.Log(LogMessage.MSG185);
                        // Ignored names are skipped, but their sub-features have already been
                        // compared above.
                        continue;
                    }

                    if (!dictionary.ContainsKey(name))
                    {
                        // A feature that is missing from the dictionary counts as a mismatch.
                        LogManager.Log(LogMessage.MSG186);

                        // キーが存在しないなら不一致とする
                        return result;
                    }

                    OptionNode option1 = featureNode.SelectedOption;
                    OptionNode option2 = dictionary[name];

                    // A feature with no selected option also counts as a mismatch.
                    if (option1 == null)
                    {
                        return result;
                    }

                    // ここからValueのチェック
                    if (option1.SchemaName != null)
                    {
                        // Options that have a schema name are compared by name. For example, a
                        // selected option Y checked against a dictionary entry X is logged, and
                        // false is returned.
                        if (!option1.SchemaName.Equals(option2.SchemaName))
                        {
                            // オプションが一致しないなら
                            LogManager.Log(LogMessage.MSG187, option2.SchemaName);
                            return result;
                        }
                    }
                    else
                    {
                        // ここきたら、スコア付きのプロパティを持ってる
                        ScoredPropertyNode scoredPropertyNode1 = option1.ScoredProperties[0];
                        // Options without a schema name are compared only by the value of their
                        // first scored property; any further scored properties are not compared.
                        ScoredPropertyNode scoredPropertyNode2 = option2.ScoredProperties[0];

                        if (!scoredPropertyNode1.ScoredPropertyValue.Equals(scoredPropertyNode2.ScoredPropertyValue))
                        {
                            // オプションの値が一致しないなら
                            LogManager.Log(LogMessage.MSG187, scoredPropertyNode2.ScoredPropertyValue);
                            return result;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // An exception does not stop the loop: the node is logged and treated as
                    // matching.
                    LogManager.Log(ex);
                }
            }

            // Reached only when every feature matched or was ignored, so an empty list compares as
            // true.
            result = true;

            return result;
        }
    }
}
