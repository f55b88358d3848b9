using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.ViewModels.Areas;

namespace CalraTec.V4Driver.PrinterExtension.Views.Areas
{
    /// <summary>
    /// NavigationArea.xaml の相互作用ロジック
    /// </summary>
    public partial class NavigationArea : Grid
    {
        /// <summary>
        /// コンストラクター
        /// </summary>
        public NavigationArea()
        {
            // NavigationFrame sets the DataContext (NavigationAreaViewModel) after this.
            InitializeComponent();
        }

        /// <summary>
        /// タブボタンのクリック
        /// </summary>
        /// <param name="sender">タブボタン</param>
        /// <param name="e">イベント</param>
        private void TabButtonClick(object sender, RoutedEventArgs e)
        {
            // Click rather than Checked/Unchecked: only a user's click changes the tab, not the
            // IsChecked values that the view model sends back (the first of which arrives before
            // the controller frame exists).
            ToggleButton button = (ToggleButton)sender;
            NavigationAreaViewModel viewModel = DataContext as NavigationAreaViewModel;
            if (viewModel == null)
            {
                return;
            }

            TabEnum tabEnum = GetTabEnum(button);
            // A click on the shown tab unchecks it; the view model checks it again.
            if (button.IsChecked == true)
            {
                viewModel.OnChecked(tabEnum);
            }
            else
            {
                viewModel.OnUnchecked(tabEnum);
            }
        }

        /// <summary>
        /// タブボタンのタブ
        /// </summary>
        /// <param name="button">タブボタン</param>
        /// <returns>TabEnum</returns>
        private TabEnum GetTabEnum(ToggleButton button)
        {
            TabEnum tabEnum = TabEnum.MAIN;
            if (button == PaperSourceButton) tabEnum = TabEnum.PAPER_SOURCE;
            else if (button == FinishingButton) tabEnum = TabEnum.FINISHING;
            else if (button == LayoutButton) tabEnum = TabEnum.LAYOUT;
            else if (button == JobHandlingButton) tabEnum = TabEnum.JOB_HANDLING;
            else if (button == InsertsButton) tabEnum = TabEnum.INSERTS;
            else if (button == StampButton) tabEnum = TabEnum.STAMP;
            else if (button == ImageQualityButton) tabEnum = TabEnum.IMAGE_QUALITY;
            else if (button == DetailedSettingsButton) tabEnum = TabEnum.DETAILED_SETTINGS;
            return tabEnum;
        }
    }
}
