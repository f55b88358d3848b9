/*
 * Groups the six controls of the watermark preset section (favorite list, add and delete buttons,
 * preset name, printing pattern and first-page-only checkbox) under one area. Init binds each
 * control's singleton view model to its model from the shared UserControlModels. It also routes
 * every control's parent event back through this area. DisplayUpdate and Defaults pass the caller
 * enum on to the same six singletons in the same order. Init is where the children receive their
 * events and models; the other two methods only forward calls.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using CalraTec.V4Driver.Common.Managers.Base;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Controls;
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.ViewModels.Dialogs;
using CalraTec.V4Driver.Common.Models.Controls;

namespace CalraTec.V4Driver.Common.ViewModels.Areas
{
    /// <summary>
    /// ウォーターマーク設定保存エリアのViewModelです。
    /// </summary>
    internal class WatermarkPresetAreaViewModel : AreaViewModelBase<WatermarkPresetAreaViewModel>
    {
        #region パブリック関数

        /// <summary>
        /// 初期化処理です。
        /// </summary>
        /// <param name="parentEvent">呼び出し元コントローラーのイベント</param>
        /// <param name="displayUpdateEvent">呼び出し元表示更新イベント</param>
        /// <param name="rootEvent">呼び出し元ルートイベント</param>
        public override void Init(DelegateEvent parentEvent, DelegateEvent displayUpdateEvent = null, DelegateEvent rootEvent = null)
        {
            // The dialog singleton supplies the display-update and root events handed to the
            // children, so those calls go to the dialog's methods rather than to this area.
            WatermarkDialogViewModel watermarkDialogViewModel = WatermarkDialogViewModel.Instance;
            // Every model below comes from this one shared instance, so each control is bound to
            // the model object the shared instance returns for it.
            UserControlModels userControlModels = UserControlModels.Instance;

            ShComboBoxModel watermarkFavoriteModel = userControlModels.WatermarkFavorite;
            WatermarkPresetViewModel watermarkPresetViewModel = WatermarkPresetViewModel.Instance;
            // Parent events go through this area's CalledParentEvent. The favorite list is one of
            // three children, with printing pattern and first-page-only, that also receive the
            // dialog's display-update event.
            watermarkPresetViewModel.Init(CalledParentEvent, watermarkDialogViewModel.CalledDisplayUpdate, watermarkDialogViewModel.CalledRootEvent);
            watermarkPresetViewModel.SetModel(watermarkFavoriteModel);

            ShButtonModel watermarkAddModel = userControlModels.WatermarkAdd;
            WatermarkAddViewModel watermarkAddViewModel = WatermarkAddViewModel.Instance;
            // Add, delete and preset name pass null for the display-update event, so only their
            // parent and root events are wired. The cast that follows makes SetModel resolve to
            // the version declared on ShButtonViewModelBase.
            watermarkAddViewModel.Init(CalledParentEvent, null, watermarkDialogViewModel.CalledRootEvent);
            ((ShButtonViewModelBase<WatermarkAddViewModel>)watermarkAddViewModel).SetModel(watermarkAddModel);

            ShButtonModel watermarkDeleteModel = userControlModels.WatermarkDelete;
            WatermarkDeleteViewModel watermarkDeleteViewModel = WatermarkDeleteViewModel.Instance;
            watermarkDeleteViewModel.Init(CalledParentEvent, null, watermarkDialogViewModel.CalledRootEvent);
            ((ShButtonViewModelBase<WatermarkDeleteViewModel>)watermarkDeleteViewModel).SetModel(watermarkDeleteModel);

            ShTextBoxModel watermarkPresetNameModel = userControlModels.WatermarkPresetName;
            WatermarkPresetNameViewModel watermarkPresetNameViewModel = WatermarkPresetNameViewModel.Instance;
            watermarkPresetNameViewModel.Init(CalledParentEvent, null, watermarkDialogViewModel.CalledRootEvent);
            watermarkPresetNameViewModel.SetModel(watermarkPresetNameModel);

            ShComboBoxModel watermarkPrintingPatternModel = userControlModels.WatermarkPrintingPattern;
            WatermarkPrintingPatternViewModel watermarkPrintingPatternViewModel = WatermarkPrintingPatternViewModel.Instance;
            watermarkPrintingPatternViewModel.Init(CalledParentEvent, watermarkDialogViewModel.CalledDisplayUpdate, watermarkDialogViewModel.CalledRootEvent);
            watermarkPrintingPatternViewModel.SetModel(watermarkPrintingPatternModel);

            ShCheckBoxModel watermarkFirstPageOnlyModel = userControlModels.WatermarkFirstPageOnly;
            WatermarkFirstPageOnlyViewModel watermarkFirstPageOnlyViewModel = WatermarkFirstPageOnlyViewModel.Instance;
            watermarkFirstPageOnlyViewModel.Init(CalledParentEvent, watermarkDialogViewModel.CalledDisplayUpdate, watermarkDialogViewModel.CalledRootEvent);
            watermarkFirstPageOnlyViewModel.SetModel(watermarkFirstPageOnlyModel);

            // The base Init receives this area's own events only after all six children have been
            // wired.
            base.Init(parentEvent, displayUpdateEvent, rootEvent);
        }

        /// <summary>
        /// 表示更新処理で自分以外のUserControlのコントロールを持つ場合にオーバーライドします。
        /// </summary>
        /// <param name="callerEnum">呼び出し元Enum</param>
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            // Calls the children in the same order Init wires them, and each child gets the caller
            // enum unchanged.
            WatermarkPresetViewModel.Instance.DisplayUpdate(callerEnum);
            WatermarkAddViewModel.Instance.DisplayUpdate(callerEnum);
            WatermarkDeleteViewModel.Instance.DisplayUpdate(callerEnum);
            WatermarkPresetNameViewModel.Instance.DisplayUpdate(callerEnum);
            WatermarkPrintingPatternViewModel.Instance.DisplayUpdate(callerEnum);
            WatermarkFirstPageOnlyViewModel.Instance.DisplayUpdate(callerEnum);
        }

        /// <summary>
        /// 初期化処理です。
        /// </summary>
        /// <param name="callerEnum">呼び出し元Enum</param>
        public override void Defaults(CallerEnum callerEnum)
        {
            // Resets each child in the same order as DisplayUpdate, passing the caller enum
            // through as received.
            WatermarkPresetViewModel.Instance.Defaults(callerEnum);
            WatermarkAddViewModel.Instance.Defaults(callerEnum);
            WatermarkDeleteViewModel.Instance.Defaults(callerEnum);
            WatermarkPresetNameViewModel.Instance.Defaults(callerEnum);
            WatermarkPrintingPatternViewModel.Instance.Defaults(callerEnum);
            WatermarkFirstPageOnlyViewModel.Instance.Defaults(callerEnum);
        }

        /// <summary>
        /// 呼び出し元コントローラーにイベント通知する。
        /// </summary>
        /// <param name="callEventModel">呼び出しイベントModel</param>
        /// <returns>判断結果</returns>
        public override bool CalledParentEvent(CallEventModel callEventModel)
        {
            // Every child's parent event lands here and goes to CallParentEvent, whose boolean
            // result is returned to the child as is.
            return CallParentEvent(callEventModel);
        }

        #endregion
    }
}
