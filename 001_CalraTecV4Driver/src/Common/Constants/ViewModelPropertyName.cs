namespace CalraTec.V4Driver.Common.Constants
{
    /// <summary>
    /// プロパティ変更通知で送るビューモデルのプロパティ名
    /// </summary>
    /// <remarks>値はバインド先のプロパティ名と一致させること</remarks>
    internal static class ViewModelPropertyName
    {
        #region コントロール共通

        /// <summary>表示名</summary>
        public const string DISPLAY_NAME = "DisplayName";

        /// <summary>表示状態</summary>
        public const string VISIBILITY = "Visibility";

        /// <summary>活性状態</summary>
        public const string IS_ENABLED = "IsEnabled";

        /// <summary>範囲</summary>
        public const string RANGE = "Range";

        #endregion

        #region コンボボックス

        /// <summary>ComboBox ItemsSource</summary>
        public const string COMBOBOX_ITEM_SOURCE = "ComboBox_ItemsSource";

        /// <summary>ComboBox SelectedIndex</summary>
        public const string COMBOBOX_SELECTED_INDEX = "ComboBox_SelectedIndex";

        /// <summary>アイテム画像</summary>
        public const string COMBOBOX_IMAGE = "ItemImage";

        #endregion

        #region テキストボックス

        /// <summary>テキスト</summary>
        public const string TEXT = "Text";

        /// <summary>最大文字数</summary>
        public const string MAX_LENGTH = "MaxLength";

        /// <summary>単位</summary>
        public const string UNIT = "Unit";

        /// <summary>テキストボックスの活性状態</summary>
        public const string TEXTBOX_IS_ENABLED = "TextBox_IsEnabled";

        #endregion

        #region チェックボックス・ボタン

        /// <summary>チェック状態</summary>
        public const string CHECKBOX_IS_CHECKED = "CheckBox_IsChecked";

        /// <summary>ボタンの活性状態</summary>
        public const string BUTTON_IS_ENABLED = "Button_IsEnabled";

        #endregion

        #region メインウィンドウ

        /// <summary>操作不可オーバーレイの背景色</summary>
        public const string COLOR_HIDDEN_RECTANGLE = "HiddenRectangleColor";

        /// <summary>操作不可オーバーレイの表示状態</summary>
        public const string VISIBILITY_HIDDEN_RECTANGLE = "HiddenRectangleVisibility";

        /// <summary>操作不可オーバーレイ(非ブロック設定)の表示状態</summary>
        public const string VISIBILITY_HIDDEN_RECTANGLE_SUB = "HiddenRectangleVisibility_Sub";

        #endregion

        #region 印字位置ダイアログ

        /// <summary>余白シフトエリアの表示状態</summary>
        public const string VISIBILITY_MARGIN_SHIFT_AREA = "MarginShiftArea_Visibility";

        /// <summary>カスタムエリアの表示状態</summary>
        public const string VISIBILITY_CUSTOM_AREA = "CustomArea_Visibility";

        #endregion

        #region ナビゲーション

        /// <summary>左ボタンの活性状態</summary>
        public const string IS_ENABLED_BUTTON_LEFT = "IsEnabledButtonLeft";

        /// <summary>右ボタンの活性状態</summary>
        public const string IS_ENABLED_BUTTON_RIGHT = "IsEnabledButtonRight";

        /// <summary>メインタブの表示状態</summary>
        public const string VISIBILITY_MAIN = "VisibilityMain";

        /// <summary>給紙タブの表示状態</summary>
        public const string VISIBILITY_PAPER_SOURCE = "VisibilityPaperSource";

        /// <summary>仕上げタブの表示状態</summary>
        public const string VISIBILITY_FINISHING = "VisibilityFinishing";

        /// <summary>レイアウトタブの表示状態</summary>
        public const string VISIBILITY_LAYOUT = "VisibilityLayout";

        /// <summary>ジョブ処理タブの表示状態</summary>
        public const string VISIBILITY_JOB_HANDLING = "VisibilityJobHandling";

        /// <summary>挿入タブの表示状態</summary>
        public const string VISIBILITY_INSERTS = "VisibilityInserts";

        /// <summary>スタンプタブの表示状態</summary>
        public const string VISIBILITY_STAMP = "VisibilityStamp";

        /// <summary>画質タブの表示状態</summary>
        public const string VISIBILITY_IMAGE_QUALITY = "VisibilityImageQuality";

        /// <summary>詳細設定タブの表示状態</summary>
        public const string VISIBILITY_DETAILED_SETTINGS = "VisibilityDetailedSettings";

        /// <summary>メインタブの選択状態</summary>
        public const string IS_CHECKED_MAIN = "IsCheckedMain";

        /// <summary>給紙タブの選択状態</summary>
        public const string IS_CHECKED_PAPER_SOURCE = "IsCheckedPaperSource";

        /// <summary>仕上げタブの選択状態</summary>
        public const string IS_CHECKED_FINISHING = "IsCheckedFinishing";

        /// <summary>レイアウトタブの選択状態</summary>
        public const string IS_CHECKED_LAYOUT = "IsCheckedLayout";

        /// <summary>ジョブ処理タブの選択状態</summary>
        public const string IS_CHECKED_JOB_HANDLING = "IsCheckedJobHandling";

        /// <summary>挿入タブの選択状態</summary>
        public const string IS_CHECKED_INSERTS = "IsCheckedInserts";

        /// <summary>スタンプタブの選択状態</summary>
        public const string IS_CHECKED_STAMP = "IsCheckedStamp";

        /// <summary>画質タブの選択状態</summary>
        public const string IS_CHECKED_IMAGE_QUALITY = "IsCheckedImageQuality";

        /// <summary>詳細設定タブの選択状態</summary>
        public const string IS_CHECKED_DETAILED_SETTINGS = "IsCheckedDetailedSettings";

        #endregion

        #region ミミック

        /// <summary>出力用紙</summary>
        public const string MIMIC_OUTPUT_PAPER = "MimicOutputPaper";

        /// <summary>出力用紙(余白シフト)</summary>
        public const string MIMIC_OUTPUT_PAPER_MARGIN_SHIFT = "MimicOutputPaperMarginShift";

        /// <summary>出力用紙(ステープル)</summary>
        public const string MIMIC_OUTPUT_PAPER_STAPLE = "MimicOutputPaperStaple";

        /// <summary>出力用紙(パンチ)</summary>
        public const string MIMIC_OUTPUT_PAPER_PUNCH = "MimicOutputPaperPunch";

        /// <summary>出力用紙(スタンプ)</summary>
        public const string MIMIC_OUTPUT_PAPER_STAMP = "MimicOutputPaperStamp";

        /// <summary>アイコン(ソート)</summary>
        public const string MIMIC_ICON_COLLATE = "MimicIconCollate";

        /// <summary>アイコン(カラーモード)</summary>
        public const string MIMIC_ICON_COLOR_MODE = "MimicIconColorMode";

        /// <summary>アイコン(両面)</summary>
        public const string MIMIC_ICON_DUPLEX = "MimicIconDuplex";

        /// <summary>アイコン(オフセット)</summary>
        public const string MIMIC_ICON_OFFSET = "MimicIconOffset";

        /// <summary>アイコン(ドキュメントファイリング)</summary>
        public const string MIMIC_ICON_DOCUMENT_FILING = "MimicIconDocumentFiling";

        /// <summary>アイコン(ユーザー認証)</summary>
        public const string MIMIC_ICON_AUTHENTICATION = "MimicIconAuthentication";

        #endregion

        #region プレビュー

        /// <summary>プレビュー X座標</summary>
        public const string PREVIEW_X = "PreviewX";

        /// <summary>プレビュー X座標(文字列)</summary>
        public const string PREVIEW_X_TEXT = "PreviewXText";

        /// <summary>プレビュー Y座標</summary>
        public const string PREVIEW_Y = "PreviewY";

        /// <summary>プレビュー Y座標(文字列)</summary>
        public const string PREVIEW_Y_TEXT = "PreviewYText";

        /// <summary>プレビュー サイズ</summary>
        public const string PREVIEW_SIZE = "PreviewSize";

        /// <summary>プレビュー サイズ(文字列)</summary>
        public const string PREVIEW_SIZE_TEXT = "PreviewSizeText";

        /// <summary>プレビュー 角度</summary>
        public const string PREVIEW_ANGLE = "PreviewAngle";

        /// <summary>プレビュー 角度(文字列)</summary>
        public const string PREVIEW_ANGLE_TEXT = "PreviewAngleText";

        #endregion
    }
}
