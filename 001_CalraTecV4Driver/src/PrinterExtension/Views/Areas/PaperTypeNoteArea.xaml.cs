/*
 * Loads the paper type note area from XAML, then fills a new text-field model with ten fixed
 * strings and hands it to the PaperTypeNote view model. Unlike the other areas in this folder,
 * InitializeComponent runs first here. The model is also built locally in this constructor instead
 * of being read from UserControlModels.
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
    /// PaperTypeNoteArea.xaml の相互作用ロジック
    /// </summary>
    public partial class PaperTypeNoteArea : Grid
    {
        /// <summary>
        /// 用紙種類説明エリア
        /// </summary>
        public PaperTypeNoteArea()
        {
            InitializeComponent();

            UserControlModels models = UserControlModels.Instance;
            // Each of the ten TextBlock text properties gets its own fixed string, numbered in the
            // same order as the property.
            ShTextBoxFieldModel model = new ShTextBoxFieldModel()
            {
                TextBlock1_Text = "SampleText1",
                TextBlock2_Text = "SampleText2",
                TextBlock3_Text = "SampleText3",
                TextBlock4_Text = "SampleText4",
                TextBlock5_Text = "SampleText5",
                TextBlock6_Text = "SampleText6",
                TextBlock7_Text = "SampleText7",
                TextBlock8_Text = "SampleText8",
                TextBlock9_Text = "SampleText9",
                TextBlock10_Text = "SampleText10"
            };

            PaperTypeNoteViewModel parent = PaperTypeNoteViewModel.Instance;
            // The view model is wired to the area view model's CalledParentEvent and then given
            // the new model before it becomes the control's data context.
            parent.Init(PaperTypeNoteAreaViewModel.Instance.CalledParentEvent, null, null);
            parent.SetModel(model);
            PaperTypeNote.DataContext = parent;
        }
    }
}
