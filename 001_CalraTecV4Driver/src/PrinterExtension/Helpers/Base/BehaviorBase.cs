/*
 * Forwards WPF control events to the control's DataContext by reflection. Each static handler
 * looks up a public DataContext method whose name equals the handler's own name and whose
 * parameters match the forwarded arguments, then invokes it. For example, OnPreviewKeyDown reaches
 * a DataContext method OnPreviewKeyDown(KeyEventArgs). Derived behaviors subscribe these handlers
 * and add their own, all going through DelegateToViewModel, then Invoke, then CheckInvokeArgs. A
 * missing control, DataContext or method is logged as a warning, and an exception from the target
 * is logged as an error. Neither is rethrown; false is returned instead.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace CalraTec.V4Driver.PrinterExtension.Helpers.Base
{
    
    
    /// <summary>
    /// T is the control type the sender is cast to; a sender of any other type gives a null control
    /// and so no call.
    /// </summary>
    internal class BehaviorBase<T> where T : Control
    {
        
        
        #region コントロールイベント

        //コントロールLostFocusイベント
        protected static void OnLostFocus(object sender, RoutedEventArgs e)
        {
            // The handler's own name, OnLostFocus, selects a parameterless target method.
            DelegateToViewModel(sender, MethodInfo.GetCurrentMethod().Name);
        }

        //コントロールKeyDownイベント
        protected static void OnKeyDown(object sender, KeyEventArgs keyEventArgs)
        {
            DelegateToViewModel<KeyEventArgs>(sender, keyEventArgs, MethodInfo.GetCurrentMethod().Name);
        }

        //コントロールPreviewKeyDownイベント
        protected static void OnPreviewKeyDown(object sender, KeyEventArgs keyEventArgs)
        {
            
            DelegateToViewModel<KeyEventArgs>(sender, keyEventArgs, MethodInfo.GetCurrentMethod().Name);
        }


        #endregion

        #region デリゲート処理

        /// <summary>
        /// Returns true only when a target method was found and ran without throwing.
        /// </summary>
        protected static bool DelegateToViewModel(object sender, [CallerMemberName] string callerMemberName = "")
        {
            var isSucceed = false;
            var control = sender as T;
            // A null sender, a null DataContext or no public method with this name and no
            // parameters all leave methodInfo null, which CheckInvokeArgs then reports.
            var methodInfo = control?.DataContext?.GetType().GetRuntimeMethod(callerMemberName, new Type[] { });
            if (Invoke(control, methodInfo))
                isSucceed = true;
            return isSucceed;
        }

        protected static bool DelegateToViewModel<ArgsT>(object sender, ArgsT args, [CallerMemberName] string callerMemberName = "")
        {
            var isSucceed = false;
            var control = sender as T;
            // The parameter type searched for is ArgsT as inferred at the call site, for example
            // string from TextBoxBehavior or ItemSource from ComboBoxBehavior.
            var methodInfo = control?.DataContext?.GetType().GetRuntimeMethod(callerMemberName, new Type[] { typeof(ArgsT) });
            if (Invoke(control, methodInfo, args))
                isSucceed = true;
            return isSucceed;
        }

        /// <summary>
        /// Same lookup for two arguments, matched in the order they are passed.
        /// </summary>
        protected static bool DelegateToViewModel<ArgsT1, ArgsT2>(object sender, ArgsT1 args1, ArgsT2 args2, [CallerMemberName] string callerMemberName = "")
        {
            var isSucceed = false;
            var control = sender as T;
            var methodInfo = control?.DataContext?.GetType().GetRuntimeMethod(callerMemberName, new Type[] { typeof(ArgsT1), typeof(ArgsT2) });
            if (Invoke(control, methodInfo, args1, args2))
                isSucceed = true;
            return isSucceed;
        }

        //デリゲート処理
        private static bool Invoke(T controlItem, MethodInfo methodInfo)
        {
            var isSucceed = false;
            if (CheckInvokeArgs(controlItem, methodInfo))
            {
                try
                {
                    //デリゲート処理
                    methodInfo.Invoke(controlItem.DataContext, new object[] { });
                    // Reached only if the target returned normally.
                    isSucceed = true;
                }
                catch (Exception ex)
                {
                    // Exceptions raised inside the target come back through reflection; a fixed
                    // message and the exception are both logged and false is returned.
                    LogManager.Log(LogMessage.MSG013);
                    LogManager.Log(ex, LogEnum.ERROR);
                }
            }
            return isSucceed;
        }

        //デリゲート処理
        private static bool Invoke(T controlItem, MethodInfo methodInfo, object args)
        {
            var isSucceed = false;
            if (CheckInvokeArgs(controlItem, methodInfo))
            {
                try
                {
                    //デリゲート処理
                    methodInfo.Invoke(controlItem.DataContext, new object[] { args });
                    isSucceed = true;
                }
                catch (Exception ex)
                {
                    LogManager.Log(LogMessage.MSG013);
                    LogManager.Log(ex, LogEnum.ERROR);
                }
            }
            return isSucceed;
        }

        //デリゲート処理
        private static bool Invoke(T controlItem, MethodInfo methodInfo, object args, object args2)
        {
            var isSucceed = false;
            if (CheckInvokeArgs(controlItem, methodInfo))
            {
                try
                {
                    //デリゲート処理
                    methodInfo.Invoke(controlItem.DataContext, new object[] { args, args2 });
                    isSucceed = true;
                }
                catch (Exception ex)
                {
                    LogManager.Log(LogMessage.MSG013);
                    LogManager.Log(ex, LogEnum.ERROR);
                }
            }
            return isSucceed;
        }

        // 呼び出しチェック
        private static bool CheckInvokeArgs(T controlItem, MethodInfo methodInfo)
        {
            var isSucceed = true;
            // Only the first missing item is logged; either one makes the caller skip the
            // invocation.
            if (Object.Equals(methodInfo, null))
            {
                LogManager.Log("MethodInfo", "Null", LogEnum.WARN);
                isSucceed = false;
            }
            else if (Object.Equals(controlItem, null))
            {
                LogManager.Log("ControlItem", "Null", LogEnum.WARN);
                isSucceed = false;
            }
            return isSucceed;
        }

        #endregion
    }
}
