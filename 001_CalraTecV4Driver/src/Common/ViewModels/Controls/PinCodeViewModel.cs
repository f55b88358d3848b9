/*
 * View models for separate print-setting controls: PIN code, original size, staple, user name,
 * user number and several watermark controls. Each is paired with one slot of the shared
 * UserControlModels singleton, loading it through SetModel and storing its model back. The
 * original-size view model uses its own _IsSelectionChanged flag and the base _IsTapped flag to
 * set DialogManager's custom paper dialog permission, relying on the drop-down events arriving in
 * the order open, selection changed, closed. The watermark add view model also initialises and
 * refreshes the watermark add dialog view model.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Managers.Base;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.ViewModels.Base;
using SchemaName = CalraTec.V4Driver.Common.Constants.SchemaName;

namespace CalraTec.V4Driver.Common.ViewModels.Controls
{
    /// <summary>
    /// PINコードViewModel
    /// </summary>
    internal class PinCodeViewModel : ShPasswordBoxWithCheckBoxViewModelBase<PinCodeViewModel>
    {
        /// <summary>
        /// お気に入り作成名前なし式作成許可
        /// </summary>
        protected override AllowEnum FavoritesCreateUntitledAllowEnum => AllowEnum.DISALLOW;
        /// <summary>
        /// 表示更新
        /// </summary>
        /// <param name="callerEnum"></param>
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            // The password box and the check box come from two separate slots, PinCodeString and
            // PinCode, and UpdateUserControlModels writes them back in the same pairing.
            SetModel(UserControlModels.Instance.PinCodeString, UserControlModels.Instance.PinCode);
        }
        /// <summary>
        /// TModelの値をUserControlModelsに反映する
        /// </summary>
        protected override void UpdateUserControlModels()
        {
            UserControlModels.Instance.PinCodeString = ShTextBoxModel;
            UserControlModels.Instance.PinCode = ShCheckBoxModel;
        }
    }
    /// <summary>
    /// 原稿サイズViewModel
    /// </summary>
    internal class OriginalSizeViewModel : ShComboBoxViewModelBase<OriginalSizeViewModel>
    {
        /// <summary>
        /// 選択変更されているか
        /// </summary>
        private bool _IsSelectionChanged;

        /// <summary>
        /// 表示更新
        /// </summary>
        /// <param name="callerEnum"></param>
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            SetModel(UserControlModels.Instance.OriginalSize);
        }
        /// <summary>
        /// TModelの値をUserControlModelsに反映する
        /// </summary>
        protected override void UpdateUserControlModels()
        {
            UserControlModels.Instance.OriginalSize = ShComboBoxModel;
        }

        /// <summary>
        /// Itemが変更された時のイベント
        /// </summary>
        /// <param name="parameter"></param>
        public override void OnSelectionChanged(Models.Controls.Elements.ItemSource parameter)
        {
            // 変更したItemSourceから数値を取得
            var id = SchemaName.MediaSizeSNExt.GetEnum(parameter.Id);
            // カスタム用紙サイズか
            if (id == SchemaName.MediaSizeSN.CUSTOM_MEDIA_SIZE)
            {
                // ユーザー指定サイズダイアログ許可フラグを許可へ(クリック時のダイアログを表示を許可)
                DialogManager.OpenCustomPaperDialogAllow = AllowEnum.ALLOW;
            }
            // 選択変更フラグを有効にする
            _IsSelectionChanged = true;

            // Both flag updates happen before the base handler runs, so anything the base triggers
            // already sees them. Choosing the custom size grants dialog permission. Choosing any
            // other size leaves the permission unchanged here, and OnDropDownClosed settles it
            // later.
            base.OnSelectionChanged(parameter);
        }
        /// <summary>
        /// ドロップダウンが閉じた時のイベント
        /// </summary>
        /// <param name="parameter"></param>
        public override void OnDropDownClosed(Models.Controls.Elements.ItemSource parameter)
        {
            // Runs after the base handler and resolves the cases OnSelectionChanged leaves open.
            // If the selection changed, the permission set there stands. If it did not change and
            // nothing was tapped, the drop-down was dismissed, so permission is revoked. If it did
            // not change but an item was tapped, the same item was picked again: a non-custom item
            // revokes permission, while the custom size grants it, sets IsSameItemEvent and raises
            // the display-update event. The flag is cleared at the end in every case.
            base.OnDropDownClosed(parameter);
            // 選択変更されていないなら
            if (!_IsSelectionChanged)
            {
                // クリックされてないなら
                // (選択アイテムを何も変更せずドロップダウンをしめた)
                if (!_IsTapped)
                {
                    // ユーザー指定サイズダイアログ許可をダメに
                    DialogManager.OpenCustomPaperDialogAllow = AllowEnum.DISALLOW;
                }
                // クリックされたなら
                // (アイテムを変更せず再度クリックしドロップダウンしめた)
                else
                {
                    // 選択したアイテムソースから数値を取得
                    var id = SchemaName.MediaSizeSNExt.GetEnum(parameter.Id);
                    // カスタム用紙サイズではないなら
                    if (id != SchemaName.MediaSizeSN.CUSTOM_MEDIA_SIZE)
                    {
                        // ユーザー指定サイズダイアログ許可をダメに
                        // (カスタムサイズでないのに許可されたら不正なカスタムサイズができる可能性有)
                        DialogManager.OpenCustomPaperDialogAllow = AllowEnum.DISALLOW;
                    }
                    else
                    {
                        // ユーザー指定サイズダイアログを許可に
                        DialogManager.OpenCustomPaperDialogAllow = AllowEnum.ALLOW;
                        // 同じアイテムがクリックされたかを真に
                        DialogManager.IsSameItemEvent = true;
                        // ダイアログオープン
                        CallDisplayUpdateEvent(CallerEnum.NONE);
                    }
                }
            }
            // 選択変更フラグを無効に
            _IsSelectionChanged = false;
        }

        /// <summary>
        /// ドロップダウンが開いた時のイベント
        /// </summary>
        /// <param name="parameter"></param>
        public override void OnDropDownOpened(Models.Controls.Elements.ItemSource parameter)
        {
            // Clears IsSameItemEvent and the selection flag at the start of each drop-down
            // session. Because the selection-changed and closed events follow in that order, a
            // leftover true would make OnDropDownClosed skip its tap checks.
            base.OnDropDownOpened(parameter);
            // 同じアイテムがクリックされたかを偽に
            DialogManager.IsSameItemEvent = false;
            // 選択変更フラグを無効にし初期化
            // このイベントのあとはOnSelectionChanged, OnDropDownClosedイベントの順で呼び出されるため
            _IsSelectionChanged = false;
        }
    }

    /// <summary>
    /// Combo-box view model for the staple setting, bound to the Staple slot of the shared
    /// singleton, with only the load and store pair.
    /// </summary>
    internal class StapleViewModel : ShComboBoxViewModelBase<StapleViewModel>
    {
        /// <summary>
        /// 表示更新
        /// </summary>
        /// <param name="callerEnum"></param>
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            SetModel(UserControlModels.Instance.Staple);
        }
        /// <summary>
        /// TModelの値をUserControlModelsに反映する
        /// </summary>
        protected override void UpdateUserControlModels()
        {
            UserControlModels.Instance.Staple = ShComboBoxModel;
        }
    }
    /// <summary>
    /// ユーザー名ViewModel
    /// </summary>
    internal class UserNameViewModel : ShTextBoxWithCheckBoxViewModelBase<UserNameViewModel>
    {
        /// <summary>
        /// お気に入り作成名前なし式作成許可
        /// </summary>
        protected override AllowEnum FavoritesCreateUntitledAllowEnum => AllowEnum.DISALLOW;
        /// <summary>
        /// 表示更新
        /// </summary>
        /// <param name="callerEnum"></param>
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            // Follows the same pattern as the PIN code view model with a plain text box:
            // UserNameString feeds the text and UserName feeds the check box.
            // FavoritesCreateUntitledAllowEnum returns DISALLOW here too.
            SetModel(UserControlModels.Instance.UserNameString, UserControlModels.Instance.UserName);
        }
        /// <summary>
        /// TModelの値をUserControlModelsに反映する
        /// </summary>
        protected override void UpdateUserControlModels()
        {
            UserControlModels.Instance.UserNameString = ShTextBoxModel;
            UserControlModels.Instance.UserName = ShCheckBoxModel;
        }
    }

    /// <summary>
    /// 管理番号ViewModel
    /// </summary>
    internal class UserNumberViewModel : ShPasswordBoxViewModelBase<UserNumberViewModel>
    {
        /// <summary>
        /// お気に入り作成名前なし式作成許可
        /// </summary>
        protected override AllowEnum FavoritesCreateUntitledAllowEnum => AllowEnum.DISALLOW;
        /// <summary>
        /// 表示更新
        /// </summary>
        /// <param name="callerEnum"></param>
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            // A single password-box model in the UserNumber slot. Unlike the PIN code, there is no
            // check box, and UpdateUserControlModels stores ShTextBoxModel back to the same slot.
            SetModel(UserControlModels.Instance.UserNumber);
        }
        /// <summary>
        /// TModelの値をUserControlModelsに反映する
        /// </summary>
        protected override void UpdateUserControlModels()
        {
            UserControlModels.Instance.UserNumber = ShTextBoxModel;
        }
    }
    /// <summary>
    /// WatermarkAdd設定名入力ViewModel
    /// </summary>
    internal class WatermarkAddSettingNameViewModel : ShTextBoxViewModelBase<WatermarkAddSettingNameViewModel>
    {
        /// <summary>
        /// 表示更新
        /// </summary>
        /// <param name="callerEnum"></param>
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            SetModel(UserControlModels.Instance.WatermarkAddSettingName);
        }
        /// <summary>
        /// 初期値に戻すイベント
        /// </summary>
        public override void Defaults(CallerEnum callerEnum)
        {
            // Instead of calling the base reset, Defaults only stores the current text model into
            // the slot, so the entered setting name survives a reset. This class has no
            // UpdateUserControlModels override, so this is its only write-back.
            UserControlModels.Instance.WatermarkAddSettingName = ShTextBoxModel;
            // リセットしない
        }
    }
    /// <summary>
    /// WatermarkAddViewModel
    /// </summary>
    internal class WatermarkAddViewModel : ShButtonNoMarginViewModelBase<WatermarkAddViewModel>
    {
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="parentEvent"></param>
        /// <param name="displayUpdateEvent"></param>
        /// <param name="rootEvent"></param>
        public override void Init(DelegateEvent parentEvent, DelegateEvent displayUpdateEvent = null, DelegateEvent rootEvent = null)
        {
            // After the base initialisation, the watermark add dialog's singleton view model is
            // initialised with this view model's CalledParentEvent, so the dialog is set up
            // whenever this button is.
            base.Init(parentEvent, displayUpdateEvent, rootEvent);
            // ダイアログViewModelの初期化
            ViewModelBase<Dialogs.WatermarkAddDialogViewModel>.Instance.Init(CalledParentEvent);
        }
        /// <summary>
        /// 表示更新
        /// </summary>
        /// <param name="callerEnum"></param>
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            SetModel(UserControlModels.Instance.WatermarkAdd);
            
            // The dialog view model is refreshed with the same caller value right after the button
            // model, keeping the two in step on every display update.
            ViewModelBase<Dialogs.WatermarkAddDialogViewModel>.Instance.DisplayUpdate(callerEnum);
        }
        /// <summary>
        /// TModelの値をUserControlModelsに反映する
        /// </summary>
        protected override void UpdateUserControlModels()
        {
            UserControlModels.Instance.WatermarkAdd = _ShButtonNoMarginModel;
        }
        /// <summary>
        /// クリックイベント
        /// </summary>
        public override void OnClick()
        {
            // A click only logs MSG167 with this view model's name and raises the display-update
            // event with CallerEnum.NONE.
            LogManager.Log(LogMessage.MSG167, VIEW_MODEL_NAME);
            CallDisplayUpdateEvent(CallerEnum.NONE);
        }
    }
    /// <summary>
    /// WatermarkDeleteViewModel
    /// </summary>
    internal class WatermarkDeleteViewModel : ShButtonNoMarginViewModelBase<WatermarkDeleteViewModel>
    {
        /// <summary>
        /// 表示更新
        /// </summary>
        /// <param name="callerEnum"></param>
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            // The delete button model lives in the WatermarkDelete slot. Unlike the add button, no
            // dialog view model is initialised or refreshed alongside it.
            SetModel(UserControlModels.Instance.WatermarkDelete);
        }
        /// <summary>
        /// TModelの値をUserControlModelsに反映する
        /// </summary>
        protected override void UpdateUserControlModels()
        {
            UserControlModels.Instance.WatermarkDelete = _ShButtonNoMarginModel;
        }
        /// <summary>
        /// クリックイベント
        /// </summary>
        public override void OnClick()
        {
            // Same handler body as the add button: log MSG167, then raise the display-update event
            // with CallerEnum.NONE.
            LogManager.Log(LogMessage.MSG167, VIEW_MODEL_NAME);
            CallDisplayUpdateEvent(CallerEnum.NONE);
        }
    }
    /// <summary>
    /// 透かし1ページ目にのみ印刷するViewModel
    /// </summary>
    internal class WatermarkFirstPageOnlyViewModel : ShCheckBoxViewModelBase<WatermarkFirstPageOnlyViewModel>
    {
        /// <summary>
        /// 表示更新
        /// </summary>
        /// <param name="callerEnum"></param>
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            // Check-box view model whose state lives in the WatermarkFirstPageOnly slot, loaded
            // here and stored back from _ShCheckBoxModel.
            SetModel(UserControlModels.Instance.WatermarkFirstPageOnly);
        }
        /// <summary>
        /// TModelの値をUserControlModelsに反映する
        /// </summary>
        protected override void UpdateUserControlModels()
        {
            UserControlModels.Instance.WatermarkFirstPageOnly = _ShCheckBoxModel;
        }
    }

    /// <summary>
    /// WatermarkPresetNameViewModel
    /// </summary>
    internal class WatermarkPresetNameViewModel : ShTextBoxViewModelBase<WatermarkPresetNameViewModel>
    {
        /// <summary>
        /// 表示更新
        /// </summary>
        /// <param name="callerEnum"></param>
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            SetModel(UserControlModels.Instance.WatermarkPresetName);
        }
        /// <summary>
        /// TModelの値をUserControlModelsに反映する
        /// </summary>
        protected override void UpdateUserControlModels()
        {
            UserControlModels.Instance.WatermarkPresetName = _ShTextBoxModel;
        }
    }
    /// <summary>
    /// WatermarkPresetViewModel
    /// </summary>
    internal class WatermarkPresetViewModel : ShComboBoxViewModelBase<WatermarkPresetViewModel>
    {
        /// <summary>
        /// 表示更新
        /// </summary>
        /// <param name="callerEnum"></param>
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            // The preset combo box reads and writes the WatermarkFavorite slot, so both methods
            // here must keep using that name.
            SetModel(UserControlModels.Instance.WatermarkFavorite);
        }
        /// <summary>
        /// TModelの値をUserControlModelsに反映する
        /// </summary>
        protected override void UpdateUserControlModels()
        {
            UserControlModels.Instance.WatermarkFavorite = _ShComboBoxModel;
        }
    }
    /// <summary>
    /// WatermarkPrintingPatternViewModel
    /// </summary>
    internal class WatermarkPrintingPatternViewModel : ShComboBoxViewModelBase<WatermarkPrintingPatternViewModel>
    {
        /// <summary>
        /// 表示更新
        /// </summary>
        /// <param name="callerEnum"></param>
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            // Pattern combo box bound to WatermarkPrintingPattern. Like the other watermark view
            // models, it writes back the backing field _ShComboBoxModel directly.
            SetModel(UserControlModels.Instance.WatermarkPrintingPattern);
        }
        /// <summary>
        /// TModelの値をUserControlModelsに反映する
        /// </summary>
        protected override void UpdateUserControlModels()
        {
            UserControlModels.Instance.WatermarkPrintingPattern = _ShComboBoxModel;
        }
    }
}
