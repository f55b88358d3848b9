/*
 * Builds the other-settings frame. It loads the XAML, gives every area in the left, center and
 * right columns the same top margin, and then binds four areas to view models taken from
 * ViewModelBase<T>.Instance, one for each area view model type.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using System.Windows;
using System.Windows.Controls;

namespace CalraTec.V4Driver.PrinterExtension.Views.Frames
{
    /// <summary>
    /// ControllerDialogFrame_OtherSettings.xaml の相互作用ロジック
    /// </summary>
    public partial class ControllerDialogFrame_OtherSettings : Grid
    {
        #region コンストラクタ

        #region ControllerDialogFrame
        /// <summary>
        /// ControllerDialogFrame
        /// </summary>
        public ControllerDialogFrame_OtherSettings()
        {
            // InitializeComponent creates LeftPanel, CenterPanel, RightPanel and the named areas,
            // so it must run before any of them is used below.
            InitializeComponent();

            // Areaが重複したときのマージン調整
            Thickness margin = new Thickness(0, 5, 0, 0);
            // Each child is cast to Grid, so a child of another type in any of the three panels
            // throws InvalidCastException. The new margin is 5 units on top and 0 on the other
            // sides, replacing any margin set in XAML.
            foreach (var item in this.LeftPanel.Children)
            {
                ((Grid)item).Margin = margin;
            }
            foreach (var item in this.CenterPanel.Children)
            {
                ((Grid)item).Margin = margin;
            }
            foreach (var item in this.RightPanel.Children)
            {
                ((Grid)item).Margin = margin;
            }

            // DataContextにViewModelをセット
            InputResolutionArea.DataContext = Common.ViewModels.Base.ViewModelBase<Common.ViewModels.Areas.InputResolutionAreaViewModel>.Instance;
            // These view models are bound exactly as Instance returns them; this frame calls no
            // Init on them.
            ReductionMethodArea.DataContext = Common.ViewModels.Base.ViewModelBase<Common.ViewModels.Areas.ReductionMethodAreaViewModel>.Instance;
            PrintableAreaArea.DataContext = Common.ViewModels.Base.ViewModelBase<Common.ViewModels.Areas.PrintableAreaAreaViewModel>.Instance;
            JobNameShorteningArea.DataContext = Common.ViewModels.Base.ViewModelBase<Common.ViewModels.Areas.JobNameShorteningAreaViewModel>.Instance;
        }
        #endregion

        #endregion

    }
}
