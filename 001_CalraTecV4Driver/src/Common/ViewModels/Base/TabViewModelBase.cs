/*
 * Base for tab view models that reads its height from the layout's `ControllerFrame` section and
 * its font size from the application manager, both on each access. `BeforeChangeTab` is an empty
 * virtual hook that subclasses can override to run code before a tab switch. This base class is
 * public, unlike the other view model bases.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Managers.Base;
using System.Windows;
using CalraTec.V4Driver.Common.Models;

namespace CalraTec.V4Driver.Common.ViewModels.Base
{
    /// <summary>
    /// TabViewModelBaseクラス
    /// </summary>
    public class TabViewModelBase<T> : ViewModelBase<T>
        where T : ViewModelBase<T>, new()
    {

        #region // 共通処理

        #endregion

        #region // プロパティ

        /// <summary>
        /// Height
        /// </summary>
        public override int Height
        {
            // Every tab shares the controller frame height, whatever the tab's own class is.
            get
            {
                // The height string is converted on each read, so a changed layout value shows up
                // on the next binding refresh.
                return _ConfigurationLayout.ControllerFrame.Height.Int();
            }
        }

        /// <summary>
        /// タブのフォントサイズ
        /// </summary>
        public virtual int FontSize
        {
            // Virtual so a tab can override the shared application-wide tab font size.
            get
            {
                // Read from the application manager singleton each time, not cached.
                return ApplicationManager.Instance.FontSizeTab;
            }
        }

        #endregion

        #region // メソッド

        /// <summary>
        /// タブ非表示前処理。
        /// </summary>
        public virtual void BeforeChangeTab()
        {
        }

        #endregion
    }
}
