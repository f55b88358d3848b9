/*
 * Builds the job name area from a single view model that combines two models: the JobNameString
 * text model and the JobName checkbox model. The view model gets the area's CalledParentEvent,
 * then both models, and then becomes the DataContext of the JobName element after
 * InitializeComponent.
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
    /// ジョブ名領域
    /// </summary>
    public partial class JobNameArea : Grid
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public JobNameArea()
        {
            var masterModels = SingletonModelBase<UserControlModels>.Instance;
            var masterViewModels = ViewModelBase<JobNameAreaViewModel>.Instance;

            // ジョブ名
            var jobNameCheckBoxModel = masterModels.JobName;
            // Unlike the single-model areas, this control needs both the string model and the
            // checkbox model.
            var jobNameStringModel = masterModels.JobNameString;
            var jobNameViewModel = ViewModelBase<JobNameViewModel>.Instance;
            jobNameViewModel.Init(masterViewModels.CalledParentEvent);
            // SetModel takes the text model as its first argument and the checkbox model as its
            // second.
            jobNameViewModel.SetModel(jobNameStringModel, jobNameCheckBoxModel);

            // The JobName element exists only after this call.
            this.InitializeComponent();

            this.JobName.DataContext = jobNameViewModel;
        }
    }
}
