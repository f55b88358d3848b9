/*
 * Loads the job-name display area from its XAML and points its one named control at the view model
 * Instance, so the bindings declared in the XAML read from that object.
 */
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Controls;
using System.Windows.Controls;

namespace CalraTec.V4Driver.PrinterExtension.Views.Areas
{
    /// <summary>
    /// JobNameShorteningArea.xaml の相互作用ロジック
    /// </summary>
    public partial class JobNameShorteningArea : Grid
    {
        /// <summary>
        /// ジョブ名表示方法エリア
        /// </summary>
        public JobNameShorteningArea()
        {
            InitializeComponent();

            JobNameShortening.DataContext = JobNameShorteningViewModel.Instance;
        }
    }
}
