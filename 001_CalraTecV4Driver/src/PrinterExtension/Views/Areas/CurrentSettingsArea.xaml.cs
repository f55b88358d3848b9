using System.Windows.Controls;

namespace CalraTec.V4Driver.PrinterExtension.Views.Areas
{
    /// <summary>
    /// CurrentSettingsArea.xaml の相互作用ロジック
    /// </summary>
    public partial class CurrentSettingsArea : Grid
    {
        /// <summary>
        /// コンストラクター
        /// </summary>
        public CurrentSettingsArea()
        {
            // ControllerDialogFrame_Favorites sets the DataContext (CurrentSettingsAreaViewModel)
            // after this.
            InitializeComponent();
        }
    }
}
