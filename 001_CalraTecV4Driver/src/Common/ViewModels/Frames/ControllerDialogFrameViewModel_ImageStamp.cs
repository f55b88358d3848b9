using System.Linq.Expressions;
using System.Runtime.CompilerServices;

using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.UserControls.Button;
using CalraTec.V4Driver.Common.Utilities;
using CalraTec.V4Driver.Common.ViewModels.Areas;
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Dialogs;
using CalraTec.V4Driver.Common.Views.Areas;
using CalraTec.V4Driver.Common.Views.Dialogs;

namespace CalraTec.V4Driver.Common.ViewModels.Frames
{
    /// <summary>
    /// イメージスタンプ 印刷ドライバ v4.0 のフレーム"ダイアログ用"のビューモデル。
    /// </summary>
    internal class ControllerDialogFrameViewModel_ImageStamp : ViewModelBase<ControllerDialogFrameViewModel_ImageStamp>
    {
    }
}
