/*
 * Builds a dialog grid and binds its odd-page, even-page and unit areas to view models taken from
 * static Instance properties.
 */
using CalraTec.V4Driver.Common.ViewModels.Areas;
using CalraTec.V4Driver.Common.ViewModels.Base;
using System.Windows;
using System.Windows.Controls;

namespace CalraTec.V4Driver.PrinterExtension.Views.Tabs
{
    public sealed partial class CustomTab_Dialog : Grid
    {
        public CustomTab_Dialog()
        {
            this.InitializeComponent();

            // DataContexted
            this.OddPageArea.DataContext = OddPageAreaViewModel.Instance;
            this.EvenPageArea.DataContext = EvenPageAreaViewModel.Instance;
            this.UnitArea.DataContext = UnitAreaViewModel.Instance;

            // Set
            this.OddPageArea.OddFrameLabel.Target = OddPageArea.OddX.TextBox;
            // Pointing each frame label's Target at the text box inside its X field lets the
            // label's access key move focus to that text box.
            this.EvenPageArea.EvenFrameLabel.Target = EvenPageArea.EvenX.TextBox;
        }
    }
}
