using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Models;

namespace CalraTec.V4Driver.Common.ViewModels.Base
{
    /// <summary>
    /// FrameViewModelBase
    /// </summary>
    internal class FrameViewModelBase<T> : ViewModelBase<T>
        where T : ViewModelBase<T>, new()
    {
        #region // 変数

        #endregion

        #region // 共通処理

        #endregion

        #region // プロパティ


        #endregion
    }
}
