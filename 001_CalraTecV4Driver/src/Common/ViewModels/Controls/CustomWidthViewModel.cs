/*
 * Two text-box-with-counter view models, one for the custom width and one for the zoom percentage,
 * each bound to its own slot of the shared UserControlModels singleton. DisplayUpdate loads that
 * slot into the view model, and UpdateUserControlModels stores the view model's model back into
 * it. The width view model derives from the MaxMin variant of the base class, while the zoom view
 * model uses the plain base.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers.Base;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Base.Ext;


namespace CalraTec.V4Driver.Common.ViewModels.Controls
{
    /// <summary>
    /// 幅ViewModel
    /// </summary>
    internal class CustomWidthViewModel : ShTextBoxWithCountViewModelBase_MaxMin<CustomWidthViewModel>
    {
        /// <summary>
        /// 表示更新
        /// </summary>
        /// <param name="callerEnum"></param>
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            SetModel(UserControlModels.Instance.ShCustomWidth);
        }

        /// <summary>
        /// TModelの値をUserControlModelsに反映する
        /// </summary>
        protected override void UpdateUserControlModels()
        {
            // Writes to ShCustomWidth, the same slot DisplayUpdate reads, so both methods must
            // name the same property.
            UserControlModels.Instance.ShCustomWidth = ShTextBoxWithCountModel;
        }
    }

    /// <summary>
    /// ズームViewModel
    /// </summary>
    internal class ZoomPercentViewModel : ShTextBoxWithCountViewModelBase<ZoomPercentViewModel>
    {
        /// <summary>
        /// 表示更新
        /// </summary>
        /// <param name="callerEnum"></param>
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            SetModel(UserControlModels.Instance.ZoomPercent);
        }
        /// <summary>
        /// TModelの値をUserControlModelsに反映する
        /// </summary>
        protected override void UpdateUserControlModels()
        {
            UserControlModels.Instance.ZoomPercent = ShTextBoxWithCountModel;
        }
    }
}
