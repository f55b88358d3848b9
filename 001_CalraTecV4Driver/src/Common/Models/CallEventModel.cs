/*
 * Carries an event's caller, target tab and item list as three read-write properties whose setters
 * only store the given value, with no checks. It also has a finalizer that calls Dispose.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.Models.Controls.Elements;

namespace CalraTec.V4Driver.Common.Models
{
    /// <summary>
    /// イベントモデルクラス
    /// </summary>
    public class CallEventModel : ModelBase
    {
        /// <summary>呼び出し元</summary>
        private CallerEnum _Caller;

        /// <summary>対象のタブ</summary>
        private TabEnum _Tab;

        /// <summary>アイテムリスト</summary>
        private ItemSource _ItemSource;

        /// <summary>
        /// 呼び出し元
        /// </summary>
        public CallerEnum Caller {
            get { return _Caller; }
            set { _Caller = value; }
        }

        /// <summary>
        /// 対象のタブ
        /// </summary>
        public TabEnum Tab {
            get { return _Tab; }
            set { _Tab = value; }
        }

        /// <summary>
        /// アイテムリスト
        /// </summary>
        public ItemSource ItemSource {
            get { return _ItemSource; }
            set { _ItemSource = value; }
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~CallEventModel()
        {
            // Dispose below is an empty override, so finalizing an instance releases nothing. Any
            // cleanup later put into Dispose would also run from here, on the finalizer thread.
            this.Dispose();
        }
        /// <summary>
        /// リソース解放処理
        /// </summary>
        public override void Dispose()
        {
        }
    }
}
