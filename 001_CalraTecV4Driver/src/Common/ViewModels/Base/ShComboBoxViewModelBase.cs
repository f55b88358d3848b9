/*
 * Drives a drop-down control bound to a ShComboBoxModel. Its sizes come from the ShComboBox layout
 * entry, and an optional range text is built from the selected media size. SetModel takes the
 * model's item collection itself, marks each item enabled or disabled from the model, and resets
 * the selected index. When an item is selected, it also sets that item's index and the range text,
 * then raises notifications. Selection changes, Defaults and Rollback all go through ChangedModel.
 * ChangedModel needs CheckCreateStatus to pass and the chosen item's Id to differ from the current
 * one. Only then does it store a clone of the item in the model, mirror the item's option into
 * TicketsFeatureNode when one is present, update the shared control models and raise a display
 * update. The drop-down open and close callbacks only log.
 */
using System;
using System.Collections.ObjectModel;

using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Extention;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.Models.Controls;
using CalraTec.V4Driver.Common.Models.Controls.Elements;
using SchemaName = CalraTec.V4Driver.Common.Constants.SchemaName;

namespace CalraTec.V4Driver.Common.ViewModels.Base
{
    /// <summary> ShComboBoxViewModelBase </summary>
    /// <remarks> ShComboBoxの抽象クラス </remarks>
    /// <typeparam name="T"></typeparam>
    internal class ShComboBoxViewModelBase<T> : ControlsViewModelBase<T>
    where T : ViewModelBase<T>, new()
    {
        #region Fields

        /// <summary>
        /// 設定レイアウト情報ShComboBoxクラス
        /// </summary>
        public ShComboBox _ShComboBox;

        /// <summary>
        /// ComboBox IsTappedプロパティ
        /// </summary>
        protected bool _IsTapped;

        /// <summary>
        /// TextBlock Rangeプロパティ
        /// </summary>
        protected string _Range;

        /// <summary>
        /// ComboBox ItemsSourceプロパティ
        /// </summary>
        protected ObservableCollection<ItemSource> _ComboBox_ItemsSource;

        /// <summary>
        /// ComboBox SelectedIndexプロパティ
        /// </summary>
        protected int _ComboBox_SelectedIndex;

        /// <summary>
        /// ShComboBoxModel
        /// </summary>
        protected ShComboBoxModel _ShComboBoxModel;

        #endregion  // Fields

        #region Constructor

        /// <summary>
        /// ラッパー
        /// </summary>
        public ShComboBoxViewModelBase()
        {
            //設定レイアウト情報からコンストラクタ呼び出し時に自動作成されているクラスを取得する
            this._ShComboBox = this._ConfigurationLayout.ShComboBox;

            // マージン
            this._Margin = this._ShComboBox.Margin.Int();

            // DisplayName高さ 
            _DisplayNameHeight = this._ShComboBox.DisplayNameHeight.Int();
        }

        #endregion  // Constructor

        #region Properties

        /// <summary>
        /// ComboBox IsTappedプロパティ
        /// </summary>
        public bool IsTapped
        {
            get { return this._IsTapped; }
            // A plain field with no change notification and no effect on the model.
            set { this._IsTapped = value; }
        }

        /// <summary>
        /// 幅プロパティ
        /// </summary>
        public override int Width
        {
            get { return this._ShComboBox.Width.Int(); }
        }

        /// <summary>
        /// 高さプロパティ
        /// </summary>
        public override int Height
        {
            get { return this._ShComboBox.Height.Int(); }
        }

        /// <summary>
        /// ComboBox MaxDropDownHeightプロパティ
        /// </summary>
        public int MaxDropDownHeight
        {
            // Read through _ConfigurationLayout on every access instead of through the cached
            // _ShComboBox field, and returned as is without the Int() conversion used for Width
            // and Height.
            get { return this._ConfigurationLayout.ShComboBox.MaxDropDownHeight; }
        }

        /// <summary>
        /// TextBlock Rangeプロパティ
        /// </summary>
        public string Range
        {
            get { return this._Range; }
        }

        /// <summary>
        /// ComboBox ItemsSourceプロパティ
        /// </summary>
        public ObservableCollection<ItemSource> ComboBox_ItemsSource
        {
            get { return this._ComboBox_ItemsSource; }
        }

        /// <summary>
        /// ComboBox SelectedIndexプロパティ
        /// </summary>
        public int ComboBox_SelectedIndex
        {
            get { return this._ComboBox_SelectedIndex; }
            // Writes only the field. SetModel goes through this setter to apply the selected
            // item's Index before notifications are sent.
            set { this._ComboBox_SelectedIndex = value; }
        }

        /// <summary>
        /// ShComboBoxModelクラス
        /// </summary>
        public virtual ShComboBoxModel ShComboBoxModel
        {
            get { return this._ShComboBoxModel; }
        }

        #endregion  // Properties

        #region Methods

        /// <summary>
        /// ユーザーコントロールのModel情報をViewModelのプロパティに更新する。
        /// </summary>
        /// <param name="model">Model情報</param>
        public void SetModel(ShComboBoxModel model)
        {
            LogManager.Log_START(LogMessage.MSG174, VIEW_MODEL_NAME);

            // Stays false on the early exit, so the end log shows that the model was not applied.
            bool result = false;

            // ShComboBoxModelクラス
            _ShComboBoxModel = model;

            // 継承元のモデルセットを走らせる
            if (!SetModel<ShComboBoxModel>(model))
            {
                // The base SetModel failed. _ShComboBoxModel already holds the new model, but the
                // items, index and range keep their previous values and no notification is sent.
                LogManager.Log(LogMessage.MSG175);

                goto End;
            }

            // ComboBox ItemsSourceプロパティ
            _ComboBox_ItemsSource = EditItemSources(model.ComboBox_ItemsSource);

            // ComboBox SelectedIndexプロパティ
            // 初期化 一時表示用。ItemsSource確定時にイベントハンドラが走るかもしれない
            _ComboBox_SelectedIndex = 0;

            // With no selected item, the index stays 0 and _Range keeps whatever value it had
            // before, because it is not cleared here.
            if (!ReferenceEquals(model.SelectedItemSource, null))
            {
                // 選択されているアイテムの検索
                ComboBox_SelectedIndex = model.SelectedItemSource.Index;

                // TextBlock Rangeプロパティ
                _Range = CreateRange(model);
            }

            // ※プロパティ変更通知の記述は必ず最後に記述して下さい
            SetPropertyChanged();

            // Set only after the items, index and range were applied and notifications sent.
            result = true;
            End:
            LogManager.Log_END(LogMessage.MSG174, result.ToString());
        }

        /// <summary>
        /// プロパティ変更通知
        /// </summary>
        protected override void SetPropertyChanged()
        {
            // 親クラスのプロパティ変更通知を呼び出す
            base.SetPropertyChanged();

            // TextBlock
            // -Range
            SendPropertyChanged(ViewModelPropertyName.RANGE);

            // ComboBox
            // -ComboBox_ItemsSource
            // -ComboBox_SelectedIndex
            // -ItemImage
            SendPropertyChanged(ViewModelPropertyName.COMBOBOX_ITEM_SOURCE,
                                           ViewModelPropertyName.COMBOBOX_SELECTED_INDEX,
                                           ViewModelPropertyName.COMBOBOX_IMAGE);
        }

        /// <summary>
        /// 色々な状況でデフォルト値に戻す場合に使う。
        /// </summary>
        /// <param name="callerEnum">呼び出し元</param>
        public override void Defaults(CallerEnum callerEnum)
        {
            // Ignores callerEnum and reselects the model's DefaultItemSource. If the default is
            // already selected, UpdateSelected sees the same Id and nothing is updated.
            ChangedModel(_ShComboBoxModel.DefaultItemSource);
        }

        /// <summary>
        /// 意図的に元に戻すと言うのは DefaultとRollback呼んで使う。
        /// </summary>
        public virtual void Rollback()
        {
            // 継承先で個別に記載して下さい
        }

        /// <summary>
        /// 意図的に元に戻すと言うのは DefaultとRollback呼んで使う。
        /// </summary>
        /// <param name="rollbackModel"></param>
        public void Rollback(ShComboBoxModel rollbackModel)
        {
            // Selects the SelectedItemSource taken from rollbackModel.Clone() through the same
            // path as a user selection. A rollback to the currently selected Id is therefore a
            // no-op.
            ChangedModel(rollbackModel.Clone().SelectedItemSource);
        }

        /// <summary>
        /// 更新したModel情報をUserControlModelsにセットする。
        /// </summary>
        /// <param name="parameter">設定されたデータのComboBoxのアイテム情報</param>
        private void ChangedModel(ItemSource parameter)
        {
            LogManager.Log_START(LogMessage.MSG047, VIEW_MODEL_NAME);

            bool result = false;

            // Unlike the failure below, this early exit writes no MSG175 entry, only the end log
            // with false.
            if (!CheckCreateStatus(_ShComboBoxModel))
            {
                goto End;
            }

            // UpdateSelected returns false when the Ids match, so reselecting the current item
            // ends here without touching the shared models.
            if (!UpdateSelected(parameter))
            {
                LogManager.Log(LogMessage.MSG175, 0);

                goto End;
            }

            // Logs the label of the newly chosen item, only after the model has been changed.
            LogManager.Log_TARGET(parameter.Label);

            // 情報の更新
            UpdateUserControlModels();

            CallDisplayUpdateEvent();

            result = true;
            End:
            LogManager.Log_END(LogMessage.MSG047, result.ToString());
        }

        /// <summary>
        /// 現在選択されているアイテムを更新する
        /// </summary>
        /// <param name="parameter">選択されたアイテム</param>
        /// <returns>結果が true の場合、行われた変更が成功したことを示す</returns>
        private bool UpdateSelected(ItemSource parameter)
        {
            // Compares the Ids with object.Equals, so two null Ids count as equal. Example:
            // current Id 3 and new Id 5 store a clone of the new item and return true, while
            // current Id 5 and new Id 5 return false without writing anything.
            bool result = false;

            // 選択されたデータではなかった時の処理　選択されたらdataは上書きされている
            if (!object.Equals(this._ShComboBoxModel.SelectedItemSource.Id, parameter.Id))
            {
                // ModelクラスのSelectedItemSourceに選択されたデータを入れる
                // 選択されたデータを指定データに入れる
                // 数字、文字　→　制御・機能情報
                _ShComboBoxModel.SelectedItemSource = parameter.Clone();

                // TicketsFeatureNode is optional. When it is null, only the model's
                // SelectedItemSource changes.
                if (!object.Equals(_ShComboBoxModel.TicketsFeatureNode, null))
                {
                    // 選択しているコンボボックスからTicketsFeatureNodeコントロールに保存する。
                    _ShComboBoxModel.TicketsFeatureNode.SelectedOption = parameter.OptionNode.Clone();
                }

                // True tells ChangedModel that the selection changed and the shared models need
                // updating.
                result = true;
            }

            return result;
        }

        /// <summary>
        /// ComboBoxの中身を編集する。
        /// </summary>
        /// <param name="itemSources"></param>
        /// <returns></returns>
        protected virtual ObservableCollection<ItemSource> EditItemSources(ObservableCollection<ItemSource> itemSources)
        {
            // Changes every item in place and returns the same collection, so the model and the
            // view share one collection. All items receive the same enabled state, taken from the
            // model's IsEnabled. Subclasses may override this method.
            foreach (var itemSource in itemSources)
            {
                itemSource.IsEnabled = _ShComboBoxModel.IsEnabled.ToIsEnabled();
            }

            return itemSources;
        }

        /// <summary>
        /// TextBlockの中身を作成する。
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        protected virtual string CreateRange(ShComboBoxModel model)
        {
            // Stays empty unless RangeVisibility is Visible and formatting succeeds.
            string result = string.Empty;

            switch (model.RangeVisibility)
            {
                // ******************************
                // Visible 表示する
                // ******************************
                case VisibilityEnum.Visible:
                    // 選択されたComboBoxのItemIdから用紙情報(media_sizes_default.json)のレコードを取得する。
                    var targetMediaSizeSN = SchemaName.MediaSizeSNExt.GetEnum(model.SelectedItemSource.Id);
                    // Looks up the media record for the selected item's Id. The record's unit is
                    // then written back into model.Unit, so this method changes the model as well
                    // as returning text.
                    var mediaSizeInfo = SchemaName.MediaSizeSNExt.GetMediaInfo(targetMediaSizeSN);
                    // レコードに表示する単位が設定されていないため、
                    // 選択されたComboBoxの単位を表示する単位として設定する。
                    model.Unit = mediaSizeInfo.Unit;
                    // 選択した単位の変換係数を取得する
                    var unitRatio = 0;
                    // Takes the ratio from the first tuple whose Item1 equals the chosen unit. If
                    // no tuple matches, unitRatio stays 0 and is passed on as is.
                    foreach (var unit in model.Units)
                    {
                        if (unit.Item1 == model.Unit)
                        {
                            unitRatio = unit.Item2;
                            break;
                        }
                    }

                    string width = string.Empty;
                    string height = string.Empty;
                    switch (targetMediaSizeSN)
                    {
                        // For SAOS, the non-Floor conversion is used when the shared OriginalSize
                        // selection is CUSTOM_MEDIA_SIZE, and the Floor variant is used otherwise.
                        case SchemaName.MediaSizeSN.SAOS:
                            // 縦倍長・横倍長なら原稿サイズから取ってくる。
                            if (SchemaName.MediaSizeSNExt.GetEnum(Models.Base.SingletonModelBase<Models.UserControlModels>.Instance.OriginalSize.SelectedItemSource.Id) == SchemaName.MediaSizeSN.CUSTOM_MEDIA_SIZE)
                            {
                                // 単位変換を行う。
                                width = mediaSizeInfo.Width.ToString().ConvertFromMicron(model.Unit, unitRatio);
                                height = mediaSizeInfo.Height.ToString().ConvertFromMicron(model.Unit, unitRatio);
                            }
                            else
                            {
                                // 単位変換を行う。
                                width = mediaSizeInfo.Width.ToString().ConvertFromMicronFloor(model.Unit, unitRatio);
                                height = mediaSizeInfo.Height.ToString().ConvertFromMicronFloor(model.Unit, unitRatio);
                            }
                            break;
                        // Custom sizes always use the non-Floor conversion.
                        case SchemaName.MediaSizeSN.CUSTOM_MEDIA_SIZE:
                            // 単位変換を行う。
                            width = mediaSizeInfo.Width.ToString().ConvertFromMicron(model.Unit, unitRatio);
                            height = mediaSizeInfo.Height.ToString().ConvertFromMicron(model.Unit, unitRatio);
                            break;
                        // Every other media size uses the Floor variant, as SAOS does when the
                        // original size is not custom.
                        default:
                            // 単位変換を行う。
                            width = mediaSizeInfo.Width.ToString().ConvertFromMicronFloor(model.Unit, unitRatio);
                            height = mediaSizeInfo.Height.ToString().ConvertFromMicronFloor(model.Unit, unitRatio);
                            break;
                    }

                    // A format that string.Format rejects, such as a null RangeFormat or a
                    // placeholder index above {2}, is caught and logged, and result stays empty.
                    try
                    {
                        // 定義したフォーマットで値を作成する "{0} x {1} ({2})" など。
                        result = string.Format(model.RangeFormat, width, height, model.Unit.GetNotation());
                    }
                    catch (Exception exception)
                    {
                        LogManager.Log(LogMessage.MSG087);
                        LogManager.Log(exception);
                    }
                    break;
                // Any visibility other than Visible yields an empty range.
                default:
                    // 非表示
                    break;
            }

            return result;
        }

        /// <summary>
        /// ComboBoxの選択が変わったときの処理
        /// </summary>
        /// <param name="parameter"></param>
        public virtual void OnSelectionChanged(ItemSource parameter)
        {
            LogManager.Log(LogMessage.MSG170, VIEW_MODEL_NAME);

            // Goes through ChangedModel, so picking the item that is already selected only logs
            // and changes nothing.
            ChangedModel(parameter);
        }

        /// <summary>
        /// DropDownClosedイベントの後のコールバック。
        /// </summary>
        /// <param name="parameter"></param>
        public virtual void OnDropDownClosed(ItemSource parameter)
        {
            // Only logs; the selection is not applied on close.
            LogManager.Log(LogMessage.MSG171, VIEW_MODEL_NAME);
        }

        /// <summary>
        /// DropDownOpenedイベントの後のコールバック。
        /// </summary>
        /// <param name="parameter"></param>
        public virtual void OnDropDownOpened(ItemSource parameter)
        {
            // Logs the same message as OnDropDownClosed and changes no state.
            LogManager.Log(LogMessage.MSG171, VIEW_MODEL_NAME);
        }
        #endregion  // Methods
    }
}
