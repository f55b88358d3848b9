/*
 * Groups four singleton control view models (authentication, login name, password, user number)
 * into one area. Each area call is passed on to the matching method of every control, with the
 * same caller value. DisplayUpdate and Defaults reach all four controls in the same fixed order.
 * The pre-tab-switch hook reaches only the login-name control.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Controls;

namespace CalraTec.V4Driver.Common.ViewModels.Areas
{
    /// <summary>
    /// 認証情報エリア
    /// </summary>
    internal class AuthenticationAreaViewModel : AreaViewModelBase<AuthenticationAreaViewModel>
    {
        /// <summary>
        /// 表示更新
        /// </summary>
        /// <param name="callerEnum"></param>
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            // Refreshes each control in turn, passing the caller value unchanged so that each
            // control can tell what triggered the refresh.
            AuthenticationViewModel.Instance.DisplayUpdate(callerEnum);
            LoginNameViewModel.Instance.DisplayUpdate(callerEnum);
            PasswordViewModel.Instance.DisplayUpdate(callerEnum);
            UserNumberViewModel.Instance.DisplayUpdate(callerEnum);
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="callerEnum"></param>
        public override void Defaults(CallerEnum callerEnum)
        {
            // Resets the controls in the same order used for the refresh above.
            AuthenticationViewModel.Instance.Defaults(callerEnum);
            LoginNameViewModel.Instance.Defaults(callerEnum);
            PasswordViewModel.Instance.Defaults(callerEnum);
            UserNumberViewModel.Instance.Defaults(callerEnum);
        }

        /// <summary>
        /// タブの切替前処理
        /// </summary>
        public override void BeforeChangeTab()
        {
            // The login-name control is the only one in this area told about a tab switch; the
            // other three get no call.
            LoginNameViewModel.Instance.BeforeChangeTab();
        }
    }
}
