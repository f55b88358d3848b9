/*
 * Generic base for singleton view models, where M names the concrete subclass. Instance creates
 * one M on first read and keeps it in a static field, which exists separately for each M. Init
 * stamps the caller identity from the runtime type name and stores the parent, display-update and
 * root event delegates, taking EventManager's delegates for the latter two when none is passed.
 * Subclasses raise binding notifications through SendPropertyChanged and ask for screen refreshes
 * or parent and root handling through the Call methods. The virtual Called handlers, DisplayUpdate
 * and Defaults are the hooks subclasses override to react.
 */
using System;
using System.Threading.Tasks;
using System.ComponentModel;

using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.Extention;

namespace CalraTec.V4Driver.Common.ViewModels.Base
{
    /// <summary>
    /// ViewModel基本情報
    /// </summary>
    /// <typeparam name="M"></typeparam>
    public abstract class ViewModelBase<M> : INotifyPropertyChanged where M : ViewModelBase<M>, new()
    {
        #region インスタンス変数定義

        /// <summary>
        /// インスタンス
        /// </summary>
        protected static M _Instance = null;

        /// <summary>
        /// 幅
        /// </summary>
        protected int _Width;

        /// <summary>
        /// 高さ
        /// </summary>
        protected int _Height;

        /// <summary>
        /// 呼び出し元識別値
        /// </summary>
        protected CallerEnum _CallerEnum;

        /// <summary>
        /// ディスプレイアップデートイベント
        /// </summary>
        protected DelegateEvent _DisplayUpdateEvent;

        /// <summary>
        /// ルートイベント
        /// </summary>
        protected DelegateEvent _RootEvent;

        /// <summary>
        /// 親イベント
        /// </summary>
        protected DelegateEvent _ParentEvent;

        /// <summary>
        /// ViewModel名
        /// </summary>
		protected string VIEW_MODEL_NAME;

        /// <summary>
        /// リソース管理
        /// </summary>
        internal static readonly ResourcesManager VIEW_MODEL_RESOURCE_MANAGER = ResourcesManager.Instance;

        /// <summary>
        /// 環境設定レイアウトモデル
        /// </summary>
        protected ConfigurationLayout _ConfigurationLayout = ConfigurationLayout.Instance;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクトラ
        /// </summary>
        public ViewModelBase()
        {
            // VIEW_MODEL_NAME is the ToString text passed through RemoveNamespace, and in this
            // class it is used only in the log lines of the two display update methods.
            VIEW_MODEL_NAME = this.ToString().RemoveNamespace();
        }

        #endregion

        #region インスタンス作成

        /// <summary>
        /// インスタンスを返却する.
        /// </summary>
        public static M Instance
        {
            get
            {
                // Created on the first read; because a static field of a generic class exists once
                // per type argument, each subclass gets its own single instance.
                if (null == _Instance)
                {
                    _Instance = new M();
                }
                return _Instance;
            }
        }

        #endregion

        #region 初期化

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="parentEvent">親イベント</param>
        /// <param name="displayUpdateEvent">ディスプレイ更新イベント</param>
        public virtual void Init(DelegateEvent parentEvent, DelegateEvent displayUpdateEvent = null, DelegateEvent rootEvent = null)
        {
            // 呼び出し元の取得
            _CallerEnum = CallerEnumExt.GetEnum(this.GetType().Name);

            // イベント管理インスタンスの取得
            EventManager eventManager = EventManager.Instance;

            // 親イベント
            if (object.ReferenceEquals(parentEvent, null))
            {
                // A null parent is only logged, and _ParentEvent keeps whatever it held before,
                // which is null on a new instance.
                LogManager.Log(LogMessage.MSG021);
            }
            else
            {
                _ParentEvent = parentEvent;
            }

            // ディスプレイ更新イベント
            if (object.ReferenceEquals(displayUpdateEvent, null))
            {
                // With no display update event passed, the shared EventManager delegate is used.
                _DisplayUpdateEvent = eventManager.DisplayUpdate;
            }
            else
            {
                _DisplayUpdateEvent = displayUpdateEvent;
            }

            // ルートイベント
            if (object.ReferenceEquals(rootEvent, null))
            {
                // The root event falls back to the shared EventManager delegate in the same way.
                _RootEvent = eventManager.RootEvent;
            }
            else
            {
                _RootEvent = rootEvent;
            }

        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 幅
        /// </summary>
        public virtual int Width
        {
            get
            {
                // Nothing in this class assigns _Width or _Height, so they read 0 unless a
                // subclass sets them.
                return _Width;
            }
        }

        /// <summary>
        /// 高さ
        /// </summary>
        public virtual int Height
        {
            get
            {
                return _Height;
            }
        }

        /// <summary>
        /// お気に入り生成（名称なし）の条件
        /// </summary>
        protected virtual AllowEnum FavoritesCreateUntitledAllowEnum
        {
            get
            {
                // Subclasses override this to choose what the display update methods write into
                // DisplayUpdateManagerFavorites.FavoritesCreateUntitled; the default here is
                // ALLOW.
                return AllowEnum.ALLOW;
            }
        }

        #endregion

        #region 共通プロパティ

        /// <summary>
        /// 呼び出し元識別値プロパティ
        /// </summary>
        public CallerEnum CallerEnum
        {
            get
            {
                return _CallerEnum;
            }
            set
            {
                // Setting this replaces the value Init derived from the type name and changes the
                // caller stamped on later events that pass NONE.
                this._CallerEnum = value;
            }
        }

        /// <summary>
        /// ディスプレイアップデートイベントプロパティ
        /// </summary>
        public DelegateEvent DisplayUpdateEvent
        {
            get
            {
                return _DisplayUpdateEvent;
            }
            set
            {
                _DisplayUpdateEvent = value;
            }
        }

        /// <summary>
        /// ルートイベントプロパティ
        /// </summary>
        public DelegateEvent RootEvent
        {
            get
            {
                return _RootEvent;
            }
            set
            {
                _RootEvent = value;
            }
        }

        /// <summary>
        /// 親イベントプロパティ
        /// </summary>
        public DelegateEvent ParentEvent
        {
            get
            {
                return _ParentEvent;
            }
            set
            {
                _ParentEvent = value;
            }
        }

        #endregion

        #region INotifyPropertyChanged

        /// <summary>
        /// INotifyPropertyChanged プロパティ変更通知
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// PropertyChangedのセットを行う（サブクラスでoverride可能）
        /// </summary>
        protected virtual void SetPropertyChanged()
        {
        }

        /// <summary>
        /// Bindingへの通知.
        /// </summary>
        /// <param name="propertyNames">プロパティ名</param>
        /// <returns>成功 : true　失敗 : false</returns>
        protected bool SendPropertyChanged(params string[] propertyNames)
        {
            bool result = false;
            try
            {
                // Copied to a local so the null check and the calls use the same subscriber list,
                // even if handlers are added or removed in between.
                PropertyChangedEventHandler handler = PropertyChanged;
                if (object.ReferenceEquals(handler, null))
                {
                    //NULLは処理しない。
                    LogManager.Log("PropertyChanged", "Null", LogEnum.TRACE, 1);
                }
                else
                {
                    foreach (string propertyName in propertyNames)
                    {
                        LogManager.Log("PropertyChanged", propertyName, LogEnum.TRACE, 1);
                        // One event per name, in argument order; an empty name list raises nothing
                        // but still returns true.
                        handler(this, new PropertyChangedEventArgs(propertyName));
                    }
                    result = true;
                }
            }
            catch (System.Exception e)
            {
                // A subscriber exception stops the remaining names, is logged, and makes the
                // method return false.
                LogManager.Log(e);
            }

            return result;
        }

        /// <summary>
        /// PropertyChangedの返却を行う
        /// </summary>
        /// <returns>PropertyChangedEventHandler</returns>
        protected PropertyChangedEventHandler getPropertyChanged()
        {
            // An event can be invoked only inside its declaring class, so this gives subclasses
            // the delegate itself.
            return PropertyChanged;
        }

        #endregion

        #region インスタンスチェック

        /// <summary>
        /// インスタンスがnullかそうでないかをチェックする。
        /// </summary>
        /// <returns>成功 : true　失敗 : false</returns>
        public static bool IsInstance()
        {
            bool result = false;
            if (!object.ReferenceEquals(_Instance, null))
            {
                // Reads the static field directly, so it reports whether Instance has been read
                // yet without creating an instance.
                result = true;
            }
            return result;
        }

        #endregion

        /// <summary>
        /// ディスプレイアップデート
        /// </summary>
        public virtual void DisplayUpdate(CallerEnum callerEnum)
        {
            // The base version only logs; subclasses override it to refresh their display.
            LogManager.Log(LogMessage.MSG048);
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        public virtual void Defaults(CallerEnum callerEnum)
        {
            // The base version only logs; subclasses override it to restore defaults.
            LogManager.Log(LogMessage.MSG049);
        }

        /// <summary>
        /// コントロールモデルのCreateStatusをチェック
        /// </summary>
        /// <typeparam name="MT"></typeparam>
        /// <param name="model"></param>
        /// <returns>成功 : true 失敗 : false</returns>
        protected bool CheckCreateStatus<MT>(MT model) where MT : UserControlModelBase
        {
            bool result = true;
            // NON_CREATE and UNSUCCESS fail, logging the message and this view model's ToString;
            // every other status passes.
            switch (model.CreateStatus)
            {
                case CreateEnum.NON_CREATE:
                case CreateEnum.UNSUCCESS:
                    {
                        LogManager.Log(LogMessage.MSG064);
                        LogManager.Log("ViewModel名：", ToString());
                        result = false;
                        break;
                    }
            }
            return result;
        }

        /// <summary>
        /// 表示更新のイベントを実行する。
        /// </summary>
        /// <param name="callerEnum">呼び出し元識別値（NONEの場合は自身の識別値）</param>
        /// <returns>
        /// 成功 : true
        /// 失敗 : false
        /// </returns>
        protected bool CallDisplayUpdateEvent(CallerEnum callerEnum = CallerEnum.NONE)
        {
            LogManager.Log("更新を行うViewModel", VIEW_MODEL_NAME, LogEnum.INFO, 3);
            bool result = false;
            // The shared flag changes only while it is DISALLOW, and it takes this view model's
            // FavoritesCreateUntitledAllowEnum; an ALLOW value is never altered here.
            if (DisplayUpdateManagerFavorites.FavoritesCreateUntitled == AllowEnum.DISALLOW)
            {
                DisplayUpdateManagerFavorites.FavoritesCreateUntitled = FavoritesCreateUntitledAllowEnum;
            }
            // While DisplayUpdateManager.UpdateStatus is false no event is raised and the method
            // returns false.
            if (DisplayUpdateManager.UpdateStatus)
            {
                CallEventModel callEventModel = new CallEventModel();
                // A specific caller passed in is stamped as given; the NONE default stamps this
                // view model's own _CallerEnum.
                if (callerEnum != CallerEnum.NONE)
                {
                    callEventModel.Caller = callerEnum;
                }
                else
                {
                    callEventModel.Caller = _CallerEnum;
                }
                // The empty task exists only so that the continuation runs on a scheduler built
                // from the caller's SynchronizationContext, which posts the update to that context
                // to run later. FromCurrentSynchronizationContext throws InvalidOperationException
                // when the calling thread has no context.
                Task.Run(() =>
                {
                }).ContinueWith((t) => 
                {
                    _DisplayUpdateEvent(callEventModel);
                }, TaskScheduler.FromCurrentSynchronizationContext());
                // True means the update was queued, not that the handler has run.
                result = true;
            }
            return result;
        }

        /// <summary>
        /// 表示更新のイベントを実行する。
        /// </summary>
        /// <param name="callerEnum">呼び出し元識別値（NONEの場合は自身の識別値）</param>
        /// <returns>
        /// 成功 : true
        /// 失敗 : false
        /// </returns>
        protected bool SyncCallDisplayUpdateEvent(CallerEnum callerEnum = CallerEnum.NONE)
        {
            LogManager.Log("更新を行うViewModel", VIEW_MODEL_NAME, LogEnum.INFO, 3);
            bool result = false;
            if (DisplayUpdateManagerFavorites.FavoritesCreateUntitled == AllowEnum.DISALLOW)
            {
                DisplayUpdateManagerFavorites.FavoritesCreateUntitled = FavoritesCreateUntitledAllowEnum;
            }
            if (DisplayUpdateManager.UpdateStatus)
            {
                CallEventModel callEventModel = new CallEventModel();
                if (callerEnum != CallerEnum.NONE)
                {
                    callEventModel.Caller = callerEnum;
                }
                else
                {
                    callEventModel.Caller = _CallerEnum;
                }
                // The checks are the same as in CallDisplayUpdateEvent, but the delegate runs at
                // once on the calling thread before this method returns.
                _DisplayUpdateEvent(callEventModel);
                result = true;
            }
            return result;
        }

        /// <summary>
        /// ロケーションチェンジイベントを実行する。
        /// </summary>
        /// <param name="callEventModel">イベントの引数を指定。指定しない場合は空で実行される。</param>
        /// <returns>
        /// 成功 : true
        /// </returns>
        protected bool CallRootEvent(CallEventModel callEventModel)
        {
            if(callEventModel == null)
            {
                callEventModel = new CallEventModel();
            }
            // A passed model is changed in place: its Caller is filled in only when it is NONE.
            if (callEventModel.Caller == CallerEnum.NONE)
            {
                callEventModel.Caller = _CallerEnum;
            }
            // CalledRootEvent()内で重い処理があり応答なしになることがあったので、別タスクに処理を移動
            Task.Run(() =>
            {
            }).ContinueWith((t) => 
            {
                _RootEvent(callEventModel);
            }, TaskScheduler.FromCurrentSynchronizationContext());
            // Always true, even though the root handler has not run yet.
            return true;
        }

        /// <summary>
        /// 親イベントを実行する。
        /// </summary>
        /// <param name="callEventModel">イベントの引数を指定。指定しない場合は空で実行される。</param>
        /// <returns>
        /// 成功 : true
        /// </returns>
        protected bool CallParentEvent(CallEventModel callEventModel = null)
        {
            if(callEventModel == null)
            {
                callEventModel = new CallEventModel();
            }
            // As with the root event, the caller's model is stamped in place only when its Caller
            // is NONE.
            if (callEventModel.Caller == CallerEnum.NONE)
            {
                callEventModel.Caller = _CallerEnum;
            }
            // Queued on the caller's synchronization context in the same way as the root event, so
            // the parent handler runs after this method returns true.
            Task.Run(() =>
            {
            }).ContinueWith((t) => 
            {
                _ParentEvent(callEventModel);
            }, TaskScheduler.FromCurrentSynchronizationContext());
            return true;
        }

        #region CalledEvent処理

        /// <summary>
        /// DisplayUpdateイベントが呼ばれたところの処理
        /// </summary>
        /// <param name="callEventModel">イベントモデル</param>
        public virtual bool CalledDisplayUpdate(CallEventModel callEventModel)
        {
            // Every default handler accepts the call by returning true; subclasses override the
            // ones they react to.
            return true;
        }

        /// <summary>
        /// RootEventイベントが呼ばれたところの処理
        /// </summary>
        /// <param name="callEventModel">イベントモデル</param>
        public virtual bool CalledRootEvent(CallEventModel callEventModel)
        {
            return true;
        }

        /// <summary>
        /// ParentEventイベントが呼ばれたところの処理
        /// </summary>
        /// <param name="callEventModel">イベントモデル</param>
        public virtual bool CalledParentEvent(CallEventModel callEventModel)
        {
            return true;
        }

        #endregion
    }

}
