/*
 * Builds the automatic job control review area from one control view model. That view model gets
 * the area view model's CalledParentEvent, then the AutoJobControlReview model from the
 * UserControlModels instance, and becomes the DataContext of the matching element once
 * InitializeComponent has run.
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
    /// 自動ジョブ管理レビュー領域
    /// </summary>
    public partial class AutoJobControlReviewArea : Grid
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AutoJobControlReviewArea()
        {
            var masterModels = SingletonModelBase<UserControlModels>.Instance;
            var masterViewModels = ViewModelBase<AutoJobControlReviewAreaViewModel>.Instance;
            
            // 自動ジョブ管理レビュー
            var autoJobControlReviewModel = masterModels.AutoJobControlReview;
            // As in the other areas, Init with the parent event comes before SetModel.
            var autoJobControlReviewViewModel = ViewModelBase<AutoJobControlReviewViewModel>.Instance;
            autoJobControlReviewViewModel.Init(masterViewModels.CalledParentEvent);
            autoJobControlReviewViewModel.SetModel(autoJobControlReviewModel);

            // The AutoJobControlReview element exists only after this call, so the DataContext is
            // assigned afterwards.
            this.InitializeComponent();

            this.AutoJobControlReview.DataContext = autoJobControlReviewViewModel;
        }
    }
}
