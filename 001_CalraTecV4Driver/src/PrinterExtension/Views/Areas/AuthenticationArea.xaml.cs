/*
 * Builds the authentication area by attaching four control view models (authentication, user
 * number, login name and password) to the matching models held by the UserControlModels instance.
 * Each view model first receives the area view model's CalledParentEvent through Init and then its
 * model through SetModel. Only after InitializeComponent has created the named elements does each
 * element get its view model as DataContext.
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
    /// 認証領域
    /// </summary>
    public partial class AuthenticationArea : Grid
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AuthenticationArea()
        {
            // The model container and the area view model both come from static Instance
            // accessors, so every control below takes its model and its parent event from these
            // same two objects.
            var masterModels = SingletonModelBase<UserControlModels>.Instance;
            var masterViewModels = ViewModelBase<AuthenticationAreaViewModel>.Instance;

            // Authentication
            var authenticationModel = masterModels.Authentication;
            var authenticationViewModel = ViewModelBase<AuthenticationViewModel>.Instance;
            // Every block calls Init before SetModel, so each view model holds the area's
            // CalledParentEvent before its model is attached.
            authenticationViewModel.Init(masterViewModels.CalledParentEvent);
            authenticationViewModel.SetModel(authenticationModel);

            // ユーザー番号
            var userNumberModel = masterModels.UserNumber;
            var userNumberViewModel = ViewModelBase<UserNumberViewModel>.Instance;
            userNumberViewModel.Init(masterViewModels.CalledParentEvent);
            userNumberViewModel.SetModel(userNumberModel);

            // ログイン名
            var loginNameModel = masterModels.LoginName;
            var loginNameViewModel = ViewModelBase<LoginNameViewModel>.Instance;
            loginNameViewModel.Init(masterViewModels.CalledParentEvent);
            loginNameViewModel.SetModel(loginNameModel);

            // パスワード
            var passwordModel = masterModels.Password;
            var passwordViewModel = ViewModelBase<PasswordViewModel>.Instance;
            passwordViewModel.Init(masterViewModels.CalledParentEvent);
            passwordViewModel.SetModel(passwordModel);

            // InitializeComponent creates the named elements Authentication, UserNumber, LoginName
            // and Password, so the DataContext assignments must come after it or they would
            // dereference null fields.
            this.InitializeComponent();

            this.Authentication.DataContext = authenticationViewModel;
            this.UserNumber.DataContext = userNumberViewModel;
            this.LoginName.DataContext = loginNameViewModel;
            this.Password.DataContext = passwordViewModel;
        }
    }
}
