/*
 * Binds the zoom-settings elements once InitializeComponent creates them. No Init or SetModel
 * wiring happens here, and both percent elements take ZoomPercentViewModel.Instance as their
 * context.
 */
using System.Windows.Controls;

using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Controls;

namespace CalraTec.V4Driver.PrinterExtension.Views.Areas
{
    /// <summary> エリア：ZoomSettingsArea </summary>
    public partial class ZoomSettingsArea : Grid
    {
        /// <summary> コンストラクタ </summary>
        public ZoomSettingsArea()
        {
            /// 部品をまとめる ///
            InitializeComponent();

            /// バインディング ///
            ZoomPercent.DataContext = ZoomPercentViewModel.Instance;
            ZoomPercentUnit.DataContext = ZoomPercentViewModel.Instance;
            ReferencePoint.DataContext = ReferencePointViewModel.Instance;
        }
    }
}
