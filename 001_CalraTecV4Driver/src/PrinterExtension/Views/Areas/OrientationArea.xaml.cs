/*
 * Builds the orientation panel. A single control view model is first given a callback to the area
 * view model's CalledParentEvent and then the orientation model from the shared control models.
 * InitializeComponent then creates the element, whose DataContext becomes that view model.
 */
using System.Windows.Controls;

using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.Models.Controls;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Controls;
using CalraTec.V4Driver.Common.ViewModels.Areas;
using CalraTec.V4Driver.Common.Models;

namespace CalraTec.V4Driver.PrinterExtension.Views.Areas
{
    /// <summary> 領域：OrientationArea </summary>
    public partial class OrientationArea : Grid
    {
        /// <summary> コンストラクタ </summary>
        public OrientationArea()
        {
            /// モデル ///
            UserControlModels _m = UserControlModels.Instance;
            OrientationAreaViewModel _ctx = OrientationAreaViewModel.Instance;

            /// 部品：給紙方向 ///
            ShComboBoxModel _m001 = _m.Orientation;
            OrientationViewModel _c001 = OrientationViewModel.Instance;
            // The area's handler is handed to the control view model before it receives its model;
            // the other two Init arguments are null.
            _c001.Init(new DelegateEvent(_ctx.CalledParentEvent), null, null);
            _c001.SetModel(_m001);

            /// 部品をまとめる ///
            InitializeComponent();

            /// バインディング ///
            Orientation.DataContext = _c001;
        }

    }
}
