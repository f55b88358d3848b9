using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Managers.Base;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Frames;
namespace CalraTec.V4Driver.Common.ViewModels.Dialogs
{
    /// <summary>
    /// [WPF]ダイアログ_イメージスタンプビューモデル
    /// </summary>
    class ImageStampDialogViewModel : DialogViewModelBase<ImageStampDialogViewModel>
    {

    }
}
