/*
 * Gives each concrete manager type T one shared instance, created lazily with T's parameterless
 * constructor the first time Instance is read.
 */
namespace CalraTec.V4Driver.Common.Managers.Base
{
    internal class SingletonManagerBase<T> : ManagerBase where T : SingletonManagerBase<T>, new()
    {
        #region プロパティ

        /// <summary>
        /// シングルトン生成用の値
        /// </summary>
        protected static T _Instance;

        /// <summary>
        /// シングルトン生成用のプロパティ
        /// </summary>
        public static T Instance
        {
            get
            {
                // _Instance is static in each closed generic type, so every T has its own slot and
                // creation happens once per T.
                if (SingletonManagerBase<T>._Instance == null)
                {
                    SingletonManagerBase<T>._Instance = new T();
                }
                return SingletonManagerBase<T>._Instance;
            }
        }

        #endregion

    }
}
