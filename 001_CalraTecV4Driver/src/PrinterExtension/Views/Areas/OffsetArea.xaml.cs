/*
 * Prepares the Offset view model before the XAML loads, then binds the Offset control to it. The
 * view model gets the Offset combo-box model from UserControlModels and the parent area view
 * model's CalledParentEvent.
 */
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.Models.Controls;
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Controls;
using System.Runtime.CompilerServices;
using System.Windows.Controls;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.ViewModels.Areas;

namespace CalraTec.V4Driver.PrinterExtension.Views.Areas
{
    /// <summary>
    /// OffsetArea.xaml の相互作用ロジック
    /// </summary>
    public partial class OffsetArea : Grid
    {
        /// <summary>
        /// オフセットエリア
        /// </summary>
        public OffsetArea()
        {
            UserControlModels models = UserControlModels.Instance;
            OffsetAreaViewModel parent = OffsetAreaViewModel.Instance;
            ShComboBoxModel model = models.Offset;
            OffsetViewModel offset = OffsetViewModel.Instance;
            // Init and SetModel run before InitializeComponent, so the view model already holds
            // its model by the time the XAML-built control exists.
            offset.Init(parent.CalledParentEvent, null, null);
            offset.SetModel(model);

            InitializeComponent();

            Offset.DataContext = offset;
        }
    }
}
