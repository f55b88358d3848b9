/*
 * Builds the booklet area by preparing five control view models (booklet, split, fit to paper
 * size, booklet output size and binding direction) and binding each one to the element of the same
 * name. Every view model reads its model from the UserControlModels instance and is connected to
 * the BookletAreaViewModel's CalledParentEvent. The steps for each control run in a fixed order:
 * Init, then SetModel, then InitializeComponent, and finally the DataContext assignment.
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
    /// 小冊子領域
    /// </summary>
    public partial class BookletArea : Grid
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BookletArea()
        {
            var masterModels = SingletonModelBase<UserControlModels>.Instance;
            // The area view model is used here only as the source of CalledParentEvent, which all
            // five controls receive.
            var masterViewModels = ViewModelBase<BookletAreaViewModel>.Instance;

            // 小冊子
            var bookletModel = masterModels.Booklet;
            // Each view model comes from ViewModelBase<T>.Instance and is set up in place with
            // Init and SetModel, rather than being created in this constructor.
            var bookletViewModel = ViewModelBase<BookletViewModel>.Instance;
            bookletViewModel.Init(masterViewModels.CalledParentEvent);
            bookletViewModel.SetModel(bookletModel);

            // 分割
            var splitModel = masterModels.Split;
            var splitViewModel = ViewModelBase<SplitViewModel>.Instance;
            splitViewModel.Init(masterViewModels.CalledParentEvent);
            splitViewModel.SetModel(splitModel);

            // 用紙サイズに合わせる
            var fitToPaperSizeModel = masterModels.FitToPaperSize;
            var fitToPaperSizeViewModel = ViewModelBase<FitToPaperSizeViewModel>.Instance;
            fitToPaperSizeViewModel.Init(masterViewModels.CalledParentEvent);
            fitToPaperSizeViewModel.SetModel(fitToPaperSizeModel);

            // 小冊子出力サイズ
            var bookletOutputSizeModel = masterModels.BookletOutputSize;
            var bookletOutputSizeViewModel = ViewModelBase<BookletOutputSizeViewModel>.Instance;
            bookletOutputSizeViewModel.Init(masterViewModels.CalledParentEvent);
            bookletOutputSizeViewModel.SetModel(bookletOutputSizeModel);

            // 綴じ込み方向
            var bindingDirectionModel = masterModels.BindingDirection;
            var bindingDirectionViewModel = ViewModelBase<BindingDirectionViewModel>.Instance;
            bindingDirectionViewModel.Init(masterViewModels.CalledParentEvent);
            bindingDirectionViewModel.SetModel(bindingDirectionModel);

            // The five named elements are created here, so none of the DataContext assignments
            // below can move above this call.
            this.InitializeComponent();

            this.Booklet.DataContext = bookletViewModel;
            this.Split.DataContext = splitViewModel;
            this.FitToPaperSize.DataContext = fitToPaperSizeViewModel;
            this.BookletOutputSize.DataContext = bookletOutputSizeViewModel;
            // Each element is bound to the view model that holds the model of the same name, for
            // example BindingDirection to the view model built from masterModels.BindingDirection.
            this.BindingDirection.DataContext = bindingDirectionViewModel;
        }
    }
}
