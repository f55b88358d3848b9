using System.Linq.Expressions;
using System.Runtime.CompilerServices;

using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.ViewModels.Areas;
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Dialogs;

namespace CalraTec.V4Driver.Common.ViewModels.Frames
{
    /// <summary>
    /// イメージスタンプ 印刷ドライバ v4.0 のフレーム"ダイアログ用"のビューモデル。
    /// </summary>
    internal class ControllerDialogFrameViewModel_ImageStamp : ViewModelBase<ControllerDialogFrameViewModel_ImageStamp>
    {
    }
}
