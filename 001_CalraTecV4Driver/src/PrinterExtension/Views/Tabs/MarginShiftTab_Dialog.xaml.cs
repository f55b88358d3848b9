/*
 * Builds a dialog grid whose margin shift preview and position areas are bound, after
 * InitializeComponent creates them, to view models taken from static Instance properties.
 */
using CalraTec.V4Driver.Common.ViewModels.Areas;
using CalraTec.V4Driver.Common.ViewModels.Base;
using System.Windows;
using System.Windows.Controls;

namespace CalraTec.V4Driver.PrinterExtension.Views.Tabs
{
    public sealed partial class MarginShiftTab_Dialog : Grid
    {
        public MarginShiftTab_Dialog()
        {
            this.InitializeComponent();

            // DataContexted
            this.MarginShiftPreviewArea.DataContext = MarginShiftPreviewAreaViewModel.Instance;
            this.MarginShiftPositionArea.DataContext = MarginShiftPositionAreaViewModel.Instance;
        }
    }
}
