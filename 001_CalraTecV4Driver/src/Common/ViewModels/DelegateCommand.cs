using System;
using System.Windows.Input;

namespace CalraTec.V4Driver.Common.ViewModels
{
    /// <summary>
    /// デリゲートで実行処理と実行可否を渡すコマンド
    /// </summary>
    /// <typeparam name="T">コマンドパラメータの型</typeparam>
    internal class DelegateCommand<T> : ICommand
    {
        #region 変数

        /// <summary>実行処理</summary>
        private readonly Action<T> _Execute;

        /// <summary>実行可否</summary>
        private readonly Func<T, bool> _CanExecute;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="execute">実行処理</param>
        /// <param name="canExecute">実行可否</param>
        public DelegateCommand(Action<T> execute, Func<T, bool> canExecute)
        {
            _Execute = execute;
            _CanExecute = canExecute;
        }

        #endregion

        #region ICommand

        /// <summary>
        /// 実行可否の変更通知
        /// </summary>
        public event EventHandler CanExecuteChanged;

        /// <summary>
        /// 実行可否
        /// </summary>
        /// <param name="parameter">コマンドパラメータ</param>
        public bool CanExecute(object parameter)
        {
            return _CanExecute((T)parameter);
        }

        /// <summary>
        /// 実行
        /// </summary>
        /// <param name="parameter">コマンドパラメータ</param>
        public void Execute(object parameter)
        {
            _Execute((T)parameter);
        }

        #endregion
    }
}
