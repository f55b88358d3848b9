/*
 * Configures the paper type view model with the PaperType combo-box model from UserControlModels
 * and the paper type area's CalledParentEvent, then loads the XAML and binds the PaperType control
 * to it.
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
    /// PaperTypeArea.xaml の相互作用ロジック
    /// </summary>
    public partial class PaperTypeArea : Grid
    {
        /// <summary>
        /// 用紙種類エリア
        /// </summary>
        public PaperTypeArea()
        {
            UserControlModels models = UserControlModels.Instance;
            PaperTypeAreaViewModel parent = PaperTypeAreaViewModel.Instance;
            ShComboBoxModel model = models.PaperType;
            PaperTypeViewModel paperType = PaperTypeViewModel.Instance;
            // Init takes the parent's CalledParentEvent with two null arguments, and SetModel then
            // attaches the combo-box model; both finish before the control is created below.
            paperType.Init(parent.CalledParentEvent, null, null);
            paperType.SetModel(model);

            InitializeComponent();

            PaperType.DataContext = paperType;
        }
    }
}
