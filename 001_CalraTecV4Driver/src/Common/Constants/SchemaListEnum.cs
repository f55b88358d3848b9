/*
 * Supplies lists of schema names for each schema-list category. GetSchemaNames picks a static
 * list, builds one from FeatureSNExt, or builds one from the current device settings. It always
 * hands back a fresh copy, so callers can change the result without touching the shared static
 * lists. The device-settings list depends on the colour mode, print-release and document-filing
 * policies read from the DeviceSettingsManager singleton at call time, so it can differ between
 * calls.
 */
using System.Collections.Generic;
using CalraTec.V4Driver.Common.Constants.SchemaName;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Managers.Base;

namespace CalraTec.V4Driver.Common.Constants
{
	/// <summary>
	/// SchemaList列挙
	/// </summary>
	internal enum SchemaListEnum
	{
        /// <summary>
        /// DriverPropertyBagリスト
        /// </summary>
        DRIVER_PROPERTY_BAG,
        /// <summary>
        /// QueuePropertyBagリスト
        /// </summary>
        QUEUE_PROPERTY_BAG,
        /// <summary>
        /// UserPropertyBagリスト
        /// </summary>
        USER_PROPERTY_BAG,
        /// <summary>
        /// Cryptionリスト
        /// </summary>
        CRYPTION,
        /// <summary>
        /// IgnoreXElementリスト
        /// </summary>
        IGNORE_XELEMENT,
        /// <summary>
        /// IgnoreXElementDeviceSettingsリスト
        /// </summary>
        IGNORE_XELEMENT_DEVICE_SETTINGS,
		/// <summary>
		/// Capabilitiesリスト
		/// </summary>
		CAPABILITIES,
        /// <summary>
        /// TicketsList
        /// </summary>
        TICKETS
	}

	internal static class SchemaListEnumExt
	{
        #region get： リスト（済）
        /// <summary>
        /// スキーマ名リスト取得
        /// </summary>
        /// <param name="parseSchemaEnum">Schema列挙</param>
        /// <returns>スキーマ名リスト</returns>
        public static List<string> GetSchemaNames(this SchemaListEnum parseSchemaEnum, bool flag = false)
		{
			// Stays empty for CAPABILITIES, TICKETS and any undefined value, so those yield an
			// empty list rather than null.
			List<string> ret = new List<string>();
			switch (parseSchemaEnum)
			{
				case SchemaListEnum.DRIVER_PROPERTY_BAG:
					// Static lists are assigned by reference here; the copy made on return keeps
					// them from being shared with callers.
					ret = DriverPropertyBagList;
					break;
				case SchemaListEnum.QUEUE_PROPERTY_BAG:
					ret = GetQueuePropertyBagList();
					break;
				case SchemaListEnum.USER_PROPERTY_BAG:
					ret = UserPropertyBagList;
					break;
				case SchemaListEnum.CRYPTION:
					ret = CryptionList;
					break;
				case SchemaListEnum.IGNORE_XELEMENT:
					ret = IgnoreXElementList;
					break;
				case SchemaListEnum.IGNORE_XELEMENT_DEVICE_SETTINGS:
					// flag is passed on only here; every other category ignores it.
					ret = GetIgnoreXElementDeviceSettingsList(flag);
					break;
				case SchemaListEnum.CAPABILITIES:
					break;
                case SchemaListEnum.TICKETS:
                    break;
                default:
					break;
			}

			// The List copy constructor gives a new list holding the same strings, including for
			// the shared static lists.
			return new List<string>(ret);
		}

        /// <summary>
        /// DriverPropertyBagリスト
        /// </summary>
        private static List<string> DriverPropertyBagList = new List<string>()
        {
            PropertyBagSNExt.GetString(PropertyBagSN.DRIVER_NAME),								// ドライバー名version
			PropertyBagSNExt.GetString(PropertyBagSN.DRIVER_TYPE),								// ドライバータイプ
			PropertyBagSNExt.GetString(PropertyBagSN.SEED),									    // Seed
			PropertyBagSNExt.GetString(PropertyBagSN.FAVORITES_STRING_MAX_VALUE),				// お気に入り保存数
            PropertyBagSNExt.GetString(PropertyBagSN.WATERMARK_FAVORITES_STRING_MAX_VALUE),
        };

        /// <summary>
        /// UserPropertyBagリスト
        /// </summary>
        private static List<string> UserPropertyBagList = new List<string>()
        {
            ParameterDefSNExt.GetString(ParameterDefSN.JOB_PASSCODE_STRING),					// 印刷ID入力画面内容
            ParameterDefSNExt.GetString(ParameterDefSN.JOB_NAME_STRING),						// ジョブ入力画面内容（ジョブ名）
            ParameterDefSNExt.GetString(ParameterDefSN.JOB_LOGIN_NAME_PASSWORD_STRING),			// ジョブ入力画面内容（ログイン名/パスワード）
            ParameterDefSNExt.GetString(ParameterDefSN.JOB_USER_NUMBER_STRING),					// ジョブ入力画面内容（ユーザー番号）
            ParameterDefSNExt.GetString(ParameterDefSN.JOB_USER_NAME_STRING),					// ジョブ入力画面内容（ユーザー名）
            ParameterDefSNExt.GetString(ParameterDefSN.JOB_LOGIN_NAME_STRING),					// ジョブ入力画面内容（ログイン名）
        };

        /// <summary>
        /// Cryptionリスト
        /// </summary>
        private static List<string> CryptionList = new List<string>()
        {
            ParameterDefSNExt.GetString(ParameterDefSN.JOB_PASSCODE_STRING),					// 印刷ID入力画面内容
            ParameterDefSNExt.GetString(ParameterDefSN.JOB_LOGIN_NAME_PASSWORD_STRING),			// ジョブ入力画面内容（ログイン名/パスワード）
        };

        /// <summary>
        /// IgnoreXElementリスト
        /// </summary>
        private static List<string> IgnoreXElementList = new List<string>()
        {
            FeatureSNExt.GetString(FeatureSN.JOB_AUTHENTICATION),								// ジョブ認証機能
			FeatureSNExt.GetString(FeatureSN.JOB_PASSCODE),										// 印刷ID選択
			ParameterDefSNExt.GetString(ParameterDefSN.JOB_PASSCODE_STRING),					// 印刷ID入力画面内容
			ParameterDefSNExt.GetString(ParameterDefSN.JOB_LOGIN_NAME_PASSWORD_STRING),			// ジョブ入力画面内容（ログイン名/パスワード）
			FeatureSNExt.GetString(FeatureSN.JOB_USER_NAME),									// ジョブ入力画面内容（ユーザー名）
			ParameterDefSNExt.GetString(ParameterDefSN.JOB_USER_NAME_STRING),					// ジョブ入力画面内容（ユーザー名）
			ParameterDefSNExt.GetString(ParameterDefSN.JOB_USER_NUMBER_STRING),					// ジョブ入力画面内容（ユーザー番号）
			ParameterDefSNExt.GetString(ParameterDefSN.JOB_LOGIN_NAME_STRING),					// ジョブ入力画面内容（ログイン名）
            FeatureSNExt.GetString(FeatureSN.JOB_NAME),											// ジョブ入力画面内容（ジョブ名）
			ParameterDefSNExt.GetString(ParameterDefSN.JOB_NAME_STRING),						// ジョブ入力画面内容（ジョブ名）
			ParameterDefSNExt.GetString(ParameterDefSN.PAGE_DEVMODE_SNAPSHOT),					// ドライバ属性
			FeatureSNExt.GetString(FeatureSN.PAGE_WATERMARK_TRANSPARENCY),						// 透かし文字濃度
			FeatureSNExt.GetString(FeatureSN.PAGE_WATERMARK_ON_FIRST_PAGE_ONLY),				// 先頭ページのみに印刷
			ParameterDefSNExt.GetString(ParameterDefSN.PAGE_WATERMARK_TEXT_ANGLE),				// 透かし文字角度
			ParameterDefSNExt.GetString(ParameterDefSN.PAGE_WATERMARK_TEXT_TEXT),				// 透かし文字内容
			ParameterDefSNExt.GetString(ParameterDefSN.PAGE_WATERMARK_ORIGIN_WIDTH),			// 透かし文字座標X
			ParameterDefSNExt.GetString(ParameterDefSN.PAGE_WATERMARK_ORIGIN_HEIGHT),			// 透かし文字座標Y
			ParameterDefSNExt.GetString(ParameterDefSN.PAGE_WATERMARK_TEXT_COLOR),				// 透かし文字色
			ParameterDefSNExt.GetString(ParameterDefSN.PAGE_WATERMARK_TEXT_FONT_SIZE),			// 透かし文字サイズ
			ParameterDefSNExt.GetString(ParameterDefSN.PAGE_WATERMARK_TEXT_FONT_NAME)			// 透かし文字フォント
		};

        /// <summary>
        /// QueuePropertyBagリスト取得
        /// </summary>
        /// <returns>QueuePropertyBagリスト</returns>
        private static List<string> GetQueuePropertyBagList()
		{
            // Built anew on each call from every string FeatureSNExt.GetStringArray returns, in
            // that order.
            List<string> ret = new List<string>();
            foreach (string i in FeatureSNExt.GetStringArray())
            {
                ret.Add(i);
            }
            return ret;

		}

        /// <summary>
        /// IgnoreXElementDeviceSettingsリスト取得
        /// </summary>
        /// <param name="flag">文書管理を除外するフラグ</param>
        /// <returns>IgnoreXElementDeviceSettingsリスト</returns>
        private static List<string> GetIgnoreXElementDeviceSettingsList(bool flag = false)
        {
            // Starts empty; each enabled setting below appends the feature names it contributes.
            List<string> ret = new List<string>();
            // Settings are read from the shared singleton on each call, so the result follows the
            // current device state.
            DeviceSettingsManager deviceSettings = SingletonManagerBase<DeviceSettingsManager>.Instance;

            // カラーモード設定がモノクロの時はカラーモード値を削除
            ColorModeSettings colorMode = deviceSettings.ColorMode;
            // In black-and-white mode, both the job-level and page-level output colour features
            // are listed.
            if (colorMode == ColorModeSettings.BLACK_AND_WHITE)
            {
                ret.Add(FeatureSNExt.GetString(FeatureSN.JOB_SC_OUTPUT_COLOR));					// カラー/モノクロ（ジョブ設定）
				ret.Add(FeatureSNExt.GetString(FeatureSN.PAGE_OUTPUT_COLOR));					// カラー/モノクロ（ページ設定）
			}

            // プリントリリース有効時、プリントリリースジョブのみを送信できる。
            PrintPolicy printRelease = deviceSettings.PrintRelease;
            // With print release on, both the print-release and document-filing features are
            // listed.
            if (printRelease == PrintPolicy.ON)
            {
                ret.Add(FeatureSNExt.GetString(FeatureSN.JOB_PRINT_RELEASE));
                ret.Add(FeatureSNExt.GetString(FeatureSN.JOB_DOCUMENT_FILING));
			}

            // 文書管理は flag = true の時のみチェック
			printRelease = deviceSettings.DocumentFiling;
            // The variable now holds the document-filing policy. With it on, print release is
            // listed, and document filing is listed too only when flag is true.
            if (printRelease == PrintPolicy.ON)
            {
                ret.Add(FeatureSNExt.GetString(FeatureSN.JOB_PRINT_RELEASE));
                if (flag)
                {
                    ret.Add(FeatureSNExt.GetString(FeatureSN.JOB_DOCUMENT_FILING));
                }
			}

			// Entries can repeat. With both policies on and flag true, print release and document
			// filing each appear twice. With every setting off, the list is empty.
			return ret;
		}
        #endregion
    }
}
