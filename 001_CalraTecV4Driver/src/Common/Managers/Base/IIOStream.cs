#region


#endregion

namespace CalraTec.V4Driver.Common.Managers.Base
{
    /// <summary>
    /// Stream source for reading and writing. A null read stream means there is no file and the
    /// caller should cancel.
    /// </summary>
    interface IIOStream
    {
        /// <summary>
        /// ファイル有りの時：
        /// 読込処理。Streamを返却する。
        /// ファイル無しの時：
        /// キャンセル処理のため、nullを返却する
        /// </summary>
        /// <returns></returns>
        System.IO.Stream GetReadSream();

        /// <summary>
        /// 書込処理。Streamを返却する。
        /// </summary>
        /// <returns></returns>
        System.IO.Stream GetWriteSream();
    }
}
