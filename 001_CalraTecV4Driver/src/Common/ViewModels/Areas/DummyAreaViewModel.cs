using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.ViewModels.Base;

namespace CalraTec.V4Driver.Common.ViewModels.Areas
{
    /// <summary>
    /// ダミーエリア
    /// </summary>
    internal class DummyAreaViewModel : AreaViewModelBase<DummyAreaViewModel>
    {
    }
}
