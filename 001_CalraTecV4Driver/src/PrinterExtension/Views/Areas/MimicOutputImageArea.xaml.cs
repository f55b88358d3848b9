using System.Windows.Controls;

namespace CalraTec.V4Driver.PrinterExtension.Views.Areas
{
    /// <summary>
    /// MimicOutputImageArea.xaml の相互作用ロジック
    /// </summary>
    public partial class MimicOutputImageArea : Grid
    {
        /// <summary>
        /// コンストラクター
        /// </summary>
        public MimicOutputImageArea()
        {
            // MimicFrame sets the DataContext (MimicOutputImageAreaViewModel) after this.
            InitializeComponent();
        }
    }
}
