/*
 * Builds the original-size panel. The control view model receives a DelegateEvent wrapping the
 * area view model's CalledParentEvent, then the original-size combo box model. InitializeComponent
 * creates the OriginalSize element, which is then bound to that view model.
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
    /// <summary> 領域：OriginalSizeArea </summary>
    public partial class OriginalSizeArea : Grid
    {
        /// <summary> コンストラクタ </summary>
        public OriginalSizeArea()
        {
            /// モデル ///
            UserControlModels _m = UserControlModels.Instance;
            OriginalSizeAreaViewModel _ctx = OriginalSizeAreaViewModel.Instance;

            /// 部品：原稿用紙サイズ ///
            ShComboBoxModel _m001 = _m.OriginalSize;
            OriginalSizeViewModel _c001 = OriginalSizeViewModel.Instance;
            _c001.Init(new DelegateEvent(_ctx.CalledParentEvent), null, null);
            // The model is set only after Init has linked the control view model to its area view
            // model.
            _c001.SetModel(_m001);

            /// 部品をまとめる ///
            InitializeComponent();

            /// バインディング ///
            OriginalSize.DataContext = _c001;
        }

    }
}
