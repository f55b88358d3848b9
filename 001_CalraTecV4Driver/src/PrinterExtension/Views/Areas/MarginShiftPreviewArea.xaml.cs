using System.Windows.Controls;

namespace CalraTec.V4Driver.PrinterExtension.Views.Areas
{
    /// <summary>
    /// MarginShiftPreviewArea.xaml の相互作用ロジック
    /// </summary>
    public partial class MarginShiftPreviewArea : Grid
    {
        /// <summary>
        /// コンストラクター
        /// </summary>
        public MarginShiftPreviewArea()
        {
            // MarginShiftTab_Dialog sets the DataContext (MarginShiftPreviewAreaViewModel) after
            // this.
            InitializeComponent();
        }
    }
}
