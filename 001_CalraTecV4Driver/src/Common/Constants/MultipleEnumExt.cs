using CalraTec.V4Driver.Common.Managers;

namespace CalraTec.V4Driver.Common.Constants
{
	/// <summary>
	/// The schema name and tuple arrays are both indexed by MultipleEnum's value and must keep the
	/// member order.
	/// </summary>
	internal static class MultipleEnumExt
	{
		/// <summary>
		/// スキーマ名配列
		/// </summary>
		private static string[] MultipleEnums =
		{
            "",
			"MultipleInch",
			"MultipleMilli"
		};

		/// <summary>
		/// MultipleEnumタプル配列
		/// </summary>
		private static System.Tuple<string, string>[] MultipleEnumTuples =
		{
            new System.Tuple<string, string>("", ""),
            new System.Tuple<string, string>("Multiple", "Inch"),
			new System.Tuple<string, string>("Multiple", "Milli")
		};

		/// <summary>
		/// タプル文字列取得
		/// </summary>
		/// <param name="multipleEnum">Multiple列挙</param>
		/// <returns>タグ文字列</returns>
		public static System.Tuple<string, string> GetTuple(this MultipleEnum multipleEnum)
		{
			System.Tuple<string, string> retTuple = MultipleEnumTuples[GlobalVarDefine.INIT_INT];

			try
			{
				// An out-of-range value is logged and the tuple at INIT_INT is returned.
				retTuple = MultipleEnumTuples[(int)multipleEnum];
			}
			catch (System.Exception ex)
			{
				LogManager.Log(ex, LogEnum.ERROR);
			}

			return retTuple;
		}

		/// <summary>
		/// 列挙変換
		/// </summary>
		/// <param name="schemaName">スキーマ名</param>
		/// <returns>Multiple列挙</returns>
		public static MultipleEnum GetEnum(string schemaName)
		{
			// The counter ends at the matched entry's index; an empty string matches the first
			// entry.
			int retInt = GlobalVarDefine.INIT_INT;

			// 定義ファイルから探す
			foreach (string iSchemaName in MultipleEnums)
			{
				if (System.Object.Equals(iSchemaName, schemaName))
				{
					// 該当あり
					break;
				}
				else
				{
					retInt += GlobalVarDefine.ADD_UINT;
				}
			}

			// Reaching the array length means no match; the name and count are logged and the
			// value at INIT_INT is used.
			if (MultipleEnums.Length == retInt)
			{
				// 該当なし
				LogManager.Log(LogMessage.MSG128);
                LogManager.Log("Schema", schemaName, LogEnum.ERROR);
                LogManager.Log("Count", retInt, LogEnum.ERROR);
                retInt = GlobalVarDefine.INIT_INT;
			}

			return (MultipleEnum)retInt;
		}
	}
}
