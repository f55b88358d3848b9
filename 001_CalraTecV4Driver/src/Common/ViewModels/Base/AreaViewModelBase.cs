/*
 * Gives area-type view models their pixel size from a layout `Area` entry. `Init` runs the base
 * initialisation first, then looks the entry up by the concrete class's runtime type name. `Width`
 * and `Height` read that stored entry, so `Init` must run before either property is read.
 * `BeforeChangeTab` is an empty hook that subclasses may override.
 */
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Models;

namespace CalraTec.V4Driver.Common.ViewModels.Base
{
    /// <summary>
    /// AreaViewModelBaseクラス
    /// </summary>
    internal class AreaViewModelBase<T> : ViewModelBase<T>
        where T : ViewModelBase<T>, new()
    {

        #region // 変数

        /// <summary>エリア</summary>
        protected Area _Area;

        #endregion

        #region // 共通処理

        /// <summary>
        /// 初期化処理
        /// </summary>
        public override void Init(DelegateEvent parentEvent, DelegateEvent displayUpdateEvent = null, DelegateEvent rootEvent = null)
        {
            // 基底クラスの初期化
            base.Init(parentEvent, displayUpdateEvent, rootEvent);

            // 子コントローラ領域の設定情報を取得します。
            _Area = _ConfigurationLayout.GetArea(GetType().Name);

        }

        #endregion

        #region // ユーザーコントロール設定メソッド

        /// <summary>
        /// 画面の幅を取得
        /// </summary>
        public override int Width
        {
            // Converts the configured width with `Int()` on each read; `_Area` stays null until
            // `Init` has run, so reading this earlier dereferences null.
            get
            {
                // The value comes from the `Area` entry whose name matched `GetType().Name` in
                // `Init`, so each subclass needs its own entry.
                return _Area.Width.Int();
            }
        }

        /// <summary>
        /// 画面の高さを取得
        /// </summary>
        public override int Height
        {
            // Like `Width`, this depends on `Init` having filled `_Area` first.
            get
            {
                // The configured height string is converted with `Int()` on every read; nothing is
                // cached.
                return _Area.Height.Int();
            }
        }
        #endregion

        #region // モデル情報に値を設定する

        #endregion

        #region // モデル更新メソッド

        #endregion

        #region // 画面項目への操作処理

        /// <summary>
        /// タブ切り替え前処理
        /// </summary>
        public virtual void BeforeChangeTab()
        {
        }

        #endregion

    }
}
