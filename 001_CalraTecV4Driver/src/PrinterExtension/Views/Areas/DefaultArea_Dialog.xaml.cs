using System.Windows.Controls;

using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.ViewModels.Areas;
using CalraTec.V4Driver.Common.ViewModels.Controls;

namespace CalraTec.V4Driver.PrinterExtension.Views.Areas
{
    /// <summary>
    /// DefaultArea_Dialog.xaml の相互作用ロジック
    /// </summary>
    public partial class DefaultArea_Dialog : Grid
    {
        /// <summary>
        /// Binds the dialog's defaults button, kept apart from the main window's.
        /// </summary>
        public DefaultArea_Dialog()
        {
            // Model
            var uiCM = UserControlModels.Instance;
            var arVM = DefaultAreaViewModel_Dialog.Instance;

            // 既定値
            var defaults = uiCM.Defaults_Dialog;
            var defaultsVM = DefaultViewModel_Dialog.Instance;
            // Only the parent event: HeaderDialogFrame initialises the area view model after
            // building this area, and the area passes the click on to its root event.
            defaultsVM.Init(arVM.CalledParentEvent);
            defaultsVM.SetModel(defaults);

            // Default_Dialog exists only after InitializeComponent.
            this.InitializeComponent();

            // データコンテキストの設定
            Default_Dialog.DataContext = defaultsVM;
        }
    }
}
