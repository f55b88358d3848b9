#region

using System;
using CalraTec.V4Driver.Common.Constants;

#endregion

namespace CalraTec.V4Driver.Common.Models.Base
{
    /// <summary>
    /// レンジ情報を保持する
    /// </summary>
    interface IRange
    {
        /// <summary>
        /// デフォルト単位
        /// </summary>
        UnitEnum DefaultUnit { get; set; }

        /// <summary>
        /// 使用する単位
        /// </summary>
        UnitEnum Unit { get; set; }

        /// <summary>
        /// 単位リスト
        /// </summary>
        Tuple<UnitEnum, int>[] Units { get; set; }

        /// <summary>
        /// レンジフォーマット
        /// </summary>
        string RangeFormat { get; set; }

        /// <summary>
        /// レンジ表示/非表示切替
        /// </summary>
        VisibilityEnum RangeVisibility { get; set; }
    }
}
