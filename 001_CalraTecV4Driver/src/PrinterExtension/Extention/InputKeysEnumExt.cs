/*
 * Describes which keys belong to each InputKeysEnum group through three parallel tables indexed by
 * the enum's integer value. One table gives the group's kind. Another holds a first/last key pair
 * for range kinds. The third holds an explicit key list for list kinds. At every index, the table
 * that doesn't fit the kind holds null, and the OTHER entry is null in both. So the kind read from
 * GetInputKeysType tells whether GetRange or GetList returns data.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using System;
using System.Collections.Generic;
using System.Windows.Input;

namespace CalraTec.V4Driver.PrinterExtension.Extention
{
    /// <summary>
    /// 入力キー列挙型拡張
    /// </summary>
    internal static class InputKeysEnumExt
    {
        /// <summary>
        /// Entry order has to follow InputKeysEnum's value order because each value is used
        /// directly as an index, and the arrays below share that order; a value past the last entry
        /// throws IndexOutOfRangeException.
        /// </summary>
        private static InputKeysTypeEnum[] inputKeysTypes = new InputKeysTypeEnum[] {
            InputKeysTypeEnum.LIST,     //基本入力（文字列フィルター許可なし且つ数値フォーマットでない場合に許可する入力キー）
            InputKeysTypeEnum.RANGE,    //数値
            InputKeysTypeEnum.RANGE,    //数値テンキー
            InputKeysTypeEnum.LIST,     //ピリオド
            InputKeysTypeEnum.LIST,     //マイナス
            InputKeysTypeEnum.LIST,     //記号
            InputKeysTypeEnum.LIST_SUB, //記号ｼﾌﾄ
            InputKeysTypeEnum.RANGE_SUB,//数値ｼﾌﾄ
            InputKeysTypeEnum.RANGE_SUB,//半角文字ｼﾌﾄ
            InputKeysTypeEnum.RANGE,    //半角文字小文字
            InputKeysTypeEnum.LIST,     //スペース
            InputKeysTypeEnum.LIST,     //かな
            InputKeysTypeEnum.OTHER,    //その他
        };
        private static List<Key> BASIC = new List<Key> { Key.Back, Key.Delete, Key.Tab, Key.Return, Key.End, Key.Home, Key.Left, Key.Right, Key.LeftAlt, Key.RightAlt };
        private static Tuple<Key, Key> NUMBER = new Tuple<Key, Key>(Key.D0, Key.D9);
        private static Tuple<Key, Key> NUMBER_NUMPAD = new Tuple<Key, Key>(Key.NumPad0, Key.NumPad9);
        private static List<Key> PERIOD = new List<Key> { Key.OemPeriod, Key.Decimal };
        private static List<Key> MINUS = new List<Key> { Key.OemMinus, Key.Subtract };
        private static List<Key> SYMBOL1 = new List<Key> { Key.Oem1, Key.Oem2, Key.Oem3, Key.Oem4, Key.Oem5, Key.Oem6, Key.Oem7, Key.Oem102, Key.OemMinus, Key.OemPlus, Key.OemComma, Key.OemPeriod };
        /// <summary>
        /// Same keys as SYMBOL1; the shifted symbol group differs only through its LIST_SUB kind.
        /// </summary>
        private static List<Key> SYMBOL2 = new List<Key> { Key.Oem1, Key.Oem2, Key.Oem3, Key.Oem4, Key.Oem5, Key.Oem6, Key.Oem7, Key.Oem102, Key.OemMinus, Key.OemPlus, Key.OemComma, Key.OemPeriod };
        /// <summary>
        /// Same bounds as NUMBER; used as the range for the RANGE_SUB digit group.
        /// </summary>
        private static Tuple<Key, Key> SYMBOL_NUM = new Tuple<Key, Key>(Key.D0, Key.D9);
        private static Tuple<Key, Key> HALF_CHAR = new Tuple<Key, Key>(Key.A, Key.Z);
        private static List<Key> SPACE = new List<Key> { Key.Space };
        private static List<Key> KANA = new List<Key> { Key.OemEnlw };
        /// <summary>
        /// Non-null only at indices 1, 2, 7, 8 and 9, the RANGE and RANGE_SUB entries; 8 and 9
        /// share HALF_CHAR (A to Z) and are told apart only by their kind.
        /// </summary>
        private static Tuple<Key, Key>[] ranges = new Tuple<Key, Key>[] { 
            null,
            NUMBER,
            NUMBER_NUMPAD,
            null,
            null,
            null,
            null,
            SYMBOL_NUM,
            HALF_CHAR,
            HALF_CHAR,
            null,
            null,
            null
        };
        /// <summary>
        /// Non-null only at indices 0, 3, 4, 5, 6, 10 and 11, matching the LIST and LIST_SUB
        /// entries of inputKeysTypes.
        /// </summary>
        private static List<Key>[] lists = new List<Key>[]{
            BASIC,
            null,
            null,
            PERIOD,
            MINUS,
            SYMBOL1,
            SYMBOL2,
            null,
            null,
            null,
            SPACE,
            KANA,
            null
        };

        public static InputKeysTypeEnum GetInputKeysType(this InputKeysEnum inputKeysEnum) => inputKeysTypes[(int)inputKeysEnum];

        /// <summary>
        /// Returns null for list kinds and OTHER; for example, index 1 gives the pair D0 and D9.
        /// </summary>
        public static Tuple<Key, Key> GetRange(this InputKeysEnum inputKeysEnum) => ranges[(Int32)inputKeysEnum];

        public static List<Key> GetList(this InputKeysEnum inputKeysEnum) => lists[(Int32)inputKeysEnum];
    }
}
