using System.Windows.Controls;

namespace CalraTec.V4Driver.PrinterExtension.Views.Areas
{
    /// <summary>
    /// ImageStampPreviewArea.xaml の相互作用ロジック
    /// </summary>
    public partial class ImageStampPreviewArea : Grid
    {
        /// <summary>
        /// コンストラクター
        /// </summary>
        public ImageStampPreviewArea()
        {
            // The area has no view model and no controls yet.
            InitializeComponent();
        }
    }
}
