/*
 * Binds the orientation combo box to the shared UserControlModels instance. DisplayUpdate loads
 * the model from its Orientation slot, and UpdateUserControlModels writes the current
 * ShComboBoxModel back into that same slot. That slot is therefore the single store for both
 * directions.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.Models.Controls;
using CalraTec.V4Driver.Common.ViewModels.Base;

namespace CalraTec.V4Driver.Common.ViewModels.Controls
{
    /// <summary>
    /// ViewModel
    /// チケット項目のorientationに対応するコンボボックスのViewModel
    /// </summary>
    internal class OrientationViewModel : ShComboBoxViewModelBase<OrientationViewModel>
    {
        #region Override

        /// <summary>
        /// 表示内容の更新.
        /// </summary>
        /// <param name="callerEnum">呼び元</param>
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            SetModel(SingletonModelBase<UserControlModels>.Instance.Orientation);
        }

        /// <summary>
        /// Modelの更新.
        /// </summary>
        protected override void UpdateUserControlModels()
        {
            SingletonModelBase<UserControlModels>.Instance.Orientation = ShComboBoxModel;
        }

        #endregion Override
    }
}
