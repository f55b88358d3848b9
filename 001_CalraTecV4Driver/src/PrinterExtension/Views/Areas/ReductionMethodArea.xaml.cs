/*
 * Loads the reduction method area and binds its ReductionMethod element to the
 * ReductionMethodViewModel instance taken from the generic ViewModelBase, with no Init or SetModel
 * call before it.
 */
using System.Windows.Controls;
using CalraTec.V4Driver.PrinterExtension.Views.Controls;

namespace CalraTec.V4Driver.PrinterExtension.Views.Areas
{
    /// <summary>
    /// ReductionMethodArea.xaml の相互作用ロジック
    /// </summary>
    public partial class ReductionMethodArea : Grid
    {
        public ReductionMethodArea()
        {
            this.InitializeComponent();

            // データコンテキストの設定
            ReductionMethod.DataContext = Common.ViewModels.Base.ViewModelBase<Common.ViewModels.Controls.ReductionMethodViewModel>.Instance;
        }
    }
}
