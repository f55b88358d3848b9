/*
 * Readies the Other Settings view model and then builds the area from XAML, binding its
 * OtherSettings control to that view model. During setup the view model receives the button model
 * held by UserControlModels and the parent area view model's CalledParentEvent.
 */
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.Models.Controls;
using CalraTec.V4Driver.Common.ViewModels.Areas;
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Controls;
using System.Runtime.CompilerServices;
using System.Windows.Controls;

namespace CalraTec.V4Driver.PrinterExtension.Views.Areas
{
    /// <summary>
    /// OtherSettingsArea.xaml の相互作用ロジック
    /// </summary>
    public partial class OtherSettingsArea : Grid
    {
        /// <summary>
        /// その他の設定エリア
        /// </summary>
        public OtherSettingsArea()
        {
            UserControlModels models = UserControlModels.Instance;
            OtherSettingsAreaViewModel parent = OtherSettingsAreaViewModel.Instance;
            ShButtonModel model = models.OtherSettings;
            OtherSettingsViewModel otherSettings = OtherSettingsViewModel.Instance;
            // The last two Init arguments are passed as null, and the model is attached by
            // SetModel on the next line.
            otherSettings.Init(parent.CalledParentEvent, null, null);
            otherSettings.SetModel(model);

            InitializeComponent();

            OtherSettings.DataContext = otherSettings;
        }
    }
}
