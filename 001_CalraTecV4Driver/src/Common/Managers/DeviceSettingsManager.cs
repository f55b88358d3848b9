/*
 * Derives seven device-level feature settings from the option constraints of the driver's shared
 * UI control models, then uses four of them to hide, show, lock or prefill those same controls.
 * SetDeviceSettings runs seven private Set methods. Each reads the Constrained state of every
 * option of one or two controls from UserControlModels.Instance and maps that combination to an
 * enum stored in a private field. ConstrainModel then runs four Constrain methods that read those
 * fields back and change Visibility, IsEnabled, check state or text on the controls. The fields
 * are the only state the two public methods share, so SetDeviceSettings must run first; otherwise
 * the Constrain methods see each field's default enum value.
 */
using System;
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Managers.Base;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.Models.Controls;
using CalraTec.V4Driver.Common.Models.PrinterExtensionNode;
using SchemaName = CalraTec.V4Driver.Common.Constants.SchemaName;

namespace CalraTec.V4Driver.Common.Managers
{
    /// <summary>
    /// デバイス設定管理クラス。
    /// </summary>
    internal class DeviceSettingsManager : SingletonManagerBase<DeviceSettingsManager>
    {
        #region プロパティ

        /// <summary>
        /// カラーモード設定を取得する。
        /// </summary>
        public ColorModeSettings ColorMode { get { return _ColorMode; } }

        /// <summary>
        /// カラーモード設定フィールド。
        /// </summary>
        private ColorModeSettings _ColorMode;

        /// <summary>
        /// ステープル機能設定を取得する。
        /// </summary>
        public StapleModule StapleModule { get { return _StapleModule; } }

        /// <summary>
        /// ステープル機能設定フィールド。
        /// </summary>
        private StapleModule _StapleModule;

        /// <summary>
        /// パンチ機能設定を取得する。
        /// </summary>
        public PunchModule PunchModule { get { return _PunchModule; } }

        /// <summary>
        /// パンチ機能設定フィールド。
        /// </summary>
        private PunchModule _PunchModule;

        /// <summary>
        /// PrintRelease設定を取得する。
        /// </summary>
        public PrintPolicy PrintRelease { get { return _PrintRelease; } }

        /// <summary>
        /// PrintRelease設定フィールド。
        /// </summary>
        private PrintPolicy _PrintRelease;

        /// <summary>
        /// DocumentFiling設定を取得する。
        /// </summary>
        public PrintPolicy DocumentFiling { get { return _DocumentFiling; } }

        /// <summary>
        /// DocumentFiling設定フィールド。
        /// </summary>
        private PrintPolicy _DocumentFiling;

        /// <summary>
        /// UseWindowsLoginName/LoginName設定を取得する。
        /// </summary>
        public PrintPolicy UseWindowsLoginNameAsLoginName { get { return _UseWindowsLoginNameAsLoginName; } }

        /// <summary>
        /// UseWindowsLoginName/LoginName設定フィールド。
        /// </summary>
        private PrintPolicy _UseWindowsLoginNameAsLoginName;

        /// <summary>
        /// UseLoginNameAsUserName設定を取得する。
        /// </summary>
        public PrintPolicy UseLoginNameAsUserName { get { return _UseLoginNameAsUserName; } }

        /// <summary>
        /// UseLoginNameAsUserName設定フィールド。
        /// </summary>
        private PrintPolicy _UseLoginNameAsUserName;
        #endregion

        #region パブリック関数

        /// <summary>
        /// 個別設定に値を書き込む。
        /// </summary>
        /// <returns>成功：True / 失敗：False</returns>
        public bool SetDeviceSettings()
        {
            // Every Set method runs even when an earlier one fails, because a failure only clears
            // result instead of returning, so one unusable control does not stop the other
            // settings from being derived.
            LogManager.Log_START(LogMessage.MSG176);
            bool result = true;

            // カラーモード
            if (SetColorMode())
            {
                // A field is logged only after its Set method returned true. On failure the field
                // keeps whatever value it held before the call, which on the first run is the
                // enum's default value.
                LogManager.Log("カラーモード設定", _ColorMode.ToString());
            }
            else
            {
                result = false;
            }

            // Staple機能
            if (SetStapleModule())
            {
                LogManager.Log("Staple機能設定", _StapleModule.ToString());
            }
            else
            {
                result = false;
            }

            // Punch機能
            if (SetPunchModule())
            {
                LogManager.Log("Punch機能設定", _PunchModule.ToString());
            }
            else
            {
                result = false;
            }

            // PrintRelease
            if (SetPrintRelease())
            {
                LogManager.Log("PrintRelease設定", _PrintRelease.ToString());
            }
            else
            {
                result = false;
            }

            // DocumentFiling
            if (SetDocumentFiling())
            {
                LogManager.Log("DocumentFiling設定", _DocumentFiling.ToString());
            }
            else
            {
                result = false;
            }

            // UseWindowsLoginName/LoginName
            if (SetUseWindowsLoginNameLoginName())
            {
                LogManager.Log("UseWindowsLoginNameLoginName設定", _UseWindowsLoginNameAsLoginName.ToString());
            }
            else
            {
                result = false;
            }

            // UseLoginNameAsUserName
            if (SetUseLoginNameAsUserName())
            {
                LogManager.Log("UseLoginNameAsUserName設定", _UseLoginNameAsUserName.ToString());
            }
            else
            {
                result = false;
            }

            // Log_END receives the combined result as text, so the log shows False if any one of
            // the seven steps failed, even when the other six succeeded.
            LogManager.Log_END(LogMessage.MSG176, result.ToString());
            return result;
        }

        /// <summary>
        /// 個別設定に合わせてPPDの内容をアレンジする。
        /// </summary>
        /// <returns>成功：True / 失敗：False</returns>
        public bool ConstrainModel()
        {
            // Reads only _ColorMode, _PrintRelease, _UseWindowsLoginNameAsLoginName and
            // _UseLoginNameAsUserName, so it depends on SetDeviceSettings having filled those
            // fields. Like SetDeviceSettings, it runs every step and folds failures into one
            // result.
            LogManager.Log_START(LogMessage.MSG178);
            bool result = true;

           

            // カラーモード
            if (!ConstrainColorMode())
            {
                // ConstrainModel has no Constrain step for StapleModule, PunchModule or
                // DocumentFiling; those three values reach callers only through their properties.
                result = false;
            }

            // PrintRelease
            if (!ConstrainPrintRelease())
            {
                result = false;
            }

            // UseWindowsLoginName/LoginName
            if (!ConstrainUseWindowsLoginNameLoginName())
            {
                result = false;
            }

            // UseLoginNameAsUserName
            if (!ConstrainUseLoginNameAsUserName())
            {
                result = false;
            }

            LogManager.Log_END(LogMessage.MSG178, result.ToString());
            return result;
        }
        #endregion

        #region プライベート関数

        /// <summary>
        /// カラーモードに入力値の有り無しを設定する。
        /// </summary>
        /// <returns>成功：True / 失敗：False</returns>
        private bool SetColorMode()
        {
            // Starts as false so that the early return for an unusable control and the exception
            // path both report failure; only a completed mapping sets it to true.
            bool result = false;
            try
            {
                // Only the option constraints of the ColorMode model are read here; the control's
                // Visibility is changed later, and only by ConstrainColorMode.
                ShComboBoxModel colorModeModel = UserControlModels.Instance.ColorMode;
                // If the model is not usable, the method returns false without logging and leaves
                // _ColorMode at its previous value.
                if (!UserControlModelsManager.IsAllUsable(colorModeModel))
                {
                    return result;
                }

                // Each state starts as INIT so that an option absent from the capabilities list
                // still has a defined value when it is passed to IsConstrained.
                ConstrainedEnum constrainedAUTO = ConstrainedEnum.INIT;
                ConstrainedEnum constrainedCOLOR = ConstrainedEnum.INIT;
                ConstrainedEnum constrainedMONOCHROME = ConstrainedEnum.INIT;

                // Each option's SchemaName is mapped to an enum value. Names that match none of
                // the three cases are ignored, and if the same name appears twice, the later
                // option's Constrained value overwrites the earlier one.
                foreach (OptionNode option in colorModeModel.CapabilitiesFeatureNode.Options)
                {
                    switch (SchemaName.JobSCOutputColorSNExt.GetEnum(option.SchemaName))
                    {
                        case SchemaName.JobSCOutputColorSN.AUTO:
                            constrainedAUTO = option.Constrained;
                            break;
                        case SchemaName.JobSCOutputColorSN.COLOR:
                            constrainedCOLOR = option.Constrained;
                            break;
                        case SchemaName.JobSCOutputColorSN.MONOCHROME:
                            constrainedMONOCHROME = option.Constrained;
                            break;
                        default:
                            break;
                    }
                }

                // AUTO、COLOR、MONOCHROMEのいずれかに値が設定されている場合はカラーモードあり
                if (ConstrainedEnumExt.IsConstrained(ConstrainedEnum.NONE, constrainedAUTO, constrainedCOLOR, constrainedMONOCHROME))
                {
                    // With COLOR, ConstrainColorMode leaves the colour-mode control as it is. With
                    // BLACK_AND_WHITE, it collapses that control.
                    _ColorMode = ColorModeSettings.COLOR;
                }
                else
                {
                    _ColorMode = ColorModeSettings.BLACK_AND_WHITE;
                }
                result = true;
            }
            catch (Exception err)
            {
                // Exceptions are logged as errors and swallowed. Result stays false, and
                // _ColorMode keeps its previous value because the assignment comes after every
                // call that can throw.
                LogManager.Log(err, LogEnum.ERROR);
            }

            return result;
        }

        /// <summary>
        /// ステープル機能に入力値の有り無しを設定する。
        /// </summary>
        /// <returns>成功：True / 失敗：False</returns>
        private bool SetStapleModule()
        {
            bool result = false;
            try
            {

                ShComboBoxModel jobStapleModel = UserControlModels.Instance.JobStaple;
                if (!UserControlModelsManager.IsAllUsable(jobStapleModel))
                {
                    return result;
                }

                // Seven states are collected, one per staple schema name, including NONE and
                // SADDLE_STITCH, so that the patterns below can test them in different subsets.
                ConstrainedEnum constrainedNONE = ConstrainedEnum.INIT;
                ConstrainedEnum constrainedSTAPLE_TOP_LEFT = ConstrainedEnum.INIT;
                ConstrainedEnum constrainedSTAPLE_TOP_RIGHT = ConstrainedEnum.INIT;
                ConstrainedEnum constrainedSTAPLE_DUAL_LEFT = ConstrainedEnum.INIT;
                ConstrainedEnum constrainedSTAPLE_DUAL_RIGHT = ConstrainedEnum.INIT;
                ConstrainedEnum constrainedSTAPLE_DUAL_TOP = ConstrainedEnum.INIT;
                ConstrainedEnum constrainedSADDLE_STITCH = ConstrainedEnum.INIT;

                // Same mapping loop as in SetColorMode: unmatched names are skipped, and a
                // repeated name keeps its last state.
                foreach (OptionNode option in jobStapleModel.CapabilitiesFeatureNode.Options)
                {
                    switch (SchemaName.JobStapleSNExt.GetEnum(option.SchemaName))
                    {
                        case SchemaName.JobStapleSN.NONE:
                            constrainedNONE = option.Constrained;
                            break;
                        case SchemaName.JobStapleSN.STAPLE_TOP_LEFT:
                            constrainedSTAPLE_TOP_LEFT = option.Constrained;
                            break;
                        case SchemaName.JobStapleSN.STAPLE_TOP_RIGHT:
                            constrainedSTAPLE_TOP_RIGHT = option.Constrained;
                            break;
                        case SchemaName.JobStapleSN.STAPLE_DUAL_LEFT:
                            constrainedSTAPLE_DUAL_LEFT = option.Constrained;
                            break;
                        case SchemaName.JobStapleSN.STAPLE_DUAL_RIGHT:
                            constrainedSTAPLE_DUAL_RIGHT = option.Constrained;
                            break;
                        case SchemaName.JobStapleSN.STAPLE_DUAL_TOP:
                            constrainedSTAPLE_DUAL_TOP = option.Constrained;
                            break;
                        case SchemaName.JobStapleSN.SADDLE_STITCH:
                            constrainedSADDLE_STITCH = option.Constrained;
                            break;
                        default:
                            break;
                    }
                }

                // パターン1
                if (ConstrainedEnumExt.IsConstrained(ConstrainedEnum.NONE, constrainedNONE, constrainedSTAPLE_TOP_LEFT, constrainedSTAPLE_TOP_RIGHT, constrainedSTAPLE_DUAL_LEFT, constrainedSTAPLE_DUAL_RIGHT, constrainedSTAPLE_DUAL_TOP, constrainedSADDLE_STITCH))
                {
                    // Patterns are tried from the largest option set to the smallest. Pattern 1
                    // includes SADDLE_STITCH, pattern 2 drops it, and pattern 3 keeps only NONE,
                    // TOP_LEFT and TOP_RIGHT. The first set that IsConstrained accepts decides the
                    // module, so reordering the patterns changes the result whenever more than one
                    // would be accepted.
                    _StapleModule = StapleModule.ONE_TWO_SADDLE;
                }
                // パターン2
                else if (ConstrainedEnumExt.IsConstrained(ConstrainedEnum.NONE, constrainedNONE, constrainedSTAPLE_TOP_LEFT, constrainedSTAPLE_TOP_RIGHT, constrainedSTAPLE_DUAL_LEFT, constrainedSTAPLE_DUAL_RIGHT, constrainedSTAPLE_DUAL_TOP))
                {
                    // Reached only after pattern 1 is rejected; the list is the same except that
                    // SADDLE_STITCH is left out.
                    _StapleModule = StapleModule.ONE_TWO;
                }
                // パターン3
                else if (ConstrainedEnumExt.IsConstrained(ConstrainedEnum.NONE, constrainedNONE, constrainedSTAPLE_TOP_LEFT, constrainedSTAPLE_TOP_RIGHT))
                {
                    _StapleModule = StapleModule.ONE;
                }
                else
                {
                    // Reached when none of the three subsets is accepted. This still counts as a
                    // successful mapping, so result becomes true.
                    _StapleModule = StapleModule.NONE;
                }
                result = true;
            }
            catch (Exception err)
            {
                LogManager.Log(err, LogEnum.ERROR);
            }

            return result;
        }

        /// <summary>
        /// パンチ機能に入力値の有り無しを設定する。
        /// </summary>
        /// <returns>成功：True / 失敗：False</returns>
        private bool SetPunchModule()
        {
            bool result = false;
            try
            {
                ShComboBoxModel punchModel = UserControlModels.Instance.Punch;
                if (!UserControlModelsManager.IsAllUsable(punchModel))
                {
                    return result;
                }

                // Five states are gathered: the NONE option and four hole layouts.
                ConstrainedEnum constrainedNONE = ConstrainedEnum.INIT;
                ConstrainedEnum constrainedTWO_HOLES = ConstrainedEnum.INIT;
                ConstrainedEnum constrainedTHREE_HOLES = ConstrainedEnum.INIT;
                ConstrainedEnum constrainedFOUR_HOLES = ConstrainedEnum.INIT;
                ConstrainedEnum constrainedFOUR_HOLES_WIDE = ConstrainedEnum.INIT;

                foreach (OptionNode option in punchModel.CapabilitiesFeatureNode.Options)
                {
                    switch (SchemaName.PunchSNExt.GetEnum(option.SchemaName))
                    {
                        case SchemaName.PunchSN.NONE:
                            constrainedNONE = option.Constrained;
                            break;
                        case SchemaName.PunchSN.TWO_HOLES:
                            constrainedTWO_HOLES = option.Constrained;
                            break;
                        case SchemaName.PunchSN.THREE_HOLES:
                            constrainedTHREE_HOLES = option.Constrained;
                            break;
                        case SchemaName.PunchSN.FOUR_HOLES:
                            constrainedFOUR_HOLES = option.Constrained;
                            break;
                        case SchemaName.PunchSN.FOUR_HOLES_WIDE:
                            constrainedFOUR_HOLES_WIDE = option.Constrained;
                            break;
                        default:
                            break;
                    }
                }

                // パターン1
                if (ConstrainedEnumExt.IsConstrained(ConstrainedEnum.NONE, constrainedNONE) &&
                    ConstrainedEnumExt.IsConstrained(ConstrainedEnum.DEVICE_SETTINGS, constrainedTWO_HOLES, constrainedTHREE_HOLES, constrainedFOUR_HOLES, constrainedFOUR_HOLES_WIDE))
                {
                    // Every pattern tests NONE plus some hole layouts against
                    // ConstrainedEnum.NONE, and exactly the remaining layouts against
                    // DEVICE_SETTINGS, so each pattern splits the four layouts between the two
                    // tests. For example, pattern 4 puts TWO_HOLES and FOUR_HOLES in the NONE test
                    // and THREE_HOLES with FOUR_HOLES_WIDE in the DEVICE_SETTINGS test, giving
                    // TWO_FOUR. Both tests must pass, because they are joined by &&.
                    _PunchModule = PunchModule.NONE;
                }
                // パターン2
                else if (ConstrainedEnumExt.IsConstrained(ConstrainedEnum.NONE, constrainedNONE, constrainedTWO_HOLES) &&
                    ConstrainedEnumExt.IsConstrained(ConstrainedEnum.DEVICE_SETTINGS, constrainedTHREE_HOLES, constrainedFOUR_HOLES, constrainedFOUR_HOLES_WIDE))
                {
                    _PunchModule = PunchModule.TWO;
                }
                // パターン3
                else if (ConstrainedEnumExt.IsConstrained(ConstrainedEnum.NONE, constrainedNONE, constrainedTWO_HOLES, constrainedTHREE_HOLES) &&
                    ConstrainedEnumExt.IsConstrained(ConstrainedEnum.DEVICE_SETTINGS, constrainedFOUR_HOLES, constrainedFOUR_HOLES_WIDE))
                {
                    // Pattern 3 is the only pattern with two hole layouts, TWO_HOLES and
                    // THREE_HOLES, in the NONE test alongside NONE, leaving FOUR_HOLES and
                    // FOUR_HOLES_WIDE for the DEVICE_SETTINGS test.
                    _PunchModule = PunchModule.TWO_THREE;
                }
                // パターン4
                else if (ConstrainedEnumExt.IsConstrained(ConstrainedEnum.NONE, constrainedNONE, constrainedTWO_HOLES, constrainedFOUR_HOLES) &&
                    ConstrainedEnumExt.IsConstrained(ConstrainedEnum.DEVICE_SETTINGS, constrainedTHREE_HOLES, constrainedFOUR_HOLES_WIDE))
                {
                    _PunchModule = PunchModule.TWO_FOUR;
                }
                // パターン5
                else if (ConstrainedEnumExt.IsConstrained(ConstrainedEnum.NONE, constrainedNONE, constrainedTHREE_HOLES) &&
                    ConstrainedEnumExt.IsConstrained(ConstrainedEnum.DEVICE_SETTINGS, constrainedTWO_HOLES, constrainedFOUR_HOLES, constrainedFOUR_HOLES_WIDE))
                {
                    _PunchModule = PunchModule.THREE;
                }
                // パターン6
                else if (ConstrainedEnumExt.IsConstrained(ConstrainedEnum.NONE, constrainedNONE, constrainedFOUR_HOLES) &&
                    ConstrainedEnumExt.IsConstrained(ConstrainedEnum.DEVICE_SETTINGS, constrainedTWO_HOLES, constrainedTHREE_HOLES, constrainedFOUR_HOLES_WIDE))
                {
                    _PunchModule = PunchModule.FOUR;
                }
                // パターン7
                else if (ConstrainedEnumExt.IsConstrained(ConstrainedEnum.NONE, constrainedNONE, constrainedFOUR_HOLES_WIDE) &&
                    ConstrainedEnumExt.IsConstrained(ConstrainedEnum.DEVICE_SETTINGS, constrainedTWO_HOLES, constrainedFOUR_HOLES, constrainedTHREE_HOLES))
                {
                    // Pattern 7 is the only pattern that places FOUR_HOLES_WIDE in the NONE test.
                    _PunchModule = PunchModule.FORE_WIDE;
                }
                else
                {
                    // A combination that matches none of the seven splits falls back to NONE, the
                    // same value pattern 1 gives. NONE therefore covers both the explicit case and
                    // every unmatched one.
                    _PunchModule = PunchModule.NONE;
                }
                result = true;
            }
            catch (Exception err)
            {
                LogManager.Log(err, LogEnum.ERROR);
            }

            return result;
        }

        /// <summary>
        /// PrintReleaseに入力値の有り無しを設定する。
        /// </summary>
        /// <returns>成功：True / 失敗：False</returns>
        private bool SetPrintRelease()
        {
            // Unlike the other Set methods, this one needs two controls: the DocumentFiling combo
            // box, held in jobStapleModel, and the PrintRelease check box. It fails if either one
            // is unusable.
            bool result = false;
            try
            {

                UserControlModels model = UserControlModels.Instance;
                ShComboBoxModel jobStapleModel = model.DocumentFiling;
                ShCheckBoxModel printReleaseEnableModel = model.PrintRelease;
                if (!UserControlModelsManager.IsAllUsable(jobStapleModel, printReleaseEnableModel))
                {
                    return result;
                }

                // DocumentFiling options are read with the same schema mapping that
                // SetDocumentFiling uses. The two check-box states are filled by a separate loop
                // over the check box's own options.
                ConstrainedEnum constrainedNONE = ConstrainedEnum.INIT;
                ConstrainedEnum constrainedHOLD_ONLY = ConstrainedEnum.INIT;
                ConstrainedEnum constrainedPRINT_AFTER_HOLD = ConstrainedEnum.INIT;
                ConstrainedEnum constrainedSAMPLE_PRINT = ConstrainedEnum.INIT;
                ConstrainedEnum constrainedNON_CHECKED = ConstrainedEnum.INIT;
                ConstrainedEnum constrainedCHECKED = ConstrainedEnum.INIT;

                foreach (OptionNode option in jobStapleModel.CapabilitiesFeatureNode.Options)
                {
                    switch (SchemaName.DocumentFilingSNExt.GetEnum(option.SchemaName))
                    {
                        case SchemaName.DocumentFilingSN.NONE:
                            constrainedNONE = option.Constrained;
                            break;
                        case SchemaName.DocumentFilingSN.HOLD_ONLY:
                            constrainedHOLD_ONLY = option.Constrained;
                            break;
                        case SchemaName.DocumentFilingSN.PRINT_AFTER_HOLD:
                            constrainedPRINT_AFTER_HOLD = option.Constrained;
                            break;
                        case SchemaName.DocumentFilingSN.SAMPLE_PRINT:
                            constrainedSAMPLE_PRINT = option.Constrained;
                            break;
                        default:
                            break;
                    }
                }

                // ToIsCheckedEnum maps the check-box option names to checked or not checked;
                // anything else hits default and is ignored.
                foreach (OptionNode option in printReleaseEnableModel.CapabilitiesFeatureNode.Options)
                {
                    switch (IsCheckedEnumExt.ToIsCheckedEnum(option.SchemaName))
                    {
                        case IsCheckedEnum.NON_CHECKED:
                            constrainedNON_CHECKED = option.Constrained;
                            break;
                        case IsCheckedEnum.CHECKED:
                            constrainedCHECKED = option.Constrained;
                            break;
                        default:
                            break;
                    }
                }

                // パターン1
                if (ConstrainedEnumExt.IsConstrained(ConstrainedEnum.NONE, constrainedNONE, constrainedCHECKED) && 
                    ConstrainedEnumExt.IsConstrained(ConstrainedEnum.DEVICE_SETTINGS, constrainedHOLD_ONLY, constrainedPRINT_AFTER_HOLD, constrainedSAMPLE_PRINT, constrainedNON_CHECKED))
                {
                    // ON requires the DocumentFiling NONE option and the checked state to pass the
                    // NONE test, while all three hold modes and the unchecked state pass the
                    // DEVICE_SETTINGS test. Any other combination gives OFF. When the result is
                    // ON, ConstrainPrintRelease shows the check box and makes it inactive.
                    _PrintRelease = PrintPolicy.ON;
                }
                else
                {
                    _PrintRelease = PrintPolicy.OFF;
                }
                result = true;
            }
            catch (Exception err)
            {
                LogManager.Log(err, LogEnum.ERROR);
            }

            return result;
        }

        /// <summary>
        /// DocumentFilingに入力値の有り無しを設定する。
        /// </summary>
        /// <returns>成功：True / 失敗：False</returns>
        private bool SetDocumentFiling()
        {
            // Reads the same DocumentFiling options as SetPrintRelease, but decides its own policy
            // from those options alone.
            bool result = false;
            try
            {

                ShComboBoxModel jobStapleModel = UserControlModels.Instance.DocumentFiling;
                if (!UserControlModelsManager.IsAllUsable(jobStapleModel))
                {
                    return result;
                }

                ConstrainedEnum constrainedNONE = ConstrainedEnum.INIT;
                ConstrainedEnum constrainedHOLD_ONLY = ConstrainedEnum.INIT;
                ConstrainedEnum constrainedPRINT_AFTER_HOLD = ConstrainedEnum.INIT;
                ConstrainedEnum constrainedSAMPLE_PRINT = ConstrainedEnum.INIT;

                foreach (OptionNode option in jobStapleModel.CapabilitiesFeatureNode.Options)
                {
                    switch (SchemaName.DocumentFilingSNExt.GetEnum(option.SchemaName))
                    {
                        case SchemaName.DocumentFilingSN.NONE:
                            constrainedNONE = option.Constrained;
                            break;
                        case SchemaName.DocumentFilingSN.HOLD_ONLY:
                            constrainedHOLD_ONLY = option.Constrained;
                            break;
                        case SchemaName.DocumentFilingSN.PRINT_AFTER_HOLD:
                            constrainedPRINT_AFTER_HOLD = option.Constrained;
                            break;
                        case SchemaName.DocumentFilingSN.SAMPLE_PRINT:
                            constrainedSAMPLE_PRINT = option.Constrained;
                            break;
                        default:
                            break;
                    }
                }

                // パターン1
                if (ConstrainedEnumExt.IsConstrained(ConstrainedEnum.NONE, constrainedHOLD_ONLY, constrainedPRINT_AFTER_HOLD, constrainedSAMPLE_PRINT) && 
                    ConstrainedEnumExt.IsConstrained(ConstrainedEnum.DEVICE_SETTINGS, constrainedNONE))
                {
                    // Patterns 1 and 2 both give ON. They differ only in whether the three hold
                    // modes are tested against NONE or against PRINT_TICKET_SETTINGS; in both, the
                    // NONE option must pass the DEVICE_SETTINGS test.
                    _DocumentFiling = PrintPolicy.ON;
                }
                // パターン2
                else if (ConstrainedEnumExt.IsConstrained(ConstrainedEnum.PRINT_TICKET_SETTINGS, constrainedHOLD_ONLY, constrainedPRINT_AFTER_HOLD, constrainedSAMPLE_PRINT) &&
                         ConstrainedEnumExt.IsConstrained(ConstrainedEnum.DEVICE_SETTINGS, constrainedNONE))
                {
                    _DocumentFiling = PrintPolicy.ON;
                }
                else
                {
                    // OFF covers every other combination, including any case where the NONE option
                    // fails the DEVICE_SETTINGS test, whatever the hold modes are.
                    _DocumentFiling = PrintPolicy.OFF;
                }
                result = true;
            }
            catch (Exception err)
            {
                LogManager.Log(err, LogEnum.ERROR);
            }

            return result;
        }

        /// <summary>
        /// UseWindowsLoginName/LoginNameに入力値の有り無しを設定する。
        /// </summary>
        /// <returns>成功：True / 失敗：False</returns>
        private bool SetUseWindowsLoginNameLoginName()
        {
            bool result = false;
            try
            {

                // The options come from the Authentication combo box, held in a variable named
                // jobStapleModel; the LoginName text box is only touched later, by the matching
                // Constrain method.
                ShComboBoxModel jobStapleModel = UserControlModels.Instance.Authentication;
                if (!UserControlModelsManager.IsAllUsable(jobStapleModel))
                {
                    return result;
                }

                // Four authentication modes are collected. Below, USER_NUMBER is tested together
                // with NONE, not with the two login-name modes.
                ConstrainedEnum constrainedNONE = ConstrainedEnum.INIT;
                ConstrainedEnum constrainedLOGIN_NAME = ConstrainedEnum.INIT;
                ConstrainedEnum constrainedLOGIN_NAME_PASSWORD = ConstrainedEnum.INIT;
                ConstrainedEnum constrainedUSER_NUMBER = ConstrainedEnum.INIT;

                foreach (OptionNode option in jobStapleModel.CapabilitiesFeatureNode.Options)
                {
                    switch (SchemaName.AuthenticationSNExt.GetEnum(option.SchemaName))
                    {
                        case SchemaName.AuthenticationSN.NONE:
                            constrainedNONE = option.Constrained;
                            break;
                        case SchemaName.AuthenticationSN.LOGIN_NAME:
                            constrainedLOGIN_NAME = option.Constrained;
                            break;
                        case SchemaName.AuthenticationSN.LOGIN_NAME_PASSWORD:
                            constrainedLOGIN_NAME_PASSWORD = option.Constrained;
                            break;
                        case SchemaName.AuthenticationSN.USER_NUMBER:
                            constrainedUSER_NUMBER = option.Constrained;
                            break;
                        default:
                            break;
                    }
                }

                // パターン1
                if (ConstrainedEnumExt.IsConstrained(ConstrainedEnum.NONE, constrainedLOGIN_NAME, constrainedLOGIN_NAME_PASSWORD) &&
                    ConstrainedEnumExt.IsConstrained(ConstrainedEnum.DEVICE_SETTINGS, constrainedNONE, constrainedUSER_NUMBER))
                {
                    // ON when both login-name modes pass the NONE test and the NONE and
                    // USER_NUMBER modes pass the DEVICE_SETTINGS test.
                    // ConstrainUseWindowsLoginNameLoginName then fills in the login name from
                    // ApplicationManager and locks the box.
                    _UseWindowsLoginNameAsLoginName = PrintPolicy.ON;
                }
                else
                {
                    _UseWindowsLoginNameAsLoginName = PrintPolicy.OFF;
                }
                result = true;
            }
            catch (Exception err)
            {
                LogManager.Log(err, LogEnum.ERROR);
            }

            return result;
        }

        /// <summary>
        /// UseLoginNameAsUserNameに入力値の有り無しを設定する。
        /// </summary>
        /// <returns>成功：True / 失敗：False</returns>
        private bool SetUseLoginNameAsUserName()
        {
            bool result = false;
            try
            {

                // Reads the UserName check box, which is the same control that
                // ConstrainUseLoginNameAsUserName later shows, locks and unchecks when this method
                // yields ON.
                ShCheckBoxModel jobStapleModel = UserControlModels.Instance.UserName;
                if (!UserControlModelsManager.IsAllUsable(jobStapleModel))
                {
                    return result;
                }

                ConstrainedEnum constrainedNON_CHECKED = ConstrainedEnum.INIT;
                ConstrainedEnum constrainedCHECKED = ConstrainedEnum.INIT;

                foreach (OptionNode option in jobStapleModel.CapabilitiesFeatureNode.Options)
                {
                    switch (IsCheckedEnumExt.ToIsCheckedEnum(option.SchemaName))
                    {
                        case IsCheckedEnum.NON_CHECKED:
                            constrainedNON_CHECKED = option.Constrained;
                            break;
                        case IsCheckedEnum.CHECKED:
                            constrainedCHECKED = option.Constrained;
                            break;
                        default:
                            break;
                    }
                }

                // パターン1
                if (ConstrainedEnumExt.IsConstrained(ConstrainedEnum.NONE, constrainedNON_CHECKED) && 
                    ConstrainedEnumExt.IsConstrained(ConstrainedEnum.DEVICE_SETTINGS, constrainedCHECKED))
                {
                    // ON needs the unchecked option to pass the NONE test and the checked option
                    // to pass the DEVICE_SETTINGS test. The two conditions are joined by &&, so if
                    // either fails the result is OFF.
                    _UseLoginNameAsUserName = PrintPolicy.ON;
                }
                else
                {
                    _UseLoginNameAsUserName = PrintPolicy.OFF;
                }
                result = true;
            }
            catch (Exception err)
            {
                LogManager.Log(err, LogEnum.ERROR);
            }

            return result;
        }

        /// <summary>
        /// DeviceSettings.xmlのカラーモードに値が入っていなければカラーモードが非表示にする。
        /// </summary>
        /// <returns>成功：True / 失敗：False</returns>
        private bool ConstrainColorMode()
        {
            bool result = false;
            try
            {
                ShComboBoxModel model = UserControlModels.Instance.ColorMode;
                if (!UserControlModelsManager.IsAllUsable(model))
                {
                    return result;
                }

                // COLOR and any unlisted value leave the control untouched; only BLACK_AND_WHITE
                // collapses it. Nothing here makes it visible again, so a control collapsed by an
                // earlier call stays collapsed.
                switch (_ColorMode)
                {
                    case ColorModeSettings.COLOR:
                        break;
                    case ColorModeSettings.BLACK_AND_WHITE:
                        model.Visibility = VisibilityEnum.Collapsed;
                        break;
                    default:
                        break;
                }
                result = true;
            }
            catch (Exception err)
            {
                LogManager.Log(err, LogEnum.ERROR);
            }

            return result;
        }


        /// <summary>
        /// DeviceSettings.xmlのPrintReleaseに値が入っていなければPrintReleaseを表示にする。
        /// </summary>
        /// <returns>成功：True / 失敗：False</returns>
        private bool ConstrainPrintRelease()
        {
            // Returns true for OFF as well as ON; it returns false only when the check box is
            // unusable or an exception is logged.
            bool result = false;
            try
            {

                ShCheckBoxModel model = UserControlModels.Instance.PrintRelease;
                if (!UserControlModelsManager.IsAllUsable(model))
                {
                    return result;
                }

                switch (_PrintRelease)
                {
                    case PrintPolicy.ON:
                        // Only ON changes the check box: it becomes visible but NON_ACTIVE, so the
                        // user sees it and cannot change it. OFF leaves Visibility and IsEnabled
                        // as they were.
                        model.Visibility = VisibilityEnum.Visible;
                        model.IsEnabled = IsEnabledEnum.NON_ACTIVE;
                        break;
                    default:
                        break;
                }
                result = true;
            }
            catch (Exception err)
            {
                LogManager.Log(err, LogEnum.ERROR);
            }

            return result;
        }


        /// <summary>
        /// DeviceSettings.xmlのUseWindowsLoginName/LoginNameに値が入っていなければ認証～名を表示にする。
        /// </summary>
        /// <returns>成功：True / 失敗：False</returns>
        private bool ConstrainUseWindowsLoginNameLoginName()
        {
            bool result = false;
            try
            {

                // The target is the LoginName text box, while the policy field was derived from
                // the Authentication options in SetUseWindowsLoginNameLoginName.
                ShTextBoxModel model = UserControlModels.Instance.LoginName;
                if (!UserControlModelsManager.IsAllUsable(model))
                {
                    return result;
                }

                switch (_UseWindowsLoginNameAsLoginName)
                {
                    case PrintPolicy.ON:

                        string winLogin = ApplicationManager.Instance.LoginName;
                        // The login name is written both to the displayed Text and to the
                        // ParameterInitValue of the ticket parameter node, so the shown value and
                        // the initial parameter value are the same string.
                        model.Text = winLogin;
                        model.TicketsParameterInitNode.ParameterInitValue = winLogin;
                        // The box is shown but NON_ACTIVE, so the user can read the prefilled name
                        // without editing it.
                        model.Visibility = VisibilityEnum.Visible;
                        model.IsEnabled = IsEnabledEnum.NON_ACTIVE;
                        break;
                    default:
                        break;
                }
                result = true;
            }
            catch (Exception err)
            {
                LogManager.Log(err, LogEnum.ERROR);
            }

            return result;
        }

        /// <summary>
        /// DeviceSettings.xmlのUseLoginNameAsUserNameに値が入っていなければユーザー～名を表示にする。
        /// </summary>
        /// <returns>成功：True / 失敗：False</returns>
        private bool ConstrainUseLoginNameAsUserName()
        {
            bool result = false;
            try
            {

                ShCheckBoxModel model = UserControlModels.Instance.UserName;
                ShTextBoxModel modelString = UserControlModels.Instance.UserNameString;
                // Both the check box and its text box must be usable. If either is not, neither
                // one is changed and the method returns false.
                if (!UserControlModelsManager.IsAllUsable(model, modelString))
                {
                    return result;
                }

                switch (_UseLoginNameAsUserName)
                {
                    case PrintPolicy.ON:
                        model.Visibility = VisibilityEnum.Visible;
                        model.IsEnabled = IsEnabledEnum.NON_ACTIVE;
                        // The check box is forced to NON_CHECKED while it is locked, so whatever
                        // state it had is replaced and the user cannot set it back.
                        model.CheckBox_IsChecked = IsCheckedEnum.NON_CHECKED;
                        // The related text box is shown and locked in the same step, so both
                        // controls end up in the same visible, inactive state.
                        modelString.Visibility = VisibilityEnum.Visible;
                        modelString.IsEnabled = IsEnabledEnum.NON_ACTIVE;
                        break;
                    default:
                        break;
                }
                // Like the other Constrain methods, it reports true for every policy value that
                // reaches the switch, including values it leaves unhandled.
                result = true;
            }
            catch (Exception err)
            {
                LogManager.Log(err, LogEnum.ERROR);
            }

            return result;
        }

        #endregion
    }
}
