/*
 * Keeps the saved favorites as (label, ticket XElement) pairs in memory and mirrors them into the
 * user property bag. Position 0 holds the factory-defaults entry that AddFactoryDefaults appends.
 * An untitled placeholder may also sit in the list; it is recognised by UNTITLED_LABEL together
 * with the same UNTITLED_XELEMENT reference, and it is never persisted. The public overrides
 * forward to FavoriteManagerBase, and the protected underscore overrides do the list work: they
 * build tickets from the current UI through GetTicketsXElement, parse and compare them through
 * TicketsManager, and write property-bag keys suffixed with the list position. IsIgnoreControl and
 * IsIgnoreDialog sort callers against two fixed lists.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;

using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers.Base;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.Models.Controls;
using CalraTec.V4Driver.Common.Models.PrinterExtensionNode;
using CalraTec.V4Driver.Common.Models.Controls.Elements;
using SchemaName = CalraTec.V4Driver.Common.Constants.SchemaName;

namespace CalraTec.V4Driver.Common.Managers
{
    // お気に入りマネージャクラス
    internal class FavoriteManager : FavoriteManagerBase<FavoriteManager>
    {
        /// <summary>
        /// Ordered list of (label, ticket) pairs. Position 0 is treated as the factory-defaults
        /// slot by the loops that start at 1, by _Restore and by UpdatePropertyBag. Stored
        /// favorites follow it, and the untitled placeholder, when present, is normally last
        /// because AddUntitled appends it.
        /// </summary>
        private List<System.Tuple<string, XElement>> _FavoritesList;
        /// <summary>
        /// 未設定XElement
        /// </summary>
        private XElement UNTITLED_XELEMENT;

        /// <summary>
        /// Upper bound used by _IsAddEnable. The capacity there is this value plus one, which
        /// leaves room for the factory-defaults slot alongside 31 other entries.
        /// </summary>
        private readonly int _MaxCount = 31;
        // 無題ラベル
        private string UNTITLED_LABEL = SchemaName.FavoriteSNExt.GetLabel(SchemaName.FavoriteSN.UNTITLED);

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FavoriteManager()
        {
            // メンバの初期化
            _FavoritesList = new List<System.Tuple<string, XElement>>();

        }

        /// <summary>
        /// 存在しているお気に入りの件数を取得する
        /// </summary>
        /// <param name="count">件数</param>
        /// <returns>判定結果</returns>
        public override bool IsExist(ref int count)
        {
            // Each public override in this block only forwards its arguments to
            // FavoriteManagerBase and returns its result unchanged; the class-specific behaviour
            // is in the underscore methods of the Overlaid Process region.
            return base.IsExist(ref count);
        }

        /// <summary>
        /// 追加可能なお気に入りの件数を確認する
        /// </summary>
        /// <param name="count">件数</param>
        /// <returns>判定結果</returns>
        public override bool IsAddEnable(ref int count)
        {
            return base.IsAddEnable(ref count);
        }

        /// <summary>
        /// 追加可能なお気に入りかを確認する
        /// </summary>
        /// <param name="title">お気に入り名</param>
        /// <param name="index">「無題」判定時のIndex</param>
        /// <returns>判定結果</returns>
        public override bool IsAddEnable(string title, out int index)
        {
            return base.IsAddEnable(title, out index);
        }

        /// <summary>
        /// 「お気に入り」検索
        /// </summary>
        /// <param name="valueObject">具体値Object</param>
        /// <param name="index">お気に入りIndex</param>
        /// <returns>追加可否</returns>
        public override bool Search(object valueObject, out int index)
        {
            return base.Search(valueObject, out index);
        }

        /// <summary>
        /// 「お気に入り」比較
        /// </summary>
        /// <returns>比較結果</returns>
        public override bool Compare()
        {
            return base.Compare();
        }

        /// <summary>
        /// 「お気に入り」追加 データ取得も可能
        /// </summary>
        /// <param name="count">件数</param>
        /// <param name="title">お気に入り名</param>
        /// <param name="value">具体値Object</param>
        /// <returns>実行結果</returns>
        public override bool Add(ref int count, string title = "", object value = null)
        {
            return base.Add(ref count, title, value);
        }

        /// <summary>
        /// 「お気に入り」削除
        /// </summary>
        /// <param name="index">Index</param>
        /// <returns>削除可否</returns>
        public override bool Delete(int index)
        {
            return base.Delete(index);
        }

        /// <summary>
        /// 「お気に入り」更新
        /// </summary>
        /// <param name="index">Index</param>
        /// <returns>追加可否</returns>
        public override bool Update(int index)
        {
            return base.Update(index);
        }

        /// <summary>
        /// 「お気に入り」読込
        /// </summary>
        /// <param name="count">件数</param>
        /// <returns>読込可否</returns>
        public override bool Read(int count)
        {
            return base.Read(count);
        }

        /// <summary>
        /// 「お気に入り」復元
        /// </summary>
        /// <param name="index">Index</param>
        /// <returns>復元可否</returns>
        public override bool Restore(int index)
        {
            return base.Restore(index);
        }

        /// <summary>
        /// 「お気に入り」タイトル取得
        /// </summary>
        /// <param name="title">お気に入り名</param>
        /// <returns>取得可否</returns>
        public override bool GetTitle(ref string title)
        {
            return base.GetTitle(ref title);
        }

        /// <summary>
        /// 「お気に入り項目」リスト取得
        /// </summary>
        /// <param name="itemSource">選択項目</param>
        /// <returns>取得可否</returns>
        public override bool GetSelectedItemSource(out ItemSource itemSource)
        {
            return base.GetSelectedItemSource(out itemSource);
        }

        /// <summary>
        /// 「お気に入り項目」リスト取得
        /// </summary>
        /// <returns>項目リスト</returns>
        public override List<ItemSource> ConvertItemSources()
        {
            return base.ConvertItemSources();
        }

        /// <summary>
        /// 上限数エラーダイアログ表示
        /// </summary>
        public override void ShowMessageMaxCount()
        {
            base.ShowMessageMaxCount();
        }

        /// <summary>
        /// 重複エラーダイアログ表示
        /// </summary>
        public override async Task<bool> ShowMessageOverlap()
        {
            return await base.ShowMessageOverlap();
        }

        // *********************************************
        #region Overlaid Process

        /// <summary>
        /// 存在しているお気に入りの件数を取得する
        /// </summary>
        /// <returns>判定結果</returns>
        protected override string _IsExist()
        {
            // Returns the property-bag key name under which UpdatePropertyBag stores the favorites
            // count, not the count itself. That key has no numeric suffix, unlike the count key
            // written by _Add.
            return SchemaName.PropertyBagSNExt.GetString(SchemaName.PropertyBagSN.FAVORITES_COUNT);
        }

        /// <summary>
        /// 追加可能なお気に入りの件数を確認する
        /// </summary>
        /// <param name="count">件数</param>
        /// <returns>判定結果</returns>
        protected override bool _IsAddEnable(ref int count)
        {
            bool result = false;

            // The test passes while the list holds at most 31 entries. For example, 31 entries
            // gives 31 < 32, so the result is true and count becomes 31; 32 entries fails, so the
            // result stays false and count keeps the caller's value.
            int capacity = _MaxCount + 1;
            if (_FavoritesList.Count < capacity)
            {
                // 登録済件数
                count = _FavoritesList.Count;
                // 判定結果
                result = true;
            }

            // 無題存在判定
            int index = 0;
            // The untitled placeholder is not a real favorite, so it is taken out of the reported
            // count. Example: the list [factory defaults, A, B, untitled] has 4 entries, so count
            // becomes 3, which is the list position the next added entry will get once the
            // placeholder is removed. The decrement happens whether or not the capacity test above
            // passed.
            if (IsExistUntitled(out index) == true)
            {
                // 無題分を減じた件数を返却する
                count = count - 1;
            }

            return (result);
        }

        /// <summary>
        /// 追加可能なお気に入りかを確認する
        /// </summary>
        /// <param name="title">お気に入り名</param>
        /// <param name="index">「無題」判定時のIndex</param>
        /// <returns>判定結果</returns>
        protected override bool _IsAddEnable(string title, out int index)
        {
            // 判定結果
            bool result = true;

            // 同名のお気に入りが存在するか（工場出荷時状態を除く）
            for (index = 1; index < _FavoritesList.Count; index++)
            {
                // Starting at 1 keeps the factory-defaults label out of the duplicate check. On
                // the first exact match, index is left at that position and the scan stops.
                System.Tuple<string, XElement> tmpItem = _FavoritesList[index];
                if (object.Equals(title, tmpItem.Item1) == true)
                {
                    result = false;
                    break;
                }
            }

            // 無題名の場合は未設定の無題以外と重複しているか確認する
            if ((result == false) && (UNTITLED_LABEL.Equals(title) == true))
            {
                // A clash with the untitled label alone is allowed. It is refused only when some
                // entry carries that label with a value other than UNTITLED_XELEMENT, which means
                // a favorite has actually been saved under the untitled name. The placeholder
                // itself does not block the title.
                result = true;
                for (index = 1; index < _FavoritesList.Count; index++)
                {
                    System.Tuple<string, XElement> tmpItem = _FavoritesList[index];
                    if ((UNTITLED_LABEL.Equals(tmpItem.Item1) == true)
                        && (object.Equals(UNTITLED_XELEMENT, tmpItem.Item2) == false))
                    {
                        result = false;
                        break;
                    }
                }
            }

            // When no clash is found, index ends at the list count, or at 1 if the list is empty.
            // A caller should therefore read index as a match position only when the result is
            // false.
            return (result);
        }

        /// <summary>
        /// 「お気に入り」検索
        /// </summary>
        /// <param name="valueObject">具体値Object</param>
        /// <param name="index">お気に入りIndex</param>
        /// <returns>実行結果</returns>
        protected override bool _Search(object valueObject, ref int index)
        {
            // ログ
            LogManager.Log_START(LogMessage.MSG153);

            // 判定結果
            bool result = false;

            // チケットデータを取得する
            TicketsManager ticketManager = SingletonManagerBase<TicketsManager>.Instance;
            XElement xElement = null;
            // The current UI state is turned into a ticket and parsed once. Each stored favorite
            // is then parsed and compared against it. If building or parsing the current ticket
            // fails, index keeps the caller's value and the result is false.
            if (GetTicketsXElement(ref xElement) == true)
            {
                PrintTicketsNode sourcePrintTicketsNode = null;
                if (ticketManager.Parse(xElement, out sourcePrintTicketsNode) == true)
                {
                    // お気に入りを比較する時に無視する項目情報一覧を取得
                    List<string> ignoreNameList = SchemaListEnum.IGNORE_XELEMENT.GetSchemaNames();
                    // The device-settings names are placed at the front of the general ignore
                    // names. Items named in this combined list do not count as differences when
                    // two tickets are compared.
                    ignoreNameList.InsertRange(0, SchemaListEnum.IGNORE_XELEMENT_DEVICE_SETTINGS.GetSchemaNames(true));

                    // index doubles as the loop position. Because it is advanced at the bottom of
                    // every pass, including the skipped factory-defaults pass, it matches the list
                    // position of the entry being examined.
                    index = 0;
                    XElement value = null;
                    foreach (System.Tuple<string, XElement> element in _FavoritesList)
                    {
                        // 工場出荷時状態以外であること
                        if (index != 0)
                        {
                            // ログに記録する
                            LogManager.Log_TARGET(element.Item1);

                            // 未設定ではないこと
                            value = element.Item2;
                            // Entries with a null ticket are skipped. Entries whose ticket fails
                            // to parse are also skipped, and both simply move on to the next
                            // position.
                            if (value != null)
                            {
                                LogManager.Log("\n" + value.ToString());

                                PrintTicketsNode targetPrintTicketsNode = null;
                                if ((ticketManager.Parse(value, out targetPrintTicketsNode) == true)
                                    && (sourcePrintTicketsNode.Compare(targetPrintTicketsNode, ignoreNameList) == true))
                                {
                                    // 一致したお気に入り名
                                    LogManager.Log("一致したお気に入り名", element.Item1, LogEnum.INFO, 1);
                                    // Breaking here skips the increment, so index is left on the
                                    // matching entry's list position.
                                    break;
                                }
                            }
                        }

                        index++;
                    }

                    // When no entry matched, the loop ran to the end and index equals the list
                    // count. Example: with 5 entries and a match at position 3, index is 3 and the
                    // result is true; with no match, index is 5 and the result is false.
                    if (index < _FavoritesList.Count)
                    {
                        result = true;
                    }
                }
            }

            // ログ
            LogManager.Log_END(LogMessage.MSG153, result.ToString());
            return (result);
        }

        /// <summary>
        /// 「お気に入り」比較
        /// </summary>
        /// <returns>比較結果</returns>
        protected override bool _Compare()
        {
            // 比較結果
            bool result = false;

            // When the UI models report their default state, the current settings count as
            // matching without any ticket being built or compared.
            if (SingletonModelBase<UserControlModels>.Instance.IsDefault() == true)
            {
                // default時は再度お気に入りを探す必要がない
                result = true;
                return (result);
            }

            // コントロールの状態からチケットデータのXElementを生成する
            TicketsManager ticketManager = SingletonManagerBase<TicketsManager>.Instance;
            XElement xElement = null;
            if (GetTicketsXElement(ref xElement) == true)
            {
                PrintTicketsNode sourcePrintTicketsNode = null;
                if (ticketManager.Parse(xElement, out sourcePrintTicketsNode) == true)
                {
                    // 選択中のお気に入りのシリアライズ化
                    ItemSource itemSource = null;
                    if (GetSelectedItemSource(out itemSource))
                    {
                        // ドキュメントを読み込む
                        var index = itemSource.Index;
                        // The selected combo item's Index is used directly as a list position.
                        // This relies on _ConvertItemSources having numbered items by their
                        // position in this same list.
                        XElement value = _FavoritesList[index].Item2;

                        PrintTicketsNode targetPrintTicketsNode = null;
                        if (ticketManager.Parse(value, out targetPrintTicketsNode))
                        {
                            // お気に入りを比較する時に無視する項目情報一覧を取得
                            List<string> ignoreNameList = SchemaListEnum.IGNORE_XELEMENT.GetSchemaNames();
                            ignoreNameList.InsertRange(0, SchemaListEnum.IGNORE_XELEMENT_DEVICE_SETTINGS.GetSchemaNames(true));

                            // Uses the same combined ignore list as _Search, so the two methods
                            // agree on what counts as a difference between the current settings
                            // and a stored favorite.
                            if (sourcePrintTicketsNode.Compare(targetPrintTicketsNode, ignoreNameList) == true)
                            {
                                result = true;
                            }
                        }
                    }
                }
            }

            return (result);
        }

        /// <summary>
        /// 「お気に入り」追加
        /// </summary>
        /// <param name="count">件数</param>
        /// <param name="title">お気に入り名</param>
        /// <param name="valueObjct">チケットXElement</param>
        /// <returns>実行結果</returns>
        protected override bool _Add(ref int count, string title = "", object valueObjct = null)
        {
            bool result = false;

            // Value
            XElement xElement = null;
            // A supplied value is cast with as, so any object that is not an XElement is stored as
            // null. On this path the title argument is used as given, even if it is empty.
            if (valueObjct != null)
            {
                xElement = valueObjct as XElement;
            }
            else
            {
                // Without a supplied value, the ticket is built from the current UI and the title
                // is read from the favorites-name box through GetTitle. A failure in either step
                // returns false before the list is touched.
                if (GetTicketsXElement(ref xElement) == false)
                {
                    return (result);
                }

                // Title
                if (GetTitle(ref title) == false)
                {
                    return (result);
                }
            }

            // 無題の存在状態
            int index = 0;
            // DeleteUntitled always returns true, so the branch is always taken, and any untitled
            // placeholder is removed before the new entry is appended.
            if ((IsExistUntitled(out index) == false)
                || (DeleteUntitled() == true))
            {
                // List
                System.Tuple<string, XElement> newItem = new System.Tuple<string, XElement>(title, xElement);
                // The entry is appended before the property-bag writes. If either write below
                // fails, the entry stays in the list and count is not incremented.
                _FavoritesList.Add(newItem);

                // PropertyBag
                PropertyBagManagerUser propertyBagManager = SingletonManagerBase<PropertyBagManagerUser>.Instance;
                Dictionary<string, string> favoritesCountAndKey = new Dictionary<string, string>();
                // All three keys take count as their suffix. Example: with [factory defaults, A,
                // B] and count 3, the new entry lands at list position 3 and is stored under the
                // FAVORITES_KEY and FAVORITES_VALUE names suffixed 3. This is the numbering
                // UpdatePropertyBag and _Read also use.
                favoritesCountAndKey.Add(SchemaName.PropertyBagSNExt.CreateSchemaName(SchemaName.PropertyBagSN.FAVORITES_COUNT, count), count.ToString());
                favoritesCountAndKey.Add(SchemaName.PropertyBagSNExt.CreateSchemaName(SchemaName.PropertyBagSN.FAVORITES_KEY, count), title);
                if (propertyBagManager.SetString(favoritesCountAndKey) == false)
                {
                    // エラー
                    LogManager.Log(LogMessage.MSG142, 1);
                    return (result);
                }
                Dictionary<string, XElement> favoritesValue = new Dictionary<string, XElement>();
                favoritesValue.Add(SchemaName.PropertyBagSNExt.CreateSchemaName(SchemaName.PropertyBagSN.FAVORITES_VALUE, count), xElement);
                // The ticket is written only after the string keys succeed. After both writes,
                // count is incremented so that the caller's next add uses the following suffix.
                if (propertyBagManager.SetXElement(favoritesValue) == false)
                {
                    // エラー
                    LogManager.Log(LogMessage.MSG142, 1);
                    return (result);
                }

                // 件数加算
                count = count + 1;

                result = true;
            }

            return (result);
        }

        /// <summary>
        /// 「お気に入り」削除
        /// </summary>
        /// <param name="index">Index</param>
        /// <returns>削除可否</returns>
        protected override bool _Delete(int index)
        {
            bool result = false;

            // RemoveAt throws when index is out of range, and nothing here catches it. After
            // removal, UpdatePropertyBag renumbers all stored entries from their new positions and
            // rewrites the count. Keys stored under suffixes above the new count are not cleared
            // here.
            _FavoritesList.RemoveAt(index);
            if (UpdatePropertyBag() == true)
            {
                result = true;
            }

            return (result);
        }

        /// <summary>
        /// 「お気に入り」更新
        /// </summary>
        /// <param name="index">Index</param>
        /// <returns>追加可否</returns>
        protected override bool _Update(int index)
        {
            bool result = false;

            XElement xElement = null;
            if (GetTicketsXElement(ref xElement) == true)
            {
                string title = string.Empty;
                if (GetTitle(ref title) == true)
                {
                    int ind = 0;
                    // DeleteUntitled always returns true, so the placeholder is always removed
                    // first. The index is then applied to the list without it.
                    if ((IsExistUntitled(out ind) == false)
                        || (DeleteUntitled() == true))
                    {
                        System.Tuple<string, XElement> newItem = new System.Tuple<string, XElement>(title, xElement);
                        // Removing and then inserting at the same index replaces the entry in
                        // place. The other positions stay unchanged, so the property-bag rewrite
                        // keeps their suffixes.
                        _FavoritesList.RemoveAt(index);
                        _FavoritesList.Insert(index, newItem);
                        if (UpdatePropertyBag() == true)
                        {
                            result = true;
                        }
                    }
                }
            }

            return (result);
        }

        /// <summary>
        /// 「お気に入り」読込
        /// </summary>
        /// <param name="count">件数</param>
        /// <returns>読込可否</returns>
        protected override bool _Read(int count)
        {
            bool result = false;

            PropertyBagManagerUser propertyBagManager = SingletonManagerBase<PropertyBagManagerUser>.Instance;

            // 名前一覧作成
            List<string> favoritesKeyList = new List<string>();
            List<string> favoritesValueTtList = new List<string>();
            // Stored suffixes are 1-based because position 0 is the factory-defaults slot, which
            // is never persisted. For count 3, this asks for suffixes 1, 2 and 3.
            for (int index = 0; index < count; index++)
            {
                favoritesKeyList.Add(SchemaName.PropertyBagSNExt.CreateSchemaName(SchemaName.PropertyBagSN.FAVORITES_KEY, index + 1));
                favoritesValueTtList.Add(SchemaName.PropertyBagSNExt.CreateSchemaName(SchemaName.PropertyBagSN.FAVORITES_VALUE, index + 1));
            }

            // PropertyBagから値を取得する
            Dictionary<string, string> gSValuePairs = new Dictionary<string, string>();
            Dictionary<string, XElement> gXEValuePairs = new Dictionary<string, XElement>();
            // Both lookups must succeed before anything is added. If either fails, the list is
            // left untouched and the result is false.
            if ((propertyBagManager.GetString(favoritesKeyList, out gSValuePairs) == true)
                && (propertyBagManager.GetXElement(favoritesValueTtList, out gXEValuePairs) == true))
            {
                for (int index = 0; index < count; index++)
                {
                    string keyName = SchemaName.PropertyBagSNExt.CreateSchemaName(SchemaName.PropertyBagSN.FAVORITES_KEY, index + 1);
                    string valueName = SchemaName.PropertyBagSNExt.CreateSchemaName(SchemaName.PropertyBagSN.FAVORITES_VALUE, index + 1);
                    // A suffix is loaded only when both its name and its ticket came back. A
                    // suffix missing either one is skipped silently, so later entries shift down
                    // one list position.
                    if ((gSValuePairs.ContainsKey(keyName) == true)
                        && (gXEValuePairs.ContainsKey(valueName) == true))
                    {
                        // お気に入り名取得
                        string title = gSValuePairs[keyName];
                        // XElement取得
                        XElement value = gXEValuePairs[valueName];
                        // お気に入りセット
                        System.Tuple<string, XElement> newItem = new System.Tuple<string, XElement>(title, value);
                        // New entries are appended after whatever the list already holds. Stored
                        // suffixes line up with list positions only when exactly one entry, such
                        // as the one AddFactoryDefaults adds, is already in the list.
                        _FavoritesList.Add(newItem);
                    }
                }
                // The result is true once both lookups succeed, even when no entry was added, for
                // example when count is 0.
                result = true;
            }

            return (result);
        }

        /// <summary>
        /// 「お気に入り」復元
        /// </summary>
        /// <param name="index">Index</param>
        /// <returns>読込可否</returns>
        protected override bool _Restore(int index)
        {
            // 読込結果
            bool result = false;

            // 工場出荷時判定
            SchemaName.FavoriteSN schemaName = SchemaName.FavoriteSN.INIT;
            // Only position 0 selects the factory-defaults branch. Every other index stays at INIT
            // and falls through to the default branch, which reads the stored ticket.
            if (index == 0)
            {
                schemaName = SchemaName.FavoriteSN.FACTORY_DEFAULTS;
            }

            switch (schemaName)
            {
                case SchemaName.FavoriteSN.FACTORY_DEFAULTS:
                    // 設定値初期化
                    SingletonModelBase<UserControlModels>.Instance.SetDefaultValue();
                    result = true;
                    break;
                case SchemaName.FavoriteSN.UNTITLED:
                    // 無題
                    // 保存しているお気に入りデータでUI層を初期化していないので復元しません。
                    break;
                default:
                    // XElement
                    System.Tuple<string, XElement> tmpTuple = _FavoritesList[index];
                    // チケットデータを取得する
                    TicketsManager ticketManager = SingletonManagerBase<TicketsManager>.Instance;
                    PrintTicketsNode printTicketsNode = null;
                    // An index beyond the list throws here. If the stored ticket cannot be parsed,
                    // the method returns false and the UI is left unchanged.
                    if( ticketManager.Parse(tmpTuple.Item2, out printTicketsNode) == true )
                    {
                        // UI層の更新
                        UserControlModelsManager userControlModelsManager = SingletonManagerBase<UserControlModelsManager>.Instance;
                        userControlModelsManager.PrintTicketsNode = printTicketsNode;
                        // The parsed ticket is handed to UserControlModelsManager before it
                        // rebuilds the UI models from it. If that rebuild fails, Decopyprotect is
                        // not called and the result stays false.
                        if (userControlModelsManager.ReconvertByTickets(schemaName) == false)
                        {
                            LogManager.Log(LogMessage.MSG007);
                            break;
                        }
                        // 複合機側の情報をドライバに反映するためUI層を更新後呼び出す
                        CopyProtectManager.Decopyprotect();

                        result = true;
                    }
                    break;
            }

            return (result);
        }

        /// <summary>
        /// 「お気に入り」タイトル取得
        /// </summary>
        /// <param name="title">お気に入り名</param>
        /// <returns>取得可否</returns>
        protected override bool _GetTitle(ref string title)
        {
            bool result = false;

            UserControlModels userControlModels = SingletonModelBase<UserControlModels>.Instance;
            // The text is copied into title whenever the control is usable, even if it turns out
            // to be blank. In that case the caller's title is overwritten while the result stays
            // false.
            ShTextBoxModel favoritesName = userControlModels.FavoritesName;

            // UI層が初期化されているかチェック
            if (UserControlModelsManager.IsAllUsable(favoritesName) == true)
            {
                // 入力値
                title = favoritesName.Text;
                // 値チェック
                if (string.IsNullOrWhiteSpace(title) == false)
                {
                    // 入力値あり
                    result = true;
                }
            }

            return (result);
        }

        /// <summary>
        /// 「お気に入り項目」リスト取得
        /// </summary>
        /// <param name="shComboBoxModel">選択項目</param>
        protected override void _GetSelectedItemSource(ref ShComboBoxModel shComboBoxModel)
        {
            UserControlModels userControlModels = SingletonModelBase<UserControlModels>.Instance;
            // Supplies the favorites combo-box model from the shared UserControlModels instance.
            // What is read from it is left to the caller.
            shComboBoxModel = userControlModels.Favorite;
        }

        /// <summary>
        /// 「お気に入り項目」リスト取得
        /// </summary>
        /// <param name="itemSources">項目リスト</param>
        /// <returns>取得可否</returns>
        protected override bool _ConvertItemSources(ref List<ItemSource> itemSources)
        {
            // リストを作る
            itemSources = new List<ItemSource>();

            // リスト項目Index
            int listId = 0;
            // Builds one item per list entry, in list order. Each Id is the FAVORITES_KEY name
            // suffixed with the position, except for the untitled placeholder, which gets the
            // fixed untitled id instead.
            foreach (System.Tuple<string, XElement> tmpItem in _FavoritesList)
            {
                // 名称
                string name = tmpItem.Item1;

                // 値
                XElement value = tmpItem.Item2;

                // ListIdをKeyにPropertyBag内に参照するKey名を作成する
                // Index = ListID
                string indexStr = SchemaName.PropertyBagSNExt.CreateSchemaName(SchemaName.PropertyBagSN.FAVORITES_KEY, listId);

                // 無題判定
                if ((UNTITLED_LABEL.Equals(name) == true)
                    && object.Equals(UNTITLED_XELEMENT, value) == true)
                {
                    // 無題
                    indexStr = SchemaName.FavoriteSNExt.GetString(SchemaName.FavoriteSN.UNTITLED);
                }

                ItemSource itemSource = null;
                // CreateItemSource always returns true, so listId advances on every entry and each
                // item's Index equals its list position. _Compare depends on this when it indexes
                // the list.
                if (this.CreateItemSource(out itemSource, listId, indexStr, name) == true)
                {
                    itemSources.Add(itemSource);
                    listId++;
                }
            }

            return (true);
        }

        /// <summary>
        /// 上限数エラーダイアログ表示
        /// </summary>
        /// <param name="messageBoxTitle">ダイアログTITLE</param>
        /// <param name="messageBoxMessage">ダイアログMESSAGE</param>
        protected override void _ShowMessageMaxCount(out string messageBoxTitle, out string messageBoxMessage)
        {
            // Only fetches the localized title and message strings for the too-many-favorites
            // dialog.
            ResourcesManager resourcesManager = SingletonManagerBase<ResourcesManager>.Instance;
            messageBoxTitle = resourcesManager.GetString(ResourcesEnum.FAVORITES_TOO_MANY_REGISTERE_DIALOG_TITLE);
            messageBoxMessage = resourcesManager.GetString(ResourcesEnum.FAVORITES_TOO_MANY_REGISTERE_DIALOG_MESSAGE);
        }

        /// <summary>
        /// 重複エラーダイアログ表示
        /// </summary>
        /// <param name="messageBoxTitle">ダイアログTITLE</param>
        /// <param name="messageBoxMessage">ダイアログMESSAGE</param>
        protected override void _ShowMessageOverlap(out string messageBoxTitle, out string messageBoxMessage)
        {
            // Only fetches the localized title and message strings for the already-registered
            // dialog.
            ResourcesManager resourcesManager = SingletonManagerBase<ResourcesManager>.Instance;
            messageBoxTitle = resourcesManager.GetString(ResourcesEnum.FAVORITES_ALREADY_REGISTERED_DIALOG_TITLE);
            messageBoxMessage = resourcesManager.GetString(ResourcesEnum.FAVORITES_ALREADY_REGISTERED_DIALOG_MESSAGE);
        }

        #endregion

        // *********************************************
        #region PublicMethod and PrivateMethod

        // ********************
        /// <summary>
        /// 無題存在判定
        /// </summary>
        /// <param name="index">リスト項目Index</param>
        /// <returns>判定結果</returns>
        public bool IsExistUntitled(out int index)
        {
            bool result = false;

            index = 0;
            // Returns the position of the first entry that is the untitled placeholder. When there
            // is none, index ends at the list count. Example: with 4 entries and no placeholder,
            // the result is false and index is 4.
            foreach (System.Tuple<string, XElement> tmpItem in _FavoritesList)
            {
                // 名称
                string name = tmpItem.Item1;

                // 値
                XElement value = tmpItem.Item2;

                // Both parts must hold. A favorite actually saved under the untitled label carries
                // its own ticket, not the UNTITLED_XELEMENT reference, so it is not mistaken for
                // the placeholder.
                if ((UNTITLED_LABEL.Equals(name) == true)
                    && object.Equals(UNTITLED_XELEMENT, value) == true)
                {
                    result = true;
                    break;
                }

                index++;
            }

            return (result);
        }

        // ********************
        /// <summary>
        /// 工場出荷時状態設定
        /// 工場出荷時状態をリストに追加する
        /// </summary>
        public bool AddFactoryDefaults()
        {
            // ログ
            LogManager.Log_START(LogMessage.MSG097);

            // 判定結果
            bool result = false;

            // The entry is appended, so it ends up at position 0 only if the list is empty at the
            // time. Call this before _Read or any add, because the rest of the class treats
            // position 0 as the factory-defaults slot.
            XElement value = UNTITLED_XELEMENT;
            System.Tuple<string, XElement> newItem = new System.Tuple<string, XElement>(SchemaName.FavoriteSNExt.GetLabel(SchemaName.FavoriteSN.FACTORY_DEFAULTS), value);
            _FavoritesList.Add(newItem);
            result = true;

            // ログ
            LogManager.Log_END(LogMessage.MSG097, result.ToString());

            return (result);
        }

        // ********************
        /// <summary>
        /// 無題設定
        /// お気に入りリストの末尾に無題を追加
        /// </summary>
        /// <param name="index">リスト項目Index</param>
        /// <returns>判定結果</returns>
        public bool AddUntitled(out int index)
        {
            // ログ
            LogManager.Log_START(LogMessage.MSG104);

            // 判定結果
            bool result = false;

            index = 0;
            try
            {
                System.Tuple<string, XElement> newItem = new System.Tuple<string, XElement>(UNTITLED_LABEL, UNTITLED_XELEMENT);
                _FavoritesList.Add(newItem);
                // The new placeholder is always the last entry, so its index is the count minus
                // one. Adding again puts a second placeholder after the first.
                index = _FavoritesList.Count - 1;
                result = true;
            }
            catch (System.Exception ex)
            {
                LogManager.Log(ex, LogEnum.ERROR);
            }

            // ログ
            LogManager.Log_END(LogMessage.MSG104, result.ToString());

            return (result);
        }

        // ********************
        /// <summary>
        /// 無題情報削除
        /// お気に入りリストから無題を削除
        /// </summary>
        /// <returns>判定結果</returns>
        public bool DeleteUntitled()
        {
            // ログ
            LogManager.Log_START(LogMessage.MSG122);

            // 判定結果
            bool result = false;

            try
            {
                // Tuple equality compares both items with object.Equals, so this removes the first
                // entry whose label equals UNTITLED_LABEL and whose value is UNTITLED_XELEMENT. If
                // no such entry exists, the list is unchanged.
                System.Tuple<string, XElement> deleteItem = new System.Tuple<string, XElement>(UNTITLED_LABEL, UNTITLED_XELEMENT);
                _FavoritesList.Remove(deleteItem);
            }
            catch (System.Exception ex)
            {
                LogManager.Log(ex, LogEnum.ERROR);
            }
            // Set outside the try, so the method reports success whether or not anything was
            // removed and even if an exception was logged. _Add and _Update rely on this to always
            // proceed.
            result = true;

            // ログ
            LogManager.Log_END(LogMessage.MSG122, result.ToString());

            return (result);
        }

        // ********************
        // お気に入りを無視するコントロール
        private static List<CallerEnum> IGNORE_CONTROLS = new List<CallerEnum>()
        {
            CallerEnum.AUTHENTICATION,      // 認証設定
            CallerEnum.PIN_CODE,            // PINコード
            CallerEnum.PASSWORD,            // パスワード
            CallerEnum.USER_NAME,           // ユーザー名称
            CallerEnum.USER_NUMBER,         // 部門番号
            CallerEnum.LOGIN_NAME,          // ログイン名
            CallerEnum.JOB_NAME,            // ジョブ名
            CallerEnum.PRINT_POSITION,      // 印刷位置
            CallerEnum.STAMP_SETTING,       // スタンプ/二重プリント
            CallerEnum.OTHER_SETTINGS,      // その他の設定
            CallerEnum.ABOUT,               // バーション情報
        };

        /// <summary>
        /// コントロール用判定
        /// </summary>
        /// <param name="callerEnum">Caller</param>
        /// <returns>判定結果</returns>
        public bool IsIgnoreControl(CallerEnum callerEnum)
        {
            // default : true
            bool result = true;

            // The result is inverted from the method name. A caller in IGNORE_CONTROLS yields
            // false, and every other caller yields true.
            if (IGNORE_CONTROLS.Contains(callerEnum) == true)
            {
                // false | 無視
                result = false;
            }

            return (result);
        }

        // お気に入りを無視するダイアログ
        private static List<CallerEnum> IGNORE_DIALOGS = new List<CallerEnum>()
        {
            CallerEnum.ZOOM_DIALOG,         // ズーム
            CallerEnum.CUSTOM_PAPER_DIALOG, // 用紙サイズ定型
            CallerEnum.PRINT_POSITION_DIALOG,// 印刷位置ダイアログ
            CallerEnum.WATERMARK_DIALOG,// 地紋設定ダイアログ
            CallerEnum.OTHER_SETTINGS_DIALOG,// その他の設定ダイアログ
            CallerEnum.FAVORITES_DIALOG,// お気に入りダイアログ
        };

        /// <summary>
        /// ダイアログ用判定
        /// </summary>
        /// <param name="callerEnum">Caller</param>
        /// <returns>判定結果</returns>
        public bool IsIgnoreDialog(CallerEnum callerEnum)
        {
            // 判定結果 | default : true
            bool result = true;

            // Same inverted rule as IsIgnoreControl. A caller in IGNORE_DIALOGS yields false, and
            // every other caller yields true.
            if (IGNORE_DIALOGS.Contains(callerEnum) == true)
            {
                // false | 無視
                result = false;
            }

            return (result);
        }

        // ********************
        /// <summary>
        /// チケットファイル取得
        /// UserControlModels状態からチケットデータを生成する
        /// </summary>
        /// <param name="xElement">取得チケット情報</param>
        /// <returns>処理結果</returns>
        public bool GetTicketsXElement(ref XElement xElement)
        {
            // The UI models are rearranged first so that the ticket is produced from their current
            // ordering. The stream is then formatted into xElement and disposed by the using
            // block. Exceptions are not caught here.
            bool result = false;

            // 整列
            SingletonManagerBase<UserControlModelsManager>.Instance.RearrangeUserControlModels();

            // チケットデータを取得する
            TicketsManager ticketManager = SingletonManagerBase<TicketsManager>.Instance;
            using (System.IO.Stream api_outputStream = ticketManager.GetReadSream())
            {
                if (ticketManager.Format(api_outputStream, out xElement) == false)
                {
                    // 取得失敗
                    return (result);
                }
            }

            result = true;

            return (result);
        }

        // ********************
        /// <summary>
        /// PropertyBagにお気に入り情報を反映させる
        /// 無題及び工場出荷時状態のお気に入り情報は反映対象外となる
        /// [Method]
        ///   お気に入り名（Key）
        ///   チケット情報（Value）
        /// </summary>
        /// <returns>処理結果</returns>
        private bool UpdatePropertyBag()
        {
            bool result = false;

            try
            {
                int listIndex = 0;
                Dictionary<string, string> favoritesKeyValuePairs = new Dictionary<string, string>();
                Dictionary<string, XElement> favoritesValueValuePairs = new Dictionary<string, XElement>();
                // Rebuilds every stored key from scratch, using each entry's current position as
                // its suffix, so positions stay consistent after deletes and updates.
                foreach (System.Tuple<string, XElement> tmpItem in _FavoritesList)
                {
                    // Position 0, the factory-defaults slot, is never written. Stored suffixes
                    // therefore start at 1, which matches what _Read asks for.
                    if (listIndex != 0)
                    {
                        // 名称
                        string name = tmpItem.Item1;

                        // 値
                        XElement value = tmpItem.Item2;

                        // An entry is skipped only if its label is untitled and its value is
                        // UNTITLED_XELEMENT. This matches the both-must-match test used
                        // elsewhere.
                        if ((UNTITLED_LABEL.Equals(name) == true)
                            && object.Equals(UNTITLED_XELEMENT, value) == true)
                        {
                            // 無題は反映対象外
                            continue;
                        }

                        // 名称を登録一覧に登録する
                        favoritesKeyValuePairs.Add(SchemaName.PropertyBagSNExt.CreateSchemaName(SchemaName.PropertyBagSN.FAVORITES_KEY, listIndex), name);
                        // 値を登録一覧に登録する
                        favoritesValueValuePairs.Add(SchemaName.PropertyBagSNExt.CreateSchemaName(SchemaName.PropertyBagSN.FAVORITES_VALUE, listIndex), tmpItem.Item2);
                    }

                    // The continue above skips this increment, so entries after a skipped
                    // placeholder take the next free suffix. Example: [factory defaults, A,
                    // untitled, B] stores A as 1 and B as 2, and the count is 2.
                    listIndex++;
                }

                // Favorites_count
                int count = favoritesKeyValuePairs.Count;
                // The count is taken before this entry is added, so it equals the number of stored
                // favorites. It goes under the unsuffixed name that _IsExist returns.
                favoritesKeyValuePairs.Add(SchemaName.PropertyBagSNExt.GetString(SchemaName.PropertyBagSN.FAVORITES_COUNT), count.ToString());// 件数登録

                // PropertyBagに登録する
                PropertyBagManagerUser propertyBagManager = SingletonManagerBase<PropertyBagManagerUser>.Instance;
                // Names and the count are written before the tickets. If the ticket write fails,
                // the names have already been updated.
                if (propertyBagManager.SetString(favoritesKeyValuePairs) == false)
                {
                    // エラー
                    LogManager.Log(LogMessage.MSG142, 1);
                    return (result);
                }
                if (propertyBagManager.SetXElement(favoritesValueValuePairs) == false)
                {
                    // エラー
                    LogManager.Log(LogMessage.MSG142, 1);
                    return (result);
                }

                // 判定結果
                result = true;
            }
            catch (System.Exception ex)
            {
                // Any exception during the rebuild or the writes is logged and turned into a false
                // result instead of propagating.
                LogManager.Log(ex, LogEnum.ERROR);
            }

            return (result);
        }

        // ********************
        /// <summary>
        /// ItemSourcesを生成する
        /// UserControlModels側（View）で使用するものをModel側で所持しているお気に入り情報から生成する
        /// </summary>
        /// <param name="itemSource">生成項目</param>
        /// <param name="index">リスト項目Index</param>
        /// <param name="id">See-Idデータ</param>
        /// <param name="label">表示ラベル</param>
        /// <returns>処理結果</returns>
        private bool CreateItemSource(out ItemSource itemSource, int index, string id, string label)
        {
            // When the id matches the factory-defaults id, the passed label is replaced with the
            // factory-defaults label. Any other id keeps the label from the list.
            if (object.Equals(id, SchemaName.FavoriteSNExt.GetString(SchemaName.FavoriteSN.FACTORY_DEFAULTS)) == true)
            {
                label = SchemaName.FavoriteSNExt.GetLabel(SchemaName.FavoriteSN.FACTORY_DEFAULTS);
            }

            // 項目生成
            itemSource = new ItemSource();
            // リスト情報
            itemSource.Index = index;
            itemSource.Id = id;
            itemSource.Label = label;

            // Always true, so callers such as _ConvertItemSources add every item and keep their
            // numbering dense.
            return (true);
        }

        #endregion
    }
}
