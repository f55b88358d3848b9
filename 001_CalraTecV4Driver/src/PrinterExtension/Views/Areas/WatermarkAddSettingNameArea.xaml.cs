/*
 * Builds the watermark additional-setting-name area around one view model. Unlike the other areas,
 * this view model is given three events from the area view model (CalledParentEvent,
 * DisplayUpdateEvent and RootEvent) before it receives the WatermarkAddSettingName model. It is
 * bound to its element after InitializeComponent.
 */
using System.Windows.Controls;

using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.Models.Controls;
using CalraTec.V4Driver.Common.ViewModels.Areas;
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Controls;

namespace CalraTec.V4Driver.PrinterExtension.Views.Areas
{
    /// <summary>
    /// Watermark追加設定名領域
    /// </summary>
    public partial class WatermarkAddSettingNameArea : Grid
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WatermarkAddSettingNameArea()
        {
            var masterModels = SingletonModelBase<UserControlModels>.Instance;
            var masterViewModels = ViewModelBase<WatermarkAddSettingNameAreaViewModel>.Instance;

            // Watermark追加設定名
            var watermarkAddSettingName = masterModels.WatermarkAddSettingName;
            var watermarkAddSettingNameViewModel = ViewModelBase<WatermarkAddSettingNameViewModel>.Instance;
            // The three events are passed in the order parent, display update, root. Init runs
            // before SetModel, as in every other area.
            watermarkAddSettingNameViewModel.Init(masterViewModels.CalledParentEvent, masterViewModels.DisplayUpdateEvent, masterViewModels.RootEvent);
            watermarkAddSettingNameViewModel.SetModel(watermarkAddSettingName);

            // The WatermarkAddSettingName element is created here, so its DataContext is set
            // afterwards.
            this.InitializeComponent();

            this.WatermarkAddSettingName.DataContext = watermarkAddSettingNameViewModel;
        }
    }
}
