/*
 * View model for the copies text box with a counter, exchanging its model with the Copies slot of
 * the shared UserControlModels singleton. Typed text is converted to a number and passed through
 * CheckRange before ChangedModel.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Extention;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Managers.Base;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.ViewModels.Base;

namespace CalraTec.V4Driver.Common.ViewModels.Controls
{
    /// <summary>
    /// 部数
    /// </summary>
    internal class CopiesViewModel : ShTextBoxWithCountViewModelBase<CopiesViewModel>
    {
        /// <summary>
        /// 表示更新
        /// </summary>
        /// <param name="callerEnum"></param>
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            SetModel(UserControlModels.Instance.Copies);
        }
        /// <summary>
        /// TModelの値をUserControlModelsに反映する
        /// </summary>
        protected override void UpdateUserControlModels()
        {
            UserControlModels.Instance.Copies = ShTextBoxWithCountModel;
        }
        /// <summary>
        /// テキストチェンジイベント
        /// </summary>
        /// <param name="str"></param>
        public override void OnTextChanged(string str)
        {
            // The base handler runs first. The conversion below runs only when the text is not
            // blank and differs from the model's current Text, so blank input and unchanged text
            // never reach ChangedModel.
            base.OnTextChanged(str);
            // 文字入力時
            if (!string.IsNullOrWhiteSpace(str) && !object.Equals(str, _ShTextBoxWithCountModel.Text))
            {
                // 文字をDoubleキャストしChangedModel
                double convertDouble = str.ToDouble();
                ChangedModel(CheckRange(convertDouble));
            }
        }
    }
}
