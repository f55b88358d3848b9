using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Controls;

namespace CalraTec.V4Driver.Common.ViewModels.Areas
{
    /// <summary>
    /// 折り処理エリア
    /// </summary>
    internal class FoldAreaViewModel : AreaViewModelBase<FoldAreaViewModel>
    {
    }
}
