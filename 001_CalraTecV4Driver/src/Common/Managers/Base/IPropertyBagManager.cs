#region

using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Models;

#endregion

namespace CalraTec.V4Driver.Common.Managers.Base
{
    /// <summary>
    /// Gives streams for each schema name and turns the property bag into a PropertyBagNode model.
    /// </summary>
    interface IPropertyBagManager
    {
        /// <summary>
        /// 読込処理。Streamを返却する。
        /// 拡張子、スキーマにより取り分ける
        /// </summary>
        /// <returns></returns>
        System.IO.Stream GetReadSream(string schemaName);

        /// <summary>
        /// 書込処理。Streamを返却する。
        /// 拡張子、スキーマにより取り分ける
        /// </summary>
        /// <returns></returns>
        System.IO.Stream GetWriteSream();

        /// <summary>
        /// 書込処理。Streamを返却する。
        /// 拡張子、スキーマにより取り分ける
        /// </summary>
        /// <returns></returns>
        System.IO.Stream GetWriteSream(string schemaName, ExtentionEnum extentionEnum = ExtentionEnum.TEXT);

        /// <summary>
        /// モデルに変換する
        /// </summary>
        /// <returns></returns>
        bool Parse(out Models.PrinterExtensionNode.PropertyBagNode propertyBagNode);
    }
}
