/*
 * Text field view model whose DisplayUpdate does nothing, so refresh requests never load a shared
 * model into it.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.ViewModels.Base;

namespace CalraTec.V4Driver.Common.ViewModels.Controls
{
    internal class PaperTypeNoteViewModel : ShTextBoxFieldViewModelBase<PaperTypeNoteViewModel>
    {
        #region 抽象メソッド化

        //コントロール更新
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
        }

        #endregion
    }
}
