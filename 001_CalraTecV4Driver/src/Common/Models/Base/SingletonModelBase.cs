/*
 * Gives each config type T one lazily created instance, shared through a static field. IsInstance
 * reports whether that instance exists yet.
 */
using System;
using System.Xml.Serialization;

namespace CalraTec.V4Driver.Common.Models.Base
{
    /// <summary>
    /// Configクラスのベースクラス
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class SingletonModelBase<T> : ModelBase where T : SingletonModelBase<T>, new()
    {
        /// <summary>
        /// インスタンス保持用変数
        /// </summary>
        protected static T _Instance;

        /// <summary>
        /// インスタンスの取得
        /// </summary>
        public static T Instance
        {
            get
            {
                // The first read of Instance builds T with its parameterless constructor; later
                // reads return the same object.
                if (_Instance == null)
                {
                    _Instance = new T();
                }

                return _Instance;
            }
        }

        /// <summary>
        /// インスタンスチェック
        /// </summary>
        public static Boolean IsInstance()
        {
            var flg = false;

            // Reads the field directly, so checking does not create the instance the way reading
            // Instance would.
            if (_Instance != null) flg = true;

            return flg;
        }
    }
}
