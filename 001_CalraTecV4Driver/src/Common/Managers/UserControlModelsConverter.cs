/*
 * Builds the UserControlModels singleton that the settings UI binds to from the driver's print
 * capabilities, print ticket and property-bag trees, and refreshes it later. Convert must run
 * first: it stores the singleton and the source nodes in static fields that every other entry
 * point reads. It then binds each capability feature and parameter definition to its models and
 * runs a fixed chain of steps for item order, media sizes, ranges, units, combined models,
 * buttons, text boxes, input keys, limits and scroll ranges. Reconvert rebinds models to a new
 * ticket, UpdateByPropertyBag fills user text fields, and RearrangeModels splits combined
 * selections back into their separate features.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Extention;
using CalraTec.V4Driver.Common.Managers.Base;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.Models.Controls;
using CalraTec.V4Driver.Common.Models.Controls.Elements;
using CalraTec.V4Driver.Common.Models.PrinterExtensionNode;
using CalraTec.V4Driver.Common.Models.PrinterExtensionNode.Base;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml.Linq;
using CalraTec.V4Driver.Common.Constants.SchemaName;

namespace CalraTec.V4Driver.Common.Managers
{
    /// <summary>
    /// PrintCapabilitiesドライバーModel、PrintTicketsドライバーModel、PropertyBagドライバーModelをUserControlModelsに変換するクラス
    /// </summary>
    static class UserControlModelsConverter
    {
        #region フィールドプロパティ

        #region フィールド


        /// <summary>
        /// UserControlModel
        /// </summary>
        private static UserControlModels _UserControlModels;

        /// <summary>
        /// PrintTickets
        /// </summary>
        private static PrintTicketsNode _PrintTicketsNode;

        /// <summary>
        /// PrintCapabilities
        /// </summary>
        private static PrintCapabilitiesNode _PrintCapabilitiesNode;

        /// <summary>
        /// PropertyBag
        /// </summary>
        private static PropertyBagNode _QueuePropertyBagNode;

        /// <summary>
        /// PropertyBag
        /// </summary>
        private static PropertyBagNode _UserPropertyBagNode;

        /// <summary>
        /// テキストボックスのMaxValue
        /// </summary>
        public static int TextBoxMaxValue;

        /// <summary>
        /// テキストボックスのMaxValue
        /// </summary>
        public static int TextBoxMaxValueWatermark;

        #endregion


        #endregion

        #region 変換メソッド

        /// <summary>
        /// プリンタドライバNodeを初期化する
        /// </summary>
        /// <param name="printCapabilitiesNode"> Capabilities </param>
        /// <param name="printTicketsNode"> Tickets </param>
        /// <param name="propertyBagNode"> PropertyBag </param>
        public static UserControlModels Convert(PrintCapabilitiesNode printCapabilitiesNode, PrintTicketsNode printTicketsNode, PropertyBagNode propertyBagNode)
        {
            // The three source trees are kept in static fields so the private steps below can read
            // them without parameters. Reconvert later replaces only the ticket, and the queue
            // property bag is read only while features are being bound.
            _PrintTicketsNode = printTicketsNode;
            _PrintCapabilitiesNode = printCapabilitiesNode;
            _QueuePropertyBagNode = propertyBagNode;

            // Every later step works on this reference, and so do Reconvert, UpdateByPropertyBag
            // and RearrangeModels. Those entry points assume Convert has already run, since
            // nothing else in this class assigns it.
            _UserControlModels = UserControlModels.Instance;

            LogManager.Log_START(LogMessage.MSG065);
            // Features are bound before parameter definitions, and both before any post-processing
            // step. The steps below read SelectedItemSource, ticket nodes and CreateStatus values
            // that exist only once each model has been given its capability and ticket nodes.
            foreach (FeatureNode capabilitieNode in _PrintCapabilitiesNode.Features)
            {
                ConvertToShControlModelsFeature(capabilitieNode);
            }
            LogManager.Log_END(LogMessage.MSG065);

            LogManager.Log_START(LogMessage.MSG066);
            // Each ParameterDefs entry is cast straight to ParameterDefNode, so the collection
            // must hold only that node type; any other NodeBase subtype would raise an
            // InvalidCastException that nothing in Convert catches.
            foreach (NodeBase stackNode in _PrintCapabilitiesNode.ParameterDefs)
            {
                ConvertToShControlModelsParameterDef((ParameterDefNode)stackNode);
            }
            LogManager.Log_END(LogMessage.MSG066);

            LogManager.Log_START(LogMessage.MSG188);
            // Item order is assigned to the three size combos before SetMediaSize resets the
            // OriginalSize items and reads them back.
            SetItemOders();
            LogManager.Log_END(LogMessage.MSG188);

            // コンボボックスのアイテムのメディアサイズに応じた表示名を更新
            LogManager.Log_START(LogMessage.MSG090);
            SetMediaSize();
            LogManager.Log_END(LogMessage.MSG090);

            LogManager.Log_START(LogMessage.MSG088);
            // Range formats are attached before AddSettingModels gives units to the same models.
            // The two steps write different properties (RangeVisibility and RangeFormat versus
            // Unit, DefaultUnit and Units), so neither overwrites the other.
            SetRangeModel();
            LogManager.Log_END(LogMessage.MSG088);

            LogManager.Log_START(LogMessage.MSG132);
            ConvertDisplayName();
            LogManager.Log_END(LogMessage.MSG132);

            // 設定モデルの追加
            LogManager.Log_START(LogMessage.MSG085);
            // AddSettingModels reads the selected and default items of the unit combo boxes, so it
            // has to follow binding. A unit combo that did not bind yields UnitEnum.NONE for every
            // field that depends on it.
            AddSettingModels();
            LogManager.Log_END(LogMessage.MSG085);

            // モデルの再整理。
            // UserControlModelsConverter.CombineStaple, UserControlModelsConverter.CombineOutputColor で並べ直しが必要。
            LogManager.Log_START(LogMessage.MSG067);
            // Combining runs after units are set and before SetLimitModels, so the NUpOrder model
            // already reflects the ticket when the NUp group is checked for missing models.
            ArrangeModels();
            LogManager.Log_END(LogMessage.MSG067);

            LogManager.Log_START(LogMessage.MSG068);
            CreateButtonModels();
            LogManager.Log_END(LogMessage.MSG068);

            LogManager.Log_START(LogMessage.MSG069);
            CreateComboBoxModels();
            LogManager.Log_END(LogMessage.MSG069);

            LogManager.Log_START(LogMessage.MSG154);
            // FavoritesName is created here and receives its allowed input keys only later in
            // SetInputSetting, so these two calls must stay in this order.
            CreateTextBoxModels();
            LogManager.Log_END(LogMessage.MSG154);

            LogManager.Log_START(LogMessage.MSG089);
            SetInputSetting();
            LogManager.Log_END(LogMessage.MSG089);

            //モデル制限
            LogManager.Log_START(LogMessage.MSG120);
            // Limits run after combining: if NUp, NUpOrder or PresentationDirection did not bind,
            // the whole NUp group is hidden and disabled together.
            SetLimitModels();
            LogManager.Log_END(LogMessage.MSG120);

            // スクロールバーの値を補正する。
            LogManager.Log_START(LogMessage.MSG189);
            // Scroll ranges are corrected last, once every model exists. A failure here shows only
            // in the log and does not stop Convert from returning the singleton.
            SetCorrectionValue();
            LogManager.Log_END(LogMessage.MSG189);

            return _UserControlModels;
        }

        /// <summary>
        /// PrintTicketsからUserControlModelsを再変換する
        /// </summary>
        /// <param name="printTicketsNode"> Tickets </param>
        public static void Reconvert(PrintTicketsNode printTicketsNode, FavoriteSN favoriteSN)
        {
            LogManager.Log_START(LogMessage.MSG110);

            _PrintTicketsNode = printTicketsNode;

            // Every property of the singleton is walked by reflection rather than through a fixed
            // list. Any model property is therefore picked up as long as its value derives from
            // UserControlModelBase. This also requires _UserControlModels to have been set by
            // Convert.
            IEnumerable<PropertyInfo> currentTargetInfos = _UserControlModels.GetType().GetRuntimeProperties();


            if (currentTargetInfos == null)
            {
                LogManager.Log(LogMessage.MSG014);
                LogManager.Log("PropertyInfos", "Null", LogEnum.ERROR, 1);
                goto Exit;
            }
            else
            {
                // お気に入りの設定の時だけ判定する
                List<string> schemaNames = SchemaListEnumExt.GetSchemaNames(SchemaListEnum.IGNORE_XELEMENT, false);
                // Device-settings names are inserted in front of the normal ignore list, so for an
                // ordinary favourite both sets of schema names are skipped.
                schemaNames.InsertRange(0, SchemaListEnumExt.GetSchemaNames(SchemaListEnum.IGNORE_XELEMENT_DEVICE_SETTINGS, false));

                // For factory defaults the list is rebuilt from device settings alone. Models
                // named only in IGNORE_XELEMENT are then refreshed from the new ticket as well.
                if (favoriteSN == FavoriteSN.FACTORY_DEFAULTS)
                {
                    schemaNames.Clear();
                    schemaNames = SchemaListEnumExt.GetSchemaNames(SchemaListEnum.IGNORE_XELEMENT_DEVICE_SETTINGS, false);
                }

                foreach (PropertyInfo currentTargetInfo in currentTargetInfos)
                {
                    object userControlModel = currentTargetInfo.GetValue(_UserControlModels);

                    // The loop skips properties that hold something other than a model (or hold
                    // null). It also skips models that never bound, models with no schema name,
                    // and models whose schema is on the ignore list.
                    if (!(userControlModel is UserControlModelBase))
                    {
                        continue;
                    }

                    if (!CreateEnumExt.GetBool((userControlModel as UserControlModelBase).CreateStatus))
                    {
                        continue;
                    }

                    string schemaName = (userControlModel as UserControlModelBase).SchemaName;

                    if (string.IsNullOrWhiteSpace(schemaName))
                    {
                        continue;
                    }

                    // Ignored schemas keep their current model state even when the new ticket
                    // holds a different value for them.
                    if (schemaNames.Contains(schemaName))
                    {
                        continue;
                    }

                    LogManager.Log_TARGET(schemaName, LogEnum.INFO);

                    // A feature model whose schema is absent from the new ticket falls back to
                    // Default(). Otherwise it receives a clone of the ticket feature node and
                    // rebuilds its state through ResetupModelByTickets.
                    if (userControlModel is FeatureUserControlModelBase)
                    {
                        FeatureNode ticketsFeatureNode = _PrintTicketsNode.GetFeatureNode(schemaName);
                        if (object.Equals(ticketsFeatureNode, null))
                        {
                            (userControlModel as UserControlModelBase).Default();
                        }
                        else
                        {
                            (userControlModel as FeatureUserControlModelBase).TicketsFeatureNode = ticketsFeatureNode.Clone();
                            (userControlModel as FeatureUserControlModelBase).ResetupModelByTickets();
                        }
                    }
                    else if (userControlModel is ParameterDefUserControlModelBase)
                    {
                        // Parameter-definition models follow the same rule, looked up as
                        // ParameterInit nodes in the ticket.
                        ParameterInitNode dictionaryvalue = _PrintTicketsNode.GetParameterInitNode(schemaName);
                        if (object.Equals(dictionaryvalue, null))
                        {
                            (userControlModel as UserControlModelBase).Default();
                        }
                        else
                        {
                            (userControlModel as ParameterDefUserControlModelBase).TicketsParameterInitNode = dictionaryvalue.Clone();
                            (userControlModel as ParameterDefUserControlModelBase).ResetupModelByTickets();
                        }
                    }
                }

                // コンボボックスのアイテムのメディアサイズに応じた表示名を更新
                SetMediaSize();
                // SetMediaSize is rerun because the loop may have changed the OriginalSize,
                // custom-size and unit selections it reads. ConvertDisplayName then reapplies the
                // fixed position labels.
                ConvertDisplayName();

                // ウォーターマークプリセットのフィルタ
                ShTextBoxModel pageWatermarkIndexModel = _UserControlModels.PageWatermarkIndex;
                if (UserControlModelsManager.IsAllUsable(pageWatermarkIndexModel))
                {
                    // The preset index is stored as text. A value at or beyond the preset count
                    // reported by IsExist is reset to 0, and the text is rewritten to match. For
                    // example, with 3 presets an index of 3 or 5 becomes 0, while 2 is kept.
                    int pageWatermarkIndex = pageWatermarkIndexModel.Text.ToInteger();

                    WatermarkFavoriteManager watermarkFavoriteManager = WatermarkFavoriteManager.Instance;
                    int maxPreset = 0;
                    // maxPreset starts at 0, so if IsExist leaves it unchanged, every non-negative
                    // index becomes 0.
                    watermarkFavoriteManager.IsExist(ref maxPreset);
                    if (pageWatermarkIndex >= maxPreset)
                    {
                        pageWatermarkIndex = 0;
                        pageWatermarkIndexModel.Text = pageWatermarkIndex.ToString();
                    }

                    ShComboBoxModel watermarkFavoriteModel = _UserControlModels.WatermarkFavorite;
                    if (UserControlModelsManager.IsAllUsable(watermarkFavoriteModel))
                    {
                        // The combo selection is replaced by a clone of the matching preset, and
                        // that preset's settings are restored. If no item carries this index, the
                        // selection and the restored scene are left as they were.
                        ItemSource itemSource = watermarkFavoriteModel.SearchItemSource(pageWatermarkIndex);
                        if (!object.Equals(itemSource, null))
                        {
                            watermarkFavoriteModel.SelectedItemSource = itemSource.Clone();
                            WatermarkFavoriteManager.Instance.Restore(pageWatermarkIndex);
                        }
                    }
                }
            }

        // Every path, including the early exit, ends here so the end log entry pairs with the
        // start entry written on entry.
        Exit:
            LogManager.Log_END(LogMessage.MSG110);
            return;
        }

        /// <summary>
        /// プロパティバッグからUserControlModelsを再変換する
        /// </summary>
        /// <param name="userPropertyBagNode">PropertyBag</param>
        public static UserControlModels UpdateByPropertyBag(PropertyBagNode userPropertyBagNode)
        {
            // The user bag is stored for UpdateByUserPropertyBagModel; the models it updates come
            // from _UserControlModels, which an earlier Convert must have set.
            _UserPropertyBagNode = userPropertyBagNode;

            LogManager.Log_START(LogMessage.MSG077);
            UpdateByUserPropertyBagModels();
            LogManager.Log_END(LogMessage.MSG077);

            return _UserControlModels;
        }

        /// <summary>
        /// 値に相関のある項目を再変換する(線の種類、線の太さ、オプションダイアログ要求可否)
        /// </summary>
        public static void RearrangeModels()
        {
            // orientation
            LogManager.Log_TARGET("Orientation", LogEnum.TARGET);
            // The separate steps mirror ArrangeModels in the other direction: each reads the
            // combined model the UI edits and writes the result back to the feature it was built
            // from. BookletOutput is separated here although ArrangeModels has no matching combine
            // step for it.
            SeparateOrientation();

            // Staple
            LogManager.Log_TARGET("Staple", LogEnum.TARGET);
            SeparateStaple();

            // BookletOutput
            LogManager.Log_TARGET("BookletOutput", LogEnum.TARGET);
            SeparateBookletOutput();

            // NUpOrder
            LogManager.Log_TARGET("NUpOrder", LogEnum.TARGET);
            SeparateNUpOrder();

            // OutputColor
            LogManager.Log_TARGET("OutputColor", LogEnum.TARGET);
            SeparateOutputColor();

            LogManager.Log_TARGET("PageMediaSizeMediaSize", LogEnum.TARGET);
            SeparatePageMediaSizeMediaSize();

        }

        #endregion

        #region 全般

        /// <summary>
        /// 表示関連モデルのnodeを更新する
        /// </summary>
        /// <param name="feature">処理対象のFeature</param>
        private static void ConvertToShControlModelsFeature(FeatureNode feature)
        {
            // A feature whose Features collection is null is left unconverted. An empty collection
            // still lets the loop finish and the feature itself be bound.
            if (object.Equals(feature.Features, null))
            {
                goto Exit;
            }

            // Sub-features are converted first, depth first, so nested features are bound before
            // the feature that contains them.
            foreach (FeatureNode subCapabilitieFeature in feature.Features)
            {
                ConvertToShControlModelsFeature(subCapabilitieFeature);
            }

            var schemaName = feature.SchemaName;

            LogManager.Log_TARGET(schemaName);

            // 置き換え対象のTickets
            FeatureNode ticketsFeature = _PrintTicketsNode.GetFeatureNode(schemaName);
            // Binding requires both a ticket feature and a queue property-bag property with the
            // same schema name. If either is missing, the feature is logged and skipped, and its
            // models are not touched here. When both exist, clones of the capability, ticket and
            // property nodes are passed on rather than the trees' own nodes.
            PropertyNode propertyBagProperty = _QueuePropertyBagNode.SearchPropertyNodeDictionary(schemaName);

            if (object.Equals(ticketsFeature, null))
            {
                LogManager.Log(LogMessage.MSG055);
                // ユーザポートが該当しない場合の処理はない、アプリケーションコードの間違い
                goto Exit;
            }
            if (object.Equals(propertyBagProperty, null))
            {
                LogManager.Log(LogMessage.MSG126);
                // ユーザポートが該当しない場合の処理はない、アプリケーションコードの間違い
                goto Exit;
            }

            // 置き換え対象のCapabilities,Tickets情報の受渡
            SetUserControlModels<FeatureUserControlModelBase>(schemaName, feature.Clone(), ticketsFeature.Clone(), propertyBagProperty.Clone());

        Exit:
            return;
        }

        /// <summary>
        /// 表示関連モデルのnodeを更新する
        /// </summary>
        /// <param name="parameterDef">処理対象のParameterDef</param>
        private static void ConvertToShControlModelsParameterDef(ParameterDefNode parameterDef)
        {
            // Parameter definitions are flat: there is no recursion and no property-bag lookup,
            // only the matching ParameterInit from the ticket. Without one, the definition is
            // logged and skipped.
            var schemaName = parameterDef.SchemaName;

            LogManager.Log_TARGET(schemaName);

            // 置き換え対象のTickets
            ParameterInitNode ticketsParameterInit = _PrintTicketsNode.GetParameterInitNode(schemaName);

            if (object.Equals(ticketsParameterInit, null))
            {
                LogManager.Log(LogMessage.MSG055);
                // ユーザポートが該当しない場合の処理はない、アプリケーションコードの間違い
                goto Exit;
            }

            // 置き換え対象のCapabilities,Tickets情報の受渡
            SetUserControlModels<ParameterDefUserControlModelBase>(schemaName, parameterDef.Clone(), ticketsParameterInit.Clone());

        Exit:
            return;
        }

        /// <summary>
        /// Binds one schema to every model registered for it. SearchSchemaDictionary can list
        /// several property names, and each matching model receives the same node instances. T
        /// decides which node set is written. After its nodes are assigned, a model is activated
        /// and stored back through reflection, but only when the property's declared type equals
        /// the model's runtime type exactly. On a mismatch the model is only logged, although its
        /// node properties have already been set.
        /// </summary>
        private static void SetUserControlModels<T>(string targetSchemaName, object capabilictiesNode, object ticketsNode, object propertyBagNode = null)
            where T : UserControlModelBase
        {
            foreach (string propertyName in _UserControlModels.SearchSchemaDictionary(targetSchemaName))
            {
                object userControlModel = _UserControlModels.SearchUserControlTypeDictionary(propertyName);
                if (object.Equals(userControlModel, null))
                {
                    continue;
                }

                // The typeof comparison is exact, so a T other than the two base types takes the
                // else branch and binds nothing. A model that is not a T is skipped as well.
                if (userControlModel is T && object.Equals(typeof(T), typeof(FeatureUserControlModelBase)))
                {
                    (userControlModel as FeatureUserControlModelBase).CapabilitiesFeatureNode = (FeatureNode)capabilictiesNode;
                    (userControlModel as FeatureUserControlModelBase).TicketsFeatureNode = (FeatureNode)ticketsNode;
                    (userControlModel as FeatureUserControlModelBase).PropertyBagPropertyNode = (PropertyNode)propertyBagNode;
                }
                else if (userControlModel is T && object.Equals(typeof(T), typeof(ParameterDefUserControlModelBase)))
                {
                    (userControlModel as ParameterDefUserControlModelBase).CapabilitiesParameterDefNode = (ParameterDefNode)capabilictiesNode;
                    (userControlModel as ParameterDefUserControlModelBase).TicketsParameterInitNode = (ParameterInitNode)ticketsNode;
                }
                else
                {
                    continue;
                }

                // UserControlModelsのプロパティ抽出
                PropertyInfo info = typeof(UserControlModels).GetRuntimeProperty(propertyName);

                // 該当プロパティが取得できない、もしくは型が異なる場合は、該当Featureのモデルを登録しない
                if (object.Equals(info, null))
                {
                    LogManager.Log(LogMessage.MSG056);
                    LogManager.Log("Feature名", propertyName, LogEnum.WARN, 1);
                }
                else if (info.PropertyType.Equals(userControlModel.GetType()))
                {
                    (userControlModel as UserControlModelBase).SetupModel(IsEnabledEnum.ACTIVE, VisibilityEnum.Visible);

                    // The model is set up as active and visible immediately before it is written
                    // to the singleton's property.
                    info.SetValue(_UserControlModels, userControlModel);
                }
                else
                {
                    LogManager.Log(LogMessage.MSG057);
                    LogManager.Log("UserControlModels型", info.PropertyType.ToString(), LogEnum.WARN, 1);
                    LogManager.Log("登録するModelの型  ", userControlModel.GetType().ToString(), LogEnum.WARN, 1);
                }
            }
        }

        /// <summary>
        /// コンボボックスのアイテム順を設定する
        /// </summary>
        private static void SetItemOders()
        {
            // The same MediaSizeOrder list from ApplicationManager is handed to all three size
            // combos.
            List<string> order = SingletonManagerBase<ApplicationManager>.Instance.MediaSizeOrder;

            LogManager.Log_TARGET("OriginalSize");
            SetItemOder(_UserControlModels.OriginalSize, order);
            LogManager.Log_TARGET("OutputSize");
            SetItemOder(_UserControlModels.OutputSize, order);
            LogManager.Log_TARGET("BookletOutputSize");
            SetItemOder(_UserControlModels.BookletOutputSize, order);
        }

        /// <summary>
        /// Assigns the order only when the combo is usable and reports whether it did; an unusable
        /// combo keeps its current order.
        /// </summary>
        private static bool SetItemOder(ShComboBoxModel shComboBoxModel, List<string> itemOrder)
        {
            bool state = false;

            if (UserControlModelsManager.IsAllUsable(shComboBoxModel))
            {
                shComboBoxModel.ItemOrder = itemOrder;
                state = true;
            }

            return state;
        }

        /// <summary>
        /// BookletOutput以外のコンボボックスのアイテムのメディアサイズに応じた表示名を更新する
        /// </summary>
        private static void SetMediaSize()
        {
            // Builds a fresh map from media-size schema to height, width and unit, then publishes
            // a copy of it as MediaSizeSNExt.MEDIA_SIZES. Only OriginalSize items and, inside the
            // same usability check, the custom size are read. When OriginalSize is unusable, the
            // published map is therefore empty.
            Dictionary<MediaSizeSN, MediaInfo> mediaInfos = new Dictionary<MediaSizeSN, MediaInfo>();

            ShComboBoxModel shComboBoxModel = _UserControlModels.OriginalSize;
            #region OriginalSize

            if (UserControlModelsManager.IsAllUsable(shComboBoxModel))
            {
                // The current selection is captured as an enum before ResetItemSources and
                // reapplied by its string form afterwards, so the reset keeps what was selected.
                MediaSizeSN selectedSchemaName = MediaSizeSNExt.GetEnum(shComboBoxModel.SelectedItemSource.Id);

                //原稿サイズリセット
                shComboBoxModel.ResetItemSources();
                //選択状態リセット
                shComboBoxModel.SetSelectedItemSource(MediaSizeSNExt.GetString(selectedSchemaName));

                //コンボの再生成
                foreach (ItemSource itemSource in shComboBoxModel.ComboBox_ItemsSource)
                {
                    // A later item with the same schema replaces the earlier entry through the
                    // remove-then-add. Each item has its own try block, so one item that fails to
                    // convert is logged and the remaining items are still recorded.
                    MediaSizeSN scheamName = MediaSizeSNExt.GetEnum(itemSource.Id);

                    try
                    {
                        MediaInfo mediaInfo = new MediaInfo();
                        mediaInfo.Height = itemSource.MediaSizeHeight;
                        mediaInfo.Width = itemSource.MediaSizeWidth;
                        mediaInfo.Unit = scheamName.GetMediaUnit();
                        if (mediaInfos.ContainsKey(scheamName))
                        {
                            mediaInfos.Remove(scheamName);
                        }

                        mediaInfos.Add(scheamName, mediaInfo);
                    }
                    catch (Exception ex)
                    {
                        LogManager.Log(ex);
                    }
                }

                #endregion

                #region CustomMediaSize

                ShTextBoxWithCountModel shCustomLengthModel = _UserControlModels.ShCustomLength;
                ShTextBoxWithCountModel shCustomWidthModel = _UserControlModels.ShCustomWidth;
                ShComboBoxModel shCustomUnitModel = _UserControlModels.CustomUnit;

                // The custom entry takes the integer text of ShCustomLength and ShCustomWidth and
                // the custom variant of the CustomUnit selection (flag false). It is stored under
                // CUSTOM_MEDIA_SIZE and replaces any earlier entry under that key.
                if (UserControlModelsManager.IsAllUsable(shCustomLengthModel, shCustomWidthModel, shCustomUnitModel))
                {
                    try
                    {
                        MediaInfo mediaInfo = new MediaInfo();
                        mediaInfo.Height = shCustomLengthModel.Text.ToInteger();
                        mediaInfo.Width = shCustomWidthModel.Text.ToInteger();
                        mediaInfo.Unit = GetUnitEnum(_UserControlModels.CustomUnit, false);


                        MediaSizeSN scheamName = MediaSizeSN.CUSTOM_MEDIA_SIZE;
                        if (mediaInfos.ContainsKey(scheamName))
                        {
                            mediaInfos.Remove(scheamName);
                        }

                        mediaInfos.Add(scheamName, mediaInfo);
                    }
                    catch (Exception ex)
                    {
                        LogManager.Log(ex);
                    }
                }

                #endregion

            }


            try
            {
                // MEDIA_SIZES is replaced as a whole by a new dictionary built from the local map,
                // so entries from a previous call do not survive.
                MediaSizeSNExt.MEDIA_SIZES = new Dictionary<MediaSizeSN, MediaInfo>(mediaInfos);
            }
            catch (Exception ex)
            {
                LogManager.Log(ex);
            }

            return;
        }

        /// <summary>
        /// 範囲表示用のモデルを設定する。
        /// </summary>
        private static void SetRangeModel()
        {
            // Text-box fields get the text-box range format and the three size combos get the
            // combo-box format. Every range is made visible through the overload's default
            // argument.
            ResourcesManager resourcesManager = SingletonManagerBase<ResourcesManager>.Instance;
            string comboBoxFormat = resourcesManager.GetString(ResourcesEnum.RANGE_FORMAT_COMBOBOX);
            string textBoxFormat = resourcesManager.GetString(ResourcesEnum.RANGE_FORMAT_TEXTBOX);

            #region 用紙を大きくする

            LogManager.Log_TARGET("ZoomPercent");
            _UserControlModels.ZoomPercent = SetRangeModel(_UserControlModels.ZoomPercent, textBoxFormat);

            LogManager.Log_TARGET("OriginalSize");
            _UserControlModels.OriginalSize = SetRangeModel(_UserControlModels.OriginalSize, comboBoxFormat);

            LogManager.Log_TARGET("OutputSize");
            _UserControlModels.OutputSize = SetRangeModel(_UserControlModels.OutputSize, comboBoxFormat);

            LogManager.Log_TARGET("BookletOutputSize");
            _UserControlModels.BookletOutputSize = SetRangeModel(_UserControlModels.BookletOutputSize, comboBoxFormat);

            #endregion


            #region 余白効果


            LogManager.Log_TARGET("EvenX");
            _UserControlModels.EvenX = SetRangeModel(_UserControlModels.EvenX, textBoxFormat);

            LogManager.Log_TARGET("EvenY");
            _UserControlModels.EvenY = SetRangeModel(_UserControlModels.EvenY, textBoxFormat);

            LogManager.Log_TARGET("OddX");
            _UserControlModels.OddX = SetRangeModel(_UserControlModels.OddX, textBoxFormat);

            LogManager.Log_TARGET("OddY");
            _UserControlModels.OddY = SetRangeModel(_UserControlModels.OddY, textBoxFormat);

            #endregion


            #region とじ代



            LogManager.Log_TARGET("MarginShiftWidth00");
            _UserControlModels.MarginShiftWidth00 = SetRangeModel(_UserControlModels.MarginShiftWidth00, textBoxFormat);

            LogManager.Log_TARGET("MarginShiftWidth10");
            _UserControlModels.MarginShiftWidth10 = SetRangeModel(_UserControlModels.MarginShiftWidth10, textBoxFormat);

            LogManager.Log_TARGET("MarginShiftWidth20");
            _UserControlModels.MarginShiftWidth20 = SetRangeModel(_UserControlModels.MarginShiftWidth20, textBoxFormat);

            LogManager.Log_TARGET("MarginShiftWidth30");
            _UserControlModels.MarginShiftWidth30 = SetRangeModel(_UserControlModels.MarginShiftWidth30, textBoxFormat);

            #endregion

            #region カスタムサイズ



            #region 高さ

            LogManager.Log_TARGET("CustomLength");
            _UserControlModels.ShCustomLength = SetRangeModel(_UserControlModels.ShCustomLength, textBoxFormat);
            #endregion


            #region 幅

            LogManager.Log_TARGET("CustomWidth");
            _UserControlModels.ShCustomWidth = SetRangeModel(_UserControlModels.ShCustomWidth, textBoxFormat);
            #endregion

            #endregion

        }

        /// <summary>
        /// 範囲モデルを設定する
        /// </summary>
        /// <param name="model">設定する範囲モデル</param>
        /// <param name="format">表示フォーマット</param>
        /// <param name="visibilityEnum">範囲表示のVisibility</param>
        private static IT SetRangeModel<IT>(IT model, string format, VisibilityEnum visibilityEnum = VisibilityEnum.Visible)
            where IT : IRange
        {
            // Returns the model it received so callers can write each update as an assignment back
            // to the same property.
            model.RangeVisibility = visibilityEnum;
            model.RangeFormat = format;

            return model;

        }

        /// <summary>
        /// 表示名に対象項目名が入ったモデルの表示テキストをセットする
        /// </summary>
        private static void ConvertDisplayName()
        {
            // The three position labels are overwritten with resource strings without a usability
            // check, so these models must exist on the singleton when this runs.
            ResourcesManager resourcesManager = SingletonManagerBase<ResourcesManager>.Instance;

            // ステープルの位置
            _UserControlModels.StaplePosition.DisplayName = resourcesManager.GetString(ResourcesEnum.STAPLE_POSITION);

            // パンチの位置
            _UserControlModels.PunchPosition.DisplayName = resourcesManager.GetString(ResourcesEnum.PUNCH_POSITION);

            // とじ代
            _UserControlModels.MarginShiftPosition.DisplayName = resourcesManager.GetString(ResourcesEnum.MARGIN_SHIFT_POSITION);
        }

        /// <summary>
        /// 文字列入力モデルの入力値等を設定する
        /// </summary>
        private static void AddSettingModels()
        {
            //初期化始
            UnitEnum unit = UnitEnum.NONE;
            // unit and defaultUnit are reused for each group. They are recomputed from the group's
            // own unit combo just before that group's fields are set.
            UnitEnum defaultUnit = UnitEnum.NONE;

            #region 用紙を大きくする
            LogManager.Log_TARGET("ZoomPercent");
            // Zoom and the three size combos use fixed units rather than a combo selection. Each
            // Tuple pairs an allowed unit with the integer setting that is handed on to the
            // model's Units.
            _UserControlModels.ZoomPercent = SetUnits(_UserControlModels.ZoomPercent,
                UnitEnum.PERCENT, UnitEnum.PERCENT,
                new Tuple<UnitEnum, Int32>(UnitEnum.PERCENT, 0));
            #endregion

            #region 原稿サイズ
            LogManager.Log_TARGET("OriginalSize");
            _UserControlModels.OriginalSize = SetUnits(_UserControlModels.OriginalSize,
                UnitEnum.MILLI, UnitEnum.MILLI,
                new Tuple<UnitEnum, Int32>(UnitEnum.MILLI, 0),
                new Tuple<UnitEnum, Int32>(UnitEnum.INCH, 2),
                new Tuple<UnitEnum, Int32>(UnitEnum.MILLI_CUSTOM, 1),
                new Tuple<UnitEnum, Int32>(UnitEnum.INCH_CUSTOM, 2));

            #endregion

            #region 出力サイズ
            LogManager.Log_TARGET("OutputSize");
            _UserControlModels.OutputSize = SetUnits(_UserControlModels.OutputSize,
                UnitEnum.MILLI, UnitEnum.MILLI,
                new Tuple<UnitEnum, Int32>(UnitEnum.MILLI, 0),
                new Tuple<UnitEnum, Int32>(UnitEnum.INCH, 2),
                new Tuple<UnitEnum, Int32>(UnitEnum.MILLI_CUSTOM, 1),
                new Tuple<UnitEnum, Int32>(UnitEnum.INCH_CUSTOM, 2));

            #endregion

            #region 小冊子の出力サイズ
            LogManager.Log_TARGET("BookletOutputSize");
            _UserControlModels.BookletOutputSize = SetUnits(_UserControlModels.BookletOutputSize,
                UnitEnum.MILLI, UnitEnum.MILLI,
                new Tuple<UnitEnum, Int32>(UnitEnum.MILLI, 0),
                new Tuple<UnitEnum, Int32>(UnitEnum.INCH, 2),
                new Tuple<UnitEnum, Int32>(UnitEnum.MILLI_CUSTOM, 1),
                new Tuple<UnitEnum, Int32>(UnitEnum.INCH_CUSTOM, 2));
            #endregion


            #region 余白効果    
            // The four margin-effect fields share one unit taken from PrintPositionUnit: its
            // selected item gives Unit and its default item gives DefaultUnit. If that combo is
            // unusable, both are NONE.
            unit = GetUnitEnum(_UserControlModels.PrintPositionUnit);
            defaultUnit = GetDefaultUnitEnum(_UserControlModels.PrintPositionUnit);

            LogManager.Log_TARGET("EvenX");
            _UserControlModels.EvenX = SetUnits(_UserControlModels.EvenX, unit, defaultUnit,
                new Tuple<UnitEnum, Int32>(UnitEnum.MILLI, 0),
                new Tuple<UnitEnum, Int32>(UnitEnum.INCH, 1));

            LogManager.Log_TARGET("EvenY");
            _UserControlModels.EvenY = SetUnits(_UserControlModels.EvenY, unit, defaultUnit,
                new Tuple<UnitEnum, Int32>(UnitEnum.MILLI, 0),
                new Tuple<UnitEnum, Int32>(UnitEnum.INCH, 1));

            LogManager.Log_TARGET("OddX");
            _UserControlModels.OddX = SetUnits(_UserControlModels.OddX, unit, defaultUnit,
                new Tuple<UnitEnum, Int32>(UnitEnum.MILLI, 0),
                new Tuple<UnitEnum, Int32>(UnitEnum.INCH, 1));

            LogManager.Log_TARGET("OddY");
            _UserControlModels.OddY = SetUnits(_UserControlModels.OddY, unit, defaultUnit,
                new Tuple<UnitEnum, Int32>(UnitEnum.MILLI, 0),
                new Tuple<UnitEnum, Int32>(UnitEnum.INCH, 1));

            #endregion


            #region とじ代
            LogManager.Log_TARGET("MarginShift");
            // MarginShift itself is fixed to millimetres, while each of the four widths follows
            // its own MarginShiftUnit combo, read just before that width.
            _UserControlModels.MarginShift = SetUnits(_UserControlModels.MarginShift,
                UnitEnum.MILLI, UnitEnum.MILLI,
                new Tuple<UnitEnum, Int32>(UnitEnum.MILLI, 0),
                new Tuple<UnitEnum, Int32>(UnitEnum.INCH, 1));

            unit = GetUnitEnum(_UserControlModels.MarginShiftUnit00);
            defaultUnit = GetDefaultUnitEnum(_UserControlModels.MarginShiftUnit00);

            LogManager.Log_TARGET("MarginShiftWidth00");
            _UserControlModels.MarginShiftWidth00 = SetUnits(_UserControlModels.MarginShiftWidth00, unit, defaultUnit,
                new Tuple<UnitEnum, Int32>(UnitEnum.MILLI, 0),
                new Tuple<UnitEnum, Int32>(UnitEnum.INCH, 1));

            unit = GetUnitEnum(_UserControlModels.MarginShiftUnit10);
            defaultUnit = GetDefaultUnitEnum(_UserControlModels.MarginShiftUnit10);

            LogManager.Log_TARGET("MarginShiftWidth10");
            _UserControlModels.MarginShiftWidth10 = SetUnits(_UserControlModels.MarginShiftWidth10, unit, defaultUnit,
                new Tuple<UnitEnum, Int32>(UnitEnum.MILLI, 0),
                new Tuple<UnitEnum, Int32>(UnitEnum.INCH, 1));

            unit = GetUnitEnum(_UserControlModels.MarginShiftUnit20);
            defaultUnit = GetDefaultUnitEnum(_UserControlModels.MarginShiftUnit20);

            LogManager.Log_TARGET("MarginShiftWidth20");
            _UserControlModels.MarginShiftWidth20 = SetUnits(_UserControlModels.MarginShiftWidth20, unit, defaultUnit,
                new Tuple<UnitEnum, Int32>(UnitEnum.MILLI, 0),
                new Tuple<UnitEnum, Int32>(UnitEnum.INCH, 1));

            unit = GetUnitEnum(_UserControlModels.MarginShiftUnit30);
            defaultUnit = GetDefaultUnitEnum(_UserControlModels.MarginShiftUnit30);

            LogManager.Log_TARGET("MarginShiftWidth30");
            _UserControlModels.MarginShiftWidth30 = SetUnits(_UserControlModels.MarginShiftWidth30, unit, defaultUnit,
                new Tuple<UnitEnum, Int32>(UnitEnum.MILLI, 0),
                new Tuple<UnitEnum, Int32>(UnitEnum.INCH, 1));

            #endregion

            #region カスタムサイズ
            // Custom sizes use the custom variant of the CustomUnit selection (flag false) and
            // list only the custom millimetre and inch unit entries.
            unit = GetUnitEnum(_UserControlModels.CustomUnit, false);
            defaultUnit = GetDefaultUnitEnum(_UserControlModels.CustomUnit, false);

            LogManager.Log_TARGET("CustomLength");
            _UserControlModels.ShCustomLength = SetUnits(_UserControlModels.ShCustomLength, unit, defaultUnit,
                new Tuple<UnitEnum, Int32>(UnitEnum.MILLI_CUSTOM, 1),
                new Tuple<UnitEnum, Int32>(UnitEnum.INCH_CUSTOM, 2));

            LogManager.Log_TARGET("CustomWidth");
            _UserControlModels.ShCustomWidth = SetUnits(_UserControlModels.ShCustomWidth, unit, defaultUnit,
                new Tuple<UnitEnum, Int32>(UnitEnum.MILLI_CUSTOM, 1),
                new Tuple<UnitEnum, Int32>(UnitEnum.INCH_CUSTOM, 2));

            #endregion

        }

        /// <summary>
        /// 文字列入力モデルの単位を設定する
        /// </summary>
        /// <typeparam name="IT"></typeparam>
        /// <param name="model">文字列入力モデル</param>
        /// <param name="unit">単位</param>
        /// <param name="defaultUnit">デフォルトの単位</param>
        /// <param name="units">単位ごとの設定</param>
        private static IT SetUnits<IT>(IT model, UnitEnum unit, UnitEnum defaultUnit, params Tuple<UnitEnum, Int32>[] units) where IT : IRange
        {
            // All three unit properties are overwritten together, with Units set to the params
            // array exactly as passed.
            model.Unit = unit;
            model.DefaultUnit = defaultUnit;
            model.Units = units;
            return model;
        }

        /// <summary>
        /// モデルから単位を取って返す
        /// </summary>
        /// <param name="model">単位モデル</param>
        /// <param name="flag">カスタムサイズ以外の単位ならtrue</param>
        /// <returns>単位</returns>
        private static UnitEnum GetUnitEnum(ShComboBoxModel model,bool flag = true)
        {
            // Reads the selected item's Id as a UnitSN and maps it to the regular or the custom
            // UnitEnum depending on flag. An unusable combo returns NONE.
            UnitEnum result = UnitEnum.NONE;

            if (UserControlModelsManager.IsAllUsable(model))
            {
                UnitSN unitSN = UnitSNExt.GetEnum(model.SelectedItemSource.Id);

                if (flag)
                {
                    result = unitSN.GetUnitEnums();
                }
                else
                {
                    result = unitSN.GetUnitCustomEnums();
                }
            }

            return result;
        }

        /// <summary>
        /// モデルから単位を取って返す
        /// </summary>
        /// <param name="model">単位モデル</param>
        /// <param name="flag">カスタムサイズ以外の単位ならtrue</param>
        /// <returns>単位</returns>
        private static UnitEnum GetDefaultUnitEnum(ShComboBoxModel model, bool flag = true)
        {
            // Uses the same mapping as GetUnitEnum, but reads DefaultItemSource instead of the
            // current selection.
            UnitEnum result = UnitEnum.NONE;

            if (UserControlModelsManager.IsAllUsable(model))
            {
                UnitSN unitSN = UnitSNExt.GetEnum(model.DefaultItemSource.Id);

                if (flag)
                {
                    result = unitSN.GetUnitEnums();
                }
                else
                {
                    result = unitSN.GetUnitCustomEnums();
                }
            }

            return result;
        }

        /// <summary>
        /// モデルの再整理を行う。
        /// </summary>
        private static void ArrangeModels()
        {
            //orientation
            LogManager.Log_TARGET("Orientation");
            // Each combine step reads the separately bound ticket models and sets the combined
            // model the UI shows. Each step has its own try block and early exits, so one failure
            // does not stop the others.
            CombineOrientation();

            // Staple
            LogManager.Log_TARGET("Staple");
            CombineStaple();

            // NUpOrder
            LogManager.Log_TARGET("NUpOrder");
            CombineNUpOrder();

            // OutputColor
            LogManager.Log_TARGET("OutputColor");
            CombineOutputColor();

            LogManager.Log_TARGET("PageMediaSizeMediaSize");
            CombinePageMediaSizeMediaSize();

        }

        /// <summary>
        /// OrientationとPageOrientationの結合
        /// </summary>
        private static void CombineOrientation()
        {
            try
            {
                ShComboBoxModel comboPageOrientationModel = _UserControlModels.PageOrientation;
                ShComboBoxModel comboOrientationModel = _UserControlModels.Orientation;

                // Both orientation models must have bound; otherwise nothing changes and a trace
                // entry names the one that is missing.
                if (!CreateEnumExt.GetBool(comboPageOrientationModel.CreateStatus))
                {
                    LogManager.Log(LogMessage.MSG064);
                    LogManager.Log("Model名", "PageOrientation", LogEnum.TRACE, 1);
                    goto Exit;
                }

                if (!CreateEnumExt.GetBool(comboOrientationModel.CreateStatus))
                {
                    LogManager.Log(LogMessage.MSG064);
                    LogManager.Log("Model名", "Orientation", LogEnum.TRACE, 1);
                    goto Exit;
                }

                OrientationSN pageOrientationSchemaName = OrientationSNExt.GetEnum(comboPageOrientationModel.SelectedItemSource.Id);
                ShOrientationSN orientationSchemaName = ShOrientationSNExt.GetEnum(comboOrientationModel.SelectedItemSource.Id);

                // GetOrientationKey takes the page orientation and the current combined value and
                // returns the combined key to select. Both the UI selection and the ticket's
                // selected option are then set from that item.
                orientationSchemaName = ShOrientationSNExt.GetOrientationKey(pageOrientationSchemaName, orientationSchemaName);

                ItemSource orientationItem = comboOrientationModel.SearchItemSource(ShOrientationSNExt.GetString(orientationSchemaName));

                comboOrientationModel.SelectedItemSource = orientationItem.Clone();

                comboOrientationModel.TicketsFeatureNode.SelectedOption = orientationItem.OptionNode.Clone();

            }
            catch (Exception ex)
            {
                LogManager.Log(ex);
            }
        Exit:
            return;
        }

        /// <summary>
        /// OrientationとPageOrientationの分割
        /// </summary>
        private static void SeparateOrientation()
        {
            try
            {
                ShComboBoxModel comboOrientationModel = _UserControlModels.Orientation;
                ShComboBoxModel comboPageOrientationModel = _UserControlModels.PageOrientation;

                if (!CreateEnumExt.GetBool(comboOrientationModel.CreateStatus))
                {
                    LogManager.Log(LogMessage.MSG064);
                    LogManager.Log("Model名", "Orientation", LogEnum.WARN, 1);
                    goto Exit;
                }

                if (!CreateEnumExt.GetBool(comboPageOrientationModel.CreateStatus))
                {
                    LogManager.Log(LogMessage.MSG064);
                    LogManager.Log("Model名", "PageOrientation", LogEnum.WARN, 1);
                    goto Exit;
                }

                // Orientationから、OrientationとPageOrientationを取得
                OrientationSN pageOrientationSchemaName = OrientationSN.PORTRAIT;
                ShOrientationSN orientationSchemaName = ShOrientationSNExt.GetEnum(comboOrientationModel.SelectedItemSource.Id);

                // The four combined orientations fold onto two page orientations: PORTRAIT and
                // REVERSE_PORTRAIT give PORTRAIT, and LANDSCAPE and REVERSE_LANDSCAPE give
                // LANDSCAPE. Any other value keeps the PORTRAIT initial value.
                switch (orientationSchemaName)
                {
                    case ShOrientationSN.PORTRAIT:
                    case ShOrientationSN.REVERSE_PORTRAIT:
                        pageOrientationSchemaName = OrientationSN.PORTRAIT;
                        break;
                    case ShOrientationSN.LANDSCAPE:
                    case ShOrientationSN.REVERSE_LANDSCAPE:
                        pageOrientationSchemaName = OrientationSN.LANDSCAPE;
                        break;
                }

                // If the search yields null, the Clone call below throws before anything is
                // assigned, and the catch only logs it.
                ItemSource pageOrientationItem = comboPageOrientationModel.SearchItemSource(OrientationSNExt.GetString(pageOrientationSchemaName));

                comboPageOrientationModel.SelectedItemSource = pageOrientationItem.Clone();
                comboPageOrientationModel.TicketsFeatureNode.SelectedOption = pageOrientationItem.OptionNode.Clone();

            }
            catch (Exception ex)
            {
                LogManager.Log(ex);
            }
        Exit:
            return;
        }

        /// <summary>
        /// JobStapleとStaplePositionの結合
        /// </summary>
        private static void CombineStaple()
        {
            try
            {
                ShComboBoxModel jobStapleModel = _UserControlModels.JobStaple;
                ShComboBoxModel stapleModel = _UserControlModels.Staple;


                if (!CreateEnumExt.GetBool(jobStapleModel.CreateStatus))
                {
                    LogManager.Log(LogMessage.MSG064);
                    LogManager.Log("Model名", "JobStaple", LogEnum.WARN, 1);
                    goto Exit;
                }

                if (!CreateEnumExt.GetBool(stapleModel.CreateStatus))
                {
                    LogManager.Log(LogMessage.MSG064);
                    LogManager.Log("Model名", "Staple", LogEnum.WARN, 1);
                    goto Exit;
                }

                // The Staple selection is derived from the option schema name of the JobStaple
                // selection. The found ItemSource is assigned as is, while its option node is
                // cloned into the ticket.
                string stapleSchemaName = JobStapleSNExt.GetStapleSchemaName(jobStapleModel.SelectedItemSource.OptionNode.SchemaName);
                ItemSource stapleItem = stapleModel.SearchItemSource(stapleSchemaName);
                stapleModel.SelectedItemSource = stapleItem;
                stapleModel.TicketsFeatureNode.SelectedOption = stapleItem.OptionNode.Clone();

            }
            catch (Exception ex)
            {
                LogManager.Log(ex);
            }
        Exit:
            return;
        }

        /// <summary>
        /// JobStapleとStaplePositionの分割
        /// </summary>
        private static void SeparateStaple()
        {
            try
            {
                ShComboBoxModel stapleModel = _UserControlModels.Staple;
                ShComboBoxModel staplePositionModel = _UserControlModels.StaplePosition;
                ShComboBoxModel jobStapleModel = _UserControlModels.JobStaple;

                if (!CreateEnumExt.GetBool(stapleModel.CreateStatus))
                {
                    LogManager.Log(LogMessage.MSG064);
                    LogManager.Log("Model名", "Staple", LogEnum.WARN, 1);
                    goto Exit;
                }

                if (!CreateEnumExt.GetBool(staplePositionModel.CreateStatus))
                {
                    LogManager.Log(LogMessage.MSG064);
                    LogManager.Log("Model名", "StaplePosition", LogEnum.WARN, 1);
                    goto Exit;
                }

                if (!CreateEnumExt.GetBool(jobStapleModel.CreateStatus))
                {
                    LogManager.Log(LogMessage.MSG064);
                    LogManager.Log("Model名", "JobStaple", LogEnum.WARN, 1);
                    goto Exit;
                }

                ItemSource stapleItem = stapleModel.SelectedItemSource;
                ItemSource staplePositonItem = staplePositionModel.SelectedItemSource;

                string stapleSchemaName = stapleItem.OptionNode.SchemaName;
                string staplePositon = staplePositonItem.OptionNode.SchemaName;

                // The job-level staple option is looked up from the pair of staple and
                // staple-position option schema names. All three models must have bound, or
                // nothing changes.
                string jobStapleSchemaName = JobStapleSNExt.GetJobStapleSchemaName(stapleSchemaName, staplePositon);

                ItemSource jobStapleItem = jobStapleModel.SearchItemSource(jobStapleSchemaName);

                jobStapleModel.SelectedItemSource = jobStapleItem;
                jobStapleModel.TicketsFeatureNode.SelectedOption = jobStapleItem.OptionNode.Clone();

            }
            catch (Exception ex)
            {
                LogManager.Log(ex);
            }
        Exit:
            return;
        }

        /// <summary>
        /// BookletOutputSizeからJobBookletOutputSizeへの反映
        /// </summary>
        private static void SeparateBookletOutput()
        {
            try
            {
                ShComboBoxModel bookletOutputModel = _UserControlModels.Booklet;
                ShComboBoxModel bookletOutputSizeModel = _UserControlModels.BookletOutputSize;
                ShComboBoxModel jobBookletOutputSizeModel = _UserControlModels.JobBookletOutputSize;

                if (!CreateEnumExt.GetBool(bookletOutputModel.CreateStatus))
                {
                    LogManager.Log(LogMessage.MSG064);
                    LogManager.Log("Model名", "Booklet", LogEnum.WARN, 1);
                    goto Exit;
                }

                if (!CreateEnumExt.GetBool(bookletOutputSizeModel.CreateStatus))
                {
                    LogManager.Log(LogMessage.MSG064);
                    LogManager.Log("Model名", "BookletOutputSize", LogEnum.WARN, 1);
                    goto Exit;
                }

                if (!CreateEnumExt.GetBool(jobBookletOutputSizeModel.CreateStatus))
                {
                    LogManager.Log(LogMessage.MSG064);
                    LogManager.Log("Model名", "JobBookletOutputSize", LogEnum.WARN, 1);
                    goto Exit;
                }

                // JobBookletOutputSize takes over the booklet size selection, and a clone of its
                // ticket option, only when Booklet is set to something other than NONE. With NONE,
                // the job size keeps its current value.
                BookletSN bookletOutputSN = BookletSNExt.GetEnum(bookletOutputModel.SelectedItemSource.Id);

                if (bookletOutputSN != BookletSN.NONE)
                {
                    jobBookletOutputSizeModel.SelectedItemSource = bookletOutputSizeModel.SelectedItemSource;
                    jobBookletOutputSizeModel.TicketsFeatureNode.SelectedOption = bookletOutputSizeModel.TicketsFeatureNode.SelectedOption.Clone();
                }

            }
            catch (Exception ex)
            {
                LogManager.Log(ex);
            }
        Exit:
            return;
        }

        /// <summary>
        /// PresentationDirectionとNupとPageOrientationがNUpOrderの結合
        /// </summary>
        private static void CombineNUpOrder()
        {
            try
            {
                ShComboBoxModel comboPresentationModel = _UserControlModels.PresentationDirection;
                ShComboBoxModel comboNUpModel = _UserControlModels.NUp;
                ShComboBoxModel comboPageOrientationModel = _UserControlModels.PageOrientation;
                ShComboBoxModel comboNUpOrderModel = _UserControlModels.NUpOrder;

                if (!CreateEnumExt.GetBool(comboPresentationModel.CreateStatus))
                {
                    LogManager.Log(LogMessage.MSG064);
                    LogManager.Log("Model名", "PresentationDirection", LogEnum.WARN, 1);
                    goto Exit;
                }

                if (!CreateEnumExt.GetBool(comboNUpModel.CreateStatus))
                {
                    LogManager.Log(LogMessage.MSG064);
                    LogManager.Log("Model名", "NUp", LogEnum.WARN, 1);
                    goto Exit;
                }

                if (!CreateEnumExt.GetBool(comboPageOrientationModel.CreateStatus))
                {
                    LogManager.Log(LogMessage.MSG064);
                    LogManager.Log("Model名", "PageOrientation", LogEnum.WARN, 1);
                    goto Exit;
                }

                if (!CreateEnumExt.GetBool(comboNUpOrderModel.CreateStatus))
                {
                    LogManager.Log(LogMessage.MSG064);
                    LogManager.Log("Model名", "NUpOrder", LogEnum.WARN, 1);
                    goto Exit;
                }

                ItemSource presentationItem = comboPresentationModel.SelectedItemSource;
                ItemSource nUpItem = comboNUpModel.SelectedItemSource;
                ItemSource pageOrientationItem = comboPageOrientationModel.SelectedItemSource;
                // PresentationDirection and PageOrientation are parsed from their option schema
                // names, while NUp is parsed from its item Id.
                PresentationDirectionSN presentationSchemaName = PresentationDirectionSNExt.GetEnum(presentationItem.OptionNode.SchemaName);
                NUpSN nUpSchemaName = NUpSNExt.GetEnum(nUpItem.Id);
                OrientationSN pageOrientationSchemaName = OrientationSNExt.GetEnum(pageOrientationItem.OptionNode.SchemaName);


                NUpOrderSN nUpOrderSN = presentationSchemaName.GetNUpOrderSN(nUpSchemaName, pageOrientationSchemaName);
                List<NUpOrderSN> excelOrderSNs = new List<NUpOrderSN>();
                // The computed order also decides which orders are removed from the list.
                // LEFT_RIGHT and RIGHT_LEFT remove the NUP2 and PORTRAIT sets, TOP_BOTTOM removes
                // NUP2 and LANDSCAPE, and any other result removes the DEFAULT set.
                switch (nUpOrderSN)
                {
                    case NUpOrderSN.LEFT_RIGHT:
                    case NUpOrderSN.RIGHT_LEFT:
                        excelOrderSNs = new List<NUpOrderSN>(NUpOrderSNExt.NUP2);
                        excelOrderSNs.AddRange(NUpOrderSNExt.PORTRAIT);
                        break;
                    case NUpOrderSN.TOP_BOTTOM:
                        excelOrderSNs = new List<NUpOrderSN>(NUpOrderSNExt.NUP2);
                        excelOrderSNs.AddRange(NUpOrderSNExt.LANDSCAPE);
                        break;
                    default:
                        excelOrderSNs = new List<NUpOrderSN>(NUpOrderSNExt.DEFAULT);
                        break;
                }


                // 順序参照リセット
                comboNUpOrderModel.ResetItemSources();

                // 不要な要素を削除。
                foreach (NUpOrderSN eo in excelOrderSNs)
                {
                    // The item list was reset just before, so each call filters the full set again
                    // rather than an already shortened list. Removing an order that is not in the
                    // list leaves the collection unchanged.
                    ItemSource removedItemSource = comboNUpOrderModel.SearchItemSource(eo.GetString());
                    comboNUpOrderModel.ComboBox_ItemsSource.Remove(removedItemSource);
                }

                // 残った要素を並び替え。
                int index = 0;
                foreach (ItemSource item in comboNUpOrderModel.ComboBox_ItemsSource)
                {
                    // Remaining items are renumbered from 0 so their indexes stay contiguous; for
                    // example, five items with two removed end up with indexes 0, 1 and 2.
                    item.Index = index;
                    index++;
                }

                // The computed order is selected after filtering. If it was itself removed, the
                // search finds nothing and the following dereference throws into the catch.
                ItemSource nUpOrderItem = comboNUpOrderModel.SearchItemSource(nUpOrderSN.GetString());

                // 情報を設定。
                comboNUpOrderModel.SelectedItemSource = nUpOrderItem;
                comboNUpOrderModel.TicketsFeatureNode.SelectedOption = nUpOrderItem.OptionNode.Clone();
            }
            catch (Exception ex)
            {
                LogManager.Log(ex);
            }
        Exit:
            return;
        }

        /// <summary>
        /// PresentationDirectionとNupとPageOrientationがNUpOrderの分割
        /// </summary>
        private static void SeparateNUpOrder()
        {
            try
            {
                ShComboBoxModel comboNUpOrderModel = _UserControlModels.NUpOrder;
                ShComboBoxModel comboPresentationModel = _UserControlModels.PresentationDirection;

                if (!CreateEnumExt.GetBool(comboNUpOrderModel.CreateStatus))
                {
                    LogManager.Log(LogMessage.MSG064);
                    LogManager.Log("Model名", "NUpOrder", LogEnum.WARN, 1);
                    goto Exit;
                }

                if (!CreateEnumExt.GetBool(comboPresentationModel.CreateStatus))
                {
                    LogManager.Log(LogMessage.MSG064);
                    LogManager.Log("Model名", "PresentationDirection", LogEnum.WARN, 1);
                    goto Exit;
                }


                // Only PresentationDirection is written back from the NUpOrder option; NUp and
                // PageOrientation are not derived from NUpOrder here.
                PresentationDirectionSN presentationSchemaName = NUpOrderSNExt.GetEnum(comboNUpOrderModel.SelectedItemSource.OptionNode.SchemaName).GetPresentationDirectionSN();
                ItemSource presentationItem = comboPresentationModel.SearchItemSource(presentationSchemaName.GetString());

                comboPresentationModel.SelectedItemSource = presentationItem;
                comboPresentationModel.TicketsFeatureNode.SelectedOption = presentationItem.OptionNode.Clone();

            }
            catch (Exception ex)
            {
                LogManager.Log(ex);
            }
        Exit:
            return;
        }

        /// <summary>
        /// PageOutputColorとColorModeがOutputcolorの結合
        /// </summary>
        private static void CombineOutputColor()
        {
            try
            {
                // Both values start as INIT and are filled by CommonOutputColor.
                PageOutputColorSN pageOutputColorSN = PageOutputColorSN.INIT;
                JobSCOutputColorSN jobSCOutputColorSN = JobSCOutputColorSN.INIT;

                // The step is abandoned when either model did not bind or either value parses as
                // INIT, in which case ColorMode is left as it is.
                if (!CommonOutputColor(ref pageOutputColorSN, ref jobSCOutputColorSN))
                {
                    goto Exit;
                }

                ShComboBoxModel comboColorModeModel = _UserControlModels.ColorMode;
                // The new ColorMode value is derived from the page output color together with the
                // current ColorMode value.
                jobSCOutputColorSN = pageOutputColorSN.GetJobSCOutputColorSN(jobSCOutputColorSN);

                ItemSource colorSwitchingItem = comboColorModeModel.SearchItemSource(jobSCOutputColorSN.GetString());

                comboColorModeModel.SelectedItemSource = colorSwitchingItem;
                comboColorModeModel.TicketsFeatureNode.SelectedOption = colorSwitchingItem.OptionNode.Clone();
            }
            catch (Exception ex)
            {
                LogManager.Log(ex);
            }
        Exit:
            return;
        }

        /// <summary>
        /// PageOutputColorとColorMode(ColorSwitching)がOutputColorの分割
        /// </summary>
        private static void SeparateOutputColor()
        {
            try
            {
                PageOutputColorSN pageOutputColorSN = PageOutputColorSN.INIT;
                JobSCOutputColorSN jobSCOutputColorSN = JobSCOutputColorSN.INIT;

                if (!CommonOutputColor(ref pageOutputColorSN, ref jobSCOutputColorSN))
                {
                    goto Exit;
                }

                ShComboBoxModel comboPageOutputColorModel = _UserControlModels.PageOutputColor;
                // This reverses CombineOutputColor: PageOutputColor is derived from the ColorMode
                // value together with its own current value.
                pageOutputColorSN = jobSCOutputColorSN.GetPageOutputColorSN(pageOutputColorSN);

                ItemSource pageOutputColorItem = comboPageOutputColorModel.SearchItemSource(pageOutputColorSN.GetString());

                comboPageOutputColorModel.SelectedItemSource = pageOutputColorItem;
                comboPageOutputColorModel.TicketsFeatureNode.SelectedOption = pageOutputColorItem.OptionNode.Clone();

            }
            catch (Exception ex)
            {
                LogManager.Log(ex);
            }
        Exit:
            return;
        }

        /// <summary>
        /// PageOutputColorとColorModeで共通する処理
        /// </summary>
        /// <param name="pageOutputColorSN"></param>
        /// <param name="jobSCOutputColorSN"></param>
        /// <returns></returns>
        private static bool CommonOutputColor(ref PageOutputColorSN pageOutputColorSN, ref JobSCOutputColorSN jobSCOutputColorSN)
        {
            // Returns true only when both models bound and both selected Ids parse to something
            // other than INIT. Whenever both models bound, the ref arguments are overwritten with
            // the parsed values, even if the method then returns false.
            bool state = false;
            ShComboBoxModel comboPageOutputColorModel = _UserControlModels.PageOutputColor;
            ShComboBoxModel comboColorModeModel = _UserControlModels.ColorMode;


            if (!CreateEnumExt.GetBool(comboPageOutputColorModel.CreateStatus))
            {
                LogManager.Log(LogMessage.MSG064);
                LogManager.Log("Model名", "PageOutputColor", LogEnum.WARN, 1);
            }
            else if (!CreateEnumExt.GetBool(comboColorModeModel.CreateStatus))
            {
                LogManager.Log(LogMessage.MSG064);
                LogManager.Log("Model名", "ColorMode", LogEnum.WARN, 1);
            }
            else
            {
                ItemSource pageOutputColorItem = comboPageOutputColorModel.SelectedItemSource;
                ItemSource colorModeItem = comboColorModeModel.SelectedItemSource;

                pageOutputColorSN = PageOutputColorSNExt.GetEnum(pageOutputColorItem.Id);
                jobSCOutputColorSN = JobSCOutputColorSNExt.GetEnum(colorModeItem.Id);

                if ((PageOutputColorSN.INIT != pageOutputColorSN) && (JobSCOutputColorSN.INIT != jobSCOutputColorSN))
                {
                    state = true;
                }
            }

            return state;

        }

        /// <summary>
        /// PageMediaSizeMediaSize(高さ幅)からShCustomLength，ShCustomWidthへ値のコピーを行う。
        /// </summary>
        private static void CombinePageMediaSizeMediaSize()
        {
            try
            {
                ShTextBoxWithCountModel customLengthModel = _UserControlModels.CustomLength;
                ShTextBoxWithCountModel customWidthModel = _UserControlModels.CustomWidth;
                ShTextBoxWithCountModel shCustomLengthModel = _UserControlModels.ShCustomLength;
                ShTextBoxWithCountModel shCustomWidthModel = _UserControlModels.ShCustomWidth;

                #region 高さ

                // When the ticket's own CustomLength model is usable, its init value is copied
                // into ShCustomLength. Otherwise CustomLength is given a clone of ShCustomLength's
                // ticket node, renamed to the psk PageMediaSizeMediaSizeHeight schema, and rebuilt
                // from it. Both branches read ShCustomLength's ticket node, so that model must
                // exist.
                if (UserControlModelsManager.IsAllUsable(customLengthModel))
                {
                    var customLengthModelPInitNode = customLengthModel.TicketsParameterInitNode.Clone();
                    shCustomLengthModel.TicketsParameterInitNode.ParameterInitValue = customLengthModelPInitNode.ParameterInitValue;
                }
                else
                {
                    // Page
                    var shCustomLengthModelPInitNode = shCustomLengthModel.TicketsParameterInitNode.Clone();
                    shCustomLengthModelPInitNode.SchemaNamespace = NameSpaceEnum.PSK.GetString();
                    shCustomLengthModelPInitNode.SchemaName = ParameterDefSN.PAGE_MEDIA_SIZE_MEDIA_SIZE_HEIGHT.GetString();
                    customLengthModel.TicketsParameterInitNode = shCustomLengthModelPInitNode.Clone();

                    // TicketsParameterInitNodeからの再反映
                    customLengthModel.ResetupModelByTickets();
                }

                #endregion


                #region 幅

                // Width follows the same rule as height, using the width schema name.
                if (UserControlModelsManager.IsAllUsable(customWidthModel))
                {
                    var customWidthModelPInitNode = customWidthModel.TicketsParameterInitNode.Clone();
                    shCustomWidthModel.TicketsParameterInitNode.ParameterInitValue = customWidthModelPInitNode.ParameterInitValue;
                }
                else
                {
                    var shCustomWidthModelPInitNode = shCustomWidthModel.TicketsParameterInitNode.Clone();
                    shCustomWidthModelPInitNode.SchemaNamespace = NameSpaceEnum.PSK.GetString();
                    shCustomWidthModelPInitNode.SchemaName = ParameterDefSN.PAGE_MEDIA_SIZE_MEDIA_SIZE_WIDTH.GetString();
                    customWidthModel.TicketsParameterInitNode = shCustomWidthModelPInitNode.Clone();

                    // TicketsParameterInitNodeからの再反映
                    customWidthModel.ResetupModelByTickets();
                }

                #endregion

            }
            catch (Exception ex)
            {
                LogManager.Log(ex);
            }
        }

        /// <summary>
        /// ShCustomLength，ShCustomWidthからCustomLength,CustomWidthへ値のコピーを行う。
        /// </summary>
        private static void SeparatePageMediaSizeMediaSize()
        {
            try
            {
                // The local names are swapped relative to the models they hold. customLengthModel
                // and customWidthModel refer to ShCustomLength and ShCustomWidth, the sources
                // here. The sh-prefixed locals refer to CustomLength and CustomWidth, which
                // receive the values.
                ShTextBoxWithCountModel customLengthModel = _UserControlModels.ShCustomLength;
                ShTextBoxWithCountModel customWidthModel = _UserControlModels.ShCustomWidth;

                ShTextBoxWithCountModel shCustomLengthModel = _UserControlModels.CustomLength;
                ShTextBoxWithCountModel shCustomWidthModel = _UserControlModels.CustomWidth;


                CopyPageMediaSizeMediaSize(ref customLengthModel, ref shCustomLengthModel);
                CopyPageMediaSizeMediaSize(ref customWidthModel, ref shCustomWidthModel);


            }
            catch (Exception ex)
            {
                LogManager.Log(ex);
            }
        }

        private static bool CopyPageMediaSizeMediaSize(ref ShTextBoxWithCountModel masterModel, ref ShTextBoxWithCountModel subModel)
        {
            bool state = false;

            // Copies only the init value from the first model's ticket node into the second's, and
            // only when both models are usable; otherwise nothing changes.
            if (UserControlModelsManager.IsAllUsable(masterModel, subModel))
            {
                var masterPInitNode = masterModel.TicketsParameterInitNode.Clone();
                subModel.TicketsParameterInitNode.ParameterInitValue = masterPInitNode.ParameterInitValue;

            }

            return state;
        }

        /// <summary>
        /// プロパティバッグのモデルを更新する。
        /// </summary>
        private static void UpdateByUserPropertyBagModels()
        {
            // ユーザーパスコード
            LogManager.Log_TARGET("PinCodeString");
            // Six text fields are refreshed from the user property bag. Each keeps its current
            // value unless it bound and the bag holds a property under its schema name.
            _UserControlModels.PinCodeString = UpdateByUserPropertyBagModel(_UserControlModels.PinCodeString);

            // ユーザー名
            LogManager.Log_TARGET("UserNameString");
            _UserControlModels.UserNameString = UpdateByUserPropertyBagModel(_UserControlModels.UserNameString);

            // ジョブ名
            LogManager.Log_TARGET("JobNameString");
            _UserControlModels.JobNameString = UpdateByUserPropertyBagModel(_UserControlModels.JobNameString);

            LogManager.Log_TARGET("UserNumber");
            _UserControlModels.UserNumber = UpdateByUserPropertyBagModel(_UserControlModels.UserNumber);

            LogManager.Log_TARGET("LoginName");
            _UserControlModels.LoginName = UpdateByUserPropertyBagModel(_UserControlModels.LoginName);

            LogManager.Log_TARGET("Password");
            _UserControlModels.Password = UpdateByUserPropertyBagModel(_UserControlModels.Password);
        }

        private static ShTextBoxModel UpdateByUserPropertyBagModel(ShTextBoxModel shTextBoxModel)
        {
            if (CreateEnumExt.GetBool(shTextBoxModel.CreateStatus))
            {
                // The bag is searched by the capability parameter definition's schema name, and
                // the found value becomes both the initial value and the displayed text.
                string schemaName = shTextBoxModel.CapabilitiesParameterDefNode.SchemaName;
                PropertyNode property = _UserPropertyBagNode.SearchPropertyNodeDictionary(schemaName);
                if (!object.Equals(property, null))
                {
                    string setValue = property.PropertyValue;
                    shTextBoxModel.InitValue = setValue;
                    shTextBoxModel.Text = setValue;
                }
            }

            return shTextBoxModel;
        }


        /// <summary>
        /// ボタンモデルを生成する。
        /// </summary>
        private static void CreateButtonModels()
        {
            ResourcesManager resourcesManager = SingletonManagerBase<ResourcesManager>.Instance;

            #region 通常ダイアログ0

            // 初期化前にデフォルトのラベルを流し込む
            LogManager.Log_TARGET("Defaults");
            // Buttons are built fresh through CreateModel with an empty display name and a
            // localized caption, replacing any earlier instance. The dialog and sub-dialog
            // variants reuse the same default, OK and cancel captions.
            _UserControlModels.Defaults = CreateModel<ShButtonNoMarginModel>(
                "",
                resourcesManager.GetString(ResourcesEnum.DEFAULT_BUTTON_CONTEXT)
            );
            LogManager.Log_TARGET("Save");
            _UserControlModels.Save = CreateModel<ShButtonNoMarginModel>(
                "",
                resourcesManager.GetString(ResourcesEnum.SAVE_BUTTON_CONTEXT)
            );
            LogManager.Log_TARGET("Delete");
            _UserControlModels.Delete = CreateModel<ShButtonNoMarginModel>(
                "",
                resourcesManager.GetString(ResourcesEnum.DELETE_BUTTON_CONTEXT)
            );
            LogManager.Log_TARGET("About");
            _UserControlModels.About = CreateModel<ShButtonNoMarginModel>(
                "",
                resourcesManager.GetString(ResourcesEnum.ABOUT_BUTTON_CONTEXT)
            );
            LogManager.Log_TARGET("Ok");
            _UserControlModels.Ok = CreateModel<ShButtonNoMarginModel>(
                "",
                resourcesManager.GetString(ResourcesEnum.OK_BUTTON_CONTEXT)
            );
            LogManager.Log_TARGET("Cancel");
            _UserControlModels.Cancel = CreateModel<ShButtonNoMarginModel>(
                "",
                resourcesManager.GetString(ResourcesEnum.CANCEL_BUTTON_CONTEXT)
            );

            LogManager.Log_TARGET("Defaults_Dialog");
            _UserControlModels.Defaults_Dialog = CreateModel<ShButtonNoMarginModel>(
                "",
                resourcesManager.GetString(ResourcesEnum.DEFAULT_BUTTON_CONTEXT)
            );

            LogManager.Log_TARGET("Ok_Dialog");
            _UserControlModels.Ok_Dialog = CreateModel<ShButtonNoMarginModel>(
                "",
                resourcesManager.GetString(ResourcesEnum.OK_BUTTON_CONTEXT)
            );
            LogManager.Log_TARGET("Cancel_Dialog");
            _UserControlModels.Cancel_Dialog = CreateModel<ShButtonNoMarginModel>(
                "",
                resourcesManager.GetString(ResourcesEnum.CANCEL_BUTTON_CONTEXT)
            );

            LogManager.Log_TARGET("Ok_Dialog_Sub");
            _UserControlModels.Ok_Dialog_Sub = CreateModel<ShButtonNoMarginModel>(
                "",
                resourcesManager.GetString(ResourcesEnum.OK_BUTTON_CONTEXT)
            );
            LogManager.Log_TARGET("Cancel_Dialog_Sub");
            _UserControlModels.Cancel_Dialog_Sub = CreateModel<ShButtonNoMarginModel>(
                "",
                resourcesManager.GetString(ResourcesEnum.CANCEL_BUTTON_CONTEXT)
            );

            // ズーム
            LogManager.Log_TARGET("Zoom");
            // Zoom is not recreated: the existing model is activated and only its caption is set,
            // so it must already be present on the singleton.
            _UserControlModels.Zoom.SetupModel(IsEnabledEnum.ACTIVE, VisibilityEnum.Visible);
            _UserControlModels.Zoom.Button_Content = resourcesManager.GetString(ResourcesEnum.ZOOM_BUTTON_CONTEXT);

            // スタンプ設定
            LogManager.Log_TARGET("StampSettings");
            _UserControlModels.StampSettings = CreateModel<ShButtonModel>(
                "",
                resourcesManager.GetString(ResourcesEnum.STAMP_SETTINGS_BUTTON_CONTEXT)
            );

            // その他の設定
            LogManager.Log_TARGET("OtherSettings");
            _UserControlModels.OtherSettings = CreateModel<ShButtonModel>(
                "",
                resourcesManager.GetString(ResourcesEnum.OTHER_SETTINGS_BUTTON_CONTEXT)
            );

            // ウォーターマーク追加
            LogManager.Log_TARGET("WatermarkAdd");
            _UserControlModels.WatermarkAdd = CreateModel<ShButtonNoMarginModel>(
                "",
                resourcesManager.GetString(ResourcesEnum.WATERMARK_ADD_BUTTON_CONTEXT)
            );

            // 中央に配置
            LogManager.Log_TARGET("PreviewCenter");
            _UserControlModels.PreviewCenter = CreateModel<ShButtonNoMarginModel>(
                "",
                resourcesManager.GetString(ResourcesEnum.PREVIEW_CENTER_CONTEXT)
            );

            // ウォーターマーク削除
            LogManager.Log_TARGET("WatermarkDelete");
            _UserControlModels.WatermarkDelete = CreateModel<ShButtonNoMarginModel>(
                "",
                resourcesManager.GetString(ResourcesEnum.WATERMARK_DELETE_BUTTON_CONTEXT)
            );

            // 画像スタンプ追加
            LogManager.Log_TARGET("ImageStampAdd");
            // The two image stamp buttons are created with empty captions as well as empty display
            // names.
            _UserControlModels.ImageStampAdd = CreateModel<ShButtonModel>(
                "",
                ""
            );

            // 画像スタンプ削除
            LogManager.Log_TARGET("ImageStampDelete");
            _UserControlModels.ImageStampDelete = CreateModel<ShButtonModel>(
                "",
                ""
            );

            // PrintPosition is rebuilt only when the driver type is not SU05; for SU05 the
            // property keeps whatever model it already held.
            DriverType driverType = SingletonManagerBase<ApplicationManager>.Instance.DriverType;

            // 印刷の位置
            if (driverType != DriverType.SU05)
            {
                LogManager.Log_TARGET("PrintPosition");
                _UserControlModels.PrintPosition = CreateModel<ShButtonModel>(
                    "",
                    resourcesManager.GetString(ResourcesEnum.PRINT_POSITION_BUTTON_CONTEXT)
                );
            }

            #endregion

        }

        /// <summary>
        /// モデルを生成する(各型の初期化)。
        /// </summary>
        /// <typeparam name="T">生成するモデルの型</typeparam>
        /// <param name="displayName">モデルの名前として表示されるテキスト</param>
        /// <param name="buttonContent">モデルの値として表示されるテキスト</param>
        /// <param name="visibilityEnum">Visibility(0：表示なし、1：表示する)</param>
        /// <param name="isEnabledEnum">IsEnabled(0：有効しない、1：有効にする)</param>
        /// <returns>モデルの参照</returns>
        static T CreateModel<T>(string displayName, string buttonContent,
            VisibilityEnum visibilityEnum = VisibilityEnum.Visible, IsEnabledEnum isEnabledEnum = IsEnabledEnum.ACTIVE)
            where T : ShButtonModel, new()
        {
            // CreateStatus is set to SUCCESS so later CreateStatus checks treat these buttons as
            // created, even though they have no capability or ticket node. Visibility and
            // enablement default to visible and active.
            T model = new T();

            // 共通情報を設定
            model.DisplayName = displayName;
            model.Button_Content = buttonContent;
            model.Visibility = visibilityEnum;
            model.IsEnabled = isEnabledEnum;
            model.CreateStatus = CreateEnum.SUCCESS;

            return model;
        }


        /// <summary>
        /// モデルを生成する。
        /// </summary>
        private static void CreateComboBoxModels()
        {
        }

        /// <summary>
        /// お気に入りモデルを生成する。
        /// </summary>
        public static bool CreateFavorite()
        {
            // Builds the favourites combo in a local model and stores a clone on the singleton
            // only if every step succeeds. Any failed step or caught exception returns false and
            // leaves Favorite as it was.
            bool state = false;

            try
            {
                ShComboBoxModel model = new ShComboBoxModel();

                FavoriteManager fm = SingletonManagerBase<FavoriteManager>.Instance;
                int favoriteCount = 0;

                // 工場出荷時設定の追加。
                // ファイルが存在しなかった場合のみ追加。
                if (!fm.AddFactoryDefaults())
                {
                    goto Exit;
                }

                // favoriteCount is filled by IsExist and tells Read how many entries to load; when
                // nothing exists, the read is skipped.
                if (fm.IsExist(ref favoriteCount))
                {
                    // お気に入りファイルが存在したら、XMLを読み取る。

                    if (!(fm.Read(favoriteCount)))
                        goto Exit;
                }

                // favoriteSetting stays 0 when the current settings are the defaults, so the item
                // with value 0 is selected.
                int favoriteSetting = 0;

                // IsDefault on the singleton decides whether the current settings need to be
                // matched against saved favourites at all.
                if (!UserControlModels.Instance.IsDefault())
                {
                    // ドライバ設定が不正な場合は引き継がせない。工場出荷時設定、IJ、RPCSで項目数が異なるため。
                    TicketsManager ticketsManager = SingletonManagerBase<TicketsManager>.Instance;

                    XElement tickets = null;
                    if (!fm.GetTicketsXElement(ref tickets))
                        goto Exit;

                    // Non-default settings are matched against saved favourites through the
                    // current ticket. With no match, an existing untitled entry is used, and
                    // failing that a new untitled entry is added. Each call returns the item value
                    // to select.
                    if (!(fm.Search(tickets, out favoriteSetting)))
                    {
                        if (!(fm.IsExistUntitled(out favoriteSetting)))
                        {
                            if (!(fm.AddUntitled(out favoriteSetting)))
                                goto Exit;
                        }
                    }
                }

                // アイテムの登録
                List<ItemSource> favorites = fm.ConvertItemSources();

                if (object.Equals(favorites, null))
                    goto Exit;

                model.DisplayName = SingletonManagerBase<ResourcesManager>.Instance.GetString(ResourcesEnum.FAVORITES_LABEL);
                model.Visibility = VisibilityEnum.Visible;
                model.IsEnabled = IsEnabledEnum.ACTIVE;

                model.ComboBox_ItemsSource = new System.Collections.ObjectModel.ObservableCollection<ItemSource>();
                foreach (ItemSource itemSource in favorites)
                { model.ComboBox_ItemsSource.Add(itemSource.Clone()); }

                // The selection is looked up by the integer item value chosen above; if no item
                // carries it, the method exits without storing the model.
                ItemSource selectedItemSource = model.SearchItemSource(favoriteSetting);

                if (object.Equals(selectedItemSource, null))
                    goto Exit;

                model.SelectedItemSource = selectedItemSource.Clone();
                model.CreateStatus = CreateEnum.SUCCESS;

                UserControlModels.Instance.Favorite = model.Clone();

                state = true;
            }
            catch (Exception ex)
            {
                LogManager.Log(ex);
            }

        Exit:
            return state;
        }

        /// <summary>
        /// ウォーターマークプリセットのモデルを生成する。
        /// </summary>
        public static bool CreateWatermarkFavorite()
        {
            LogManager.Log_START(LogMessage.MSG151);
            bool state = false;

            try
            {
                WatermarkFavoriteManager wfm = SingletonManagerBase<WatermarkFavoriteManager>.Instance;
                int preset = 0;

                // When no presets exist, defaults are added with true. If fewer than two presets
                // are then counted, more are added with false. Both calls update preset through
                // ref, and Read loads that many.
                if (!wfm.IsExist(ref preset))
                {
                    // 初回起動時であると予想して、デフォルト値を与える
                    wfm.AddPresets(ref preset, true);
                }

                // 最低2個は必要なので、足りなかったらデフォルトの文言を与える
                if (preset < 2)
                {
                    wfm.AddPresets(ref preset, false);

                }

                // システム設定ファイルの内容を読み取り。
                if (!(wfm.Read(preset)))
                {
                    LogManager.Log(LogMessage.MSG144);
                    goto Exit;
                }

                // アイテムの登録
                List<ItemSource> watermarkFavorites = wfm.ConvertItemSources();

                if (object.Equals(watermarkFavorites, null))
                {
                    LogManager.Log(LogMessage.MSG152);
                    goto Exit;
                }

                ShComboBoxModel model = new ShComboBoxModel();

                model.DisplayName = SingletonManagerBase<ResourcesManager>.Instance.GetString(ResourcesEnum.WATERMARK_PRESET_LABEL);
                model.Visibility = VisibilityEnum.Visible;
                model.IsEnabled = IsEnabledEnum.ACTIVE;
                model.ComboBox_ItemsSource = new System.Collections.ObjectModel.ObservableCollection<ItemSource>();
                foreach (ItemSource itemSource in watermarkFavorites)
                { model.ComboBox_ItemsSource.Add(itemSource.Clone()); }

                // 選択されているシステム設定ファイルの番号を持ってくる。
                ShTextBoxModel pageWatermarkIndexModel = UserControlModels.Instance.PageWatermarkIndex;

                if (!UserControlModelsManager.IsAllUsable(pageWatermarkIndexModel))
                {
                    goto Exit;
                }

                // The selected preset is the integer in the PageWatermarkIndex text. An unusable
                // index model or an index with no matching item ends the method without storing
                // anything.
                int selectedItemSourceValue = pageWatermarkIndexModel.Text.ToInteger();

                // 選択されているシステム設定ファイルのデフォルト値からアイテムロード。
                ItemSource selectedItemSource = model.SearchItemSource(selectedItemSourceValue);

                if (object.Equals(selectedItemSource, null))
                {
                    goto Exit;
                }

                // After a clone of the item is selected, Restore applies that preset's stored
                // settings; if it fails, the model is not stored.
                model.SelectedItemSource = selectedItemSource.Clone();

                // 選択されているシステム設定の情報をシーン情報として引き継ぎ
                if (!wfm.Restore(selectedItemSourceValue))
                {
                    goto Exit;
                }

                // 工場出荷時の値は初期登録
                ItemSource factoryDefaults = model.SearchItemSource(0);

                // Item 0 becomes DefaultItemSource, so the model is stored only when a preset with
                // value 0 exists in addition to the selected one.
                if (object.Equals(factoryDefaults, null))
                {
                    goto Exit;
                }

                model.DefaultItemSource = factoryDefaults.Clone();
                model.CreateStatus = CreateEnum.SUCCESS;

                UserControlModels.Instance.WatermarkFavorite = model.Clone();

                state = true;
            }
            catch (Exception e)
            {
                LogManager.Log(LogMessage.MSG152);
                LogManager.Log(e);
            }

        Exit:
            LogManager.Log_END(LogMessage.MSG151, state.ToString());
            return state;
        }

        /// <summary>
        /// 対象コンボボックスの制限を設定する
        /// </summary>
        private static void SetLimitModels()
        {
            LogManager.Log_TARGET("NUp");
            SetLimitModels_NUp();

        }



        private static void SetLimitModels_NUp()
        {
            // If any of NUp, NUpOrder or PresentationDirection did not bind, all six related
            // models are marked UNSUCCESS, collapsed and disabled so the whole group disappears
            // together. This includes the frame border, except-first and magnification check
            // boxes.
            ShComboBoxModel nupModel = _UserControlModels.NUp;
            ShComboBoxModel nupOrderModel = _UserControlModels.NUpOrder;
            ShComboBoxModel prezentationModel = _UserControlModels.PresentationDirection;
            ShCheckBoxModel frameBorderModel = _UserControlModels.FrameBorder;
            ShCheckBoxModel expectFirstModel = _UserControlModels.ExceptFirst;
            ShCheckBoxModel expectMagnification = _UserControlModels.Magnification;

            if (!CreateEnumExt.GetBool(nupModel.CreateStatus)
                || !CreateEnumExt.GetBool(nupOrderModel.CreateStatus)
                || !CreateEnumExt.GetBool(prezentationModel.CreateStatus)
            )
            {
                SetUnsuccess(nupModel);
                SetUnsuccess(nupOrderModel);
                SetUnsuccess(prezentationModel);

                SetUnsuccess(frameBorderModel);
                SetUnsuccess(expectFirstModel);
                SetUnsuccess(expectMagnification);
            }

        }


        /// <summary>
        /// Marking UNSUCCESS also makes later CreateStatus checks, such as those in Reconvert and
        /// the separate steps, skip the model.
        /// </summary>
        private static void SetUnsuccess(UserControlModelBase model)
        {
            model.CreateStatus = CreateEnum.UNSUCCESS;
            model.Visibility = VisibilityEnum.Collapsed;
            model.IsEnabled = IsEnabledEnum.NON_ACTIVE;
        }

        /// <summary>
        /// 文字列入力のモデルを生成する
        /// </summary>
        private static void CreateTextBoxModels()
        {
            LogManager.Log_TARGET("FavoritesName");
            _UserControlModels.FavoritesName = CreateFavoriteName();
        }

        /// <summary>
        /// The field starts with the localized untitled name as both text and default, a length
        /// limit of 0 to TextBoxMaxValue, and a collapsed but enabled state. TextBoxMaxValue is
        /// read at call time; if nothing has assigned it, it is 0.
        /// </summary>
        private static ShTextBoxModel CreateFavoriteName()
        {

            ResourcesManager resourcesManager = SingletonManagerBase<ResourcesManager>.Instance;

            ShTextBoxModel shTextBoxModel = new ShTextBoxModel
            {
                DisplayName = resourcesManager.GetString(ResourcesEnum.FAVORITES_DIALOG_SETTINGNAME),
            };

            string text = resourcesManager.GetString(ResourcesEnum.FAVORITES_UNTITLED);
            shTextBoxModel.Text = text;
            shTextBoxModel.DefaultValue = text;

            shTextBoxModel.MinLength = 0;
            shTextBoxModel.MaxLength = TextBoxMaxValue;
            shTextBoxModel.Visibility = VisibilityEnum.Collapsed;
            shTextBoxModel.IsEnabled = IsEnabledEnum.ACTIVE;
            shTextBoxModel.CreateStatus = CreateEnum.SUCCESS;

            return shTextBoxModel;
        }

        /// <summary>
        /// Creates a visible, fully editable copy of the preset name field, capped at
        /// TextBoxMaxValueWatermark, and stores a clone on the singleton. Returns false and changes
        /// nothing when WatermarkPresetName is not usable.
        /// </summary>
        public static bool CreateWatermarkAddSettingName()
        {
            bool state = false;

            ShTextBoxModel nameModel = UserControlModels.Instance.WatermarkPresetName;

            if (UserControlModelsManager.IsAllUsable(nameModel))
            {
                ShTextBoxModel autoName = new ShTextBoxModel();

                ResourcesManager resourcesManager = SingletonManagerBase<ResourcesManager>.Instance;


                autoName.DisplayName = resourcesManager.GetString(ResourcesEnum.WATERMARK_SETTING_NAME);
                autoName.Text = nameModel.Text;
                autoName.MinLength = 0;
                autoName.MaxLength = TextBoxMaxValueWatermark;
                autoName.Visibility = VisibilityEnum.Visible;
                autoName.IsEnabled = IsEnabledEnum.ACTIVE;
                autoName.CreateStatus = CreateEnum.SUCCESS;


                autoName = SetEnableInputKeys(autoName, InputKeysEnum.ALL);

                UserControlModels.Instance.WatermarkAddSettingName = autoName.Clone();

                state = true;
            }

            return state;

        }

        /// <summary>
        /// コントロールを最後に更新するところ
        /// </summary>
        private static void SetInputSetting()
        {
            #region お気に入り名称


            LogManager.Log_TARGET("FavoritesName");
            // Each call replaces the model's whole allowed-key array, so a second call for the
            // same model would drop the first call's keys. Free-text fields get ALL. Numeric
            // fields get BASIC, digits and numpad, with PERIOD and MINUS added where signed
            // decimals are accepted.
            _UserControlModels.FavoritesName =
                SetEnableInputKeys(_UserControlModels.FavoritesName,
                InputKeysEnum.ALL);

            #endregion

            #region 用紙を大きくする

            LogManager.Log_TARGET("ZoomPercent");
            _UserControlModels.ZoomPercent =
                SetEnableInputKeys(_UserControlModels.ZoomPercent,
                InputKeysEnum.BASIC, InputKeysEnum.NUMBER, InputKeysEnum.NUMBER_NUMPAD, InputKeysEnum.PERIOD, InputKeysEnum.MINUS);
            // Numeric fields with decimals also block copy, cut and paste through hot keys.
            _UserControlModels.ZoomPercent = SetDisableHotKeys(_UserControlModels.ZoomPercent,
                HotKeyEnum.COPY, HotKeyEnum.CUT, HotKeyEnum.PASTE);

            #endregion

            #region 印刷

            #region 暗証コードで印刷

            // ユーザーパスコード

            LogManager.Log_TARGET("PinCodeString");
            // The pass code allows digits only and blocks copy and cut, while paste stays
            // available.
            _UserControlModels.PinCodeString =
                SetEnableInputKeys(_UserControlModels.PinCodeString,
                InputKeysEnum.BASIC, InputKeysEnum.NUMBER, InputKeysEnum.NUMBER_NUMPAD);

            _UserControlModels.PinCodeString = SetDisableHotKeys(_UserControlModels.PinCodeString,
                HotKeyEnum.COPY, HotKeyEnum.CUT);
            #endregion

            #region ジョブ名

            // ジョブ名
            LogManager.Log_TARGET("JobNameString");
            _UserControlModels.JobNameString =
                SetEnableInputKeys(_UserControlModels.JobNameString,
                InputKeysEnum.ALL);

            #endregion

            #region ユーザー名

            // ユーザー名
            LogManager.Log_TARGET("UserNameString");
            _UserControlModels.UserNameString =
                SetEnableInputKeys(_UserControlModels.UserNameString,
                InputKeysEnum.ALL);

            #endregion
            #endregion

            #region 製本印刷

            #region 余白効果


            LogManager.Log_TARGET("EvenY");
            _UserControlModels.EvenY =
                SetEnableInputKeys(_UserControlModels.EvenY,
                InputKeysEnum.BASIC, InputKeysEnum.NUMBER, InputKeysEnum.NUMBER_NUMPAD, InputKeysEnum.PERIOD, InputKeysEnum.MINUS);
            _UserControlModels.EvenY = SetDisableHotKeys(_UserControlModels.EvenY,
                HotKeyEnum.COPY, HotKeyEnum.CUT, HotKeyEnum.PASTE);

            LogManager.Log_TARGET("EvenX");
            _UserControlModels.EvenX =
                SetEnableInputKeys(_UserControlModels.EvenX,
                InputKeysEnum.BASIC, InputKeysEnum.NUMBER, InputKeysEnum.NUMBER_NUMPAD, InputKeysEnum.PERIOD, InputKeysEnum.MINUS);
            _UserControlModels.EvenX = SetDisableHotKeys(_UserControlModels.EvenX,
                HotKeyEnum.COPY, HotKeyEnum.CUT, HotKeyEnum.PASTE);

            LogManager.Log_TARGET("OddY");
            _UserControlModels.OddY =
                SetEnableInputKeys(_UserControlModels.OddY,
                InputKeysEnum.BASIC, InputKeysEnum.NUMBER, InputKeysEnum.NUMBER_NUMPAD, InputKeysEnum.PERIOD, InputKeysEnum.MINUS);
            _UserControlModels.OddY = SetDisableHotKeys(_UserControlModels.OddY,
                HotKeyEnum.COPY, HotKeyEnum.CUT, HotKeyEnum.PASTE);

            LogManager.Log_TARGET("OddX");
            _UserControlModels.OddX =
                SetEnableInputKeys(_UserControlModels.OddX,
                InputKeysEnum.BASIC, InputKeysEnum.NUMBER, InputKeysEnum.NUMBER_NUMPAD, InputKeysEnum.PERIOD, InputKeysEnum.MINUS);
            _UserControlModels.OddX = SetDisableHotKeys(_UserControlModels.OddX,
                HotKeyEnum.COPY, HotKeyEnum.CUT, HotKeyEnum.PASTE);
            #endregion

            #region とじ代

            LogManager.Log_TARGET("MarginShiftWidth30");
            _UserControlModels.MarginShiftWidth30 =
                SetEnableInputKeys(_UserControlModels.MarginShiftWidth30,
                InputKeysEnum.BASIC, InputKeysEnum.NUMBER, InputKeysEnum.NUMBER_NUMPAD, InputKeysEnum.PERIOD, InputKeysEnum.MINUS);
            _UserControlModels.MarginShiftWidth30 = SetDisableHotKeys(_UserControlModels.MarginShiftWidth30,
                HotKeyEnum.COPY, HotKeyEnum.CUT, HotKeyEnum.PASTE);

            LogManager.Log_TARGET("MarginShiftWidth20");
            _UserControlModels.MarginShiftWidth20 =
                SetEnableInputKeys(_UserControlModels.MarginShiftWidth20,
                InputKeysEnum.BASIC, InputKeysEnum.NUMBER, InputKeysEnum.NUMBER_NUMPAD, InputKeysEnum.PERIOD, InputKeysEnum.MINUS);
            _UserControlModels.MarginShiftWidth20 = SetDisableHotKeys(_UserControlModels.MarginShiftWidth20,
                HotKeyEnum.COPY, HotKeyEnum.CUT, HotKeyEnum.PASTE);

            LogManager.Log_TARGET("MarginShiftWidth10");
            _UserControlModels.MarginShiftWidth10 =
                SetEnableInputKeys(_UserControlModels.MarginShiftWidth10,
                InputKeysEnum.BASIC, InputKeysEnum.NUMBER, InputKeysEnum.NUMBER_NUMPAD, InputKeysEnum.PERIOD, InputKeysEnum.MINUS);
            _UserControlModels.MarginShiftWidth10 = SetDisableHotKeys(_UserControlModels.MarginShiftWidth10,
                HotKeyEnum.COPY, HotKeyEnum.CUT, HotKeyEnum.PASTE);

            LogManager.Log_TARGET("MarginShiftWidth00");
            _UserControlModels.MarginShiftWidth00 =
                SetEnableInputKeys(_UserControlModels.MarginShiftWidth00,
                InputKeysEnum.BASIC, InputKeysEnum.NUMBER, InputKeysEnum.NUMBER_NUMPAD, InputKeysEnum.PERIOD, InputKeysEnum.MINUS);
            _UserControlModels.MarginShiftWidth00 = SetDisableHotKeys(_UserControlModels.MarginShiftWidth00,
                HotKeyEnum.COPY, HotKeyEnum.CUT, HotKeyEnum.PASTE);
            #endregion
            #endregion

            #region 部数
            LogManager.Log_TARGET("Copies");
            _UserControlModels.Copies =
                SetEnableInputKeys(_UserControlModels.Copies,
                InputKeysEnum.BASIC, InputKeysEnum.NUMBER, InputKeysEnum.NUMBER_NUMPAD);

            _UserControlModels.Copies = SetDisableHotKeys(_UserControlModels.Copies,
                HotKeyEnum.COPY, HotKeyEnum.CUT, HotKeyEnum.PASTE);

            #endregion

            #region 認証
            LogManager.Log_TARGET("LoginName");
            _UserControlModels.LoginName =
                SetEnableInputKeys(_UserControlModels.LoginName,
                InputKeysEnum.ALL);

            LogManager.Log_TARGET("Password");
            _UserControlModels.Password =
                SetEnableInputKeys(_UserControlModels.Password,
                InputKeysEnum.ALL);
            // Password accepts every key yet blocks copy and cut; user number below uses the same
            // hot-key rule with digits only.
            _UserControlModels.Password = SetDisableHotKeys(_UserControlModels.Password,
                HotKeyEnum.COPY, HotKeyEnum.CUT);

            LogManager.Log_TARGET("UserNumber");
            _UserControlModels.UserNumber =
                SetEnableInputKeys(_UserControlModels.UserNumber,
                InputKeysEnum.BASIC, InputKeysEnum.NUMBER, InputKeysEnum.NUMBER_NUMPAD);
            _UserControlModels.UserNumber = SetDisableHotKeys(_UserControlModels.UserNumber,
                HotKeyEnum.COPY, HotKeyEnum.CUT);
            #endregion


            #region カスタムサイズ

            LogManager.Log_TARGET("CustomWidth");
            // Custom sizes allow a decimal point but not MINUS, unlike the margin-effect and
            // margin-shift fields.
            _UserControlModels.ShCustomWidth =
                SetEnableInputKeys(_UserControlModels.ShCustomWidth,
                InputKeysEnum.BASIC, InputKeysEnum.NUMBER, InputKeysEnum.NUMBER_NUMPAD, InputKeysEnum.PERIOD);
            _UserControlModels.ShCustomWidth = SetDisableHotKeys(_UserControlModels.ShCustomWidth,
                HotKeyEnum.COPY, HotKeyEnum.CUT, HotKeyEnum.PASTE);

            LogManager.Log_TARGET("CustomLength");
            _UserControlModels.ShCustomLength =
                SetEnableInputKeys(_UserControlModels.ShCustomLength,
                InputKeysEnum.BASIC, InputKeysEnum.NUMBER, InputKeysEnum.NUMBER_NUMPAD, InputKeysEnum.PERIOD);
            _UserControlModels.ShCustomLength = SetDisableHotKeys(_UserControlModels.ShCustomLength,
                HotKeyEnum.COPY, HotKeyEnum.CUT, HotKeyEnum.PASTE);

            #endregion


            #region ウォーターマークの文章編集
            LogManager.Log_TARGET("WatermarkPresetName");
            _UserControlModels.WatermarkPresetName =
                SetEnableInputKeys(_UserControlModels.WatermarkPresetName,
                InputKeysEnum.ALL);
            #endregion

        }

        /// <summary>
        /// モデルに可能な入力キーイベントを追加する
        /// </summary>
        /// <typeparam name="T">モデル</typeparam>
        /// <param name="model">モデルの参照</param>
        /// <param name="inputKeysEnum">有効な入力キー</param>
        /// <returns>モデルの参照</returns>
        private static T SetEnableInputKeys<T>(T model, params InputKeysEnum[] inputKeysEnum)
            where T : ShTextBoxModel
        {
            // The params array is assigned exactly as passed; keys are never merged with earlier
            // ones.
            model.EnableInputKeys = inputKeysEnum;

            return model;
        }

        /// <summary>
        /// モデルに不可能なホットキーイベントを追加する
        /// </summary>
        /// <typeparam name="T">モデル</typeparam>
        /// <param name="model">モデルの参照</param>
        /// <param name="hotKeyEnum">無効なホットキー</param>
        /// <returns>モデルの参照</returns>
        private static T SetDisableHotKeys<T>(T model, params HotKeyEnum[] hotKeyEnum)
            where T : ShTextBoxModel
        {
            // Disabled hot keys follow the same replacement rule, and a model never passed here
            // keeps its current set.
            model.DisableHotKeys = hotKeyEnum;

            return model;
        }

        /// <summary>
        /// スクロースバーの初期値、最大値を補正する。
        /// </summary>
        static bool SetCorrectionValue()
        {
            // Corrects the X, Y and angle scroll bars in that order from property-bag range keys,
            // and stops at the first one that fails, so later ones keep their uncorrected range.
            // Returns true only when all three succeed.
            bool state = false;

            LogManager.Log_START(LogMessage.MSG155);
            try
            {
                ShScrollBarModel previewXModel = _UserControlModels.PreviewX;
                if (!SetCorrectionValue(ref previewXModel,
                    PropertyBagSNExt.GetString(PropertyBagSN.WATERMARK_X_RANGE)
                    ))
                {
                    goto Exit;
                }

                ShScrollBarModel PreviewYModel = _UserControlModels.PreviewY;
                if (!SetCorrectionValue(ref PreviewYModel,
                    PropertyBagSNExt.GetString(PropertyBagSN.WATERMARK_Y_RANGE)
                    ))
                {
                    goto Exit;
                }

                ShScrollBarModel PreviewAngleModel = _UserControlModels.PreviewAngle;
                if (!SetCorrectionValue(ref PreviewAngleModel,
                    PropertyBagSNExt.GetString(PropertyBagSN.WATERMARK_ANGLE_RANGE)
                    ))
                {
                    goto Exit;
                }

                state = true;
            }
            catch (Exception ex)
            {
                LogManager.Log(ex);
            }

        Exit:
            LogManager.Log_END(LogMessage.MSG155, state.ToString());

            return state;

        }


        static bool SetCorrectionValue(ref ShScrollBarModel shScrollBarModel, string keyName)
        {
            bool state = false;

            try
            {
                //モデルエラー
                if (!UserControlModelsManager.IsAllUsable(shScrollBarModel))
                {
                    goto Exit;
                }

                // The property bag is queried for this one key. If the query fails or the key is
                // absent, the model is left unchanged and the method still reports success; only
                // an unusable model or an exception gives false.
                List<string> list = new List<string>();
                list.Add(keyName);

                Dictionary<string, string> valueDictionary = new Dictionary<string, string>();

                PropertyBagManagerDriver propertyBagManagerDriver = SingletonManagerBase<PropertyBagManagerDriver>.Instance;
                if (propertyBagManagerDriver.GetString(list, out valueDictionary))
                {
                    string value = string.Empty;

                    // 対象が無ければOK
                    if (!valueDictionary.ContainsKey(keyName))
                    {
                        state = true;
                        goto Exit;
                    }

                    value = valueDictionary[keyName];

                    string minValue = string.Empty;
                    string maxValue = string.Empty;
                    string offsetValue = string.Empty;

                    // The value is split on commas into min, max and offset. One part sets only
                    // the minimum, two parts add the maximum, three add the offset, and any other
                    // count sets nothing. Blank parts are skipped, so ",200" changes only the
                    // maximum.
                    string[] splitValues = value.Split(StringExt.SPLIT_CHAR_COMMA);
                    switch (splitValues.Length)
                    {
                        case 1:
                            {
                                minValue = splitValues[0];
                                break;
                            }
                        case 2:
                            {
                                minValue = splitValues[0];
                                maxValue = splitValues[1];
                                break;
                            }
                        case 3:
                            {
                                minValue = splitValues[0];
                                maxValue = splitValues[1];
                                offsetValue = splitValues[2];
                                break;
                            }
                    }




                    // 取得できた場合は補正する。
                    if (!string.IsNullOrWhiteSpace(minValue))
                    {
                        shScrollBarModel.MinValue = minValue.ToInteger();
                    }

                    if (!string.IsNullOrWhiteSpace(maxValue))
                    {
                        shScrollBarModel.MaxValue = maxValue.ToInteger();
                    }

                    if (!string.IsNullOrWhiteSpace(offsetValue))
                    {
                        shScrollBarModel.OffsetValue = offsetValue.ToInteger();
                    }


                    // 値のセットが上限を超えていたら、初期値を、それも上限を超えていたら上限値までに設定する。
                    if (shScrollBarModel.Value > shScrollBarModel.MaxValue)
                    {
                        // Only the upper bound is checked: a value above the maximum falls back to
                        // the default, and if that is still too high it is clamped. For example,
                        // with range "0,200", Value 250 and default 300, Value becomes 300 and
                        // then 200; with default 100 it becomes 100.
                        shScrollBarModel.Value = shScrollBarModel.DefaultValue.ToInteger();
                        if (shScrollBarModel.Value > shScrollBarModel.MaxValue)
                        {
                            shScrollBarModel.Value = shScrollBarModel.MaxValue;
                        }
                    }

                }

                // This line is reached both after a correction and when the property-bag query
                // itself returned false.
                state = true;

            }
            catch (Exception ex)
            {
                LogManager.Log(ex);
            }

        Exit:
            return state;
        }

        #endregion
    }
}
