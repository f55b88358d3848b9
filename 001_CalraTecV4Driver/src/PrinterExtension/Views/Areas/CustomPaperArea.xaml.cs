using System.Windows.Controls;

using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Controls;

namespace CalraTec.V4Driver.PrinterExtension.Views.Areas
{
    /// <summary>
    /// CustomPaperArea.xaml の相互作用ロジック
    /// </summary>
    public partial class CustomPaperArea : Grid
    {
        /// <summary>
        /// Only binds: CustomPaperAreaViewModel.Init gives the three view models their events and
        /// models.
        /// </summary>
        public CustomPaperArea()
        {
            // The named controls exist only after InitializeComponent.
            this.InitializeComponent();

            this.CustomWidth.DataContext = ViewModelBase<CustomWidthViewModel>.Instance;
            this.CustomLength.DataContext = ViewModelBase<CustomLengthViewModel>.Instance;
            this.CustomUnit.DataContext = ViewModelBase<CustomUnitViewModel>.Instance;
        }
    }
}
