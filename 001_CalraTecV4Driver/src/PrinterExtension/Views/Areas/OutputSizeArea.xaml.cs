/*
 * Builds the output-size panel. The control view model is linked to the output-size area view
 * model's CalledParentEvent, then given the output-size combo box model. The XAML element is bound
 * to it once InitializeComponent has created it.
 */
using System.Windows.Controls;

using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.Models.Controls;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Controls;
using CalraTec.V4Driver.Common.ViewModels.Areas;
using CalraTec.V4Driver.Common.Models;

namespace CalraTec.V4Driver.PrinterExtension.Views.Areas
{
    /// <summary> 領域：OutputSizeArea </summary>
    public partial class OutputSizeArea : Grid
    {
        /// <summary> コンストラクタ </summary>
        public OutputSizeArea()
        {
            /// モデル ///
            UserControlModels _m = UserControlModels.Instance;
            OutputSizeAreaViewModel _ctx = OutputSizeAreaViewModel.Instance;

            /// 部品：出力用紙サイズ ///
            ShComboBoxModel _m001 = _m.OutputSize;
            OutputSizeViewModel _c001 = OutputSizeViewModel.Instance;
            // Init receives a callback into the area view model, with both trailing arguments
            // passed as null.
            _c001.Init(new DelegateEvent(_ctx.CalledParentEvent), null, null);
            _c001.SetModel(_m001);

            /// 部品をまとめる ///
            InitializeComponent();

            /// バインディング ///
            OutputSize.DataContext = _c001;
        }

    }
}
