using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Constants.SchemaName;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.Models.Controls;
using CalraTec.V4Driver.Common.Models.PrinterExtensionNode;
using System.Xml.Linq;

namespace CalraTec.V4Driver.Common.Managers
{
    /// <summary>
    /// 印刷用プリンタ拡張ノードフォーマッタークラス
    /// </summary>
    internal static class TicketsFormater
    {
        /// <summary>Featureスキーマ名</summary>
        private static XName _FeatureXName;

        /// <summary>Parameter initスキーマ名</summary>
        private static XName _ParameterInitXName;

        /// <summary>Scored propertyスキーマ名</summary>
        private static XName _ScoredPropertyXName;

        /// <summary>Parameter refスキーマ名</summary>
        private static XName _ParameterRefXName;

        /// <summary>Propertyスキーマ名</summary>
        private static XName _PropertyXName;

        /// <summary>Optionスキーマ名</summary>
        private static XName _OptionXName;

        /// <summary>Valueスキーマ名</summary>
        private static XName _ValueXName;

        /// <summary>Nameスキーマ名</summary>
        private static XName _NameXName;

        /// <summary>XMLSchemaInstanceスキーマ名 type</summary>
        private static XName _XsiTypeXName;

        /// <summary>印刷用プリンタ拡張ノードを読み込むストリーム</summary>
        private static Stream _Stream;

        /// <summary>
        /// チケット印刷用プリンタ拡張ノードをフォーマットする
        /// </summary>
        /// <returns>フォーマットした印刷用プリンタ拡張ノード</returns>
        public static XElement Format(Stream stream)
        {
            _Stream = stream;

            XElement xElement = null;

            try
            {
                var xElementTmp = System.Xml.Linq.XElement.Load(stream);
                SetXNames(xElementTmp);
                ParseFeatures(xElementTmp.Elements(_FeatureXName));
                ParseParameterInits(xElementTmp.Elements(_ParameterInitXName));
                UserControlModels UserControlModels = UserControlModels.Instance;
                ShComboBoxModel originalSizeModel = UserControlModels.OriginalSize;
                if (UserControlModelsManager.IsAllUsable(originalSizeModel))
                {
                    bool isCustomHeightParameterInit = ParserCommon.IsXElement(ParameterDefSN.PAGE_MEDIA_SIZE_MEDIA_SIZE_HEIGHT, xElementTmp, _ParameterInitXName);
                    bool isCustomWidthParameterInit = ParserCommon.IsXElement(ParameterDefSN.PAGE_MEDIA_SIZE_MEDIA_SIZE_WIDTH, xElementTmp, _ParameterInitXName);
                    MediaSizeSN selectedMediaSizeSN = MediaSizeSNExt.GetEnum(originalSizeModel.SelectedItemSource.Id);
                    if (selectedMediaSizeSN == MediaSizeSN.CUSTOM_MEDIA_SIZE)
                    {
                        XElement pageMediaSizeXElement = null;
                        if (ParserCommon.GetXElement(FeatureSN.PAGE_MEDIA_SIZE, xElementTmp, _FeatureXName, out pageMediaSizeXElement))
                        {
                            if (!isCustomHeightParameterInit)
                            {
                                XElement customHeightParameterInitXElement = CreateXElement(UserControlModels.CustomLength);
                                pageMediaSizeXElement.AddAfterSelf(customHeightParameterInitXElement);
                            }
                            if (!isCustomWidthParameterInit)
                            {
                                XElement customWidthParameterInitXElement = CreateXElement(UserControlModels.CustomWidth);
                                pageMediaSizeXElement.AddAfterSelf(customWidthParameterInitXElement);
                            }
                        }
                    }
                    else
                    {
                        if (isCustomHeightParameterInit)
                        {
                            ParserCommon.RemoveXElement(ParameterDefSN.PAGE_MEDIA_SIZE_MEDIA_SIZE_HEIGHT, xElementTmp, _ParameterInitXName);
                        }
                        if (isCustomWidthParameterInit)
                        {
                            ParserCommon.RemoveXElement(ParameterDefSN.PAGE_MEDIA_SIZE_MEDIA_SIZE_WIDTH, xElementTmp, _ParameterInitXName);
                        }
                    }
                }
                xElement = xElementTmp;
            }
            catch (FileNotFoundException e)
            {
                LogManager.Log(e, LogEnum.ERROR);
            }
            catch (Exception e)
            {
                LogManager.Log(e, LogEnum.ERROR);
            }
            return xElement;
        }

        /// <summary>
        /// 指定のモデルからXElementを作成する。
        /// </summary>
        /// <param name="model"></param>
        /// <returns>XElement</returns>
        private static XElement CreateXElement(ShTextBoxWithCountModel model)
        {
            ParameterInitNode node = model.TicketsParameterInitNode;
            XElement valueXElement = new XElement(_ValueXName, node.ParameterInitValue);
            valueXElement.SetAttributeValue(_XsiTypeXName, "xsd:integer");
            XElement paramXElement = new XElement(_ParameterInitXName, valueXElement);
            string nameAttributeValue = ParserCommon.AddSchemaNamespace(node);
            paramXElement.SetAttributeValue(_NameXName, nameAttributeValue);
            return paramXElement;
        }


        /// <summary>
        /// フォーマットした印刷用プリンタ拡張ノードを書き込む
        /// </summary>
        /// <returns>成否</returns>
        public static bool FormatWrite(Stream stream, XElement xElement)
        {
            xElement.Save(stream);

            return true;
        }

        /// <summary>
        /// Xスキーマ名を設定
        /// </summary>
        /// <param name="xElement">印刷用プリンタ拡張ノード</param>
        private static void SetXNames(XElement xElement)
        {
            Dictionary<string, string> nameSpacesDictionary = new Dictionary<string, string>();
            if (xElement.HasAttributes)
            {
                foreach (var attr in xElement.Attributes())
                {
                    nameSpacesDictionary.Add(attr.Name.LocalName, attr.Value);
                }
            }
            string nameSpace = NameSpaceEnumExt.GetString(NameSpaceEnum.PSF);
            _FeatureXName = XName.Get(NodeEnum.FEATURE.GetString(), nameSpacesDictionary[nameSpace]);
            _ParameterInitXName = XName.Get(NodeEnum.PARAMETER_INIT.GetString(), nameSpacesDictionary[nameSpace]);
            _ScoredPropertyXName = XName.Get(NodeEnum.SCORED_PROPERTY.GetString(), nameSpacesDictionary[nameSpace]);
            _ParameterRefXName = XName.Get(NodeEnum.PARAMETER_REF.GetString(), nameSpacesDictionary[nameSpace]);
            _PropertyXName = XName.Get(NodeEnum.PROPERTY.GetString(), nameSpacesDictionary[nameSpace]);
            _OptionXName = XName.Get(NodeEnum.OPTION.GetString(), nameSpacesDictionary[nameSpace]);
            _ValueXName = XName.Get(NodeEnum.VALURE.GetString(), nameSpacesDictionary[nameSpace]);
            _NameXName = XName.Get(AttributeEnum.NAME.GetString(), "");
            _XsiTypeXName = XName.Get(AttributeEnum.TYPE.GetString(), nameSpacesDictionary[NameSpaceEnum.XSI.GetString()]);
        }

        /// <summary>
        /// 一連の機能属性Featureノードをパースする
        /// </summary>
        /// <param name="featureElements">Featureタグ</param>
        private static void ParseFeatures(IEnumerable<XElement> featureElements)
        {
            UserControlModels UserControlModels = UserControlModels.Instance;

            foreach (var featureElement in featureElements)
            {
                // 子Featureタグをパース
                ParseFeatures(featureElement.Elements(_FeatureXName));

                // スキーマ名属性値の名前空間を除去
                string schemaName = ParserCommon.RemoveSchemaNamespace(featureElement);

                LogManager.Log_TARGET(schemaName, LogEnum.TARGET);

                // スキーマ名に対応するプロパティ名を検索し
                if (!UserControlModels.SchemaDictionary.ContainsKey(schemaName))
                {
                    LogManager.Log(LogMessage.MSG035);
                    LogManager.Log("SchemaName", schemaName, LogEnum.WARN);
                    // スキーマ名に対応するプロパティ名が見つからない場合、次のFeatureノードをパースする
                    continue;
                }
                string key = UserControlModels.SchemaDictionary[schemaName][0];

                // 該当のスキーマから取得したキーを元に、プロパティの情報を取得
                var prop = typeof(UserControlModels).GetRuntimeProperty(key);

                if (object.Equals(prop, null))
                {
                    LogManager.Log(LogMessage.MSG036);
                    LogManager.Log("Key", key, LogEnum.WARN);
                    // プロパティ情報が取れない場合、次のFeatureノードをパースする
                    continue;
                }

                var prpValue = prop.GetValue(UserControlModels);

                if (object.Equals(prpValue, null))
                {
                    LogManager.Log(LogMessage.MSG014);
#if DEBUG
                    LogManager.Log("プロパティ名",key, LogEnum.WARN);
#endif
                    continue;
                }

                FeatureSN feature = FeatureSNExt.GetEnum(schemaName);

                // 機能グループユーザコントロールモデルであること
                var useridenum = (prpValue as UserControlModelBase).CreateStatus.GetBool();
                if (!useridenum)
                {
                    LogManager.Log(LogMessage.MSG061);
#if DEBUG
                    LogManager.Log("プロパティ名", key, LogEnum.WARN);
#endif
                    continue;
                }

                OptionNode option = null;

                // プロパティからOptionノードを取得
                if (prpValue is FeatureUserControlModelBase)
                {
                    if (feature == FeatureSN.JOB_STAMP)
                    {
                        option = (prpValue as FeatureUserControlModelBase).TicketsFeatureNode.SelectedOption;
                        ShTextBoxWithCountModel indexModel = UserControlModels.PageWatermarkIndex;
                        if (UserControlModelsManager.IsAllUsable(indexModel))
                        {
                            if (indexModel.Text.Int(0) == 0)
                            {
                                option = (prpValue as ShComboBoxModel).DefaultItemSource.OptionNode;
                            }
                        }
                    }
                    else
                    {
                        option = (prpValue as FeatureUserControlModelBase).TicketsFeatureNode.SelectedOption;
                    }
                }
                else
                {
                    LogManager.Log(LogMessage.MSG057);
                    continue;
                }

                if (object.Equals(option, null))
                {
                    LogManager.Log(LogMessage.MSG061);
#if DEBUG
                    LogManager.Log(LogMessage.MSG062);
#endif
                    // 選択された値のOptionノードが見つからない場合、次のFeatureノードをパースする
                    continue;
                }

                if (feature == FeatureSN.PAGE_MARGIN_SHIFT_DATA)
                {
                    MarginShiftSN margin = MarginShiftSNExt.GetEnum(option.SchemaName);
                    ParseOptions(featureElement, option, schemaName, margin);
                }
                else
                {
                    ParseOptions(featureElement.Elements(_OptionXName), option, schemaName);
                }
            }
        }

        /// <summary>
        /// 指定したOptionの下にあるPropertyの値を更新する
        /// </summary>
        /// <param name="optionElements">OptionXElements</param>
        /// <param name="option">パース判定を行うOptionノード</param>
        /// <param name="schemaName">Featureノードで取得したスキーマ名</param>
        private static void ParseOptions(IEnumerable<XElement> optionElements, OptionNode option, string schemaName)
        {
            foreach (var optionElement in optionElements)
            {
                // Optionタグ
                if (optionElement.Attribute(AttributeEnum.NAME.GetString()) == null)
                {
                    LogManager.Log(LogMessage.MSG063);
                }
                else
                {
                    optionElement.Attribute(AttributeEnum.NAME.GetString()).Value = ParserCommon.AddSchemaNamespace(option);
                }

                FeatureSN feature = FeatureSNExt.GetEnum(schemaName);
                switch (feature)
                {
                    //何もしない
                    case FeatureSN.PAGE_SCALING:
                        break;

                    //何もしない
                    case FeatureSN.PAGE_WATERMARK:
                        break;
                    // ページメディアサイズはメディアサイズを指定してScoredPropertyをパースする
                    case FeatureSN.PAGE_MEDIA_SIZE:
                        // Propertiesタグをパース
                        ParsePropeties(optionElement.Elements(_PropertyXName), option.Properties);
                        MediaSizeSN mediaSize = MediaSizeSNExt.GetEnum(option.SchemaName);
                        // ScoredPropertiesタグをパース
                        ParseScoredProperties(optionElement.Elements(_ScoredPropertyXName), option.ScoredProperties, mediaSize);
                        break;
                    default:
                        // Propertiesタグをパース
                        ParsePropeties(optionElement.Elements(_PropertyXName), option.Properties);
                        // ScoredPropertiesタグをパース
                        ParseScoredProperties(optionElement.Elements(_ScoredPropertyXName), option.ScoredProperties);
                        break;
                }
            }
        }

        /// <summary>
        /// 指定したOptionの下にあるPropertyの値を更新する オプションなしのパース用.
        /// </summary>
        /// <param name="featureElement">featureElement</param>
        /// <param name="option">パース判定を行うOptionノード</param>
        /// <param name="schemaName">Featureノードで取得したスキーマ名</param>
        private static void ParseOptions(XElement featureElement, OptionNode option, string schemaName, MarginShiftSN marginShiftSN)
        {
            //スキーマ名用のXElementのを作る
            var optionElement = new XElement(_OptionXName);

            // optionタグを作る.
            string nameAttributeValue = ParserCommon.AddSchemaNamespace(option);
            optionElement.SetAttributeValue(_NameXName, nameAttributeValue);

            //シフトなしでなければ直下のスコアプロパティを作る.
            if (marginShiftSN != MarginShiftSN.NONE)
            {
                var scorePropertyElement = new XElement(_ScoredPropertyXName);

                ScoredPropertyNode scoredNode = option.ScoredProperties[0];
                string scoredNodeSchemaNameElement = ParserCommon.AddSchemaNamespace(scoredNode);
                scorePropertyElement.SetAttributeValue(_NameXName, scoredNodeSchemaNameElement);

                //optionタグの下に、パラメータ参照用のXElementを追加する
                var parameterRefElement = new XElement(_ParameterRefXName);
                ParameterRefNode parameterRefNode = scoredNode.ParameterRef;
                string parameterRefNodeSchemaNameElement = ParserCommon.AddSchemaNamespace(parameterRefNode);
                parameterRefElement.SetAttributeValue(_NameXName, parameterRefNodeSchemaNameElement);
                scorePropertyElement.Add(parameterRefElement);
                optionElement.Add(scorePropertyElement);
            }

            // 作ったOptionタグでFeatureタグの子ノードを置き換える
            featureElement.ReplaceNodes(optionElement);
        }

        /// <summary>
        /// Propeteisタグ下のProperetyタグをパースする
        /// </summary>
        /// <param name="propertyElements">Propertyタグ</param>
        /// <param name="properties">Propertyノード</param>
        private static void ParsePropeties(IEnumerable<XElement> propertyElements, List<PropertyNode> properties)
        {
            foreach (var propertyElement in propertyElements)
            {
                // Propertyタグの場合のパース
                if (propertyElement.Attribute(AttributeEnum.NAME.GetString()) == null)
                {
                    LogManager.Log(LogMessage.MSG063);
                }
                else
                {
                    propertyElement.Attribute(AttributeEnum.NAME.GetString()).Value = ParserCommon.AddSchemaNamespace(properties[0]);
                }

                // スキーマ名の属性値の名前空間を除去
                ParserCommon.RemoveSchemaNamespace(propertyElement);

                // Valueタグ
                foreach (var propertyNode in propertyElement.Elements(_ValueXName))
                {
                    propertyNode.Value = properties[0].PropertyValue;
                }
            }
        }

        /// <summary>
        /// Scored propetiesタグ下のScored properetyタグをパースする
        /// </summary>
        /// <param name="scoredPropertyElements">Scored properetyタグ</param>
        private static void ParseScoredProperties(IEnumerable<XElement> scoredPropertyElements, List<ScoredPropertyNode> scoredProperties)
        {
            foreach (var scoredPropertyElement in scoredPropertyElements)
            {
                // スキーマ名属性値の名前空間を除去
                string schemaName = ParserCommon.RemoveSchemaNamespace(scoredPropertyElement);

                ScoredPropertyNode scoredProperty = null;

                foreach (var scoredPropertyWk in scoredProperties)
                {
                    if (scoredPropertyWk.SchemaName.Equals(schemaName))
                    {
                        scoredProperty = scoredPropertyWk;
                        break;
                    }
                }

                if (object.Equals(scoredProperty, null))
                {
                    LogManager.Log(LogMessage.MSG061);
                    continue;
                }

                // Scored propertyタグの場合のパース
                if (scoredPropertyElement.Attribute(AttributeEnum.NAME.GetString()) == null)
                {
                    LogManager.Log(LogMessage.MSG063);
                }
                else
                {
                    scoredPropertyElement.Attribute(AttributeEnum.NAME.GetString()).Value = ParserCommon.AddSchemaNamespace(scoredProperty);
                }

                // Parameter refタグ
                ParseParameterRefs(scoredPropertyElement.Elements(_ParameterRefXName), scoredProperty.ParameterRef);

                // Valueタグ
                foreach (var valueElement in scoredPropertyElement.Elements(_ValueXName))
                {
                    if (object.Equals(scoredProperty.ScoredPropertyValue, null))
                    {
                        // 選択された値がない場合は、Parameter refから値を引っ張ってきてパース
                        UserControlModels UserControlModels = UserControlModels.Instance;
                        var keys = UserControlModels.SearchSchemaDictionary(scoredProperty.ParameterRef.SchemaName);
                        var prop = UserControlModels.GetType().GetRuntimeProperty(keys[0]);
                        if (object.Equals(prop, null))
                        {
                            LogManager.Log(LogMessage.MSG014);
                            continue;
                        }
                        var propVal = prop.GetValue(UserControlModels);
                        if (!object.Equals(propVal, null))
                        {
                            if (object.Equals(propVal.GetType(), typeof(ShTextBoxWithCountModel)))
                            {
                                ParameterInitNode parameterInitNodeNode = (propVal as ShTextBoxWithCountModel).TicketsParameterInitNode;
                                valueElement.Value = parameterInitNodeNode.ParameterInitValue;
                            }
                        }
                    }
                    else
                    {
                        valueElement.Value = scoredProperty.ScoredPropertyValue;
                    }
                }
            }
        }

        /// <summary>
        /// Scored propetiesタグ下のScored properetyタグをパースする
        /// </summary>
        /// <param name="scoredPropertyElements">Scored properetyタグ</param>
        private static void ParseScoredProperties(IEnumerable<XElement> scoredPropertyElements, List<ScoredPropertyNode> scoredProperties, MediaSizeSN mediaSizeSN)
        {
            foreach (var scoredPropertyElement in scoredPropertyElements)
            {
                // スキーマ名属性値の名前空間を除去
                string schemaName = ParserCommon.RemoveSchemaNamespace(scoredPropertyElement);

                ScoredPropertyNode scoredProperty = null;

                foreach (var scoredPropertyWk in scoredProperties)
                {
                    if (scoredPropertyWk.SchemaName.Equals(schemaName))
                    {
                        scoredProperty = scoredPropertyWk;
                        break;
                    }
                }

                // Scored propertyタグの場合のパース
                if (scoredPropertyElement.Attribute(AttributeEnum.NAME.GetString()) == null)
                {
                    LogManager.Log(LogMessage.MSG063);
                }
                else
                {
                    scoredPropertyElement.Attribute(AttributeEnum.NAME.GetString()).Value = ParserCommon.AddSchemaNamespace(scoredProperty);
                }

                XElement scoredPropertyXElement = null;

                // カスタムサイズの場合はparameter refノード、それ以外はValueノードを作る
                if (mediaSizeSN == MediaSizeSN.CUSTOM_MEDIA_SIZE)
                {
                    scoredPropertyXElement = new XElement(_ParameterRefXName);
                    string scoredPropertyElementNameAttributeValue = ParserCommon.AddSchemaNamespace(scoredProperty.ParameterRef);
                    scoredPropertyXElement.SetAttributeValue(_NameXName, scoredPropertyElementNameAttributeValue);
                }
                else
                {
                    scoredPropertyXElement = new XElement(_ValueXName, scoredProperty.ScoredPropertyValue);
                    scoredPropertyXElement.SetAttributeValue(_XsiTypeXName, "xsd:integer");
                }

                // scored propertyの子ノードを作ったParameter refタグまたはValueタグに置き換える。
                scoredPropertyElement.ReplaceNodes(scoredPropertyXElement);
            }
        }

        /// <summary>
        /// parameter refタグ下のparameter refをパースする
        /// </summary>
        /// <param name="parameterRefElements">Parameter refタグ</param>
        /// <param name="parameterRef">Parameter refノード</param>
        private static void ParseParameterRefs(IEnumerable<XElement> parameterRefElements, ParameterRefNode parameterRef)
        {
            foreach (var parameterRefElement in parameterRefElements)
            {
                // Parameter refタグの場合のパース
                if (parameterRefElement.Attribute(AttributeEnum.NAME.GetString()) == null)
                {
                    LogManager.Log(LogMessage.MSG063);
                    continue;
                }
                parameterRefElement.Attribute(AttributeEnum.NAME.GetString()).Value = ParserCommon.AddSchemaNamespace(parameterRef);
            }
        }

        /// <summary>
        /// 一連の機能属性Parameter Initノードをパースする
        /// </summary>
        /// <param name="parameterInitsElements">Parameter Initタグ</param>
        private static void ParseParameterInits(IEnumerable<XElement> parameterInitsElements)
        {
            UserControlModels UserControlModels = UserControlModels.Instance;

            foreach (var parameterInitsElement in parameterInitsElements)
            {
                // スキーマ名属性値の名前空間を除去
                string schemaName = ParserCommon.RemoveSchemaNamespace(parameterInitsElement);

                // スキーマ名に対応するユーザコントロールモデルを取得し
                var prp = UserControlModels.GetUserControlModel(schemaName);

                if (object.Equals(prp, null))
                {
                    LogManager.Log(LogMessage.MSG121);
                    // スキーマ名に対応するプロパティ名が見つからない場合、次のParameter Initノードをパースする
                    continue;
                }
                var userControlModelEnum = (prp as UserControlModelBase).CreateStatus.GetBool();
                if (!userControlModelEnum)
                {
                    LogManager.Log(LogMessage.MSG061);
#if DEBUG
                    LogManager.Log("プロパティ名", schemaName, LogEnum.WARN);
#endif
                    continue;
                }

                ParameterInitNode parameterInitNode = null;

                // プロパティからParameterInitノードを取得
                if (prp is ParameterDefUserControlModelBase)
                {
                    parameterInitNode = (prp as ParameterDefUserControlModelBase).TicketsParameterInitNode;
                }
                else
                {
                    LogManager.Log(LogMessage.MSG057);
                    continue;
                }

                if (object.Equals(parameterInitNode, null))
                {
                    LogManager.Log(LogMessage.MSG061);
#if DEBUG
                    LogManager.Log(LogMessage.MSG062);
#endif
                    // 選択された値のPorameterInitノードが見つからない場合、次のParameterInitノードをパースする
                    continue;
                }

                // ParameterInitタグ
                if (parameterInitsElement.Attribute(AttributeEnum.NAME.GetString()) == null)
                {
                    LogManager.Log(LogMessage.MSG063);
                }
                else
                {
                    parameterInitsElement.Attribute(AttributeEnum.NAME.GetString()).Value = ParserCommon.AddSchemaNamespace(parameterInitNode);
                }

                // ValueタグのvalueをParameterInitノードの値に変更
                foreach (var valueElement in parameterInitsElement.Elements(_ValueXName))
                {
                    valueElement.Value = parameterInitNode.ParameterInitValue;
                }
            }
        }

        /// <summary>
        /// パースした印刷用プリンタ拡張ノード移動するためのノードスタック
        /// </summary>
        private static Stack<object> _NodeStack = new Stack<object>();
    }
}
