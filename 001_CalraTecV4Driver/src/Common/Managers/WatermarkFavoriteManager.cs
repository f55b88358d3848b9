/*
 * Keeps the printer driver's watermark favorites as an in-memory list of title and data pairs,
 * mirrors that list into the user property bag, and moves entries between the list and the
 * watermark controls in UserControlModels. Entries come from AddPresets (resource strings for the
 * current color mode), from _Read (stored property bag slots), or from _Add and _Update (the
 * values currently shown in the controls). Index 0 is the preset slot: the duplicate-title check
 * skips it, _Compare alters its stored string before comparing, and _Restore clears the preset
 * name when restoring it. Each slot n is stored under the WATERMARK_DATA_TITLE and WATERMARK_DATA
 * keys built with n, next to a count entry. The public overrides only forward to
 * FavoriteManagerBase, while the protected underscore overrides supply the watermark-specific
 * steps.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.Controls;
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Models.Controls.Elements;
using CalraTec.V4Driver.Common.Extention;
using CalraTec.V4Driver.Common.Managers.Base;
using SchemaName = CalraTec.V4Driver.Common.Constants.SchemaName;

namespace CalraTec.V4Driver.Common.Managers
{
    /// <summary>
    /// Favorite manager for watermark settings; all state lives in the three fields below, and the
    /// UI state comes from the UserControlModels singleton.
    /// </summary>
    internal class WatermarkFavoriteManager : FavoriteManagerBase<WatermarkFavoriteManager>
    {
        /// <summary>
        /// Positions in this list are the indices used by the combo box items (_ConvertItemSources)
        /// and by the property bag slots (UpdatePropertyBag), so every insert or removal renumbers
        /// the entries after it.
        /// </summary>
        private List<Tuple<string, WatermarkFavoriteData>> _FavoritesList; //!< ページ強調のリストを保存するリスト
        /// <summary>
        /// The initializer is always overwritten in the constructor with the index text box's
        /// maximum plus one.
        /// </summary>
        private int _MaxCount = 101; //!< プリセット含めて最大でいくつ入るか（0～100=101）
        /// <summary>
        /// Selects the COLOR or MONOCHROME preset resources in AddPresets; any other value makes
        /// AddPresets add nothing and return false.
        /// </summary>
        private ColorMode _ColorMode; //!< プリセットを選ぶためのカラーモード
        #region コンストラクタ
        /// <summary>
        /// Sizes the list limit from the watermark index text box model and starts in color mode;
        /// the list itself starts empty until AddPresets or Read fills it.
        /// </summary>
        public WatermarkFavoriteManager()
            :base()
        {
            // リストを初期化する
            _FavoritesList = new List<Tuple<string, WatermarkFavoriteData>>();

            // 最大値を取得する
            ShTextBoxWithCountModel value = UserControlModels.Instance.PageWatermarkIndex;
            int maxCount;
            // Falls back to 100 when the index text box model is not usable, so the limit is still
            // defined before the UI is ready.
            if (UserControlModelsManager.IsAllUsable(value))
            {
                maxCount = value.MaxValue;
            }
            else
            {
                maxCount = 100;
            }
            // 0は省く
            _MaxCount = maxCount + 1;

            // カラーモードを設定する
            _ColorMode = ColorMode.COLOR;
        }
        #endregion

        #region パブリック-メソッド
        /// <summary>
        /// Loads the preset entries for the current color mode and adds each through Add, which
        /// advances count once per stored preset. With first set, count is reset to 0 and preset 0
        /// is added ahead of presets 1 to 5; otherwise only presets 1 to 5 are added, after
        /// whatever count already holds. Returns false for an unknown color mode, when an Add
        /// fails, or on an exception; presets added before that point stay in the list.
        /// </summary>
        public bool AddPresets(ref int count, bool first = false)
        {
            bool ret = false;
            LogManager.Log_START(LogMessage.MSG141);
            try
            {
                ResourcesManager resourcesManager = ResourcesManager.Instance;

                // プリセットを追加する
                List<string> resourcesList = new List<string>(); // Initialize
                switch (_ColorMode)
                {
                    case ColorMode.COLOR:
                        if (first)
                        {
                            count = 0;
                            resourcesList.Add(resourcesManager.GetString(ResourcesEnum.WATERMARK_DATA_PRESET_C0));
                        }
                        resourcesList.Add(resourcesManager.GetString(ResourcesEnum.WATERMARK_DATA_PRESET_C1));
                        resourcesList.Add(resourcesManager.GetString(ResourcesEnum.WATERMARK_DATA_PRESET_C2));
                        resourcesList.Add(resourcesManager.GetString(ResourcesEnum.WATERMARK_DATA_PRESET_C3));
                        resourcesList.Add(resourcesManager.GetString(ResourcesEnum.WATERMARK_DATA_PRESET_C4));
                        resourcesList.Add(resourcesManager.GetString(ResourcesEnum.WATERMARK_DATA_PRESET_C5));
                        break;
                    case ColorMode.MONOCHROME:
                        if (first)
                        {
                            count = 0;
                            resourcesList.Add(resourcesManager.GetString(ResourcesEnum.WATERMARK_DATA_PRESET_M0));
                        }
                        resourcesList.Add(resourcesManager.GetString(ResourcesEnum.WATERMARK_DATA_PRESET_M1));
                        resourcesList.Add(resourcesManager.GetString(ResourcesEnum.WATERMARK_DATA_PRESET_M2));
                        resourcesList.Add(resourcesManager.GetString(ResourcesEnum.WATERMARK_DATA_PRESET_M3));
                        resourcesList.Add(resourcesManager.GetString(ResourcesEnum.WATERMARK_DATA_PRESET_M4));
                        resourcesList.Add(resourcesManager.GetString(ResourcesEnum.WATERMARK_DATA_PRESET_M5));
                        break;
                    default:
                        // Jumps past the list building with ret still false, so nothing is added
                        // for an unknown mode.
                        goto END;
                }
                // リストに追加する
                {
                    int offsetX = 0;
                    int offsetY = 0;
                    UserControlModels userControlModels = UserControlModels.Instance;
                    ShScrollBarModel shScrollBarModelX = userControlModels.PreviewX;
                    ShScrollBarModel shScrollBarModelY = userControlModels.PreviewY;
                    // When either preview scroll bar is not usable, the offsets stay 0 and the
                    // preset positions are kept as stored.
                    if (UserControlModelsManager.IsAllUsable(shScrollBarModelX, shScrollBarModelY))
                    {
                        // オフセットを取得する
                        offsetX = shScrollBarModelX.OffsetValue;
                        offsetY = shScrollBarModelY.OffsetValue;
                    }
                    // オフセットを適用する
                    foreach (string value in resourcesList)
                    {
                        // 必要なデータを作成する
                        WatermarkFavoriteData watermarkFavoriteData = new WatermarkFavoriteData();
                        // A preset string that does not parse is skipped silently; it does not
                        // make the method return false.
                        if (watermarkFavoriteData.Set(value))
                        {
                            // オフセットを再計算する
                            int positionX = watermarkFavoriteData.PositionX.ToInteger() - offsetX;
                            // Stored preset positions are shifted by the preview scroll bar
                            // offsets, e.g. PositionX 50 with offsetX 10 becomes 40, before the
                            // data is re-serialized through Update.
                            int positionY = watermarkFavoriteData.PositionY.ToInteger() - offsetY;
                            if (watermarkFavoriteData.Update(
                                    watermarkFavoriteData.FirstPageOnly,
                                    watermarkFavoriteData.Angle,
                                    watermarkFavoriteData.Size,
                                    positionX.ToString(),
                                    positionY.ToString(),
                                    watermarkFavoriteData.Label)
                                )
                            {
                                // 追加する
                                if (!Add(ref count, watermarkFavoriteData.Label, watermarkFavoriteData.OriginalString))
                                {
                                    // Stops at the first failed Add; later presets are not tried.
                                    LogManager.Log(LogMessage.MSG150);
                                    // 失敗したら終了
                                    goto END;
                                }
                            }
                        }
                    }
                }
                ret = true;
            }
            catch (Exception exception)
            {
                LogManager.Log(LogMessage.MSG150);
                LogManager.Log(exception);
            }
        END:
            LogManager.Log_END(LogMessage.MSG141, ret.ToString());
            return ret; 
        }
        /// <summary>
        /// Copies the combo box's selected favorite index into the watermark index text box, both
        /// its displayed text and its ticket init value. Returns false when either model is
        /// unusable; exceptions, such as having no selected item, are logged and also give false.
        /// </summary>
        public bool UpdateIndexModel()
        {
            bool ret = false;
            try
            {
                UserControlModels ucm = UserControlModels.Instance;
                ShComboBoxModel favorite = ucm.WatermarkFavorite;
                ShTextBoxWithCountModel count = ucm.PageWatermarkIndex;
                if (UserControlModelsManager.IsAllUsable(favorite, count))
                {
                    int favoriteIndex = favorite.SelectedItemSource.Index;
                    count.Text = favoriteIndex.ToString();
                    count.TicketsParameterInitNode.ParameterInitValue = favoriteIndex.ToString();
                    ret = true;
                }
            }
            catch (Exception exception)
            {
                LogManager.Log(exception);
            }
            return ret;
        }
        #endregion

        #region オーバライド-プロパティ
        /// <summary>
        /// リストの数をプロパティバッグから読み取り返す
        /// </summary>
        /// <returns></returns>
        protected override string _IsExist()
        {
            // Returns the schema name string of the count entry, the same string UpdatePropertyBag
            // uses as the key when it writes the list size.
            return SchemaName.PropertyBagSNExt.GetString(
                SchemaName.PropertyBagSN.WATERMARK_COUNT);
        }
        /// <summary>
        /// 現在保存されている情報と現在表示されている情報が一致するか返す
        /// </summary>
        /// <returns></returns>
        protected override bool _IsSaved()
        {
            // True only when the serialized form of the controls' current values equals the stored
            // OriginalString of some entry, preset slot included. The title text box must hold a
            // non-blank title, or the result is false even on a match; the title itself is not
            // compared.
            bool isSaved = false;
            // 現在表示されている情報
            WatermarkFavoriteData favoriteData_Current = CreateWatermarkFavoriteData();
            // CreateWatermarkFavoriteData returns null when the controls are unusable or nothing
            // is selected, which leaves the result false.
            if (!object.Equals(favoriteData_Current, null))
            {
                string title = string.Empty;
                if (GetTitle(ref title))
                {
                    // 現在表示されている情報
                    string current = favoriteData_Current.OriginalString;
                    // 保存されている情報との比較を行う、一致していれば true を返して終了
                    foreach (Tuple<string, WatermarkFavoriteData> item in _FavoritesList)
                    {
                        // 保存されている情報
                        string saved = item.Item2.OriginalString;
                        // 保存されている情報と現在表示されている情報が一致するか
                        if (current.Equals(saved))
                        {
                            isSaved = true;
                            break;
                        }
                    }
                }
            }
            return isSaved;
        }
        #endregion

        #region オーバライド-メソッド
        /// <summary>
        /// リストに追加できるか返す
        /// </summary>
        /// <param name="count">現在のカウント</param>
        /// <returns></returns>
        protected override bool _IsAddEnable(ref int count)
        {
            // Reports room for one more entry and, when there is room, sets count to the current
            // list size, which is the slot the next entry will use. With the limit at 101 and 101
            // entries, it returns false and leaves count as it was.
            bool ret = false;
            if (_FavoritesList.Count < _MaxCount)
            {
                count = _FavoritesList.Count;
                ret = true;
            }
            return ret;
        }
        /// <summary>
        /// 同じタイトルがリストにないか返す
        /// </summary>
        /// <param name="title"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        protected override bool _IsAddEnable(string title, out int index)
        {
            // Looks for an entry already using the title, starting at index 1 so the preset slot's
            // title never counts as a duplicate. On a match it returns false with index at the
            // matching entry; otherwise index ends equal to the list count. Titles are compared
            // with string equality, so case differences count as different titles.
            bool ret = true;
            // プリセットは省く
            index = 1;
            int count = _FavoritesList.Count;
            while (index < count)
            {
                // 取得する
                Tuple<string, WatermarkFavoriteData> item = _FavoritesList[index];
                // 比較する
                if (object.Equals(title, item.Item1))
                {
                    // 同じ値が入っていたら失敗する
                    ret = false;
                    break;
                }
                // インクリメント
                index++;
            }
            return ret;
        }
        /// <summary>
        /// お気に入りとの比較を行う
        /// </summary>
        /// <returns></returns>
        protected override bool _Compare()
        {
            bool ret = false;
            // 選択されているもの
            ItemSource selectedItemSource = null;
            // With no selected combo box item, the result stays false.
            if (GetSelectedItemSource(out selectedItemSource))
            {
                int index = selectedItemSource.Index;
                // 選択されているもの
                string compared = _FavoritesList[index].Item2.OriginalString;
                if (index == 0)
                {
                    // Only for the preset slot, the stored string is passed through
                    // ReplaceElements with an empty string before the comparison; other entries
                    // are compared exactly as stored.
                    compared = compared.ReplaceElements(string.Empty, 28);
                }
                // 現在表示されている情報
                WatermarkFavoriteData favoriteData_Current = CreateWatermarkFavoriteData();
                if (!object.Equals(favoriteData_Current, null))
                {
                    // 現在表示されている情報
                    string current = favoriteData_Current.OriginalString;
                    // Returns true only when the altered stored string and the serialized current
                    // control values are identical strings.
                    if (compared.Equals(current))
                    {
                        ret = true;
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// お気に入りに追加する
        /// </summary>
        /// <param name="count"></param>
        /// <param name="title"></param>
        /// <param name="valueObjct"></param>
        /// <returns></returns>
        protected override bool _Add(ref int count, string title = "", object valueObjct = null)
        {
            // Appends one entry and writes it to property bag slot count. With no value, the data
            // is built from the current controls and the title is taken from the title text box,
            // replacing the title argument; with a value, the value's string is parsed and the
            // given title is used. Example: count 3 writes slot 3 with a count entry of "4", then
            // count becomes 4. Returns false when building or parsing fails or the property bag
            // write fails.
            bool ret = false;
            string value = string.Empty;
            if (!object.Equals(valueObjct, null))
            {
                value = valueObjct.ToString();
            }
            WatermarkFavoriteData watermarkFavoriteData = null;
            // データを作る
            if (String.IsNullOrWhiteSpace(value))
            {
                watermarkFavoriteData = CreateWatermarkFavoriteData();
                if (object.Equals(watermarkFavoriteData, null))
                {   // NG
                    goto END;
                }
                // A blank title text box stops the add here, before the list is changed.
                if (GetTitle(ref title) == false)
                {   // NG
                    goto END;
                }
            }
            else
            {
                // 渡された値からデータを作る
                watermarkFavoriteData = new WatermarkFavoriteData();
                // A value string that does not parse stops the add before the list is changed.
                if (watermarkFavoriteData.Set(value) == false)
                {   // NG
                    goto END;
                }
                // OK
            }
            // リストに入れる
            Tuple<string, WatermarkFavoriteData> target = new Tuple<string, WatermarkFavoriteData>(title, watermarkFavoriteData.Clone());
            // The list stores a clone, so later changes to watermarkFavoriteData do not reach the
            // stored entry.
            _FavoritesList.Add(target);
            // プロパティバッグにも更新をかける
            {
                // プロパティーバッグに渡すもの
                Dictionary<string, string> list = new Dictionary<string, string>();
                // カウントを作る
                int newCount = count + 1;
                // カウント
                list.Add(
                    SchemaName.PropertyBagSNExt.CreateSchemaName(
                        SchemaName.PropertyBagSN.WATERMARK_COUNT, count),
                    newCount.ToString());
                // タイトルを作る
                list.Add(
                    SchemaName.PropertyBagSNExt.CreateSchemaName(
                        SchemaName.PropertyBagSN.WATERMARK_DATA_TITLE, count),
                    title);
                // データを作る
                list.Add(
                    SchemaName.PropertyBagSNExt.CreateSchemaName(
                        SchemaName.PropertyBagSN.WATERMARK_DATA, count),
                    watermarkFavoriteData.OriginalString);
                // 反映する
                if (!PropertyBagManagerUser.Instance.SetString(list))
                {
                    // On a failed property bag write the method returns false and count is not
                    // incremented.
                    LogManager.Log(LogMessage.MSG142);
                    // プロパティーバッグに反映できなかったことは、
                    // ここでリストが反映されなかったことを意味するので、終了する
                    goto END;
                }
                // カウントする
                count++;
                // OK
                ret = true;
            }
        END:
            return ret;
        }
        /// <summary>
        /// お気に入りから削除する
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        protected override bool _Delete(int index)
        {
            // Removes the entry and rewrites every property bag slot from the shortened list, so
            // entries after the removed one move down one slot. An index outside the list makes
            // RemoveAt throw, and nothing here catches it.
            bool ret = false;
            // リストから削除する
            _FavoritesList.RemoveAt(index);
            // プロパティバッグも更新する
            if (UpdatePropertyBag())
            {
                ret = true;
            }
            return ret;
        }
        /// <summary>
        /// お気に入りを上書きする
        /// </summary>
        protected override bool _Update(int index)
        {
            // Replaces the entry at index with the current control values and the title text box's
            // title, keeping its position, then rewrites the property bag. Returns false, with the
            // list unchanged, when the controls give no data or the title is blank.
            bool ret = false;
            // 現在表示されている情報
            WatermarkFavoriteData favoriteData_Current = CreateWatermarkFavoriteData();
            if (!object.Equals(favoriteData_Current, null))
            {
                string title = string.Empty;
                if (GetTitle(ref title))
                {
                    // 入れ替えるデータを作る
                    Tuple<String, WatermarkFavoriteData> value =
                        new Tuple<String, WatermarkFavoriteData>(title, favoriteData_Current.Clone());
                    // 入れ替える
                    _FavoritesList.RemoveAt(index);
                    _FavoritesList.Insert(index, value);
                    // プロパティーバッグを更新する
                    if (UpdatePropertyBag())
                    {
                        ret = true;
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// リストの情報を読み取ってリストに格納する
        /// </summary>
        protected override bool _Read(int count)
        {
            // Loads count slots from the property bag in a single GetString call. The list is
            // cleared only after that call succeeds, so a failed read leaves the previous entries
            // in place. Slots missing either key, or holding data that does not parse, are
            // skipped, so later entries move up. Example: count 3 with slot 1 unreadable gives two
            // entries, the old slot 2 now at index 1.
            bool ret = false;

            // プロパティバッグを取っておく
            PropertyBagManagerUser pbm = PropertyBagManagerUser.Instance;
            // 読み取り位置を作る
            List<string> schemaList = new List<string>();
            for (int i = 0; i < count; i++)
            {
                schemaList.Add(
                    SchemaName.PropertyBagSNExt.CreateSchemaName(
                        SchemaName.PropertyBagSN.WATERMARK_DATA_TITLE, i));
                schemaList.Add(
                    SchemaName.PropertyBagSNExt.CreateSchemaName(
                        SchemaName.PropertyBagSN.WATERMARK_DATA, i));
            }
            // プロパティバッグから読み取る
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            if (pbm.GetString(schemaList, out dictionary))
            {
                // リストを一旦空にする
                _FavoritesList.Clear();
                // 読み取った数だけ処理を行う
                for (int i = 0; i < count; i++)
                {
                    // 検索位置を作る
                    string titleKey = SchemaName.PropertyBagSNExt.CreateSchemaName(SchemaName.PropertyBagSN.WATERMARK_DATA_TITLE, i);
                    string dataKey = SchemaName.PropertyBagSNExt.CreateSchemaName(SchemaName.PropertyBagSN.WATERMARK_DATA, i);
                    // 読み込めていたら処理を行う
                    if (dictionary.ContainsKey(titleKey) && dictionary.ContainsKey(dataKey))
                    {
                        string title = dictionary[titleKey];    // タイトルを取得する
                        string value = dictionary[dataKey];     // 値を取得する
                        WatermarkFavoriteData watermarkFavoriteData = new WatermarkFavoriteData();
                        if (watermarkFavoriteData.Set(value))
                        {
                            // 値が有効だったらリストに入れる
                            Tuple<String, WatermarkFavoriteData> latestData =
                                new Tuple<String, WatermarkFavoriteData>(title, watermarkFavoriteData.Clone());
                            _FavoritesList.Add(latestData);
                        }
                    }
                }
                ret = true;
            }
            return ret;
        }
        /// <summary>
        /// リストの情報に反映する
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        protected override bool _Restore(int index)
        {
            // Pushes a clone of one entry's data into the six watermark controls, each through the
            // RestoreModel overload that matches the model's type. An index past the end falls
            // back to 0, so at least one entry must be present. Returns false, with no control
            // changed, when any of the six models is unusable.
            bool ret = false;
            // 反映する
            UserControlModels ucm = UserControlModels.Instance;
            if (UserControlModelsManager.IsAllUsable(
                ucm.WatermarkFirstPageOnly,
                ucm.WatermarkPresetName,
                ucm.PreviewAngle,
                ucm.PreviewSize,
                ucm.PreviewX,
                ucm.PreviewY))
            {
                // 取り出しモードを補正しておく
                if (index >= _FavoritesList.Count)
                {
                    index = 0;
                }
                // 取り出し始める
                WatermarkFavoriteData watermarkFavoriteData = _FavoritesList[index].Item2.Clone();
                // プリセット名
                string presetName = watermarkFavoriteData.Label;
                if (index == 0)
                {
                    // The preset slot restores an empty preset name instead of its stored label.
                    presetName = string.Empty;
                }
                // 反映する
                {
                    RestoreModel(ucm.WatermarkFirstPageOnly, watermarkFavoriteData.FirstPageOnly);
                    RestoreModel(ucm.WatermarkPresetName, presetName);
                    RestoreModel(ucm.PreviewAngle, watermarkFavoriteData.Angle);
                    RestoreModel(ucm.PreviewSize, watermarkFavoriteData.Size);
                    RestoreModel(ucm.PreviewX, watermarkFavoriteData.PositionX);
                    RestoreModel(ucm.PreviewY, watermarkFavoriteData.PositionY);
                }
                ret = true;
            }
            return ret;
        }
        /// <summary>
        /// 取得タイトルを [out] で返す
        /// </summary>
        /// <returns></returns>
        protected override bool _GetTitle(ref string title)
        {
            // Reads the title from the add-setting name text box. Returns true only for non-blank
            // text, but a usable model always copies its text into title, so a false result can
            // still leave title holding blank text.
            bool ret = false;
            ShTextBoxModel shTextBoxModel = UserControlModels.Instance.WatermarkAddSettingName;
            if (UserControlModelsManager.IsAllUsable(shTextBoxModel))
            {
                title = shTextBoxModel.Text;
                if (!string.IsNullOrWhiteSpace(title))
                {
                    ret = true;
                }
            }
            return ret;
        }
        protected override void _GetSelectedItemSource(ref ShComboBoxModel shComboBoxModel)
        {
            // Supplies the watermark favorites combo box that the base class reads the selected
            // item from.
            shComboBoxModel = UserControlModels.Instance.WatermarkFavorite;
        }
        protected override bool _ConvertItemSources(ref List<ItemSource> itemSources)
        {
            // Builds one combo box item per list entry, in list order: Id is the title key for
            // that position, Label is the title, and Index is the position. It always returns
            // true; an empty list gives an empty item list.
            itemSources = new List<ItemSource>();
            int index = 0;
            foreach (Tuple<string, WatermarkFavoriteData> value in _FavoritesList)
            {
                string title = value.Item1;             // タイトルを取得する
                ItemSource itemSource = new ItemSource();
                itemSource.Id = SchemaName.PropertyBagSNExt.CreateSchemaName(
                    SchemaName.PropertyBagSN.WATERMARK_DATA_TITLE, index);
                itemSource.Label = title;
                itemSource.Index = index;
                itemSources.Add(itemSource);
                index++;
            }
            return true;
        }
        /// <summary>
        /// 最大数と表示するためのメッセージを作る
        /// </summary>
        protected override void _ShowMessageMaxCount(out string messageBoxTitle, out string messageBoxMessage)
        {
            // Fills the title and text for the dialog shown when the list is full.
            ResourcesManager resourcesManager = ResourcesManager.Instance;
            messageBoxTitle = resourcesManager.GetString(ResourcesEnum.WATERMARK_TOO_MANY_REGISTERE_DIALOG_TITLE);
            messageBoxMessage = resourcesManager.GetString(ResourcesEnum.WATERMARK_TOO_MANY_REGISTERE_DIALOG_MESSAGE);
        }
        /// <summary>
        /// Overlapの表示するためのメッセージを作る
        /// </summary>
        /// <param name="messageBoxTitle"></param>
        /// <param name="messageBoxMessage"></param>
        protected override void _ShowMessageOverlap(out string messageBoxTitle, out string messageBoxMessage)
        {
            // Fills the title and text for the dialog shown when a title is already registered.
            ResourcesManager resourcesManager = ResourcesManager.Instance;
            messageBoxTitle = resourcesManager.GetString(ResourcesEnum.WATERMARK_ALREADY_REGISTERED_DIALOG_TITLE);
            messageBoxMessage = resourcesManager.GetString(ResourcesEnum.WATERMARK_ALREADY_REGISTERED_DIALOG_MESSAGE);
        }
        /// <summary>
        /// Deleteの表示するためのメッセージを作る
        /// </summary>
        /// <param name="messageBoxTitle"></param>
        /// <param name="messageBoxMessage"></param>
        protected override void _ShowMessageDelete(out string messageBoxTitle, out string messageBoxMessage)
        {
            ResourcesManager resourcesManager = ResourcesManager.Instance;
            // The message is the selected item's label; with no selection, both the title and the
            // message come back empty.
            messageBoxTitle = resourcesManager.GetString(ResourcesEnum.WATERMARK_DELETE_DIALOG_TITLE);
            ItemSource itemSource = null;
            if (!GetSelectedItemSource(out itemSource))
            {
                messageBoxTitle = string.Empty;
            }
            messageBoxMessage = itemSource == null ? string.Empty : itemSource.Label;
        }
        /// <summary>
        /// MessageBoxのTypeに従ってMessageBoxを作る
        /// </summary>
        /// <param name="messageBoxTitle"></param>
        /// <param name="messageBoxMessage"></param>
        /// <param name="title">入力テキストボックスの文字列</param>
        /// <param name="messageBoxType"></param>
        protected override void _ShowMessageUnsaved(
            out string messageBoxTitle,
            out string messageBoxMessage,
            MessageBoxType messageBoxType,
            string title = "")
        {
            // Both strings stay empty for any message box type other than the two handled below.
            messageBoxTitle = string.Empty;
            messageBoxMessage = string.Empty;
            ResourcesManager resourcesManager = ResourcesManager.Instance;
            switch (messageBoxType)
            {
                case MessageBoxType.YES_NO:
                    messageBoxTitle = resourcesManager.GetString(ResourcesEnum.WATERMARK_TO_ENANABLE_DIALOG_TITLE);
                    messageBoxMessage = resourcesManager.GetString(ResourcesEnum.WATERMARK_TO_ENANABLE_DIALOG_MESSAGE);
                    break;
                case MessageBoxType.YES_NO_CANCEL:
                    messageBoxTitle = resourcesManager.GetString(ResourcesEnum.WATERMARK_UNSAVED_REGISTERD_DIALOG_TITLE);
                    messageBoxMessage = resourcesManager.GetString(ResourcesEnum.WATERMARK_UNSAVED_REGISTERD_DIALOG_MESSAGE);
                    // Inserts the entered title into the unsaved-changes message through the
                    // Format extension, which returns the result through its out argument.
                    messageBoxMessage.Format(out messageBoxMessage, title);
                    break;
            }
        }
        /// <summary>
        /// These public overrides and the ones below only forward to FavoriteManagerBase and add no
        /// behavior here.
        /// </summary>
        public override bool IsExist(ref int count)
        {
            return base.IsExist(ref count);
        }
        public override bool IsSaved()
        {
            return base.IsSaved();
        }
        public override bool IsAddEnable(ref int count)
        {
            return base.IsAddEnable(ref count);
        }
        public override bool IsAddEnable(string title, out int index)
        {
            return base.IsAddEnable(title, out index);
        }
        public override bool Compare()
        {
            return base.Compare();
        }
        /// <summary>
        /// AddPresets calls this method, so presets go through the same base path as any other add.
        /// </summary>
        public override bool Add(ref int count, string title = "", object value = null)
        {
            return base.Add(ref count, title, value);
        }
        public override bool Delete(int index)
        {
            return base.Delete(index);
        }
        public override bool Update(int index)
        {
            return base.Update(index);
        }
        public override bool Read(int count)
        {
            return base.Read(count);
        }
        public override bool Restore(int index)
        {
            return base.Restore(index);
        }
        public override bool GetTitle(ref string title)
        {
            return base.GetTitle(ref title);
        }
        public override bool GetSelectedItemSource(out ItemSource itemSource)
        {
            return base.GetSelectedItemSource(out itemSource);
        }
        public override List<ItemSource> ConvertItemSources()
        {
            return base.ConvertItemSources();
        }
        /// <summary>
        /// 最大数のメッセージを表示する
        /// </summary>
        public override void ShowMessageMaxCount()
        {
            base.ShowMessageMaxCount();
        }
        /// <summary>
        /// Overlapのメッセージを表示する
        /// </summary>
        public override async Task<bool> ShowMessageOverlap()
        {
            return await base.ShowMessageOverlap();
        }
        /// <summary>
        /// Deleteのメッセージを表示する
        /// </summary>
        public override async Task<bool> ShowMessageDelete()
        {
            return await base.ShowMessageDelete();
        }
        /// <summary>
        /// MessageBoxのTypeに従ってMessageBoxを表示する
        /// </summary>
        /// <param name="messageBoxType"></param>
        /// <param name="title"></param>
        public override async Task<MessageBoxResultEnum> ShowMessageUnsaved(MessageBoxType messageBoxType, string title = "")
        {
            return await base.ShowMessageUnsaved(messageBoxType, title);
        }
        #endregion

        #region プライベート-メソッド
        /// <summary>
        /// プロパティバッグを更新する
        /// </summary>
        /// <returns></returns>
        private bool UpdatePropertyBag()
        {
            // Rewrites the count entry and every slot from 0 to the list size minus one from the
            // current list order. Delete and Update call it after changing the list, so slot
            // numbers always follow list positions. Returns false when the property bag write
            // fails or an exception is thrown; both cases are logged.
            bool ret = false;
            try
            {
                // カウント
                int index = 0;
                // プロパティーバッグに渡すもの
                Dictionary<string, string> list = new Dictionary<string, string>();
                {
                    // 数を作る
                    list.Add(
                        SchemaName.PropertyBagSNExt.GetString(SchemaName.PropertyBagSN.WATERMARK_COUNT),
                        _FavoritesList.Count.ToString());
                    // プロパティーバックに反映するためのデータを作る
                    foreach (Tuple<string, WatermarkFavoriteData> item in _FavoritesList)
                    {
                        // タイトルを作る
                        list.Add(
                            SchemaName.PropertyBagSNExt.CreateSchemaName(
                                SchemaName.PropertyBagSN.WATERMARK_DATA_TITLE, index),
                            item.Item1);
                        // データを作る
                        list.Add(
                            SchemaName.PropertyBagSNExt.CreateSchemaName(
                                SchemaName.PropertyBagSN.WATERMARK_DATA, index),
                            item.Item2.OriginalString);
                        // 次
                        index++;
                    }
                    // プロパティーバッグに反映する
                    if (!PropertyBagManagerUser.Instance.SetString(list))
                    {
                        LogManager.Log(LogMessage.MSG142);
                        goto END;
                    }
                    // OK
                    ret = true;
                }
            }
            catch (Exception exception)
            {
                LogManager.Log(exception);
            }
        END:
            return ret;
        }
        /// <summary>
        /// データから必要なデータを作る
        /// </summary>
        /// <param name="value">データ</param>
        /// <returns></returns>
        private bool IsEnabledArgs(string value)
        {
            // Returns whether the string parses as watermark data; the parsed object is not kept.
            bool ret = false;
            WatermarkFavoriteData favoriteData = new WatermarkFavoriteData();
            if (favoriteData.Set(value))
            {
                ret = true;
            }
            return ret;
        }
        /// <summary>
        /// UserControlModelsから必要なデータを作る
        /// </summary>
        /// <returns></returns>
        private WatermarkFavoriteData CreateWatermarkFavoriteData()
        {
            // Starts from a clone of the selected entry and overwrites first-page-only, angle,
            // size, X, Y and label with the values currently shown in the controls, then returns a
            // further clone. Returns null when any control is unusable, nothing is selected,
            // Update rejects the values, or an exception is thrown (for instance a selected index
            // beyond the list).
            WatermarkFavoriteData ret = null;
            try
            {
                UserControlModels ucm = UserControlModels.Instance;
                ShCheckBoxModel firstPageOnly = ucm.WatermarkFirstPageOnly;
                ShTextBoxModel label = ucm.WatermarkPresetName;
                ShScrollBarModel angle = ucm.PreviewAngle;
                ShScrollBarModel size = ucm.PreviewSize;
                ShScrollBarModel positionX = ucm.PreviewX;
                ShScrollBarModel positionY = ucm.PreviewY;
                if (UserControlModelsManager.IsAllUsable(
                    firstPageOnly,
                    label,
                    angle,
                    size,
                    positionX,
                    positionY))
                {
                    ItemSource selectedItemSource = null;
                    if (!GetSelectedItemSource(out selectedItemSource))
                    {
                        goto END;
                    }
                    int selectedIndex = selectedItemSource.Index;
                    // Cloning the selected entry keeps the stored list entry unchanged while the
                    // controls' values are written into the copy.
                    ret = _FavoritesList[selectedIndex].Item2.Clone();
                    IsCheckedEnum isCheckedEnum = firstPageOnly.CheckBox_IsChecked;
                    int angleValue = angle.Value;
                    int sizeValue = size.Value;
                    int positionXValue = positionX.Value;
                    int positionYValue = positionY.Value;
                    string labelText = label.Text;
                    if (!ret.Update(
                            isCheckedEnum.EnumToString(),
                            angleValue.ToString(),
                            sizeValue.ToString(),
                            positionXValue.ToString(),
                            positionYValue.ToString(),
                            labelText))
                    {
                        ret = null;
                    }
                }
            }
            catch (Exception exception)
            {
                LogManager.Log(exception);
                ret = null;
            }
        END:
            return ret == null ? null : ret.Clone();
        }
        /// <summary>
        /// Converts the value to the transparency enum and selects the combo box item with that
        /// enum's string. The model gets a clone of the found item and a separate clone of its
        /// option node.
        /// </summary>
        private void RestoreModel(ShComboBoxModel model, string value)
        {
            // 各シートを参照する
            SchemaName.PageWatermarkTransparencySN number =
                SchemaName.PageWatermarkTransparencySNExt.GetEnumFromInt(value);
            ItemSource itemSource = model.SearchItemSource(
                SchemaName.PageWatermarkTransparencySNExt.GetString(number));
            // 削除してから入れ直す
            model.SelectedItemSource = itemSource.Clone();
            model.SelectedItemSource.OptionNode = itemSource.OptionNode.Clone();
        }
        /// <summary>
        /// Sets the check box state and moves the ticket's selected option to a clone of the on or
        /// off option; any other state leaves the ticket option as it was.
        /// </summary>
        private void RestoreModel(ShCheckBoxModel model, string value)
        {
            IsCheckedEnum isCheckedEnum = IsCheckedEnumExt.GetEnum(value);
            model.CheckBox_IsChecked = isCheckedEnum;
            switch (isCheckedEnum)
            {
                case IsCheckedEnum.NON_CHECKED:
                    model.TicketsFeatureNode.SelectedOption = model.OffOption.Clone();
                    break;
                case IsCheckedEnum.CHECKED:
                    model.TicketsFeatureNode.SelectedOption = model.OnOption.Clone();
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Keeps the displayed text and the ticket's init value the same.
        /// </summary>
        private void RestoreModel(ShTextBoxModel model, string value)
        {
            model.Text = value;
            model.TicketsParameterInitNode.ParameterInitValue = value;
        }
        /// <summary>
        /// Stores the integer parse of the value for display and the unparsed string as the
        /// ticket's init value.
        /// </summary>
        private void RestoreModel(ShScrollBarModel model, string value)
        {
            model.Value = value.ToInteger();
            model.TicketsParameterInitNode.ParameterInitValue = value;
        }
        #endregion
    }
}
