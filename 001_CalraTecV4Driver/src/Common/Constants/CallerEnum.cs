namespace CalraTec.V4Driver.Common.Constants
{
    /// <summary>
    /// 呼出部
    /// </summary>
    public enum CallerEnum
    {
        /// <summary>
        /// None
        /// </summary>
        NONE,
        /// <summary>
        /// Appクラス
        /// </summary>
        APP,
        /// <summary>
        /// MainWindow.xaml
        /// </summary>
        MAIN_WINDOW,
        /// <summary>
        /// Frame-NavigationFrame
        /// </summary>
        NAVIGATION_FRAME,
        /// <summary>
        /// TextBox-Area.Navigation
        /// </summary>
        NAVIGATION_AREA,
        /// <summary>
        /// Frame-CommonFrame
        /// </summary>
        COMMON_FRAME,
        /// <summary>
        /// TextBox-Area.Default
        /// </summary>
        DEFAULT_AREA,
        /// <summary>
        /// Expander-Default
        /// </summary>
        DEFAULT,
        /// <summary>
        /// Expander-Save
        /// </summary>
        SAVE,
        /// <summary>
        /// Expander-Delete
        /// </summary>
        DELETE,
        /// <summary>
        /// Expander-Favorites
        /// </summary>
        FAVORITES,
        /// <summary>
        /// Frame-ControllerFrame
        /// </summary>
        CONTROLLER_FRAME,
        /// <summary>
        /// TabControl-MainTap
        /// </summary>
        MAIN_TAB,
        /// <summary>
        /// TextBox-Area.Copies
        /// </summary>
        COPIES_AREA,
        /// <summary>
        /// NumberUpDownTextBox-Copies
        /// </summary>
        COPIES,
        /// <summary>
        /// OnOffButton-Collate
        /// </summary>
        COLLATE,
        /// <summary>
        /// TextBox-Area.OriginalSize
        /// </summary>
        ORIGINAL_SIZE_AREA,
        /// <summary>
        /// Button-OriginalSize
        /// </summary>
        ORIGINAL_SIZE,
        /// <summary>
        /// TextBox-Area.Orientation
        /// </summary>
        ORIENTATION_AREA,
        /// <summary>
        /// OnOffButton-Orientation
        /// </summary>
        ORIENTATION,
        /// <summary>
        /// TextBox-Area.Zoom
        /// </summary>
        ZOOM_AREA,
        /// <summary>
        /// RadioLikeExpandCollapseBtn-Zoom
        /// </summary>
        ZOOM,
        /// <summary>
        /// TextBox-Area.N_UP
        /// </summary>
        N_UP_AREA,
        /// <summary>
        /// RadioLikeExpandCollapseBtn-N_UP
        /// </summary>
        N_UP,
        /// <summary>
        /// TextBox-Area.DocumentFiling
        /// </summary>
        DOCUMENT_FILING_AREA,
        /// <summary>
        /// RadioLikeExpandCollapseBtn-DocumentFiling
        /// </summary>
        DOCUMENT_FILING,
        /// <summary>
        /// Button-PinCode
        /// </summary>
        PIN_CODE,
        /// <summary>
        /// TabControl-PaperSourceTap
        /// </summary>
        PAPER_SOURCE_TAB,
        /// <summary>
        /// TextBox-Area.OutputSize
        /// </summary>
        OUTPUT_SIZE_AREA,
        /// <summary>
        /// RadioLikeExpandCollapseBtn-OutputSize
        /// </summary>
        OUTPUT_SIZE,
        /// <summary>
        /// TextBox-Area.PaperTray
        /// </summary>
        PAPER_TRAY_AREA,
        /// <summary>
        /// RadioLikeExpandCollapseBtn-PaperTray
        /// </summary>
        PAPER_TRAY,
        /// <summary>
        /// TextBox-Area.PaperType
        /// </summary>
        PAPER_TYPE_AREA,
        /// <summary>
        /// RadioLikeExpandCollapseBtn-PaperType
        /// </summary>
        PAPER_TYPE,
        /// <summary>
        /// TextBox-Area.PaperTypeNote
        /// </summary>
        PAPER_TYPE_NOTE_AREA,
        /// <summary>
        /// RadioLikeExpandCollapseBtn-PaperTypeNote
        /// </summary>
        PAPER_TYPE_NOTE,
        /// <summary>
        /// TabControl-FinishingTap
        /// </summary>
        FINISHING_TAB,
        /// <summary>
        /// TextBox-Area.Staple
        /// </summary>
        STAPLE_AREA,
        /// <summary>
        /// RadioXmlExpandCollapseBtn-Staple
        /// </summary>
        STAPLE,
        /// <summary>
        /// RadioXmlExpandCollapseBtn-StaplePosition
        /// </summary>
        STAPLE_POSITION,
        /// <summary>
        /// TextBox-Area.Punch
        /// </summary>
        PUNCH_AREA,
        /// <summary>
        /// RadioXmlExpandCollapseBtn-Punch
        /// </summary>
        PUNCH,
        /// <summary>
        /// RadioXmlExpandCollapseBtn-PunchPosition
        /// </summary>
        PUNCH_POSITION,
        /// <summary>
        /// TextBox-Area.Offset
        /// </summary>
        OFFSET_AREA,
        /// <summary>
        /// RadioXmlExpandCollapseBtn-Offset
        /// </summary>
        OFFSET,
        /// <summary>
        /// TabControl-LayoutTap
        /// </summary>
        LAYOUT_TAB,
        /// <summary>
        /// TextBox-Area._2_SidedPrinting
        /// </summary>
        TWO_SIDED_PRINTING_AREA,
        /// <summary>
        /// RadioXmlExpandCollapseBtn-_2_SidedPrinting
        /// </summary>
        TWO_SIDED_PRINTING,
        /// <summary>
        /// TextBox-Area.Booklet
        /// </summary>
        BOOKLET_AREA,
        /// <summary>
        /// RadioXmlExpandCollapseBtn-Booklet
        /// </summary>
        BOOKLET,
        /// <summary>
        /// RadioXmlExpandCollapseBtn-BookletOutputSize
        /// </summary>
        BOOKLET_OUTPUT_SIZE,
        /// <summary>
        /// RadioXmlExpandCollapseBtn-Split
        /// </summary>
        SPLIT,
        /// <summary>
        /// OnOffXmlButton-FitToPaperSize
        /// </summary>
        FIT_TO_PAPER_SIZE,
        /// <summary>
        /// RadioXmlExpandCollapseBtn-BindingDirection
        /// </summary>
        BINDING_DIRECTION,
        /// <summary>
        /// RadioXmlExpandCollapseBtn-N_UpOrder
        /// </summary>
        N_UP_ORDER,
        /// <summary>
        /// RadioXmlExpandCollapseBtn-FrameBorder
        /// </summary>
        FRAME_BORDER,
        /// <summary>
        /// RadioXmlExpandCollapseBtn-ExceptFirst
        /// </summary>
        EXCEPT_FIRST,
        /// <summary>
        /// NumberUpDownTextBox-Magnification
        /// </summary>
        MAGNIFICATION,
        /// <summary>
        /// TextBox-Area.PrintPosition
        /// </summary>
        PRINT_POSITION_AREA,
        /// <summary>
        /// Button-PrintPosition
        /// </summary>
        PRINT_POSITION,
        /// <summary>
        /// TabControl-JobHandlingTap
        /// </summary>
        JOB_HANDLING_TAB,
        /// <summary>
        /// TextBox-Area.PrintRelease
        /// </summary>
        PRINT_RELEASE_AREA,
        /// <summary>
        /// CheckBox-PrintRelease
        /// </summary>
        PRINT_RELEASE,
        /// <summary>
        /// Label-StoredTo
        /// </summary>
        STORED_TO,
        /// <summary>
        /// TextBox-Area.Authentication
        /// </summary>
        AUTHENTICATION_AREA,
        /// <summary>
        /// RadioXmlExpandCollapseBtn-Authentication
        /// </summary>
        AUTHENTICATION,
        /// <summary>
        /// NumberUpDownTextBox-UserNumber
        /// </summary>
        USER_NUMBER,
        /// <summary>
        /// TextBox-LoginName
        /// </summary>
        LOGIN_NAME,
        /// <summary>
        /// PwdBoxXml-Password
        /// </summary>
        PASSWORD,
        /// <summary>
        /// TextBox-Area.UserName
        /// </summary>
        USER_NAME_AREA,
        /// <summary>
        /// TextBox-UserName
        /// </summary>
        USER_NAME,
        /// <summary>
        /// TextBox-Area.JobName
        /// </summary>
        JOB_NAME_AREA,
        /// <summary>
        /// TextBox-JobName
        /// </summary>
        JOB_NAME,
        /// <summary>
        /// TextBox-Area.AutoJobControlReview
        /// </summary>
        AUTO_JOB_CONTROL_REVIEW_AREA,
        /// <summary>
        /// CheckBox-AutoJobControlReview
        /// </summary>
        AUTO_JOB_CONTROL_REVIEW,
        /// <summary>
        /// TabControl-InsertsTap
        /// </summary>
        INSERTS_TAB,
        /// <summary>
        /// TabControl-StampTap
        /// </summary>
        STAMP_TAB,
        /// <summary>
        /// TextBox-Area.Stamp
        /// </summary>
        STAMP_AREA,
        /// <summary>
        /// RadioXmlExpandCollapseBtn-Stamp
        /// </summary>
        STAMP,
        /// <summary>
        /// Button-StampSetting
        /// </summary>
        STAMP_SETTING,
        /// <summary>
        /// TabControl-ImageQualityTap
        /// </summary>
        IMAGE_QUALITY_TAB,
        /// <summary>
        /// TextBox-Area.ColorMode
        /// </summary>
        COLOR_MODE_AREA,
        /// <summary>
        /// RadioXmlExpandCollapseBtn-ColorMode
        /// </summary>
        COLOR_MODE,
        /// <summary>
        /// TabControl-DetailedSettingsTap
        /// </summary>
        DETAILED_SETTINGS_TAB,
        /// <summary>
        /// TextBox-Area.OtherSettings
        /// </summary>
        OTHER_SETTINGS_AREA,
        /// <summary>
        /// CheckBox-OtherSettings
        /// </summary>
        OTHER_SETTINGS,
        /// <summary>
        /// 左メニュー枠
        /// </summary>
        MIMIC_FRAME,
        /// <summary>
        /// Sits between MIMIC_FRAME and SUBMIT_AREA; values follow declaration order, so inserting
        /// or moving a member shifts the number of every later member.
        /// </summary>
        PRIVATE_FRAME,
        /// <summary>
        /// 下部エリア
        /// </summary>
        SUBMIT_AREA,
        /// <summary>
        /// About
        /// </summary>
        ABOUT,
        /// <summary>
        /// TextBox-OK
        /// </summary>
        OK,
        /// <summary>
        /// TextBox-Cancel
        /// </summary>
        CANCEL,
        /// <summary>
        /// LogInFrame-HeaderFrame
        /// </summary>
        HEADER_DIALOG_FRAME,
        /// <summary>
        /// TextBox-Area.Default
        /// </summary>
        DEFAULT_AREA_DIALOG,
        /// <summary>
        /// Button-Default
        /// </summary>
        DEFAULT_DIALOG,
        /// <summary>
        /// LogInFrame-FooterFrame
        /// </summary>
        FOOTER_DIALOG_FRAME,
        /// <summary>
        /// TextBox-Area.Submit
        /// </summary>
        SUBMIT_AREA_DIALOG,
        /// <summary>
        /// Button-OK
        /// </summary>
        OK_DIALOG,
        /// <summary>
        /// Button-Cancel
        /// </summary>
        CANCEL_DIALOG,
        /// <summary>
        /// LogInFrame-FooterFrameSub
        /// </summary>
        FOOTER_DIALOG_FRAME_SUB,
        /// <summary>
        /// TextBox-Area.Submit
        /// </summary>
        SUBMIT_AREA_DIALOG_SUB,
        /// <summary>
        /// Button-OK
        /// </summary>
        OK_DIALOG_SUB,
        /// <summary>
        /// Button-Cancel
        /// </summary>
        CANCEL_DIALOG_SUB,
        // ------
        /// <summary>
        /// ZoomDialog
        /// </summary>
        ZOOM_DIALOG,
        /// <summary>
        /// Frame-ControllerFrame
        /// </summary>
        CONTROLLER_DIALOG_FRAME_ZOOM,
        /// <summary>
        /// TextBox-Area.ZoomSettings
        /// </summary>
        ZOOM_SETTINGS_AREA,
        /// <summary>
        /// RadioLikeExpandCollapseOfValueBtn-ZoomPercent
        /// </summary>
        ZOOM_PERCENT,
        /// <summary>
        /// Radio-ReferencePoint
        /// </summary>
        REFERENCE_POINT,
        // ------
        /// <summary>
        /// CustomPaperDialog
        /// </summary>
        CUSTOM_PAPER_DIALOG,
        /// <summary>
        /// Frame-ControllerFrame
        /// </summary>
        CONTROLLER_DIALOG_FRAME_CUSTOM_PAPER,
        /// <summary>
        /// TextBox-Area.CustomPaper
        /// </summary>
        CUSTOM_PAPER_AREA,
        /// <summary>
        /// CustomPaperTextBox-CustomWidth
        /// </summary>
        CUSTOM_WIDTH,
        /// <summary>
        /// CustomPaperTextBox-CustomLength
        /// </summary>
        CUSTOM_LENGTH,
        /// <summary>
        /// CustomPaperUnitComboBox-CustomUnit
        /// </summary>
        CUSTOM_UNIT,     
        // ------
        /// <summary>
        /// WaterMarkDialog
        /// </summary>
        WATERMARK_DIALOG,
        /// <summary>
        /// StoreDialog
        /// </summary>
        WATERMARK_DIALOG_STROE,
        /// <summary>
        /// Frame-ControllerFrame
        /// </summary>
        CONTROLLER_DIALOG_FRAME_WATERMARK,
        /// <summary>
        /// TextBox-Area.WatermarkPreview
        /// </summary>
        WATERMARK_PREVIEW_AREA,
        /// <summary>
        /// TextBox-Area.WatermarkPreset
        /// </summary>
        WATERMARK_PRESET_AREA,
        /// <summary>
        /// Selecting list-WatermarkPreset
        /// </summary>
        WATERMARK_PRESET,
        /// <summary>
        /// Button-Add
        /// </summary>
        WATERMARK_ADD,
        /// <summary>
        /// Button-Delete
        /// </summary>
        WATERMARK_DELETE,
        /// <summary>
        /// TextBox-WatermarkPresetName
        /// </summary>
        WATERMARK_PRESET_NAME,
        /// <summary>
        /// RadioLikeExpandCollapseOfMethodBtn-WatermarkPrinting_Pattern
        /// </summary>
        WATERMARK_PRINTING_PATTERN,
        /// <summary>
        /// CheckBox-WatermarkFirstPageOnly
        /// </summary>
        WATERMARK_FIRST_PAGE_ONLY,
        //------
        /// <summary>
        /// OtherSettingsDialog
        /// </summary>
        OTHER_SETTINGS_DIALOG,
        /// <summary>
        /// Frame-ControllerFrame
        /// </summary>
        CONTROLLER_DIALOG_FRAME_OTHER_SETTINGS,
        /// <summary>
        /// TextBox-Area.InputResolution
        /// </summary>
        INPUT_RESOLUTION_AREA,
        /// <summary>
        /// SelectTextBlock-InputResolution
        /// </summary>
        INPUT_RESOLUTION,
        /// <summary>
        /// TextBox-Area.ReductionMethod
        /// </summary>
        REDUCTION_METHOD_AREA,
        /// <summary>
        /// SelectTextBlock-ReductionMethod
        /// </summary>
        REDUCTION_METHOD,
        /// <summary>
        /// TextBox-Area.PrintableArea
        /// </summary>
        PRINTABLE_AREA_AREA,
        /// <summary>
        /// SelectTextBlock-PrintableArea
        /// </summary>
        PRINTABLE_AREA,
        /// <summary>
        /// TextBox-Area.JobNameShortening
        /// </summary>
        JOB_NAME_SHORTENING_AREA,
        /// <summary>
        /// SelectTextBlock-JobNameShortening
        /// </summary>
        JOB_NAME_SHORTENING,
        // ------
        /// <summary>
        /// PrintPositionDialog
        /// </summary>
        PRINT_POSITION_DIALOG,
        /// <summary>
        /// Frame-ControllerFrame
        /// </summary>
        CONTROLLER_DIALOG_FRAME_PRINT_POSITION,
        /// <summary>
        /// TextBox-Area.PrintPositionKind
        /// </summary>
        PRINT_POSITION_KIND_AREA,
        /// <summary>
        /// RadioLikeExpandCollapseOfMethodBtn-PrintPositionKind
        /// </summary>
        PRINT_POSITION_KIND,
        /// <summary>
        /// TabControl-MarginShiftTap
        /// </summary>
        MARGIN_SHIFT_TAB_DIALOG,
        /// <summary>
        /// TextBox-Area.MarginShift
        /// </summary>
        MARGIN_SHIFT_AREA,
        /// <summary>
        /// CheckBox-MarginShift
        /// </summary>
        MARGIN_SHIFT,
        /// <summary>
        /// TextBox-Area.MarginShiftPreview
        /// </summary>
        MARGIN_SHIFT_PREVIEW_AREA,
        /// <summary>
        /// SelectRadioBtnMarginPreview-MarginShiftPreview
        /// </summary>
        MARGIN_SHIFT_PREVIEW,
        /// <summary>
        /// TestBox-Area.MarginShiftPosition
        /// </summary>
        MARGIN_SHIFT_POSITION_AREA,
        /// <summary>
        /// NumberUpDownTextBox-MarginShiftWidth10:width1
        /// </summary>
        MARGIN_SHIFT_WIDTH10,
        /// <summary>
        /// SelectTextBlock-MarginShiftUnit10:unit1
        /// </summary>
        MARGIN_SHIFT_UNIT10,
        /// <summary>
        /// NumberUpDownTextBox-MarginShiftWidth20:width2
        /// </summary>
        MARGIN_SHIFT_WIDTH20,
        /// <summary>
        /// SelectTextBlock-MarginShiftUnit20:unit2
        /// </summary>
        MARGIN_SHIFT_UNIT20,
        /// <summary>
        /// NumberUpDownTextBox-MarginShiftWidth30:width3
        /// </summary>
        MARGIN_SHIFT_WIDTH30,
        /// <summary>
        /// SelectTextBlock-MarginShiftUnit30:unit3
        /// </summary>
        MARGIN_SHIFT_UNIT30,
        /// <summary>
        /// SelectTextBlock-MarginShiftPosition
        /// </summary>
        MARGIN_SHIFT_POSITION,
        /// <summary>
        /// CustomDialog
        /// </summary>
        CUSTOM_TAB_DIALOG,
        // ------ CustomDialog
        /// <summary>
        /// TextBox-Area.OddPage
        /// </summary>
        ODD_PAGE_AREA,
        /// <summary>
        /// NumberUpDownTextBox-OddX
        /// </summary>
        ODD_X,
        /// <summary>
        /// NumberUpDownTextBox-OddY
        /// </summary>
        ODD_Y,
        /// <summary>
        /// TextBox-Area.EvenPage
        /// </summary>
        EVEN_PAGE_AREA,
        /// <summary>
        /// NumberUpDownTextBox-EvenX
        /// </summary>
        EVEN_X,
        /// <summary>
        /// NumberUpDownTextBox-EvenY
        /// </summary>
        EVEN_Y,
        /// <summary>
        /// SelectTextBlock-Area.Unit
        /// </summary>
        UNIT_AREA,
        /// <summary>
        /// RadioLikeExpandCollapseOfMethodBtn-PrintPositionUnit
        /// </summary>
        PRINT_POSITION_UNIT,
        //------
        /// <summary>
        /// FavoritesDialog
        /// </summary>
        FAVORITES_DIALOG,
        /// <summary>
        /// Frame-ControllerFrame
        /// </summary>
        CONTROLLER_DIALOG_FRAME_FAVORITES,
        /// <summary>
        /// TextBox-Area.FavoritesName
        /// </summary>
        FAVORITES_NAME_AREA,
        /// <summary>
        /// NumberUpDownTextBox-FavoritesName
        /// </summary>
        FAVORITES_NAME,
        /// <summary>
        /// TextBox-Area.Settings
        /// </summary>
        CURRENT_SETTINGS_AREA,
        /// <summary>
        /// CheckBox-Setting
        /// </summary>
        CURRENT_SETTINGS,
        /// <summary>
        /// TextBox-Mimic
        /// </summary>
        MIMIC_AREA,
        /// <summary>
        /// スタイル-MainMenu
        /// </summary>
        MIMIC,
        // ------
        /// <summary>
        /// WatermarkAddDialog
        /// </summary>
        WATERMARK_ADD_DIALOG,
        /// <summary>
        /// StoreDialog
        /// </summary>
        WATERMARK_ADD_DIALOG_STORE,
        /// <summary>
        /// Frame-ControllerFrame
        /// </summary>
        CONTROLLER_DIALOG_FRAME_WATERMARK_ADD,
        /// <summary>
        /// TextBox-Area.WatermarkAddSettingName
        /// </summary>
        WATERMARK_ADD_SETTING_NAME_AREA,
        /// <summary>
        /// TextBox-Area.WatermarkAddPreview
        /// </summary>
        WATERMARK_ADD_PREVIEW_AREA,
        /// <summary>
        /// TextBox-WatermarkAddSettingName
        /// </summary>
        WATERMARK_ADD_SETTING_NAME,
    }
}
