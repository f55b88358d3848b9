/*
 * Models one print-feature combo box: it turns the capability node's options into a list of
 * ItemSource entries, tracks which entry is selected, which was selected before and which is the
 * default, and writes each new selection back into the ticket node's selected option. The base
 * class's SetModelBy overrides fill this state from three sources, in that order of dependency:
 * capabilities build the list, the ticket picks the selection from a list rebuilt from the
 * capabilities, and the property bag picks the default from the list as it currently stands. Each
 * lookup by schema name falls back to the entry at index 0, and the model is closed when even that
 * yields nothing. Clone, Restore and Copy move this state between instances; most item entries are
 * cloned, while a few references are shared.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Reflection;
using System.Windows.Media;
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Constants.SchemaName;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Managers.Base;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.Models.Controls.Elements;
using CalraTec.V4Driver.Common.Models.PrinterExtensionNode;

namespace CalraTec.V4Driver.Common.Models.Controls
{
    internal class ShComboBoxModel : FeatureUserControlModelBase, IRange
    {
        /// <summary>
        /// The finalizer calls Dispose, and this class's Dispose override returns at once, so
        /// finalization does no extra work here.
        /// </summary>
        ~ShComboBoxModel()
        {
            this.Dispose();
        }

        #region IsEnabled

        /// <summary>
        /// Setting IsEnabled stores the value in the base class, then pushes it into every list
        /// entry and re-selects the current entry through UpdateIsEnabled.
        /// </summary>
        public override IsEnabledEnum IsEnabled
        {
            get
            {
                return base.IsEnabled;
            }
            set
            {
                base.IsEnabled = value;

                this.UpdateIsEnabled(value);
            }
        }

        #endregion

        #region IRange

        public string RangeFormat
        {
            get
            {
                return this._RangeFormat;
            }
            set
            {
                this._RangeFormat = value;
            }
        }
        public VisibilityEnum RangeVisibility
        {
            get
            {
                return this._RangeVisibility;
            }
            set
            {
                this._RangeVisibility = value;
            }
        }

        #endregion

        #region unit

        private string _RangeFormat;
        /// <summary>
        /// The range text starts hidden until a caller sets RangeVisibility.
        /// </summary>
        private VisibilityEnum _RangeVisibility = VisibilityEnum.Collapsed;
        private UnitEnum _Unit;
        private UnitEnum _DefaultUnit;
        /// <summary>
        /// Holds unit and number pairs exactly as callers supply them; this class only passes the
        /// array along in Clone and Restore.
        /// </summary>
        protected Tuple<UnitEnum, int>[] _Units;
        public UnitEnum Unit
        {
            get
            {
                return this._Unit;
            }
            set
            {
                this._Unit = value;
            }
        }
        public UnitEnum DefaultUnit
        {
            get
            {
                return this._DefaultUnit;
            }
            set
            {
                this._DefaultUnit = value;
            }
        }

        public Tuple<UnitEnum, int>[] Units
        {
            get
            {
                return this._Units;
            }
            set
            {
                this._Units = value;
            }
        }

        /// <summary>
        /// Holds the entries the combo box shows, in display order. ResetIndex keeps each entry's
        /// Index equal to its position after a reorder or removal.
        /// </summary>
        protected ObservableCollection<ItemSource> _ComboBox_ItemsSource;
        public ObservableCollection<ItemSource> ComboBox_ItemsSource
        {
            get
            {
                return this._ComboBox_ItemsSource;
            }
            set
            {
                this._ComboBox_ItemsSource = value;
            }
        }

        #endregion

        #region SelectedItemSource

        protected ItemSource _SelectedItemSource;
        public ItemSource SelectedItemSource
        {
            get
            {
                return this._SelectedItemSource;
            }
            set
            {
                // The old selection is cloned into BeforeSelectedItemSource before it is replaced.
                // The first assignment, made while nothing is selected, leaves the previous value
                // untouched. Internal methods that write _SelectedItemSource directly skip this
                // bookkeeping.
                if (this._SelectedItemSource != null)
                {
                    this._BeforeSelectedItemSource = this._SelectedItemSource.Clone();
                }
                this._SelectedItemSource = value;
            }
        }
        
        #endregion

        #region BeforeSelectedItemSource

        protected ItemSource _BeforeSelectedItemSource;
        public ItemSource BeforeSelectedItemSource
        {
            get
            {
                return this._BeforeSelectedItemSource;
            }
            set
            {
                this._BeforeSelectedItemSource = value;
            }
        }
        
        #endregion

        #region DefaultItemSource

        protected ItemSource _DefaultItemSource;
        public ItemSource DefaultItemSource
        {
            get
            {
                return this._DefaultItemSource;
            }
            set
            {
                this._DefaultItemSource = value;
            }
        }
        
        #endregion

        #region ItemOrder

        private List<string> _ItemOrder;
        public List<string> ItemOrder
        {
            get
            {
                return this._ItemOrder;
            }
            set
            {
                this._ItemOrder = value;
            }
        }
        
        #endregion

        /// <summary>
        /// クローンを作る(DeepCopy)
        /// </summary>
        public ShComboBoxModel Clone()
        {
            // Clone builds a new instance and copies the base-class state first. Because the clone
            // has no items and no selection when its IsEnabled is set, UpdateIsEnabled does
            // nothing on it, and the copied items keep their own IsEnabled values.
            ShComboBoxModel ret = new ShComboBoxModel();

            FeatureUserControlModelBase featureModel = base.Clone();
            ret.DisplayName = featureModel.DisplayName;
            ret.SchemaName = featureModel.SchemaName;
            ret.Visibility = featureModel.Visibility;
            ret.IsEnabled = featureModel.IsEnabled;
            ret.CreateStatus = featureModel.CreateStatus;
            if (!Object.Equals(featureModel.CapabilitiesFeatureNode, null))
            {
                ret.CapabilitiesFeatureNode = featureModel.CapabilitiesFeatureNode.Clone();
            }
            if (!Object.Equals(featureModel.TicketsFeatureNode, null))
            {
                ret.TicketsFeatureNode = featureModel.TicketsFeatureNode.Clone();
            }
            if (!Object.Equals(featureModel.PropertyBagPropertyNode, null))
            {
                ret.PropertyBagPropertyNode = featureModel.PropertyBagPropertyNode.Clone();
            }

            ret.RangeFormat = this._RangeFormat;
            ret.RangeVisibility = this._RangeVisibility;
            ret.Unit = this._Unit;
            // The Units array is assigned by reference, so the clone and this instance share one
            // array.
            ret._Units = this._Units;

            if (!Object.Equals(this._ComboBox_ItemsSource, null))
            {
                ret.ComboBox_ItemsSource = new ObservableCollection<ItemSource>();
                foreach (ItemSource itemSource in this._ComboBox_ItemsSource)
                {
                    ret.ComboBox_ItemsSource.Add(itemSource.Clone());
                }
            }

            if (!Object.Equals(this._SelectedItemSource, null))
            {
                // This goes through the property setter on a fresh clone whose selection is still
                // null, so no previous value is produced here. The explicit copy of
                // BeforeSelectedItemSource below sets that value instead.
                ret.SelectedItemSource = this._SelectedItemSource.Clone();
            }

            if (!Object.Equals(this._DefaultItemSource, null))
            {
                ret.DefaultItemSource = this._DefaultItemSource.Clone();
            }
            if (!Object.Equals(this._BeforeSelectedItemSource, null))
            {
                ret.BeforeSelectedItemSource = this._BeforeSelectedItemSource.Clone();
            }
            if (!Object.Equals(this._ItemOrder, null))
            {
                ret.ItemOrder = new List<string>();
                // Schema names are strings, so copying the references gives the clone its own list
                // with the same entries.
                foreach (string itemOrder in this._ItemOrder)
                {
                    ret.ItemOrder.Add(itemOrder);
                }
            }
            return ret;
        }

        public override void Dispose()
        {
            return;
        }

        /// <summary>
        /// モデルを復元する
        /// </summary>
        public override void Restore<T>(T model)
        {
            // Restore writes this instance's state into the target, which must be a
            // ShComboBoxModel for the casts to yield a usable object.
            base.Restore<T>(model);
            (model as ShComboBoxModel).RangeFormat = this._RangeFormat;
            (model as ShComboBoxModel).RangeVisibility = this._RangeVisibility;
            (model as ShComboBoxModel).Unit = this._Unit;
            (model as ShComboBoxModel)._Units = this._Units;

            // The items are refilled only when both sides have a collection. The target keeps its
            // existing collection instance, which is cleared and then filled with clones of this
            // instance's entries.
            if (!Object.Equals(this._ComboBox_ItemsSource, null) && !Object.Equals((model as ShComboBoxModel).ComboBox_ItemsSource, null))
            {
                (model as ShComboBoxModel).ComboBox_ItemsSource.Clear();
                foreach (ItemSource itemSource in this._ComboBox_ItemsSource)
                {
                    (model as ShComboBoxModel).ComboBox_ItemsSource.Add(itemSource.Clone());
                }
            }

            // Setting the target's selection through the setter first moves the target's old
            // selection into its BeforeSelectedItemSource. That value stays in place when this
            // instance has no previous selection; otherwise the next block overwrites it.
            if (!Object.Equals(this._SelectedItemSource, null))
            {
                (model as ShComboBoxModel).SelectedItemSource = this._SelectedItemSource.Clone();
            }

            if (!Object.Equals(this._DefaultItemSource, null))
            {
                (model as ShComboBoxModel).DefaultItemSource = this._DefaultItemSource.Clone();
            }
            if (!Object.Equals(this._BeforeSelectedItemSource, null))
            {
                (model as ShComboBoxModel).BeforeSelectedItemSource = this._BeforeSelectedItemSource.Clone();
            }
        }

        /// <summary>
        /// デフォルトを設定する
        /// </summary>
        public override bool Default()
        {
            // The result is set to true and never changed, so Default returns true whether or not
            // the reset below runs.
            bool ret = true;

            // 基底クラスの処理を実行する
            if (!base.Default())
            {
                // デフォルト値を含むItemSourcesを作成する
                this.ResetItemSources();

                // _ComboBox_ItemsSourcesに登録されているItemSourcesを、_CapabilitiesFeatureNode.Optionsから新しく作りなおし、
                if (!Object.Equals(this._DefaultItemSource, null))
                {
                    // 選択肢を更新する
                    this._SelectedItemSource = this._DefaultItemSource;

                    // TicketsFeatureNodeの選択肢を更新する
                    if (!Object.Equals(this.TicketsFeatureNode, null))
                    {
                        // The ticket receives its own clone of the option node, so later edits to
                        // the ticket leave the list entry unchanged.
                        this._TicketsFeatureNode.SelectedOption = this._SelectedItemSource.OptionNode.Clone();
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// デフォルトであるかを判定する
        /// </summary>
        public override bool IsDefault()
        {
            bool ret = true;

            // 基底クラスの処理を実行し、選択状態がデフォルトのアイテムでない場合
            if (!base.IsDefault() && !Object.Equals(this._SelectedItemSource.Id, this._DefaultItemSource.Id))
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// マスタをコピーする
        /// </summary>
        public void Copy(ShComboBoxModel master)
        {
            // The master's ticket node and selection entries are cloned. The item collection is
            // taken by reference, so the master and this instance share a single list afterwards.
            this._Unit = master.Unit;
            if (!Object.Equals(master.SelectedItemSource, null))
            {
                this._SelectedItemSource = master.SelectedItemSource.Clone();
            }
            if (!Object.Equals(master.BeforeSelectedItemSource, null))
            {
                this._BeforeSelectedItemSource = master.BeforeSelectedItemSource.Clone();
            }
            if (!Object.Equals(master.TicketsFeatureNode, null))
            {
                this._TicketsFeatureNode = master.TicketsFeatureNode.Clone();
            }
            this._ComboBox_ItemsSource = master.ComboBox_ItemsSource;
        }

        /// <summary>
        /// スキーマ名を指定して、ItemSourceを返す
        /// </summary>
        public ItemSource SearchItemSource(string schemaName)
        {
            ItemSource ret = null;
            // A missing collection is logged as an error and gives null, just as a name with no
            // match does.
            if (Object.Equals(this.ComboBox_ItemsSource, null))
            {
                LogManager.Log(LogMessage.MSG021, 0);
                LogManager.Log("ComboBox_ItemsSource", "Null", LogEnum.ERROR, 1);
            }
            else
            {
                // Returns the first entry whose Id equals the given name. Callers treat null as
                // "not found" and then fall back to index 0.
                foreach (ItemSource itemSource in this._ComboBox_ItemsSource)
                    if (Object.Equals(itemSource.Id, schemaName))
                    {
                        ret = itemSource;
                        break;
                    }
            }
            return ret;
        }

        public ItemSource SearchItemSource(int index)
        {
            ItemSource ret = null;
            try
            {
                // An out-of-range index is logged and replaced by 0. For example, index 5 on a
                // three-entry list returns the entry at position 0.
                if (index < 0 || index >= this._ComboBox_ItemsSource.Count)
                {
                    LogManager.Log(LogMessage.MSG021, 0);
                    LogManager.Log("Index", index, LogEnum.TRACE, 1);
                    LogManager.Log(LogMessage.MSG179, 1);
                    index = 0;
                }
                // On an empty list, index 0 is still out of range and the indexer throws. On a
                // null list the access throws as well. Both exceptions are caught below, so the
                // method returns null instead of propagating them.
                ret = this._ComboBox_ItemsSource[index];
            }
            catch (Exception e)
            {
                LogManager.Log(e, LogEnum.ERROR, 0);
            }
            return ret;
        }

        /// <summary>
        /// 選択肢を作り直す
        /// </summary>
        public void ResetItemSources(ObservableCollection<ItemSource> itemSources = null)
        {
            // 引数がnullの場合は、_CapabilitiesFeatureNode.OptionsからItemSourceListに変換する
            if (Object.Equals(itemSources, null))
            {
                // With no argument, the entries are rebuilt from the capability options, so they
                // carry fresh indexes that count only the options that were kept.
                itemSources = ConvertOptionListToItemSourceList(this._CapabilitiesFeatureNode.Options);
            }

            // 選択肢を初期化する
            this._ComboBox_ItemsSource.Clear();

            // ItemOrderが設定されていない場合、
            if (this._ItemOrder == null)
            {
                foreach (ItemSource itemSource in itemSources)
                {
                    this._ComboBox_ItemsSource.Add(itemSource);
                }
            }
            // ItemOrderが設定されている場合、
            else
            {
                // ItemOrder decides both order and membership. Entries whose Id is not listed are
                // dropped, and names with no matching entry are skipped. For example, the order B,
                // A applied to A, B, C gives B, A.
                foreach (string itemOrder in this._ItemOrder)
                {
                    foreach (ItemSource itemSource in itemSources)
                    {
                        if (itemOrder.Equals(itemSource.Id))
                        {
                            this._ComboBox_ItemsSource.Add(itemSource);
                            // The break stops only the inner search. A name that appears twice in
                            // ItemOrder therefore adds the same entry object twice.
                            break;
                        }
                    }
                }

                // インデックスを振り直す
                this.ResetIndex();
            }
        }

        /// <summary>
        /// インデックスを振り直す
        /// </summary>
        public bool ResetIndex()
        {
            // Returns false, and renumbers nothing, when there is no collection.
            bool ret = false;
            if (!Object.Equals(null, this.ComboBox_ItemsSource))
            {
                int index = 0;
                foreach (ItemSource itemSource in this.ComboBox_ItemsSource)
                {
                    itemSource.Index = index++;
                }
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// 選択スキーマを設定する
        /// </summary>
        /// <returns>
        /// true ：設定に成功
        /// false：設定に失敗
        /// </returns>
        public bool SetSelectedItemSource(string schemaName)
        {
            bool ret = false;

            // 選択肢を検索する
            ItemSource itemSource = null;
            // A blank or whitespace name skips the lookup and goes straight to the index-0
            // fallback.
            if (!string.IsNullOrWhiteSpace(schemaName))
            {
                itemSource = this.SearchItemSource(schemaName);
            }

            // 見つからない場合は、0番目の選択肢を設定する
            if (Object.Equals(itemSource, null))
            {
                // The fallback means the method returns true whenever the list has at least one
                // entry, even if the requested name was never found.
                itemSource = this.SearchItemSource(0);
            }

            // 見つかった場合は、見つかった選択肢を設定する
            if (!Object.Equals(itemSource, null))
            {
                // 選択肢の状態を更新する
                this._SelectedItemSource = itemSource.Clone();
                // XPSオブジェクトを更新する
                if (!Object.Equals(itemSource.OptionNode, null))
                {
                    // The ticket node is dereferenced here without its own check, so it must
                    // already be set whenever the chosen entry has an option node.
                    this._TicketsFeatureNode.SelectedOption = itemSource.OptionNode.Clone();
                }
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// スキーマ名を取得する
        /// </summary>
        public string GetSchemaName(ShComboBoxModelPropertyEnum shComboBoxModelPropertyEnum)
        {
            // An unmatched enum value or an unset entry yields an empty string, never null.
            string ret = string.Empty;
            ItemSource itemSource = null;
            switch (shComboBoxModelPropertyEnum)
            {
                case ShComboBoxModelPropertyEnum.SELECTED:
                    itemSource = this._SelectedItemSource;
                    break;
                case ShComboBoxModelPropertyEnum.BEFORE_SELECTED:
                    itemSource = this._BeforeSelectedItemSource;
                    break;
                case ShComboBoxModelPropertyEnum.DEFAULT:
                    itemSource = this._DefaultItemSource;
                    break;
                default:
                    break;
            }

            if (itemSource != null)
            {
                ret = itemSource.Id;
            }

            return ret;
        }

        /// <summary>
        /// 選択状態のスキーマ名を取得する
        /// </summary>
        public string GetSelectedSchemaName()
        {
            return this.GetSchemaName(ShComboBoxModelPropertyEnum.SELECTED);
        }

        /// <summary>
        /// ComboBoxのデフォルトスキーマ名を取得する
        /// </summary>
        public string GetDefaultSchemaName()
        {
            return this.GetSchemaName(ShComboBoxModelPropertyEnum.DEFAULT);
        }

        /// <summary>
        /// 選択肢を削除する
        /// </summary>
        public bool RemoveItemSource(string schemaName)
        {
            bool ret = false;
            // Removes only the first entry whose Id matches. The remaining entries are then
            // renumbered, so removing position 1 of three leaves positions 0 and 1.
            ItemSource itemSource = this.SearchItemSource(schemaName);
            if (!Object.Equals(itemSource, null))
            {
                this._ComboBox_ItemsSource.Remove(itemSource);
                this.ResetIndex();
                ret = true;
            }
            return ret;
        }

        #region SetModelByXXX

        /// <summary>
        /// Capabilitiesによってモデルを作り直す処理
        /// </summary>
        protected override bool SetModelByCapabilities()
        {
            // Returns true only when the base step succeeds and the option list has been
            // converted. Every failure path calls CloseModel and returns false.
            bool ret = false;

            // 基底クラスの処理を実行する
            if (!base.SetModelByCapabilities())
            {
                this.CloseModel();
            }
            else
            {
                // 選択肢を作成する
                this._ComboBox_ItemsSource = this.ConvertOptionListToItemSourceList(this._CapabilitiesFeatureNode.Options);

                // 選択肢がnullの場合、CreateStatusをFAILにする
                if (Object.Equals(this._ComboBox_ItemsSource, null))
                {
                    this.CloseModel();
                }
                else
                {
                    ret = true;
                }
            }

            return ret;
        }

        /// <summary>
        /// Ticketsによってモデルを作り直す処理
        /// </summary>
        protected override bool SetModelByTickets()
        {
            bool ret = false;

            // 基底クラスの処理を実行する
            if (!base.SetModelByTickets())
            {
                this.CloseModel();
            }
            else if (Object.Equals(this._TicketsFeatureNode, null))
            {
                this.CloseModel();
            }
            else
            {
                // TicketsFeatureNodeから、初期選択状態を取得
                OptionNode optionNode = this._TicketsFeatureNode.SelectedOption;
                if (Object.Equals(optionNode, null))
                {
                    LogManager.Log(LogMessage.MSG021, 0);
                    LogManager.Log("TicketsFeatureNode.SelectedOption", "Null", LogEnum.WARN, 1);
                    this.CloseModel();
                }
                else
                {
                    string schemaName = this.GetSchemaName(optionNode);

                    // 選択肢を作成する
                    this.ResetItemSources();

                    // スキーマ名から初期選択肢を取得
                    ItemSource itemSource = this.SearchItemSource(schemaName);

                    if (Object.Equals(itemSource, null))
                    {
                        // 見つからない場合は、ItemSourceListの先頭の選択肢で初期化する
                        itemSource = this.SearchItemSource(0);
                    }

                    // ItemSourceを取得
                    this._SelectedItemSource = Object.Equals(itemSource, null) ? null : itemSource.Clone();

                    // _SelectedItemSourceがnullの場合、CreateStatusをFAILにする
                    if (Object.Equals(this._SelectedItemSource, null))
                    {
                        LogManager.Log(LogMessage.MSG082, 0);
                        this.CloseModel();
                    }
                    else
                    {
                        // CreateStatusを更新する
                        this._CreateStatus = CreateEnum.SUCCESS;

                        // Visibility
                        this._Visibility = VisibilityEnum.Visible;

                        // IsEnabled
                        this._IsEnabled = IsEnabledEnum.ACTIVE;

                        ret = true;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// PropertyBagによってモデルを作り直す処理
        /// </summary>
        protected override bool SetModelByPropertyBag()
        {
            bool ret = false;

            // 基底クラスの処理を実行する
            if (!base.SetModelByPropertyBag())
            {
                this.CloseModel();
            }
            else
            {
                // PropertyBagPropertyNodeから、デフォルト選択状態を取得
                string defaultSchemaName = this._PropertyBagPropertyNode.PropertyValue;

                // スキーマ名から初期選択肢を取得
                ItemSource itemSource = this.SearchItemSource(defaultSchemaName);

                // 見つからない場合
                if (Object.Equals(itemSource, null))
                {
                    // Indexに0を指定し初期選択を検索
                    itemSource = this.SearchItemSource(0);
                }

                // ItemSourceを取得
                this._DefaultItemSource = Object.Equals(itemSource, null) ? null : itemSource.Clone();

                // _DefaultItemSourceがnullの場合、
                if (Object.Equals(this._DefaultItemSource, null))
                {
                    LogManager.Log(LogMessage.MSG083, 0);
                    this.CloseModel();
                }
                else
                {
                    ret = true;
                }
            }

            return ret;
        }

        #endregion

        #region UpdateXXX

        /// <summary>
        /// IsEnabledを更新
        /// </summary>
        private void UpdateIsEnabled(IsEnabledEnum isEnabled)
        {
            // 選択Item
            if (!Object.Equals(this._ComboBox_ItemsSource, null))
            {
                foreach (ItemSource itemSource in this._ComboBox_ItemsSource)
                {
                    // Every entry receives the control-level enabled state, converted by
                    // ToIsEnabled.
                    itemSource.IsEnabled = IsEnabledEnumExt.ToIsEnabled(isEnabled);
                }
            }

            // 選択Item
            if (!Object.Equals(this._SelectedItemSource, null))
            {
                string schemaName = this._SelectedItemSource.Id;
                // Re-selecting by Id swaps the stored selection for a fresh clone of the updated
                // list entry, so it carries the new IsEnabled value. It also rewrites the ticket's
                // selected option. If the Id is no longer in the list, entry 0 is selected
                // instead.
                this.SetSelectedItemSource(schemaName);
            }
        }

        #endregion
        #region ConvertXXX

        /// <summary>
        /// OptionListをItemSourceListに変換する
        /// </summary>
        private ObservableCollection<ItemSource> ConvertOptionListToItemSourceList(List<OptionNode> options)
        {
            ObservableCollection<ItemSource> ret = new ObservableCollection<ItemSource>();
            // The index advances only for entries that are kept, so skipped options leave no gaps.
            // For example, the options X, a device-settings Y and Z give X index 0 and Z index 1.
            int index = 0;
            foreach (OptionNode option in options)
            {
                ItemSource itemSource = this.ConvertOptionToItemSource(option, index);
                if (Object.Equals(itemSource, null))
                {
                    LogManager.Log(LogMessage.MSG031, 1);
                    LogManager.Log("ItemSource", "Null", LogEnum.WARN, 1);
                }
                else
                {
                    ret.Add(itemSource);
                    index++;
                }
            }
            return ret;
        }

        /// <summary>
        /// OptionをItemSourceに変換する
        /// </summary>
        private ItemSource ConvertOptionToItemSource(OptionNode option, int index)
        {
            ItemSource ret = null;
            if (Object.Equals(option, null))
            {
                LogManager.Log(LogMessage.MSG021, 0);
                LogManager.Log("OptionNode", "Null", LogEnum.WARN, 1);
            }
            else
            {
                // Idをスキーマ名から取得する
                string id = this.GetSchemaName(option);
                LogManager.Log_TARGET(id, LogEnum.TARGET, 0);
                switch (option.Constrained)
                {
                    // Options constrained by device settings are logged and left out of the list,
                    // so this method returns null for them.
                    case ConstrainedEnum.DEVICE_SETTINGS:
                        // ドレイン(リストに追加しない)
                        LogManager.Log(LogMessage.MSG177, 1);
                        break;
                    case ConstrainedEnum.INIT:
                    case ConstrainedEnum.PRINT_TICKET_SETTINGS:
                    default:
                        // ItemSourceの作成
                        ret = new ItemSource();
                        // The entry stores its own clone of the option, which later becomes the
                        // ticket's selected option when the entry is chosen.
                        ret.OptionNode = option.Clone();
                        ret.Image_Visibility = VisibilityEnum.Collapsed;
                        ret.Id = id;
                        // The display label is the resource string found under the option's schema
                        // name.
                        ret.Label = ResourcesManager.Instance.GetString(id);
                        ret.Index = index;
                        ret.Image_Width = LayoutBaseExt.Int(ConfigurationLayout.Instance.ShComboBox.ImageWidth, 0);

                        // イメージのスキーマ
                        FeatureSN featureSN = FeatureSNExt.GetEnum(this._SchemaName);
                        ImageSource image = null;
                        if (ResourcesManagerImage.Instance.GetImageSource(featureSN, id, ref image))
                        {
                            ret.Image = image;
                            ret.Image_Visibility = VisibilityEnum.Visible;
                        }

                        // scoredProperties
                        foreach (ScoredPropertyNode scoredProperty in option.ScoredProperties)
                        {
                            /// (1)modelにプロパティがあるか
                            PropertyInfo propertyInfo =
                                ret.GetType().GetRuntimeProperty(scoredProperty.SchemaName);
                            if (Object.Equals(propertyInfo, null))
                            {
                                // "Model.SchemaNameに登録されていないスキーマを読み込みました"
                                LogManager.Log(LogMessage.MSG059, 0);
                                LogManager.Log("ScoredPropertyNode", scoredProperty.SchemaName, LogEnum.WARN, 1);
                                // 読み込まない
                            }
                            /// (2)値はnullでないか
                            else if (Object.Equals(scoredProperty.ScoredPropertyValue, null))
                            {
                                LogManager.Log("ScoredPropertyValue", "Null", LogEnum.WARN, 1);
                                // 読み込まない
                            }
                            /// (3)valueの型とプロパティが同じ型か→セットして次のループへ
                            else if (propertyInfo.PropertyType.Equals(scoredProperty.ScoredPropertyValue.GetType()))
                            {
                                // An exact type match is assigned directly; because these values
                                // are strings, this covers string-typed properties.
                                propertyInfo.SetValue(ret, scoredProperty.ScoredPropertyValue);
                                continue;
                            }
                            /// (4)int型なのにstringだったら変換してセット
                            else if (typeof(int).Equals(propertyInfo.PropertyType) &&
                                typeof(string).Equals(scoredProperty.ScoredPropertyValue.GetType()))
                            {
                                // A string value for an int property is parsed with int.Parse,
                                // which throws on non-numeric text; nothing in this method catches
                                // that.
                                propertyInfo.SetValue(ret, int.Parse(scoredProperty.ScoredPropertyValue));
                                continue;
                            }
                            else
                            // (5)型が一致しない
                            {
                                LogManager.Log(LogMessage.MSG060, 0);
                                LogManager.Log("プロパティの型：", propertyInfo.PropertyType.ToString(), LogEnum.WARN, 1);
                                LogManager.Log("Modelの型     ：", scoredProperty.ScoredPropertyValue.GetType().ToString(), LogEnum.WARN, 1);
                                // 読み込まない
                            }
                        }
                        break;
                }
            }
            return ret;
        }

        /// <summary>
        /// OptionNodeよりschemaNameを取得する
        /// </summary>
        private string GetSchemaName(OptionNode optionNode)
        {
            // The option's own schema name is preferred; a blank name falls back to the value of
            // the first scored property.
            string ret = optionNode.SchemaName;
            if (string.IsNullOrWhiteSpace(ret) && !Object.Equals(optionNode.ScoredProperties, null))
            {
                ret = optionNode.ScoredProperties[0].ScoredPropertyValue;
            }
            return ret;
        }

        #endregion
    }
}
