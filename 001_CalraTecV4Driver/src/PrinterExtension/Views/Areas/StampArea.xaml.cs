/*
 * Builds the stamp area from two view models, stamp and stamp settings. Each takes the stamp area
 * view model's CalledParentEvent through Init and its model from UserControlModels.Instance
 * through SetModel. Both are prepared before the XAML loads and are bound to the Stamp and
 * StampSetting elements afterwards.
 */
using System.Windows.Controls;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.ViewModels.Areas;
using CalraTec.V4Driver.Common.ViewModels.Controls;

using CalraTec.V4Driver.PrinterExtension.Views.Controls;

namespace CalraTec.V4Driver.PrinterExtension.Views.Areas
{
    /// <summary>
    /// StampArea.xaml の相互作用ロジック
    /// </summary>
    public partial class StampArea : Grid
    {
        public StampArea()
        {
            var uiCM = UserControlModels.Instance;
            var saVM = StampAreaViewModel.Instance;

            // ViewModel情報設定
            var stamp = uiCM.Stamp;
            var stampVM = StampViewModel.Instance;
            stampVM.Init(saVM.CalledParentEvent);
            stampVM.SetModel(stamp);

            // ViewModel情報設定
            var stampSettings = uiCM.StampSettings;
            var stampSettingsVM = StampSettingViewModel.Instance;
            stampSettingsVM.Init(saVM.CalledParentEvent);
            stampSettingsVM.SetModel(stampSettings);

            // Stamp and StampSetting are assigned by this call, so the bindings below depend on
            // running after it.
            this.InitializeComponent();

            // データコンテキストの設定
            Stamp.DataContext = stampVM;
            StampSetting.DataContext = stampSettingsVM;
        }
    }
}
