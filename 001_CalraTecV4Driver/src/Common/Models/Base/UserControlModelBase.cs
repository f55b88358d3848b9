/*
 * Base model for a UI control: it holds display name, schema name, visibility, enabled state and a
 * creation status, and defines overridable hooks for building the model from tickets and
 * capabilities. SetupModel resets the status to UNSUCCESS and applies the given enabled state and
 * visibility. ResetupModelByTickets then calls SetModelByTickets and either marks the model
 * SUCCESS or closes it. IsUsable reads the status through CreateEnumExt.GetBool, and the base
 * Default and IsDefault only report whether the model is unusable. Clone and Restore both copy the
 * same five values out of this instance, into a new base instance or an existing model.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Managers.Base;
using CalraTec.V4Driver.Common.Models.PrinterExtensionNode.Base;
using System.Xml.Linq;
using VisibilityEnum = CalraTec.V4Driver.Common.Constants.VisibilityEnum;

namespace CalraTec.V4Driver.Common.Models.Base
{
    /// <summary>
    /// UserControlにModel
    /// </summary>
    public class UserControlModelBase : ModelBase
    {
        /// <summary>
        /// 表示名
        /// </summary>
        protected string _DisplayName;

        /// <summary>
        /// スキーマ名
        /// </summary>
        protected string _SchemaName;

        /// <summary>
        /// 表示／非表示
        /// </summary>
        protected VisibilityEnum _Visibility = VisibilityEnum.Collapsed;

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~UserControlModelBase()
        {
            // Dispose is virtual, so the finalizer runs the most derived override on the finalizer
            // thread; the base version does nothing.
            Dispose();
        }

        /// <summary>
        /// 表示名
        /// </summary>
        public string DisplayName
        {
            get
            {
                return _DisplayName;
            }

            set
            {
                _DisplayName = value;
            }
        }

        /// <summary>
        /// スキーマ名
        /// </summary>
        public string SchemaName
        {
            get
            {
                return _SchemaName;
            }

            set
            {
                _SchemaName = value;
            }
        }

        /// <summary>
        /// 表示／非表示
        /// </summary>
        public VisibilityEnum Visibility
        {
            get
            {
                // Starts as Collapsed until SetupModel, CloseModel or the setter changes it.
                return _Visibility;
            }

            set
            {
                _Visibility = value;
            }
        }

        /// <summary>
        /// 有効／無効
        /// </summary>
        protected IsEnabledEnum _IsEnabled;

        /// <summary>
        /// 有効／無効
        /// </summary>
        public virtual IsEnabledEnum IsEnabled
        {
            get
            {
                return _IsEnabled;
            }

            // Restore assigns through this property, so a subclass override on the target model
            // runs.
            set
            {
                _IsEnabled = value;
            }
        }

        /// <summary>
        /// 構築した値か
        /// </summary>
        protected CreateEnum _CreateStatus;

        /// <summary>
        /// 構築した値か
        /// </summary>
        public CreateEnum CreateStatus
        {
            get
            {
                return _CreateStatus;
            }

            set
            {
                _CreateStatus = value;
            }
        }

        /// <summary>
        /// モデルセットアップ
        /// </summary>
        /// <param name="isEnabled">有効／無効</param>
        /// <param name="visibility">表示／非表示</param>
        public virtual void SetupModel(IsEnabledEnum isEnabled = IsEnabledEnum.ACTIVE, VisibilityEnum visibility = VisibilityEnum.Visible)
        {
            // The status is reset first, so IsUsable reports false until ResetupModelByTickets
            // succeeds.
            _CreateStatus = CreateEnum.UNSUCCESS;
            _IsEnabled = isEnabled;
            _Visibility = visibility;
        }

        /// <summary>
        /// モデルを閉鎖する
        /// </summary>
        public void CloseModel()
        {
            // Hides, disables and marks the model unusable in one step; ResetupModelByTickets uses
            // it when ticket loading fails.
            _CreateStatus = CreateEnum.UNSUCCESS;
            _IsEnabled = IsEnabledEnum.NON_ACTIVE;
            _Visibility = VisibilityEnum.Collapsed;
        }

        /// <summary>
        /// Ticketをもとに初期化
        /// </summary>
        public virtual void ResetupModelByTickets()
        {
            // A subclass whose SetModelByTickets returns false ends up Collapsed, NON_ACTIVE and
            // UNSUCCESS. The base hook returns true, so a plain base model becomes SUCCESS.
            if (!SetModelByTickets())
            {
                CloseModel();
                return;
            }

            _CreateStatus = CreateEnum.SUCCESS;
        }

        /// <summary>
        /// クローン
        /// </summary>
        /// <returns>クローン</returns>
        protected UserControlModelBase Clone()
        {
            // The copy is always a plain UserControlModelBase filled through the property setters,
            // so fields added by a subclass are not carried over.
            return new UserControlModelBase()
            {
                DisplayName = _DisplayName,
                SchemaName = _SchemaName,
                Visibility = _Visibility,
                IsEnabled = _IsEnabled,
                CreateStatus = _CreateStatus
            };
        }

        /// <summary>
        /// 破棄
        /// </summary>
        public override void Dispose()
        {
            // none
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <typeparam name="T">モデル</typeparam>
        /// <param name="model">モデル</param>
        public virtual void Restore<T>(T model) where T : UserControlModelBase
        {
            // Values flow from this instance into the given model, overwriting its five base
            // fields.
            model.DisplayName = _DisplayName;
            model.SchemaName = _SchemaName;
            model.Visibility = _Visibility;
            model.IsEnabled = _IsEnabled;
            model.CreateStatus = _CreateStatus;
        }

        /// <summary>
        /// デフォルト
        /// </summary>
        /// <returns>デフォルト</returns>
        public virtual bool Default()
        {
            bool ret = false;

            // In the base class, Default changes nothing and reports true only for an unusable
            // model.
            if (!IsUsable())
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// デフォルト
        /// </summary>
        /// <returns>デフォルト</returns>
        public virtual bool IsDefault()
        {
            bool ret = false;

            // Same test as Default: an unusable model counts as default.
            if (!IsUsable())
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// XElementの生成
        /// </summary>
        /// <param name="xElement">XElement</param>
        /// <returns>XE</returns>
        public virtual bool CreateXElement(out XElement xElement)
        {
            // The base produces no element: xElement is null and the result is false, so callers
            // must check the return value before using xElement.
            bool ret = false;
            xElement = null;
            return ret;
        }

        /// <summary>
        /// Model生成成功
        /// </summary>
        /// <returns>Model生成成功</returns>
        public bool IsUsable()
        {
            bool ret = false;

            // Usability depends only on CreateStatus as interpreted by CreateEnumExt.GetBool.
            if (CreateEnumExt.GetBool(CreateStatus))
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// DisplayName
        /// </summary>
        /// <typeparam name="NT">型</typeparam>
        /// <param name="node">Node</param>
        protected void SetDisplayName<NT>(NT node)
            where NT : DisplayNodeBase
        {
            // The display name is looked up in ResourcesManager by schema name, and the schema
            // name is stored as given.
            string schemaName = node.SchemaName;

            // 表示名
            _DisplayName = ResourcesManager.Instance.GetString(schemaName);

            // スキーマ名
            _SchemaName = schemaName;
        }

        /// <summary>
        /// Capabilityからモデルを構築
        /// </summary>
        /// <returns>成功／不成功</returns>
        protected virtual bool SetModelByCapabilities()
        {
            // none
            return true;
        }

        /// <summary>
        /// Ticketからモデルを構築
        /// </summary>
        /// <returns>成功／不成功</returns>
        protected virtual bool SetModelByTickets()
        {
            // none
            return true;
        }
    }
}
