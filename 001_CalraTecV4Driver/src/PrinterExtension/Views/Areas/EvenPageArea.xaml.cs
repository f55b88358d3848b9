/*
 * Binds the even-page size controls to view models without any setup of its own. The X value and
 * its unit both read the EvenXViewModel Instance, and the Y value and its unit both read the
 * EvenYViewModel Instance. No Init or SetModel call is made here, so the bindings show whatever
 * state those instances already hold.
 */
using System.Windows.Controls;

using CalraTec.V4Driver.Common.ViewModels.Base;

namespace CalraTec.V4Driver.PrinterExtension.Views.Areas
{
    /// <summary>
    /// 偶数ページサイズ領域
    /// </summary>
    public partial class EvenPageArea : Grid
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public EvenPageArea()
        {
            // This call must come first because it creates EvenX, EvenXUnit, EvenY and EvenYUnit.
            // Each value element and its unit element are then bound to the same view model type.
            this.InitializeComponent();

            // 偶数ページサイズX
            this.EvenX.DataContext
                = ViewModelBase<CalraTec.V4Driver.Common.ViewModels.Controls.EvenXViewModel>.Instance;
            // 偶数ページサイズX単位
            this.EvenXUnit.DataContext
                = ViewModelBase<CalraTec.V4Driver.Common.ViewModels.Controls.EvenXViewModel>.Instance;
            // 偶数ページサイズY
            this.EvenY.DataContext
                = ViewModelBase<CalraTec.V4Driver.Common.ViewModels.Controls.EvenYViewModel>.Instance;
            // 偶数ページサイズY単位
            this.EvenYUnit.DataContext
                = ViewModelBase<CalraTec.V4Driver.Common.ViewModels.Controls.EvenYViewModel>.Instance;
        }
    }
}
