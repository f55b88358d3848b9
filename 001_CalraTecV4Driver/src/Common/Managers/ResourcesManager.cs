/*
 * Loads an external assembly at run time and looks up localized strings by calling a GetString
 * method on an instance of a named type inside it, passing the key and the application's localize
 * suffix. Init must succeed before any lookup, because it stores the created instance and the
 * MethodInfo in static fields that every GetString call uses. The enum overload first turns a
 * ResourcesEnum into its key name through ResouresEnumExt, whose table is indexed by the enum's
 * integer value. Failures are logged and reported as false or an empty string rather than thrown,
 * except for an out-of-range enum value.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Extention;
using CalraTec.V4Driver.Common.Managers.Base;
using CalraTec.V4Driver.Common.Models.PrinterExtensionNode;
using System;
using System.Reflection;

namespace CalraTec.V4Driver.Common.Managers
{
    /// <summary>
    /// リソース管理をするクラスです。
    /// </summary>
    internal class ResourcesManager : SingletonManagerBase<ResourcesManager>
    {
        /// <summary>
        /// インスタンス
        /// </summary>
        static private Object METHOD_INSTANCE;

        /// <summary>
        /// メソッド情報
        /// </summary>
        static private MethodInfo METHOD_INFO;

        /// <summary>
        /// Full name of the type looked up in the loaded assembly. If the assembly has no type with
        /// this name, GetType returns null and Activator.CreateInstance throws, so Init returns
        /// false.
        /// </summary>
        static private string DLL_PROJECT_NAMESPACE = "BelmeVel.IXDARO";
        /// <summary>
        /// Name of the method invoked for every lookup. It is resolved with Type.GetMethod(string),
        /// which throws if the type has more than one public method of this name. The method must
        /// accept the two arguments GetString passes.
        /// </summary>
        static private string TARGET_METHOD_NAME = "GetString";

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="dllFileName">DLLのファイルパス</param>
        /// <returns>成功時：True, 失敗時：False</returns>
        public bool Init(string dllFileName)
        {
            // Stays false unless the load, the instance creation and the method lookup all
            // complete. Every exception is caught and logged, so callers only see the boolean.
            var result = false;

            try
            {
                // The extension from ExtentionEnum.DLL is appended, so dllFileName is the path
                // without its extension. Assembly.LoadFrom throws if the file is missing or is not
                // a valid assembly.
                var type = Assembly.LoadFrom(dllFileName + ExtentionEnum.DLL.GetString()).GetType(DLL_PROJECT_NAMESPACE);
                // Needs a public parameterless constructor on the type. The fields are static and
                // assigned one at a time, so a failure at the next step leaves the new instance
                // stored beside the previous MethodInfo, which is null on a first call.
                METHOD_INSTANCE = Activator.CreateInstance(type);
                METHOD_INFO = type.GetMethod(TARGET_METHOD_NAME);
                result = true;
            }
            catch (Exception e)
            {
                LogManager.Log(e, LogEnum.ERROR);
            }

            return result;
        }

        /// <summary>
        /// keyの値を返します。
        /// </summary>
        /// <param name="keyName"></param>
        /// <returns>成功した場合：値 失敗の場合： string.empty</returns>
        public string GetString(string keyName)
        {
            // Returned unchanged when the invoke throws, including when Init has not succeeded and
            // METHOD_INFO is still null.
            var result = string.Empty;

            try
            {
                // The target method receives the key and the current localize suffix, in that
                // order.
                var localizeName = ApplicationManager.Instance.SuffixLocalize;
                var value = new Object[] { keyName, localizeName };
                // A non-string return makes the cast throw InvalidCastException, which the catch
                // below turns into an empty result.
                result = (string)METHOD_INFO.Invoke(METHOD_INSTANCE, value);

                // A null result is logged with the key and returned as null; it is not converted
                // to an empty string.
                if (result == null)
                {
                    LogManager.Log(LogMessage.MSG074);
                    LogManager.Log("Key名", keyName, LogEnum.WARN, 1);
                }
                else if (string.IsNullOrWhiteSpace(result))
                {
                    // Whitespace-only values are logged with the key but returned unchanged.
                    LogManager.Log(LogMessage.MSG086);
                    LogManager.Log("Key名", keyName, LogEnum.WARN, 1);
                }
                else
                {
                    // Replaces the two-character text backslash followed by n in the stored value
                    // with StringExt.NEW_LINE_CODE. For example, stored text A\nB comes back as A,
                    // the new-line code, then B.
                    result = result.Replace("\\n", StringExt.NEW_LINE_CODE);
                }
            }
            catch (Exception e)
            {
                LogManager.Log(LogMessage.MSG075);
                LogManager.Log(e, LogEnum.ERROR);
            }

            return result;
        }

        /// <summary>
        /// keyの値をセット名を付けて返します。
        /// </summary>
        /// <param name="resourcesEnum">リソースが宣言されたEnum</param>
        /// <returns>成功した場合：値 失敗の場合： string.empty</returns>
        public string GetString(ResourcesEnum resourcesEnum)
        {
            // GetSchemaName runs outside any try block, so an enum value beyond the key table
            // throws IndexOutOfRangeException to the caller. NONE yields an empty key, which is
            // then looked up like any other key.
            return this.GetString(resourcesEnum.GetSchemaName());
        }
    }

    /// <summary>
    /// ResourcesManager用のEnum拡張クラス
    /// </summary>
    public static class ResouresEnumExt
    {
        /// <summary>
        /// LocalizedResourceSetの文字列を返します。
        /// </summary>
        /// <param name="resourcesEnum"></param>
        /// <returns>成功時:リソースの文字列 失敗時:空文字</returns>
        public static string GetSchemaName(this ResourcesEnum resourcesEnum)
        {
            // NONE returns this empty string without reading the table.
            string result = "";

            // NONEの場合は空文字を返却
            if (!object.Equals(resourcesEnum, ResourcesEnum.NONE))
            {
                // The enum's integer value is used directly as the array index, so each
                // ResourcesEnum member must sit at the same position as its key. For example,
                // value 1 returns StrResTabDefault. Several positions repeat the same key, such as
                // StrResInformationDialogTitle, so different members can resolve to the same text.
                result = resources[(int)resourcesEnum];
            }

            return result;
        }

        /// <summary>
        /// ResouresEnumのKeyを格納する配列
        /// ※リソースファイルのKey名とResouresEnumのKey名は変換テーブルを作らずでも同じ名前で作成する
        /// </summary>
        private static string[] resources =
        {
            "",
            "StrResTabDefault",
            "StrResTabFavoritesSave",
            "StrResTabFavoritesDelete",
            "StrResDialogAbout",
            "StrResDialogOK",
            "StrResDialogCancel",
            "StrResZoomSettings",
            "StrResTabPrintPosition",
            "StrResTabSettingsStamp",
            "StrResTabOtherSettings",
            "StrResDialogWatermarkAdd",
            "StrResDialogWatermarkDelete",
            "StrResDialogWatermarkCenter",
            "StrResTabPrintPreferences",
            "StrResTabFavorites",
            "StrResDialogWatermarkSize",
            "StrResDialogWatermarkAngle",
            "StrResDialogWatermarkPosition",
            "StrResDialogWatermarkPositionX",
            "StrResDialogWatermarkPositionY",
            "StrResDialogWatermarkPreview",
            "StrResPrintPositionEvenPage",
            "StrResPrintPositionOddPage",
            "StrResDialogNameCustomPaper",
            "StrResDialogNameOtherSettings",
            "StrResDialogNamePrintPosition",
            "StrResDialogNameWatermark",
            "StrResDialogNameZoomSettings",
            "StrResDialogNameFavorites",
            "StrResDialogNameAbout",
            "StrResConflictDialogTitle",
            "StrResConflictDialogMessage",
            "StrResCommitCancel",
            "StrResTabNameMain",
            "StrResTabNamePaperSource",
            "StrResTabNameFinishing",
            "StrResTabNameLauout",
            "StrResTabNameJobHandling",
            "StrResTabNameInserts",
            "StrResTabNameStamp",
            "StrResTabNameImageQuality",
            "StrResTabNameDetailedSettings",
            "StrResTabButtonLeft",
            "StrResTabButtonRight",
            "StrResMediaSizeWH",
            "StrResRange",
            "StrResUnitPercent",
            "StrResUnitInch",
            "StrResUnitMillimeter",
            "StrResButtonPlus",
            "StrResButtonMinus",
            "StrResFavoritesFactoryDefaults",
            "StrResFavoritesUntitled",
            "StrResFavoritesSaveDialogSettingName",
            "StrResFavoritesSaveDialogList",
            "StrResInformationDialogTitle",
            "StrResAlreadyRegisteredInformationDialogMessage",
            "StrResInformationDialogTitle",
            "StrResTooManyRegisterInformationDialogMessage",
            "StrResMarginShiftOptionInch",
            "StrResMarginShiftOptionMillimeter",
            "StrResDialogPrintPositionMarginShiftPosition",
            "StrResDialogPrintPositionMarginShiftUnit",
            "StrResDialogPrintPositionMarginShiftWidth",
            "StrResDialogButtonYes",
            "StrResDialogButtonNo",
            "StrResTabPositionStaple",
            "StrResTabPositionPunch",
            "StrResWatermarkAddDialogTitle",
            "StrResWatermarkDeleteDialogTitle",

            "StrResWatermarkSettingName",
            "WatermarkDataPresetC0",
            "WatermarkDataPresetC1",
            "WatermarkDataPresetC2",
            "WatermarkDataPresetC3",
            "WatermarkDataPresetC4",
            "WatermarkDataPresetC5",
            "WatermarkDataPresetM0",
            "WatermarkDataPresetM1",
            "WatermarkDataPresetM2",
            "WatermarkDataPresetM3",
            "WatermarkDataPresetM4",
            "WatermarkDataPresetM5",

            "StrResInformationDialogTitle",
            "StrResAlreadyRegisteredInformationDialogMessage",

            "StrResInformationDialogTitle",
            "StrResTooManyRegisterInformationDialogMessage",

            "StrResWatermarkPresetLabel",
            "StrResDialogNameWatermark",
            "StrResToEnableInformationDialogMessage",

            "StrResDialogNameWatermark",
            "StrResUnsavedRegisterInformationDialogMessage",

            "StrResInformationDialogTitle",
            "StrResValicdationErrorDialogMessage",
            "StrResValidationErrorUserName",
            "StrResValidationErrorJobName",
            "StrResValidationErrorUserNumber",
            "StrResValidationErrorLoginName",
            "StrResValidationErrorPinCode",

            "StrResFontSizeWindowDesktop",
            "StrResFontSizeWindowStore",
            "StrResFontSizeTabDesktop",
            "StrResFontSizeTabStore",
            "StrResFontSizeDialogDesktop",
            "StrResFontSizeDialogStore",
        };
    }
}
