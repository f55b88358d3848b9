/*
 * Configures the paper tray view model with the PaperTray combo-box model and the tray area's
 * CalledParentEvent, then loads the XAML and makes that view model the PaperTray control's data
 * context.
 */
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.Models.Controls;
using CalraTec.V4Driver.Common.ViewModels.Areas;
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Controls;
using System.Runtime.CompilerServices;
using System.Windows.Controls;
using CalraTec.V4Driver.Common.Models;

namespace CalraTec.V4Driver.PrinterExtension.Views.Areas
{
    /// <summary>
    /// PaperTrayArea.xaml の相互作用ロジック
    /// </summary>
    public partial class PaperTrayArea : Grid
    {
        /// <summary>
        /// トレイエリア
        /// </summary>
        public PaperTrayArea()
        {
            UserControlModels models = UserControlModels.Instance;
            PaperTrayAreaViewModel parent = PaperTrayAreaViewModel.Instance;
            ShComboBoxModel model = models.PaperTray;
            PaperTrayViewModel paperTray = PaperTrayViewModel.Instance;
            paperTray.Init(parent.CalledParentEvent, null, null);
            paperTray.SetModel(model);

            // This runs after the view model setup and before the DataContext assignment, because
            // the PaperTray field is created here and is null until then.
            InitializeComponent();

            PaperTray.DataContext = paperTray;
        }
    }
}
