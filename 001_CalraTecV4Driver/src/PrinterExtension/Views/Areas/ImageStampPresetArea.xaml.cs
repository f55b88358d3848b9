using System.Windows.Controls;

namespace CalraTec.V4Driver.PrinterExtension.Views.Areas
{
    /// <summary>
    /// ImageStampPresetArea.xaml の相互作用ロジック
    /// </summary>
    public partial class ImageStampPresetArea : Grid
    {
        /// <summary>
        /// コンストラクター
        /// </summary>
        public ImageStampPresetArea()
        {
            // The area has no view model and no controls yet.
            InitializeComponent();
        }
    }
}
