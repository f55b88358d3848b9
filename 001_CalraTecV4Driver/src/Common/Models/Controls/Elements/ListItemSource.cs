/*
 * Row model for a list of settings. It stores a function name, a setting value, an indent level
 * and a height, and turns the stored name into localized, indented display text whenever
 * FunctionName is read. The setter keeps the raw name, so the value read back differs from the
 * value written. Clone returns a memberwise copy.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Managers.Base;
using CalraTec.V4Driver.Common.Models.Base;

namespace CalraTec.V4Driver.Common.Models.Controls.Elements
{
    /// <summary>
    /// ListItemSourceで利用するクラス
    /// </summary>
    internal class ListItemSource : ModelBase
    {
        /// <summary>
        /// 定数
        /// </summary>
        private static readonly string INDENT           = "    ";
        /// <summary>
        /// A name that begins with this prefix is used as a resource key as it stands; any other
        /// name gets LISTNAME_SUFFIX appended before lookup.
        /// </summary>
        private static readonly string TABNAME_PREFIX   = "StrResTabName";
        private static readonly string LISTNAME_SUFFIX  = "_FavoritesList";

        /// <summary>
        /// フィールド
        /// </summary>
        private string _FunctionName    = string.Empty;
        private string _SettingValue    = string.Empty;
        private int _Indent             = 0;
        private int _Height             = 0;

        /// <summary>
        /// Constructor
        /// </summary>
        public ListItemSource()
        {
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~ListItemSource()
        {
            Dispose();
        }

        #region Property

        /// <summary>
        /// FunctionName ※モデル作成時：ディスプレイネームからの取得
        /// </summary>
        public String FunctionName
        {
            set
            {
                //ディスプレイネーム
                _FunctionName = value;
            }
            get
            {
                var sb = new StringBuilder();

                // Adds one four-space INDENT per indent level; an Indent of zero or below adds
                // none.
                for (var i=0; i < _Indent; i++)
                {
                    sb.Append(INDENT);
                }

                var localeKey = _FunctionName;

                // Example: with Indent 2 and a stored name of "Color", the key becomes
                // "Color_FavoritesList", and the result is eight spaces followed by the string the
                // resource manager returns for that key.
                if (!_FunctionName.StartsWith(TABNAME_PREFIX))
                {
                    localeKey += LISTNAME_SUFFIX;
                }

                sb.Append(ResourcesManager.Instance.GetString(localeKey));

                return sb.ToString();
            }
        }

        /// <summary>
        /// SettingValue
        /// </summary>
        public String SettingValue
        {
            set
            {
                _SettingValue = value;
            }
            get
            {
                return _SettingValue;
            }
        }

        /// <summary>
        /// Indent
        /// </summary>
        public Int32 Indent
        {
            set
            {
                _Indent = value;
            }
            get
            {
                return _Indent;
            }
        }

        /// <summary>
        /// Height
        /// </summary>
        public Int32 Height
        {
            set
            {
                _Height = value;
            }
            get
            {
                return _Height;
            }
        }

        #endregion Property

        #region Method

        /// <summary>
        /// clone
        /// </summary>
        /// <returns></returns>
        public virtual ListItemSource Clone()
        {
            // A shallow copy is enough here because every field is a string or an int, so the
            // clone shares no mutable state with the original.
            var clone = (ListItemSource)this.MemberwiseClone();

            return clone;
        }

        /// <summary>
        /// Destructor
        /// </summary>
        public override void Dispose()
        {
        }

        #endregion
    }
}
