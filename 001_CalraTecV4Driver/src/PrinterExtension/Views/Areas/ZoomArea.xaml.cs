/*
 * Builds the zoom panel. The zoom control view model is given a callback to the area view model's
 * CalledParentEvent, then the ZoomModel, a type nested in ShButtonWithCheckBoxModelExt and reached
 * through the alias above. InitializeComponent then creates the Zoom element, which is bound to
 * that view model.
 */
using System.Windows.Controls;

using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.Models.Controls;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Controls;
using CalraTec.V4Driver.Common.ViewModels.Areas;
using CalraTec.V4Driver.Common.Models;
using ShButtonWithCheckBoxModelExt = CalraTec.V4Driver.Common.Models.Controls.ShButtonWithCheckBoxModelExt;

namespace CalraTec.V4Driver.PrinterExtension.Views.Areas
{
    /// <summary> 領域：ZoomArea </summary>
    public partial class ZoomArea : Grid
    {
        /// <summary> コンストラクタ </summary>
        public ZoomArea()
        {
            /// モデル ///
            UserControlModels _m = UserControlModels.Instance;
            ZoomAreaViewModel _ctx = ZoomAreaViewModel.Instance;

            /// 部品：拡大/縮小 ///
            ShButtonWithCheckBoxModelExt.ZoomModel _m001 = _m.Zoom;
            ZoomViewModel _c001 = ZoomViewModel.Instance;
            _c001.Init(new DelegateEvent(_ctx.CalledParentEvent), null, null);
            _c001.SetModel(_m001);

            /// 部品をまとめる ///
            InitializeComponent();

            /// バインディング ///
            Zoom.DataContext = _c001;
        }

    }
}
