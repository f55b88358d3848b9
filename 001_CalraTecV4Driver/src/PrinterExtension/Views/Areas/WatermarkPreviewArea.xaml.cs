using System.Windows.Controls;

namespace CalraTec.V4Driver.PrinterExtension.Views.Areas
{
    /// <summary>
    /// WatermarkPreviewArea.xaml の相互作用ロジック
    /// </summary>
    public partial class WatermarkPreviewArea : Grid
    {
        /// <summary>
        /// コンストラクター
        /// </summary>
        public WatermarkPreviewArea()
        {
            // InitializeComponent builds the XAML children; named fields like PreviewX stay null
            // until it runs.
            InitializeComponent();
        }
    }
}
