/*
 * Loads the odd-page area from its XAML and binds the X and Y controls, each paired with its unit
 * control, to their view model instances.
 */
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Controls;
using System.Windows;
using System.Windows.Controls;

namespace CalraTec.V4Driver.PrinterExtension.Views.Areas
{
    /// <summary>
    /// OddPageArea.xaml の相互作用ロジック
    /// </summary>
    public partial class OddPageArea : Grid
    {
        /// <summary>
        /// 奇数ページエリア
        /// </summary>
        public OddPageArea()
        {
            InitializeComponent();

            // A value control and its unit control share one view model.
            OddX.DataContext = OddXViewModel.Instance;
            OddXUnit.DataContext = OddXViewModel.Instance;
            OddY.DataContext = OddYViewModel.Instance;
            OddYUnit.DataContext = OddYViewModel.Instance;
        }
    }
}
