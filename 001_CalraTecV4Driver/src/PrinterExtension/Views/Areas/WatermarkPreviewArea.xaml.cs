using System.Windows.Controls;
using System.Windows.Controls.Primitives;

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

        /// <summary>
        /// スクロールイベント
        /// </summary>
        /// <param name="sender">スクロールバー</param>
        /// <param name="e">イベント</param>
        private void OnScroll(object sender, ScrollEventArgs e)
        {
            // Each scroll bar is named after the value it changes (PreviewX, PreviewY, PreviewSize,
            // PreviewAngle), which is the name OnScroll looks up.
            dynamic dataContext = this.DataContext;
            dataContext.OnScroll(((ScrollBar)sender).Name, e.NewValue);
        }
    }
}
