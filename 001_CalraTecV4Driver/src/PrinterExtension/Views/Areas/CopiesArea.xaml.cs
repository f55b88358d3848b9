/*
 * Builds the copies panel. Two control view models, one for the copy count and one for collate,
 * each get a callback wrapping the area view model's CalledParentEvent and then their model from
 * the shared control models. Only after that are the XAML elements created and bound to them.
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
    /// <summary> 領域：CopiesArea </summary>
    public partial class CopiesArea : Grid
    {
        /// <summary> コンストラクタ </summary>
        public CopiesArea()
        {
            /// モデル ///
            UserControlModels _m = UserControlModels.Instance;
            CopiesAreaViewModel _ctx = CopiesAreaViewModel.Instance;

            /// 部品：部数 ///
            ShTextBoxWithCountModel _m001 = _m.Copies;
            CopiesViewModel _c001 = CopiesViewModel.Instance;
            _c001.Init(new DelegateEvent(_ctx.CalledParentEvent), null, null);
            _c001.SetModel(_m001);

            /// 部品：部単位 ///
            ShComboBoxModel _m002 = _m.Collate;
            CollateViewModel _c002 = CollateViewModel.Instance;
            _c002.Init(new DelegateEvent(_ctx.CalledParentEvent), null, null);
            _c002.SetModel(_m002);

            /// 部品をまとめる ///
            InitializeComponent();

            /// バインディング ///
            Copies.DataContext = _c001;
            // Copies and Collate are created by InitializeComponent, so these DataContext
            // assignments must follow it or they would hit null fields.
            Collate.DataContext = _c002;
        }

    }
}
