/*
 * Static validators for job-handling input held in the shared UserControlModels singleton. Each
 * starts from true and returns false only when a required field is blank or too short for the
 * current settings. Each check is gated by UserControlModelsManager.IsAllUsableParent on the
 * models involved, so when those models are not usable the check passes. Any exception is logged
 * and leaves the result true. The validators share no state besides that singleton and can be
 * called in any order.
 */
using CalraTec.V4Driver.Common.Managers.Base;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Constants.SchemaName;

namespace CalraTec.V4Driver.Common.Managers.DisplayUpdateManagers
{
    internal class DisplayUpdateManagerJobHandling : DisplayUpdateManagerBase
    {

        #region <<JobHandling>>
            /// <summary>
            /// Checks the PIN code length only when a PIN has been entered.
            /// </summary>
            public static bool ValidatePinCode()
            {
                var result = true;
                var empModel = SingletonModelBase<UserControlModels>.Instance;
                try
                {
                    var pinCodeString = empModel.PinCodeString;
                    if(UserControlModelsManager.IsAllUsableParent(pinCodeString))
                    {
                        var pinCode = pinCodeString.Text;
                        // A blank PIN passes; only a non-blank PIN shorter than MinLength fails.
                        // For example, with MinLength 4, "12" fails and "" passes.
                        if (!string.IsNullOrWhiteSpace(pinCode) && pinCode.Length < pinCodeString.MinLength)
                        {
                            result = false; 
                        }
                    }
                }
                catch (System.Exception exception)
                {
                    // Because result starts true, an exception here lets validation pass after it
                    // is logged.
                    LogManager.Log(exception, LogEnum.ERROR);
                }
                return result;
            }
            /// <summary>
            /// Requires a non-blank login name when the authentication mode uses one.
            /// </summary>
            public static bool ValidateLoginName()
            {
                var result = true;

                var empModel = SingletonModelBase<UserControlModels>.Instance;

                try
                {
                    var authentication = empModel.Authentication;
                    var loginName = empModel.LoginName;

                    if(UserControlModelsManager.IsAllUsableParent(authentication , loginName))
                    {

                        // The mode comes from the Id of the authentication control's selected
                        // item.
                        var authenticationEnum = AuthenticationSNExt.GetEnum(authentication.SelectedItemSource.Id);

                        // Both LOGIN_NAME and LOGIN_NAME_PASSWORD need a login name; any other
                        // mode skips the check.
                        if(authenticationEnum == AuthenticationSN.LOGIN_NAME || authenticationEnum == AuthenticationSN.LOGIN_NAME_PASSWORD)
                        {
                            // Whitespace-only input counts as missing.
                            if(string.IsNullOrWhiteSpace(loginName.Text))
                            {
                                result = false;
                            }
                        }
                    }
                }
                catch (System.Exception exception)
                {
                    LogManager.Log(exception, LogEnum.ERROR);
                }
                return result;
            }
            /// <summary>
            /// Requires the user number to reach MinLength in USER_NUMBER mode.
            /// </summary>
            public static bool ValidateUserNumber()
            {
                var result = true;

                var empModel = SingletonModelBase<UserControlModels>.Instance;

                try
                {
                    var authentication = empModel.Authentication;
                    var userNumber = empModel.UserNumber;

                    if(UserControlModelsManager.IsAllUsableParent(authentication , userNumber))
                    {

                        var authenticationEnum = AuthenticationSNExt.GetEnum(authentication.SelectedItemSource.Id);

                        if(authenticationEnum == AuthenticationSN.USER_NUMBER)
                        {
                            // Unlike the PIN check, empty text also fails here: with MinLength 3,
                            // "" has length 0 and fails. A null Text throws, and the catch below
                            // leaves the result true.
                            if(userNumber.Text.Length < userNumber.MinLength)
                            {
                                result = false;
                            }
                        }
                    }
                }
                catch (System.Exception exception)
                {
                    LogManager.Log(exception, LogEnum.ERROR);
                }
                return result;
            }

            /// <summary>
            /// Requires a non-blank user name when its checkbox is checked.
            /// </summary>
            public static bool ValidateUserName()
            {
                var result = true;
 
                var empModel = SingletonModelBase<UserControlModels>.Instance;

                try
                {
                    var checkBoxModel = empModel.UserName;
                    var textBoxModel = empModel.UserNameString;

                    if(UserControlModelsManager.IsAllUsableParent(checkBoxModel , textBoxModel))
                    {
                        var isChecked = checkBoxModel.CheckBox_IsChecked;

                        // Only the CHECKED state triggers the check; any other IsCheckedEnum value
                        // passes.
                        if(isChecked == IsCheckedEnum.CHECKED)
                        {

                            if(string.IsNullOrWhiteSpace(textBoxModel.Text))
                            {
                                result = false;
                            }
                        }
                    }
                }
                catch (System.Exception exception)
                {
                    LogManager.Log(exception, LogEnum.ERROR);
                }
                return result;
            }

            /// <summary>
            /// Same rule as ValidateUserName, applied to the job name checkbox and its text box.
            /// </summary>
            public static bool ValidateJobName()
            {
                var result = true;
                
                var empModel = SingletonModelBase<UserControlModels>.Instance;

                try
                {
                    var checkBoxModel = empModel.JobName;
                    var textBoxModel = empModel.JobNameString;

                    if(UserControlModelsManager.IsAllUsableParent(checkBoxModel , textBoxModel))
                    {
                        var isChecked = checkBoxModel.CheckBox_IsChecked;

                        if(isChecked == IsCheckedEnum.CHECKED)
                        {

                            // With the box checked, empty or whitespace-only text fails.
                            if(string.IsNullOrWhiteSpace(textBoxModel.Text))
                            {
                                result = false;
                            }
                        }
                    }
                }
                catch (System.Exception exception)
                {
                    LogManager.Log(exception, LogEnum.ERROR);
                }
                return result;
            }

        #endregion

    }
}
