/*
 * Binds the input resolution element to the InputResolutionViewModel Instance as it already
 * stands, without calling Init or SetModel.
 */
using System.Windows.Controls;

using CalraTec.V4Driver.Common.ViewModels.Base;

namespace CalraTec.V4Driver.PrinterExtension.Views.Areas
{
    /// <summary>
    /// 入力解像度領域
    /// </summary>
    public partial class InputResolutionArea : Grid
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public InputResolutionArea()
        {
            // This call creates the InputResolution element, so it must run before the DataContext
            // is assigned.
            this.InitializeComponent();

            // 入力解像度
            this.InputResolution.DataContext
                = ViewModelBase<CalraTec.V4Driver.Common.ViewModels.Controls.InputResolutionViewModel>.Instance;
        }
    }
}
