/*
 * Holds one model object for each settings control and keeps a snapshot of them that callers can
 * roll back to. Store fills the snapshot by cloning every live model into a second
 * UserControlModels instance. Restore hands each live model to its snapshot counterpart so the
 * live objects are updated in place, and Clear disposes the snapshot models and drops the
 * snapshot, so Restore and Clear both need a Store first. Two groups are kept in step by Copy:
 * OutputSize with BookletOutputSize, and the four JobBindAllDocuments position models.
 * SetDefaultValue, IsDefault and GetUserControlModel find models by reflecting over this class's
 * properties, while the two public dictionaries map schema keys to control names and control names
 * to a prototype model of the matching type.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.Models.Controls;
using CalraTec.V4Driver.Common.Models.Controls.Elements;
using System;
using System.Collections.Generic;
using System.Reflection;
using ShButtonWithCheckBoxModelExt = CalraTec.V4Driver.Common.Models.Controls.ShButtonWithCheckBoxModelExt;

namespace CalraTec.V4Driver.Common.Models
{
    /// <summary>
    /// ユーザーコントロールのModelクラス
    /// </summary>
    internal class UserControlModels : SingletonModelBase<UserControlModels>
    {
        #region Private変数
        /// <summary>
        /// Each field is created with the instance, so every property starts non-null. These field
        /// objects are the live models: getters return them directly and Restore writes into them
        /// in place, so only the property setters replace one. The same control names reappear as
        /// keys of UserControlTypeDictionary, which builds its own separate instances of the same
        /// types, so those dictionary objects are never the ones stored here.
        /// </summary>
        private ShButtonNoMarginModel _About = new ShButtonNoMarginModel();
        private ShComboBoxModel _Authentication = new ShComboBoxModel();
        private ShCheckBoxModel _AutoJobControlReview = new ShCheckBoxModel();
        private ShComboBoxModel _Booklet = new ShComboBoxModel();
        private ShButtonNoMarginModel _Cancel = new ShButtonNoMarginModel();
        private ShButtonNoMarginModel _Cancel_Dialog = new ShButtonNoMarginModel();
        private ShButtonNoMarginModel _Cancel_Dialog_Sub = new ShButtonNoMarginModel();
        private ShComboBoxModel _Collate = new ShComboBoxModel();
        private ShComboBoxModel _ColorMode = new ShComboBoxModel();
        private ShTextBoxWithCountModel _Copies = new ShTextBoxWithCountModel();
        private ShTextBoxWithCountModel _CustomLength = new ShTextBoxWithCountModel();
        private ShComboBoxModel _CustomUnit = new ShComboBoxModel();
        private ShTextBoxWithCountModel _CustomWidth = new ShTextBoxWithCountModel();
        private ShButtonNoMarginModel _Defaults = new ShButtonNoMarginModel();
        private ShButtonNoMarginModel _Defaults_Dialog = new ShButtonNoMarginModel();
        private ShButtonNoMarginModel _Delete = new ShButtonNoMarginModel();
        private ShComboBoxModel _DocumentFiling = new ShComboBoxModel();
        private ShTextBoxWithCountModel _EvenX = new ShTextBoxWithCountModel();
        private ShTextBoxWithCountModel _EvenY = new ShTextBoxWithCountModel();
        private ShCheckBoxModel _ExceptFirst = new ShCheckBoxModel();
        private ShComboBoxModel _Favorite = new ShComboBoxModel();
        private ShTextBoxModel _FavoritesName = new ShTextBoxModel();
        private ShComboBoxModel _FitToPaperSize = new ShComboBoxModel();
        private ShCheckBoxModel _FrameBorder = new ShCheckBoxModel();
        /// <summary>
        /// _ImageStampAdd, _ImageStampDelete, _OtherSettings, _PrintPosition and _StampSettings are
        /// the five fields of type ShButtonModel. Every other button here uses
        /// ShButtonNoMarginModel, and code that switches on the model type has to handle both.
        /// </summary>
        private ShButtonModel _ImageStampAdd = new ShButtonModel();
        private ShButtonModel _ImageStampDelete = new ShButtonModel();
        private ShComboBoxModel _InputResolution = new ShComboBoxModel();
        private ShComboBoxModel _JobBookletOutputSize = new ShComboBoxModel();
        private ShCheckBoxModel _JobName = new ShCheckBoxModel();
        private ShCheckBoxModel _JobNameShortening = new ShCheckBoxModel();
        private ShTextBoxModel _JobNameString = new ShTextBoxModel();
        private ShComboBoxModel _JobStaple = new ShComboBoxModel();
        private ShTextBoxModel _LoginName = new ShTextBoxModel();
        private ShCheckBoxModel _Magnification = new ShCheckBoxModel();
        private ShComboBoxModel _MarginShift = new ShComboBoxModel();
        /// <summary>
        /// The four unit fields suffixed 00, 10, 20 and 30 pair with the four width fields of the
        /// same suffix. They map one-to-one to the PageMarginShiftUnitNN and PageMarginShiftNN
        /// schema keys, so renaming a suffix means changing the field, the property, Clone,
        /// Restore, Clear and both dictionaries together.
        /// </summary>
        private ShComboBoxModel _MarginShiftUnit00 = new ShComboBoxModel();
        private ShComboBoxModel _MarginShiftUnit10 = new ShComboBoxModel();
        private ShComboBoxModel _MarginShiftUnit20 = new ShComboBoxModel();
        private ShComboBoxModel _MarginShiftUnit30 = new ShComboBoxModel();
        private ShTextBoxWithCountModel _MarginShiftWidth00 = new ShTextBoxWithCountModel();
        private ShTextBoxWithCountModel _MarginShiftWidth10 = new ShTextBoxWithCountModel();
        private ShTextBoxWithCountModel _MarginShiftWidth20 = new ShTextBoxWithCountModel();
        private ShTextBoxWithCountModel _MarginShiftWidth30 = new ShTextBoxWithCountModel();
        private ShComboBoxModel _NUp = new ShComboBoxModel();
        private ShComboBoxModel _NUpOrder = new ShComboBoxModel();
        private ShTextBoxWithCountModel _OddX = new ShTextBoxWithCountModel();
        private ShTextBoxWithCountModel _OddY = new ShTextBoxWithCountModel();
        private ShComboBoxModel _Offset = new ShComboBoxModel();
        private ShButtonNoMarginModel _Ok = new ShButtonNoMarginModel();
        private ShButtonNoMarginModel _Ok_Dialog = new ShButtonNoMarginModel();
        private ShButtonNoMarginModel _Ok_Dialog_Sub = new ShButtonNoMarginModel();
        private ShComboBoxModel _Orientation = new ShComboBoxModel();
        private ShComboBoxModel _OriginalSize = new ShComboBoxModel();
        private ShButtonModel _OtherSettings = new ShButtonModel();
        private ShComboBoxModel _OutputSize = new ShComboBoxModel();
        /// <summary>
        /// _BookletOutputSize shares the JobOutputMediaSize schema key with _OutputSize. The two
        /// setters copy into each other, so the pair holds matching content while remaining two
        /// distinct objects. _JobBookletOutputSize is a separate model under JobBookletSize and is
        /// not part of this pair.
        /// </summary>
        private ShComboBoxModel _BookletOutputSize = new ShComboBoxModel();
        private ShComboBoxModel _PageOrientation = new ShComboBoxModel();
        private ShComboBoxModel _PageOrientationRotated = new ShComboBoxModel();
        private ShComboBoxModel _PageOutputColor = new ShComboBoxModel();
        private ShTextBoxWithCountModel _PageWatermarkIndex = new ShTextBoxWithCountModel();
        private ShComboBoxModel _PaperTray = new ShComboBoxModel();
        private ShComboBoxModel _PaperType = new ShComboBoxModel();
        private ShTextBoxModel _Password = new ShTextBoxModel();
        private ShCheckBoxModel _PinCode = new ShCheckBoxModel();
        private ShTextBoxModel _PinCodeString = new ShTextBoxModel();
        private ShComboBoxModel _PresentationDirection = new ShComboBoxModel();
        /// <summary>
        /// The four scroll-bar models are bound to watermark text keys. The angle maps to
        /// PageWatermarkTextAngle and the size to PageWatermarkTextFontSize. X and Y map to
        /// PageWatermarkOriginWidth and PageWatermarkOriginHeight. _PreviewCenter, declared beside
        /// them, has no schema key.
        /// </summary>
        private ShScrollBarModel _PreviewAngle = new ShScrollBarModel();
        private ShButtonNoMarginModel _PreviewCenter = new ShButtonNoMarginModel();
        private ShScrollBarModel _PreviewSize = new ShScrollBarModel();
        private ShScrollBarModel _PreviewX = new ShScrollBarModel();
        private ShScrollBarModel _PreviewY = new ShScrollBarModel();
        private ShComboBoxModel _PrintableArea = new ShComboBoxModel();
        private ShButtonModel _PrintPosition= new ShButtonModel();
        private ShComboBoxModel _PrintPositionKind = new ShComboBoxModel();
        private ShComboBoxModel _PrintPositionUnit = new ShComboBoxModel();
        private ShCheckBoxModel _PrintRelease = new ShCheckBoxModel();
        private ShComboBoxModel _Punch = new ShComboBoxModel();
        private ShComboBoxModel _ReductionMethod = new ShComboBoxModel();
        private ShComboBoxModel _ReferencePoint = new ShComboBoxModel();
        private ShButtonNoMarginModel _Save = new ShButtonNoMarginModel();
        private ShTextBoxWithCountModel _ShCustomLength = new ShTextBoxWithCountModel();
        private ShTextBoxWithCountModel _ShCustomWidth = new ShTextBoxWithCountModel();
        private ShCheckBoxModel _Split = new ShCheckBoxModel();
        private ShComboBoxModel _Stamp = new ShComboBoxModel();
        private ShButtonModel _StampSettings= new ShButtonModel();
        private ShComboBoxModel _Staple = new ShComboBoxModel();
        private ShComboBoxModel _StaplePosition = new ShComboBoxModel();
        /// <summary>
        /// _MarginShiftPosition, _PunchPosition and _BindingDirection form one group with
        /// _StaplePosition under the single JobBindAllDocuments key. Each of the four setters
        /// replaces its own field and copies the new value into the other three, so a value
        /// assigned through any one of them shows up in all four.
        /// </summary>
        private ShComboBoxModel _MarginShiftPosition = new ShComboBoxModel();
        private ShComboBoxModel _PunchPosition = new ShComboBoxModel();
        private ShComboBoxModel _BindingDirection = new ShComboBoxModel();
        private ShComboBoxModel _StoredTo = new ShComboBoxModel();
        private ShComboBoxModel _TwoSidedPrinting = new ShComboBoxModel();
        private ShCheckBoxModel _UserName = new ShCheckBoxModel();
        private ShTextBoxModel _UserNameString = new ShTextBoxModel();
        private ShTextBoxModel _UserNumber = new ShTextBoxModel();
        private ShButtonNoMarginModel _WatermarkAdd = new ShButtonNoMarginModel();
        private ShTextBoxModel _WatermarkAddSettingName = new ShTextBoxModel();
        private ShButtonNoMarginModel _WatermarkDelete = new ShButtonNoMarginModel();
        private ShComboBoxModel _WatermarkFavorite = new ShComboBoxModel();
        private ShCheckBoxModel _WatermarkFirstPageOnly = new ShCheckBoxModel();
        private ShComboBoxModel _WatermarkPreset = new ShComboBoxModel();
        private ShTextBoxModel _WatermarkPresetName = new ShTextBoxModel();
        private ShComboBoxModel _WatermarkPrintingPattern = new ShComboBoxModel();
        /// <summary>
        /// _Zoom is the only field of the nested ZoomModel type and maps from PageScaling. The
        /// percentage is held separately in _ZoomPercent under PageScalingScale.
        /// </summary>
        private ShButtonWithCheckBoxModelExt.ZoomModel _Zoom = new ShButtonWithCheckBoxModelExt.ZoomModel();
        private ShTextBoxWithCountModel _ZoomPercent = new ShTextBoxWithCountModel();
        #endregion

        #region SchemaName-SchemaNameリストのディクショナリ
        /// <summary>
        /// SchemaName-SchemaNameリストのディクショナリ
        /// </summary>
        public Dictionary<string, List<string>> SchemaDictionary = new Dictionary<string, List<string>>
        {
            { "JobAuthentication", new List<string>(){"Authentication"} },
            { "JobAutoJobControlReview", new List<string>(){"AutoJobControlReview"} },
            { "JobBooklet",  new List<string>(){"Booklet"} },
            { "DocumentCollate",  new List<string>(){"Collate"} },
            { "JobSCOutputColor",  new List<string>(){"ColorMode"} },
            { "JobCopiesAllDocuments",  new List<string>(){"Copies"} },
            { "PageMediaSizeMediaSizeHeight",  new List<string>(){"CustomLength"} },
            { "PageMediaSizeUnit",  new List<string>(){"CustomUnit"} },
            { "PageMediaSizeMediaSizeWidth",  new List<string>(){"CustomWidth"} },
            { "JobDocumentFiling",  new List<string>(){"DocumentFiling"} },
            { "PageEvenXValue",  new List<string>(){"EvenX"} },
            { "PageEvenYValue",  new List<string>(){"EvenY"} },
            { "JobNUpWithCover",  new List<string>(){"ExceptFirst"} },
            { "JobFitToMediaSize",  new List<string>(){"FitToPaperSize"} },
            { "JobNUpBorder",  new List<string>(){"FrameBorder"} },
            { "PageResolution",  new List<string>(){"InputResolution"} },
            { "JobBookletSize",  new List<string>(){"JobBookletOutputSize"} },
            { "JobName",  new List<string>(){"JobName"} },
            { "JobNameShort",  new List<string>(){"JobNameShortening"} },
            { "JobNameString",  new List<string>(){"JobNameString"} },
            { "JobStapleAllDocuments",  new List<string>(){"JobStaple"} },
            { "JobLoginNameString",  new List<string>(){"LoginName"} },
            { "JobNUp100Percent",  new List<string>(){"Magnification"} },
            { "PageMarginShiftData",  new List<string>(){"MarginShift"} },
            { "PageMarginShiftUnit00",  new List<string>(){"MarginShiftUnit00"} },
            { "PageMarginShiftUnit10",  new List<string>(){"MarginShiftUnit10"} },
            { "PageMarginShiftUnit20",  new List<string>(){"MarginShiftUnit20"} },
            { "PageMarginShiftUnit30",  new List<string>(){"MarginShiftUnit30"} },
            { "PageMarginShift00",  new List<string>(){"MarginShiftWidth00"} },
            { "PageMarginShift10",  new List<string>(){"MarginShiftWidth10"} },
            { "PageMarginShift20",  new List<string>(){"MarginShiftWidth20"} },
            { "PageMarginShift30",  new List<string>(){"MarginShiftWidth30"} },
            { "JobNUpAllDocumentsContiguously",  new List<string>(){"NUp"} },
            { "JobSHPresentationDirection",  new List<string>(){"NUpOrder"} },
            { "PageOddXValue",  new List<string>(){"OddX"} },
            { "PageOddYValue",  new List<string>(){"OddY"} },
            { "JobOffset",  new List<string>(){"Offset"} },
            { "PageShOrientation",  new List<string>(){"Orientation"} },
            { "PageMediaSize",  new List<string>(){"OriginalSize"} },
            { "JobOutputMediaSize", new List<string>(){"OutputSize","BookletOutputSize"} },
            { "PageOrientation",  new List<string>(){"PageOrientation"} },
            { "PageOrientationRotated",  new List<string>(){"PageOrientationRotated"} },
            { "PageOutputColor",  new List<string>(){"PageOutputColor"} },
            { "PageWatermarkIndex",  new List<string>(){"PageWatermarkIndex"} },
            { "PageInputBin",  new List<string>(){"PaperTray"} },
            { "PageMediaType",  new List<string>(){"PaperType"} },
            { "JobLoginName_PasswordString",  new List<string>(){"Password"} },
            { "JobPasscode",  new List<string>(){"PinCode"} },
            { "JobPasscodeString",  new List<string>(){"PinCodeString"} },
            { "PresentationDirection",  new List<string>(){"PresentationDirection"} },
            { "PageWatermarkTextAngle",  new List<string>(){"PreviewAngle"} },
            { "PageWatermarkTextFontSize",  new List<string>(){"PreviewSize"} },
            { "PageWatermarkOriginWidth",  new List<string>(){"PreviewX"} },
            { "PageWatermarkOriginHeight",  new List<string>(){"PreviewY"} },
            { "JobPrintArea",  new List<string>(){"PrintableArea"} },
            { "JobPrintPosition",  new List<string>(){"PrintPositionKind"} },
            { "PagePrintPositionCustomUnit",  new List<string>(){"PrintPositionUnit"} },
            { "JobPrintRelease",  new List<string>(){"PrintRelease"} },
            { "JobPunch",  new List<string>(){"Punch"} },
            { "JobReductionMethod",  new List<string>(){"ReductionMethod"} },
            { "ScaleOffsetAlignment",  new List<string>(){"ReferencePoint"} },
            { "PageSHMediaSizeMediaSizeHeight",  new List<string>(){"ShCustomLength"} },
            { "PageSHMediaSizeMediaSizeWidth",  new List<string>(){"ShCustomWidth"} },
            { "JobBookletSplit",  new List<string>(){"Split"} },
            { "JobStamp",  new List<string>(){"Stamp"} },
            { "JobIHVStapling",  new List<string>(){"Staple"} },
            { "JobBindAllDocuments",  new List<string>(){"StaplePosition","MarginShiftPosition","PunchPosition","BindingDirection"} },
            { "JobIHVDocumentFilingStoredTo",  new List<string>(){"StoredTo"} },
            { "JobDuplexAllDocumentsContiguously",  new List<string>(){"TwoSidedPrinting"} },
            { "JobUserName",  new List<string>(){"UserName"} },
            { "JobUserNameString",  new List<string>(){"UserNameString"} },
            { "JobUserNumberString",  new List<string>(){"UserNumber"} },
            { "PageWatermarkOnFirstPageOnly",  new List<string>(){"WatermarkFirstPageOnly"} },
            { "PageWatermark",  new List<string>(){"WatermarkPreset"} },
            { "PageWatermarkTextText",  new List<string>(){"WatermarkPresetName"} },
            { "PageWatermarkTransparency",  new List<string>(){"WatermarkPrintingPattern"} },
            { "PageScaling",  new List<string>(){"Zoom"} },
            { "PageScalingScale",  new List<string>(){"ZoomPercent"} }
        };
        #endregion

        #region 機能名-機能名UserControl型のディクショナリ
        /// <summary>
        /// 機能名-機能名UserControl型のディクショナリ
        /// </summary>
        public Dictionary<string,object> UserControlTypeDictionary = new Dictionary<string, object>
        {
            { "About",  new ShButtonNoMarginModel()},
            { "Authentication",  new ShComboBoxModel()},
            { "AutoJobControlReview",  new ShCheckBoxModel()},
            { "Booklet",  new ShComboBoxModel()},
            { "Cancel",  new ShButtonNoMarginModel()},
            { "Cancel_Dialog",  new ShButtonNoMarginModel()},
            { "Cancel_Dialog_Sub",  new ShButtonNoMarginModel()},
            { "Collate",  new ShComboBoxModel()},
            { "ColorMode",  new ShComboBoxModel()},
            { "Copies",  new ShTextBoxWithCountModel()},
            { "CustomLength",  new ShTextBoxWithCountModel()},
            { "CustomUnit",  new ShComboBoxModel()},
            { "CustomWidth",  new ShTextBoxWithCountModel()},
            { "Defaults",  new ShButtonNoMarginModel()},
            { "Defaults_Dialog",  new ShButtonNoMarginModel()},
            { "Delete",  new ShButtonNoMarginModel()},
            { "DocumentFiling",  new ShComboBoxModel()},
            { "EvenX",  new ShTextBoxWithCountModel()},
            { "EvenY",  new ShTextBoxWithCountModel()},
            { "ExceptFirst",  new ShCheckBoxModel()},
            { "Favorite",  new ShComboBoxModel()},
            { "FavoritesName",  new ShTextBoxModel()},
            { "FitToPaperSize",  new ShComboBoxModel()},
            { "FrameBorder",  new ShCheckBoxModel()},
            { "ImageStampAdd",  new ShButtonModel()},
            { "ImageStampDelete",  new ShButtonModel()},
            { "InputResolution",  new ShComboBoxModel()},
            { "JobBookletOutputSize",  new ShComboBoxModel()},
            { "JobName",  new ShCheckBoxModel()},
            { "JobNameShortening",  new ShCheckBoxModel()},
            { "JobNameString",  new ShTextBoxModel()},
            { "JobStaple",  new ShComboBoxModel()},
            { "LoginName",  new ShTextBoxModel()},
            { "Magnification",  new ShCheckBoxModel()},
            { "MarginShift",  new ShComboBoxModel()},
            { "MarginShiftUnit00",  new ShComboBoxModel()},
            { "MarginShiftUnit10",  new ShComboBoxModel()},
            { "MarginShiftUnit20",  new ShComboBoxModel()},
            { "MarginShiftUnit30",  new ShComboBoxModel()},
            { "MarginShiftWidth00",  new ShTextBoxWithCountModel()},
            { "MarginShiftWidth10",  new ShTextBoxWithCountModel()},
            { "MarginShiftWidth20",  new ShTextBoxWithCountModel()},
            { "MarginShiftWidth30",  new ShTextBoxWithCountModel()},
            { "NUp",  new ShComboBoxModel()},
            { "NUpOrder",  new ShComboBoxModel()},
            { "OddX",  new ShTextBoxWithCountModel()},
            { "OddY",  new ShTextBoxWithCountModel()},
            { "Offset",  new ShComboBoxModel()},
            { "Ok",  new ShButtonNoMarginModel()},
            { "Ok_Dialog",  new ShButtonNoMarginModel()},
            { "Ok_Dialog_Sub",  new ShButtonNoMarginModel()},
            { "Orientation",  new ShComboBoxModel()},
            { "OriginalSize",  new ShComboBoxModel()},
            { "OtherSettings",  new ShButtonModel()},
            { "OutputSize",  new ShComboBoxModel()},
            { "BookletOutputSize",  new ShComboBoxModel()},
            { "PageOrientation",  new ShComboBoxModel()},
            { "PageOrientationRotated",  new ShComboBoxModel()},
            { "PageOutputColor",  new ShComboBoxModel()},
            { "PageWatermarkIndex",  new ShTextBoxWithCountModel()},
            { "PaperTray",  new ShComboBoxModel()},
            { "PaperType",  new ShComboBoxModel()},
            { "Password",  new ShTextBoxModel()},
            { "PinCode",  new ShCheckBoxModel()},
            { "PinCodeString",  new ShTextBoxModel()},
            { "PresentationDirection",  new ShComboBoxModel()},
            { "PreviewAngle",  new ShScrollBarModel()},
            { "PreviewCenter",  new ShButtonNoMarginModel()},
            { "PreviewSize",  new ShScrollBarModel()},
            { "PreviewX",  new ShScrollBarModel()},
            { "PreviewY",  new ShScrollBarModel()},
            { "PrintableArea",  new ShComboBoxModel()},
            { "PrintPosition",  new ShButtonModel()},
            { "PrintPositionKind",  new ShComboBoxModel()},
            { "PrintPositionUnit",  new ShComboBoxModel()},
            { "PrintRelease",  new ShCheckBoxModel()},
            { "Punch",  new ShComboBoxModel()},
            { "ReductionMethod",  new ShComboBoxModel()},
            { "ReferencePoint",  new ShComboBoxModel()},
            { "Save",  new ShButtonNoMarginModel()},
            { "ShCustomLength",  new ShTextBoxWithCountModel()},
            { "ShCustomWidth",  new ShTextBoxWithCountModel()},
            { "Split",  new ShCheckBoxModel()},
            { "Stamp",  new ShComboBoxModel()},
            { "StampSettings",  new ShButtonModel()},
            { "Staple",  new ShComboBoxModel()},
            { "StaplePosition",  new ShComboBoxModel()},
            { "MarginShiftPosition",  new ShComboBoxModel()},
            { "PunchPosition",  new ShComboBoxModel()},
            { "BindingDirection",  new ShComboBoxModel()},
            { "StoredTo",  new ShComboBoxModel()},
            { "TwoSidedPrinting",  new ShComboBoxModel()},
            { "UserName",  new ShCheckBoxModel()},
            { "UserNameString",  new ShTextBoxModel()},
            { "UserNumber",  new ShTextBoxModel()},
            { "WatermarkAdd",  new ShButtonNoMarginModel()},
            { "WatermarkAddSettingName",  new ShTextBoxModel()},
            { "WatermarkDelete",  new ShButtonNoMarginModel()},
            { "WatermarkFavorite",  new ShComboBoxModel()},
            { "WatermarkFirstPageOnly",  new ShCheckBoxModel()},
            { "WatermarkPreset",  new ShComboBoxModel()},
            { "WatermarkPresetName",  new ShTextBoxModel()},
            { "WatermarkPrintingPattern",  new ShComboBoxModel()},
            { "Zoom",  new ShButtonWithCheckBoxModelExt.ZoomModel()},
            { "ZoomPercent",  new ShTextBoxWithCountModel()}
        };
        #endregion

        #region デストラクタ
        /// <summary>
        /// デストラクタ
        /// </summary>
        ~UserControlModels()
        {
            // Runs when the garbage collector finalizes an instance, including snapshot instances
            // created by Clone once nothing references them. Whatever Dispose does here therefore
            // runs on the finalizer thread, at a time the code does not choose.
            this.Dispose();
        }
        #endregion

        #region Modelオブジェクトのプロパティ
        /// <summary>
        /// About
        /// </summary>
        public ShButtonNoMarginModel About
        {
            // Every getter in this region returns the field object itself, not a copy, so callers
            // change the live model. Every setter replaces the field reference, and code that
            // captured the old object keeps the old one. Only the OutputSize/BookletOutputSize
            // pair and the four JobBindAllDocuments position setters do any work beyond the
            // assignment. About has no SchemaDictionary entry, like the other dialog buttons.
            get
            {
                return _About;
            }
            set
            {
                this._About = value;
            }
        }
        /// <summary>
        /// 認証
        /// </summary>
        public ShComboBoxModel Authentication
        {
            get
            {
                return _Authentication;
            }
            set
            {
                this._Authentication = value;
            }
        }
        /// <summary>
        /// 自動ジョブコントロールレビュー
        /// </summary>
        public ShCheckBoxModel AutoJobControlReview
        {
            get
            {
                return _AutoJobControlReview;
            }
            set
            {
                this._AutoJobControlReview = value;
            }
        }
        /// <summary>
        /// 小冊子
        /// </summary>
        public ShComboBoxModel Booklet
        {
            get
            {
                return _Booklet;
            }
            set
            {
                this._Booklet = value;
            }
        }
        /// <summary>
        /// ｷｬﾝｾﾙ
        /// </summary>
        public ShButtonNoMarginModel Cancel
        {
            // Cancel, Cancel_Dialog and Cancel_Dialog_Sub share one summary text but are three
            // separate button models without schema keys, each keeping its own state. The Ok and
            // Defaults families follow the same split, and Clone, Restore and Clear handle each
            // member on its own.
            get
            {
                return _Cancel;
            }
            set
            {
                this._Cancel = value;
            }
        }
        /// <summary>
        /// ｷｬﾝｾﾙ
        /// </summary>
        public ShButtonNoMarginModel Cancel_Dialog
        {
            get
            {
                return _Cancel_Dialog;
            }
            set
            {
                this._Cancel_Dialog = value;
            }
        }
        /// <summary>
        /// ｷｬﾝｾﾙ
        /// </summary>
        public ShButtonNoMarginModel Cancel_Dialog_Sub
        {
            get
            {
                return _Cancel_Dialog_Sub;
            }
            set
            {
                this._Cancel_Dialog_Sub = value;
            }
        }
        /// <summary>
        /// 部単位
        /// </summary>
        public ShComboBoxModel Collate
        {
            get
            {
                return _Collate;
            }
            set
            {
                this._Collate = value;
            }
        }
        /// <summary>
        /// カラー選択
        /// </summary>
        public ShComboBoxModel ColorMode
        {
            get
            {
                return _ColorMode;
            }
            set
            {
                this._ColorMode = value;
            }
        }
        /// <summary>
        /// 部数
        /// </summary>
        public ShTextBoxWithCountModel Copies
        {
            // Copies is the JobCopiesAllDocuments entry. It uses the text-box-with-count type,
            // which is shared with the custom size fields, the margin widths, the odd/even
            // offsets, PageWatermarkIndex and ZoomPercent.
            get
            {
                return _Copies;
            }
            set
            {
                this._Copies = value;
            }
        }
        /// <summary>
        /// 長さ
        /// </summary>
        public ShTextBoxWithCountModel CustomLength
        {
            // CustomLength and CustomWidth map to PageMediaSizeMediaSizeHeight and
            // PageMediaSizeMediaSizeWidth. ShCustomLength and ShCustomWidth map to the
            // PageSHMediaSize height and width keys. The two pairs are separate models and nothing
            // in this class keeps them in step.
            get
            {
                return _CustomLength;
            }
            set
            {
                this._CustomLength = value;
            }
        }
        /// <summary>
        /// Bound to the PageMediaSizeUnit key, next to the width and height keys of CustomWidth and
        /// CustomLength. Like every plain property here, assigning it swaps the model reference and
        /// touches no other model.
        /// </summary>
        public ShComboBoxModel CustomUnit
        {
            get
            {
                return _CustomUnit;
            }
            set
            {
                this._CustomUnit = value;
            }
        }
        /// <summary>
        /// 幅
        /// </summary>
        public ShTextBoxWithCountModel CustomWidth
        {
            get
            {
                return _CustomWidth;
            }
            set
            {
                this._CustomWidth = value;
            }
        }
        /// <summary>
        /// ﾃﾞﾌｫﾙﾄ
        /// </summary>
        public ShButtonNoMarginModel Defaults
        {
            // Defaults and Defaults_Dialog are separate button models without schema keys.
            // Resetting values to their defaults is done by SetDefaultValue, not by anything in
            // these properties.
            get
            {
                return _Defaults;
            }
            set
            {
                this._Defaults = value;
            }
        }
        /// <summary>
        /// ﾃﾞﾌｫﾙﾄ
        /// </summary>
        public ShButtonNoMarginModel Defaults_Dialog
        {
            get
            {
                return _Defaults_Dialog;
            }
            set
            {
                this._Defaults_Dialog = value;
            }
        }
        /// <summary>
        /// 削除
        /// </summary>
        public ShButtonNoMarginModel Delete
        {
            get
            {
                return _Delete;
            }
            set
            {
                this._Delete = value;
            }
        }
        /// <summary>
        /// ﾄﾞｷｭﾒﾝﾄﾌｧｲﾘﾝｸﾞ
        /// </summary>
        public ShComboBoxModel DocumentFiling
        {
            get
            {
                return _DocumentFiling;
            }
            set
            {
                this._DocumentFiling = value;
            }
        }
        /// <summary>
        /// X
        /// </summary>
        public ShTextBoxWithCountModel EvenX
        {
            // EvenX/EvenY and OddX/OddY map to the PageEven and PageOdd X/Y value keys, which
            // gives four separate models. The X and Y summaries repeat across both pairs, so only
            // the property name tells them apart.
            get
            {
                return _EvenX;
            }
            set
            {
                this._EvenX = value;
            }
        }
        /// <summary>
        /// Y
        /// </summary>
        public ShTextBoxWithCountModel EvenY
        {
            get
            {
                return _EvenY;
            }
            set
            {
                this._EvenY = value;
            }
        }
        /// <summary>
        /// 表紙または1ページ目を除く
        /// </summary>
        public ShCheckBoxModel ExceptFirst
        {
            // Bound to JobNUpWithCover. FrameBorder (JobNUpBorder) and Magnification
            // (JobNUp100Percent) belong to the same N-up set of keys, and none of the three is
            // linked to another here.
            get
            {
                return _ExceptFirst;
            }
            set
            {
                this._ExceptFirst = value;
            }
        }
        /// <summary>
        /// お気に入り
        /// </summary>
        public ShComboBoxModel Favorite
        {
            // Favorite and FavoritesName have no schema key, so SearchSchemaDictionary never
            // returns their names. They are reached by property or by the reflection scan.
            get
            {
                return _Favorite;
            }
            set
            {
                this._Favorite = value;
            }
        }
        /// <summary>
        /// 名前をつけて保存
        /// </summary>
        public ShTextBoxModel FavoritesName
        {
            get
            {
                return _FavoritesName;
            }
            set
            {
                this._FavoritesName = value;
            }
        }
        /// <summary>
        /// 用紙サイズに合わせて拡大・縮小（サイズアップ可）
        /// </summary>
        public ShComboBoxModel FitToPaperSize
        {
            get
            {
                return _FitToPaperSize;
            }
            set
            {
                this._FitToPaperSize = value;
            }
        }
        /// <summary>
        /// フレーム（枠）を印刷
        /// </summary>
        public ShCheckBoxModel FrameBorder
        {
            get
            {
                return _FrameBorder;
            }
            set
            {
                this._FrameBorder = value;
            }
        }
        /// <summary>
        /// 追加
        /// </summary>
        public ShButtonModel ImageStampAdd
        {
            get
            {
                return _ImageStampAdd;
            }
            set
            {
                this._ImageStampAdd = value;
            }
        }
        /// <summary>
        /// 削除
        /// </summary>
        public ShButtonModel ImageStampDelete
        {
            get
            {
                return _ImageStampDelete;
            }
            set
            {
                this._ImageStampDelete = value;
            }
        }
        /// <summary>
        /// 解像度
        /// </summary>
        public ShComboBoxModel InputResolution
        {
            // Bound to PageResolution, so a SchemaDictionary lookup for that key yields the name
            // InputResolution.
            get
            {
                return _InputResolution;
            }
            set
            {
                this._InputResolution = value;
            }
        }
        /// <summary>
        /// JobBookletOutputSize
        /// </summary>
        public ShComboBoxModel JobBookletOutputSize
        {
            // Separate from BookletOutputSize: it has its own JobBookletSize key and a plain
            // setter. Clone, Restore and Clear treat it like any other independent model.
            get
            {
                return _JobBookletOutputSize;
            }
            set
            {
                this._JobBookletOutputSize = value;
            }
        }
        /// <summary>
        /// ジョブ名を表紙に印刷
        /// </summary>
        public ShCheckBoxModel JobName
        {
            get
            {
                return _JobName;
            }
            set
            {
                this._JobName = value;
            }
        }
        /// <summary>
        /// ジョブ名が長い場合は省略する
        /// </summary>
        public ShCheckBoxModel JobNameShortening
        {
            get
            {
                return _JobNameShortening;
            }
            set
            {
                this._JobNameShortening = value;
            }
        }
        /// <summary>
        /// ジョブ名の表示名
        /// </summary>
        public ShTextBoxModel JobNameString
        {
            get
            {
                return _JobNameString;
            }
            set
            {
                this._JobNameString = value;
            }
        }
        /// <summary>
        /// 両中綴じ
        /// </summary>
        public ShComboBoxModel JobStaple
        {
            // JobStaple (JobStapleAllDocuments) and Staple (JobIHVStapling) are distinct combo box
            // models under different keys. Neither is part of the StaplePosition copy group.
            get
            {
                return _JobStaple;
            }
            set
            {
                this._JobStaple = value;
            }
        }
        /// <summary>
        /// ジョブ名（ﾛｸﾞｲﾝ名）を表紙に印刷
        /// </summary>
        public ShTextBoxModel LoginName
        {
            // Bound to JobLoginNameString. The Password text model further down is bound to
            // JobLoginName_PasswordString.
            get
            {
                return _LoginName;
            }
            set
            {
                this._LoginName = value;
            }
        }
        /// <summary>
        /// 拡大・縮小（N-up変更可）
        /// </summary>
        public ShCheckBoxModel Magnification
        {
            get
            {
                return _Magnification;
            }
            set
            {
                this._Magnification = value;
            }
        }
        /// <summary>
        /// とじしろ
        /// </summary>
        public ShComboBoxModel MarginShift
        {
            // Bound to PageMarginShiftData. MarginShiftPosition is a different model: it belongs
            // to the JobBindAllDocuments group and follows StaplePosition, not this one.
            get
            {
                return _MarginShift;
            }
            set
            {
                this._MarginShift = value;
            }
        }
        /// <summary>
        /// 通常とじしろ単位
        /// </summary>
        public ShComboBoxModel MarginShiftUnit00
        {
            get
            {
                return _MarginShiftUnit00;
            }
            set
            {
                this._MarginShiftUnit00 = value;
            }
        }
        /// <summary>
        /// とじしろ位置単位
        /// </summary>
        public ShComboBoxModel MarginShiftUnit10
        {
            get
            {
                return _MarginShiftUnit10;
            }
            set
            {
                this._MarginShiftUnit10 = value;
            }
        }
        /// <summary>
        /// 中とじしろ単位
        /// </summary>
        public ShComboBoxModel MarginShiftUnit20
        {
            get
            {
                return _MarginShiftUnit20;
            }
            set
            {
                this._MarginShiftUnit20 = value;
            }
        }
        /// <summary>
        /// 中とじしろ位置単位
        /// </summary>
        public ShComboBoxModel MarginShiftUnit30
        {
            get
            {
                return _MarginShiftUnit30;
            }
            set
            {
                this._MarginShiftUnit30 = value;
            }
        }
        /// <summary>
        /// 通常とじしろ
        /// </summary>
        public ShTextBoxWithCountModel MarginShiftWidth00
        {
            get
            {
                return _MarginShiftWidth00;
            }
            set
            {
                this._MarginShiftWidth00 = value;
            }
        }
        /// <summary>
        /// とじしろ位置
        /// </summary>
        public ShTextBoxWithCountModel MarginShiftWidth10
        {
            get
            {
                return _MarginShiftWidth10;
            }
            set
            {
                this._MarginShiftWidth10 = value;
            }
        }
        /// <summary>
        /// 中とじしろ
        /// </summary>
        public ShTextBoxWithCountModel MarginShiftWidth20
        {
            get
            {
                return _MarginShiftWidth20;
            }
            set
            {
                this._MarginShiftWidth20 = value;
            }
        }
        /// <summary>
        /// 中とじしろ位置
        /// </summary>
        public ShTextBoxWithCountModel MarginShiftWidth30
        {
            get
            {
                return _MarginShiftWidth30;
            }
            set
            {
                this._MarginShiftWidth30 = value;
            }
        }
        /// <summary>
        /// 面付け
        /// </summary>
        public ShComboBoxModel NUp
        {
            // NUp is bound to JobNUpAllDocumentsContiguously and NUpOrder to
            // JobSHPresentationDirection. The separate PresentationDirection property has a key of
            // its own name. The two order models share a summary but are not synchronized.
            get
            {
                return _NUp;
            }
            set
            {
                this._NUp = value;
            }
        }
        /// <summary>
        /// 面付け順
        /// </summary>
        public ShComboBoxModel NUpOrder
        {
            get
            {
                return _NUpOrder;
            }
            set
            {
                this._NUpOrder = value;
            }
        }
        /// <summary>
        /// X
        /// </summary>
        public ShTextBoxWithCountModel OddX
        {
            get
            {
                return _OddX;
            }
            set
            {
                this._OddX = value;
            }
        }
        /// <summary>
        /// Y
        /// </summary>
        public ShTextBoxWithCountModel OddY
        {
            get
            {
                return _OddY;
            }
            set
            {
                this._OddY = value;
            }
        }
        /// <summary>
        /// 区切りを入れる
        /// </summary>
        public ShComboBoxModel Offset
        {
            get
            {
                return _Offset;
            }
            set
            {
                this._Offset = value;
            }
        }
        /// <summary>
        /// OK
        /// </summary>
        public ShButtonNoMarginModel Ok
        {
            get
            {
                return _Ok;
            }
            set
            {
                this._Ok = value;
            }
        }
        /// <summary>
        /// OK
        /// </summary>
        public ShButtonNoMarginModel Ok_Dialog
        {
            get
            {
                return _Ok_Dialog;
            }
            set
            {
                this._Ok_Dialog = value;
            }
        }
        /// <summary>
        /// OK
        /// </summary>
        public ShButtonNoMarginModel Ok_Dialog_Sub
        {
            get
            {
                return _Ok_Dialog_Sub;
            }
            set
            {
                this._Ok_Dialog_Sub = value;
            }
        }
        /// <summary>
        /// UIB:SHIjobfeature/Orientation
        /// </summary>
        public ShComboBoxModel Orientation
        {
            // Orientation, PageOrientation and PageOrientationRotated are three independent combo
            // boxes under PageShOrientation, PageOrientation and PageOrientationRotated, with no
            // copying between them.
            get
            {
                return _Orientation;
            }
            set
            {
                this._Orientation = value;
            }
        }
        /// <summary>
        /// UIB:SHMediaSize/MediaSize
        /// </summary>
        public ShComboBoxModel OriginalSize
        {
            // Bound to PageMediaSize, whereas OutputSize and BookletOutputSize share
            // JobOutputMediaSize.
            get
            {
                return _OriginalSize;
            }
            set
            {
                this._OriginalSize = value;
            }
        }
        /// <summary>
        /// その他の設定
        /// </summary>
        public ShButtonModel OtherSettings
        {
            get
            {
                return _OtherSettings;
            }
            set
            {
                this._OtherSettings = value;
            }
        }
        /// <summary>
        /// 出力用紙サイズ
        /// </summary>
        public ShComboBoxModel OutputSize
        {
            // Returns the object last assigned by the OutputSize setter, whose state Restore may
            // since have rewritten in place. Clone reads this field, and through the setter the
            // snapshot's BookletOutputSize is built from it too.
            get
            {
                return _OutputSize;
            }
            set
            {
                this._OutputSize = value;
                // Calls Copy on the existing BookletOutputSize object rather than sharing the
                // reference, so the two fields stay distinct objects. Example: after OutputSize =
                // m, OutputSize is m itself and BookletOutputSize is the old booklet object
                // holding m's copied state. Within this class, only another assignment or Restore
                // copies again after a direct edit to either model.
                this._BookletOutputSize.Copy(value);
            }
        }
        /// <summary>
        /// 出力用紙サイズ
        /// </summary>
        public ShComboBoxModel BookletOutputSize
        {
            get
            {
                return _BookletOutputSize;
            }
            set
            {
                this._BookletOutputSize = value;
                // Mirrors the OutputSize setter. Assigning BookletOutputSize makes value the
                // booklet field and copies it into the existing OutputSize object, so whichever of
                // the pair was assigned last decides both.
                this._OutputSize.Copy(value);
            }
        }
        /// <summary>
        /// UIB:SHIjobfeature/PageOrientation
        /// </summary>
        public ShComboBoxModel PageOrientation
        {
            get
            {
                return _PageOrientation;
            }
            set
            {
                this._PageOrientation = value;
            }
        }
        /// <summary>
        /// UIB:SHIPageOrientationRotated/PageOrientationRotated
        /// </summary>
        public ShComboBoxModel PageOrientationRotated
        {
            get
            {
                return _PageOrientationRotated;
            }
            set
            {
                this._PageOrientationRotated = value;
            }
        }
        /// <summary>
        /// UIB:PageBaseOutputColor/PageOutputColor
        /// </summary>
        public ShComboBoxModel PageOutputColor
        {
            get
            {
                return _PageOutputColor;
            }
            set
            {
                this._PageOutputColor = value;
            }
        }
        /// <summary>
        /// ページ
        /// </summary>
        public ShTextBoxWithCountModel PageWatermarkIndex
        {
            // PageWatermarkIndex is restored only when Restore's caller is not WATERMARK_DIALOG,
            // together with WatermarkFavorite. Every other model is restored unconditionally.
            get
            {
                return _PageWatermarkIndex;
            }
            set
            {
                this._PageWatermarkIndex = value;
            }
        }
        /// <summary>
        /// 給紙方法
        /// </summary>
        public ShComboBoxModel PaperTray
        {
            // Bound to PageInputBin. PaperType is bound to PageMediaType.
            get
            {
                return _PaperTray;
            }
            set
            {
                this._PaperTray = value;
            }
        }
        /// <summary>
        /// 用紙種類
        /// </summary>
        public ShComboBoxModel PaperType
        {
            get
            {
                return _PaperType;
            }
            set
            {
                this._PaperType = value;
            }
        }
        /// <summary>
        /// ﾊﾟｽﾜｰﾄﾞ
        /// </summary>
        public ShTextBoxModel Password
        {
            get
            {
                return _Password;
            }
            set
            {
                this._Password = value;
            }
        }
        /// <summary>
        /// 暗証番号
        /// </summary>
        public ShCheckBoxModel PinCode
        {
            // PinCode (JobPasscode) is the check box and PinCodeString (JobPasscodeString) is the
            // text. They are separate models with no link between them in this class.
            get
            {
                return _PinCode;
            }
            set
            {
                this._PinCode = value;
            }
        }
        /// <summary>
        /// 数値
        /// </summary>
        public ShTextBoxModel PinCodeString
        {
            get
            {
                return _PinCodeString;
            }
            set
            {
                this._PinCodeString = value;
            }
        }
        /// <summary>
        /// 面付け順
        /// </summary>
        public ShComboBoxModel PresentationDirection
        {
            get
            {
                return _PresentationDirection;
            }
            set
            {
                this._PresentationDirection = value;
            }
        }
        /// <summary>
        /// 角度
        /// </summary>
        public ShScrollBarModel PreviewAngle
        {
            get
            {
                return _PreviewAngle;
            }
            set
            {
                this._PreviewAngle = value;
            }
        }
        /// <summary>
        /// 中央
        /// </summary>
        public ShButtonNoMarginModel PreviewCenter
        {
            // A button model without a schema key, unlike the four preview scroll bars around it.
            get
            {
                return _PreviewCenter;
            }
            set
            {
                this._PreviewCenter = value;
            }
        }
        /// <summary>
        /// サイズ25％
        /// </summary>
        public ShScrollBarModel PreviewSize
        {
            get
            {
                return _PreviewSize;
            }
            set
            {
                this._PreviewSize = value;
            }
        }
        /// <summary>
        /// X
        /// </summary>
        public ShScrollBarModel PreviewX
        {
            get
            {
                return _PreviewX;
            }
            set
            {
                this._PreviewX = value;
            }
        }
        /// <summary>
        /// Y
        /// </summary>
        public ShScrollBarModel PreviewY
        {
            get
            {
                return _PreviewY;
            }
            set
            {
                this._PreviewY = value;
            }
        }
        /// <summary>
        /// 印刷可能領域
        /// </summary>
        public ShComboBoxModel PrintableArea
        {
            get
            {
                return _PrintableArea;
            }
            set
            {
                this._PrintableArea = value;
            }
        }
        /// <summary>
        /// 印刷開始位置の変更
        /// </summary>
        public ShButtonModel PrintPosition
        {
            // PrintPosition is a button without a schema key. The JobPrintPosition key maps to
            // PrintPositionKind, and PagePrintPositionCustomUnit maps to PrintPositionUnit.
            get
            {
                return _PrintPosition;
            }
            set
            {
                this._PrintPosition = value;
            }
        }
        /// <summary>
        /// プリンター出力位置
        /// </summary>
        public ShComboBoxModel PrintPositionKind
        {
            get
            {
                return _PrintPositionKind;
            }
            set
            {
                this._PrintPositionKind = value;
            }
        }
        /// <summary>
        /// UIB:SHPrintStartPagePositionItem/PrintPositionUnit
        /// </summary>
        public ShComboBoxModel PrintPositionUnit
        {
            get
            {
                return _PrintPositionUnit;
            }
            set
            {
                this._PrintPositionUnit = value;
            }
        }
        /// <summary>
        /// プリントリリース
        /// </summary>
        public ShCheckBoxModel PrintRelease
        {
            get
            {
                return _PrintRelease;
            }
            set
            {
                this._PrintRelease = value;
            }
        }
        /// <summary>
        /// 穴あけ
        /// </summary>
        public ShComboBoxModel Punch
        {
            get
            {
                return _Punch;
            }
            set
            {
                this._Punch = value;
            }
        }
        /// <summary>
        /// 原寸
        /// </summary>
        public ShComboBoxModel ReductionMethod
        {
            get
            {
                return _ReductionMethod;
            }
            set
            {
                this._ReductionMethod = value;
            }
        }
        /// <summary>
        /// 操作の基点
        /// </summary>
        public ShComboBoxModel ReferencePoint
        {
            get
            {
                return _ReferencePoint;
            }
            set
            {
                this._ReferencePoint = value;
            }
        }
        /// <summary>
        /// 保存
        /// </summary>
        public ShButtonNoMarginModel Save
        {
            get
            {
                return _Save;
            }
            set
            {
                this._Save = value;
            }
        }
        /// <summary>
        /// 長さ
        /// </summary>
        public ShTextBoxWithCountModel ShCustomLength
        {
            get
            {
                return _ShCustomLength;
            }
            set
            {
                this._ShCustomLength = value;
            }
        }
        /// <summary>
        /// 幅
        /// </summary>
        public ShTextBoxWithCountModel ShCustomWidth
        {
            get
            {
                return _ShCustomWidth;
            }
            set
            {
                this._ShCustomWidth = value;
            }
        }
        /// <summary>
        /// 中とじ指定ページで用紙を分ける
        /// </summary>
        public ShCheckBoxModel Split
        {
            // Bound to JobBookletSplit, next to Booklet (JobBooklet) and JobBookletOutputSize
            // (JobBookletSize).
            get
            {
                return _Split;
            }
            set
            {
                this._Split = value;
            }
        }
        /// <summary>
        /// ｽﾀﾝﾌﾟ
        /// </summary>
        public ShComboBoxModel Stamp
        {
            // Stamp (JobStamp) is the only stamp-related model with a schema key. StampSettings,
            // ImageStampAdd and ImageStampDelete are buttons without one.
            get
            {
                return _Stamp;
            }
            set
            {
                this._Stamp = value;
            }
        }
        /// <summary>
        /// ｽﾀﾝﾌﾟの設定
        /// </summary>
        public ShButtonModel StampSettings
        {
            get
            {
                return _StampSettings;
            }
            set
            {
                this._StampSettings = value;
            }
        }
        /// <summary>
        /// ステープル
        /// </summary>
        public ShComboBoxModel Staple
        {
            get
            {
                return _Staple;
            }
            set
            {
                this._Staple = value;
            }
        }
        /// <summary>
        /// ステープル位置
        /// </summary>
        public ShComboBoxModel StaplePosition
        {
            // StaplePosition is the member of the JobBindAllDocuments group that Clone and Restore
            // go through. The other three get their snapshot and restored state by Copy from it.
            get
            {
                return _StaplePosition;
            }
            set
            {
                this._StaplePosition = value;
                // Calls Copy on the three existing group members instead of sharing the reference,
                // so the group keeps four distinct objects with copied content. Example:
                // StaplePosition = p leaves _StaplePosition as p and calls Copy(p) on
                // _MarginShiftPosition, _PunchPosition and _BindingDirection, in that order.
                this._MarginShiftPosition.Copy(value);
                this._PunchPosition.Copy(value);
                this._BindingDirection.Copy(value);
            }
        }
        /// <summary>
        /// とじしろ位置
        /// </summary>
        public ShComboBoxModel MarginShiftPosition
        {
            get
            {
                return _MarginShiftPosition;
            }
            set
            {
                this._MarginShiftPosition = value;
                // Same pattern as the StaplePosition setter with the roles rotated. The assigned
                // model becomes MarginShiftPosition and its content is copied into the other
                // three, so the last-assigned member decides all four.
                this._StaplePosition.Copy(value);
                this._PunchPosition.Copy(value);
                this._BindingDirection.Copy(value);
            }
        }
        /// <summary>
        /// パンチ穴位置
        /// </summary>
        public ShComboBoxModel PunchPosition
        {
            get
            {
                return _PunchPosition;
            }
            set
            {
                this._PunchPosition = value;
                // PunchPosition takes the new object and the other three group members receive
                // copies of it.
                this._StaplePosition.Copy(value);
                this._MarginShiftPosition.Copy(value);
                this._BindingDirection.Copy(value);
            }
        }
        /// <summary>
        /// 製本方向
        /// </summary>
        public ShComboBoxModel BindingDirection
        {
            get
            {
                return _BindingDirection;
            }
            set
            {
                this._BindingDirection = value;
                // BindingDirection takes the new object and StaplePosition, MarginShiftPosition
                // and PunchPosition receive copies of it.
                this._StaplePosition.Copy(value);
                this._MarginShiftPosition.Copy(value);
                this._PunchPosition.Copy(value);
            }
        }
        /// <summary>
        /// 保存先
        /// </summary>
        public ShComboBoxModel StoredTo
        {
            // Bound to JobIHVDocumentFilingStoredTo. DocumentFiling is a separate model under
            // JobDocumentFiling.
            get
            {
                return _StoredTo;
            }
            set
            {
                this._StoredTo = value;
            }
        }
        /// <summary>
        /// 印刷面
        /// </summary>
        public ShComboBoxModel TwoSidedPrinting
        {
            // Bound to JobDuplexAllDocumentsContiguously.
            get
            {
                return _TwoSidedPrinting;
            }
            set
            {
                this._TwoSidedPrinting = value;
            }
        }
        /// <summary>
        /// ユーザー名を使用
        /// </summary>
        public ShCheckBoxModel UserName
        {
            // UserName (JobUserName) is the check box and UserNameString (JobUserNameString) is
            // the text, while UserNumber maps to JobUserNumberString. JobName, JobNameShortening
            // and JobNameString follow the same check-box-plus-text split.
            get
            {
                return _UserName;
            }
            set
            {
                this._UserName = value;
            }
        }
        /// <summary>
        /// ユーザー名
        /// </summary>
        public ShTextBoxModel UserNameString
        {
            get
            {
                return _UserNameString;
            }
            set
            {
                this._UserNameString = value;
            }
        }
        /// <summary>
        /// ユーザー番号
        /// </summary>
        public ShTextBoxModel UserNumber
        {
            get
            {
                return _UserNumber;
            }
            set
            {
                this._UserNumber = value;
            }
        }
        /// <summary>
        /// 追加
        /// </summary>
        public ShButtonNoMarginModel WatermarkAdd
        {
            // WatermarkAdd, WatermarkDelete, WatermarkAddSettingName and WatermarkFavorite have no
            // schema key. WatermarkPreset maps to PageWatermark and WatermarkPresetName to
            // PageWatermarkTextText.
            get
            {
                return _WatermarkAdd;
            }
            set
            {
                this._WatermarkAdd = value;
            }
        }
        /// <summary>
        /// WatermarkAddSettingName
        /// </summary>
        public ShTextBoxModel WatermarkAddSettingName
        {
            get
            {
                return _WatermarkAddSettingName;
            }
            set
            {
                this._WatermarkAddSettingName = value;
            }
        }
        /// <summary>
        /// 削除
        /// </summary>
        public ShButtonNoMarginModel WatermarkDelete
        {
            get
            {
                return _WatermarkDelete;
            }
            set
            {
                this._WatermarkDelete = value;
            }
        }
        /// <summary>
        /// WatermarkFavorite
        /// </summary>
        public ShComboBoxModel WatermarkFavorite
        {
            // Besides the usual Default call, SetDefaultValue also selects this model's
            // DefaultItemSource by Id. Restore skips this model for the WATERMARK_DIALOG caller.
            get
            {
                return _WatermarkFavorite;
            }
            set
            {
                this._WatermarkFavorite = value;
            }
        }
        /// <summary>
        /// 1ページ目のみ
        /// </summary>
        public ShCheckBoxModel WatermarkFirstPageOnly
        {
            get
            {
                return _WatermarkFirstPageOnly;
            }
            set
            {
                this._WatermarkFirstPageOnly = value;
            }
        }
        /// <summary>
        /// WatermarkPreset
        /// </summary>
        public ShComboBoxModel WatermarkPreset
        {
            get
            {
                return _WatermarkPreset;
            }
            set
            {
                this._WatermarkPreset = value;
            }
        }
        /// <summary>
        /// 追加
        /// </summary>
        public ShTextBoxModel WatermarkPresetName
        {
            get
            {
                return _WatermarkPresetName;
            }
            set
            {
                this._WatermarkPresetName = value;
            }
        }
        /// <summary>
        /// 印字パターン
        /// </summary>
        public ShComboBoxModel WatermarkPrintingPattern
        {
            // Bound to the PageWatermarkTransparency key. WatermarkFirstPageOnly is bound to
            // PageWatermarkOnFirstPageOnly.
            get
            {
                return _WatermarkPrintingPattern;
            }
            set
            {
                this._WatermarkPrintingPattern = value;
            }
        }
        /// <summary>
        /// 変倍
        /// </summary>
        public ShButtonWithCheckBoxModelExt.ZoomModel Zoom
        {
            get
            {
                return _Zoom;
            }
            set
            {
                this._Zoom = value;
            }
        }
        /// <summary>
        /// 倍
        /// </summary>
        public ShTextBoxWithCountModel ZoomPercent
        {
            get
            {
                return _ZoomPercent;
            }
            set
            {
                this._ZoomPercent = value;
            }
        }
        #endregion
        #region クローン
        /// <summary>
        /// 全ModelのClone
        /// </summary>
        /// <returns>全ModelのClone結果</returns>
        private UserControlModels Clone()
        {
            // Builds the snapshot by assigning each live model's Clone result to a new instance
            // through the public setters. Because the setters run, assigning OutputSize and
            // StaplePosition also fills the new instance's BookletOutputSize and the three other
            // position models by Copy. That is why those four are not cloned on their own.
            LogManager.Log_START(LogMessage.MSG129);

            // The constructor builds a full set of fresh models and both dictionaries. Every model
            // is then replaced by a clone, except BookletOutputSize, MarginShiftPosition,
            // PunchPosition and BindingDirection, which are kept and filled by Copy.
            var ret = new UserControlModels();
            ret.About = this._About.Clone();
            ret.Authentication = this._Authentication.Clone();
            ret.AutoJobControlReview = this._AutoJobControlReview.Clone();
            ret.Booklet = this._Booklet.Clone();
            ret.Cancel = this._Cancel.Clone();
            ret.Cancel_Dialog = this._Cancel_Dialog.Clone();
            ret.Cancel_Dialog_Sub = this._Cancel_Dialog_Sub.Clone();
            ret.Collate = this._Collate.Clone();
            ret.ColorMode = this._ColorMode.Clone();
            ret.Copies = this._Copies.Clone();
            ret.CustomLength = this._CustomLength.Clone();
            ret.CustomUnit = this._CustomUnit.Clone();
            ret.CustomWidth = this._CustomWidth.Clone();
            ret.Defaults = this._Defaults.Clone();
            ret.Defaults_Dialog = this._Defaults_Dialog.Clone();
            ret.Delete = this._Delete.Clone();
            ret.DocumentFiling = this._DocumentFiling.Clone();
            ret.EvenX = this._EvenX.Clone();
            ret.EvenY = this._EvenY.Clone();
            ret.ExceptFirst = this._ExceptFirst.Clone();
            ret.Favorite = this._Favorite.Clone();
            ret.FavoritesName = this._FavoritesName.Clone();
            ret.FitToPaperSize = this._FitToPaperSize.Clone();
            ret.FrameBorder = this._FrameBorder.Clone();
            ret.ImageStampAdd = this._ImageStampAdd.Clone();
            ret.ImageStampDelete = this._ImageStampDelete.Clone();
            ret.InputResolution = this._InputResolution.Clone();
            ret.JobBookletOutputSize = this._JobBookletOutputSize.Clone();
            ret.JobName = this._JobName.Clone();
            ret.JobNameShortening = this._JobNameShortening.Clone();
            ret.JobNameString = this._JobNameString.Clone();
            ret.JobStaple = this._JobStaple.Clone();
            ret.LoginName = this._LoginName.Clone();
            ret.Magnification = this._Magnification.Clone();
            ret.MarginShift = this._MarginShift.Clone();
            ret.MarginShiftUnit00 = this._MarginShiftUnit00.Clone();
            ret.MarginShiftUnit10 = this._MarginShiftUnit10.Clone();
            ret.MarginShiftUnit20 = this._MarginShiftUnit20.Clone();
            ret.MarginShiftUnit30 = this._MarginShiftUnit30.Clone();
            ret.MarginShiftWidth00 = this._MarginShiftWidth00.Clone();
            ret.MarginShiftWidth10 = this._MarginShiftWidth10.Clone();
            ret.MarginShiftWidth20 = this._MarginShiftWidth20.Clone();
            ret.MarginShiftWidth30 = this._MarginShiftWidth30.Clone();
            ret.NUp = this._NUp.Clone();
            ret.NUpOrder = this._NUpOrder.Clone();
            ret.OddX = this._OddX.Clone();
            ret.OddY = this._OddY.Clone();
            ret.Offset = this._Offset.Clone();
            ret.Ok = this._Ok.Clone();
            ret.Ok_Dialog = this._Ok_Dialog.Clone();
            ret.Ok_Dialog_Sub = this._Ok_Dialog_Sub.Clone();
            ret.Orientation = this._Orientation.Clone();
            ret.OriginalSize = this._OriginalSize.Clone();
            ret.OtherSettings = this._OtherSettings.Clone();
            // Goes through the OutputSize setter, so the new instance's BookletOutputSize receives
            // a copy of this clone. The snapshot therefore mirrors the live OutputSize, even if
            // the live BookletOutputSize had been edited on its own.
            ret.OutputSize = this._OutputSize.Clone();
            ret.PageOrientation = this._PageOrientation.Clone();
            ret.PageOrientationRotated = this._PageOrientationRotated.Clone();
            ret.PageOutputColor = this._PageOutputColor.Clone();
            ret.PageWatermarkIndex = this._PageWatermarkIndex.Clone();
            ret.PaperTray = this._PaperTray.Clone();
            ret.PaperType = this._PaperType.Clone();
            ret.Password = this._Password.Clone();
            ret.PinCode = this._PinCode.Clone();
            ret.PinCodeString = this._PinCodeString.Clone();
            ret.PresentationDirection = this._PresentationDirection.Clone();
            ret.PreviewAngle = this._PreviewAngle.Clone();
            ret.PreviewCenter = this._PreviewCenter.Clone();
            ret.PreviewSize = this._PreviewSize.Clone();
            ret.PreviewX = this._PreviewX.Clone();
            ret.PreviewY = this._PreviewY.Clone();
            ret.PrintableArea = this._PrintableArea.Clone();
            ret.PrintPosition = this._PrintPosition.Clone();
            ret.PrintPositionKind = this._PrintPositionKind.Clone();
            ret.PrintPositionUnit = this._PrintPositionUnit.Clone();
            ret.PrintRelease = this._PrintRelease.Clone();
            ret.Punch = this._Punch.Clone();
            ret.ReductionMethod = this._ReductionMethod.Clone();
            ret.ReferencePoint = this._ReferencePoint.Clone();
            ret.Save = this._Save.Clone();
            ret.ShCustomLength = this._ShCustomLength.Clone();
            ret.ShCustomWidth = this._ShCustomWidth.Clone();
            ret.Split = this._Split.Clone();
            ret.Stamp = this._Stamp.Clone();
            ret.StampSettings = this._StampSettings.Clone();
            ret.Staple = this._Staple.Clone();
            // Through the StaplePosition setter, the new instance's MarginShiftPosition,
            // PunchPosition and BindingDirection are filled from this clone. All four group
            // members in the snapshot thus hold the live StaplePosition's state.
            ret.StaplePosition = this._StaplePosition.Clone();
            ret.StoredTo = this._StoredTo.Clone();
            ret.TwoSidedPrinting = this._TwoSidedPrinting.Clone();
            ret.UserName = this._UserName.Clone();
            ret.UserNameString = this._UserNameString.Clone();
            ret.UserNumber = this._UserNumber.Clone();
            ret.WatermarkAdd = this._WatermarkAdd.Clone();
            ret.WatermarkAddSettingName = this._WatermarkAddSettingName.Clone();
            ret.WatermarkDelete = this._WatermarkDelete.Clone();
            ret.WatermarkFavorite = this._WatermarkFavorite.Clone();
            ret.WatermarkFirstPageOnly = this._WatermarkFirstPageOnly.Clone();
            ret.WatermarkPreset = this._WatermarkPreset.Clone();
            ret.WatermarkPresetName = this._WatermarkPresetName.Clone();
            ret.WatermarkPrintingPattern = this._WatermarkPrintingPattern.Clone();
            ret.Zoom = this._Zoom.Clone();
            ret.ZoomPercent = this._ZoomPercent.Clone();

            LogManager.Log_END(LogMessage.MSG129);
            // The returned instance keeps no reference back to this one; Store is what holds on to
            // it as the snapshot.
            return ret;
        }
        #endregion
        #region ストア

        /// <summary>
        /// Null until Store runs, and null again after Clear. Restore and Clear dereference it
        /// without a check, so calling Restore before Store, or Clear twice in a row, throws
        /// NullReferenceException. IsStored tests exactly this state.
        /// </summary>
        private UserControlModels _StoreUserControlModels;
        /// <summary>
        /// StoreされたUserControlModels
        /// </summary>
        public UserControlModels StoreUserControlModels
        {
            get
            {
                // Exposes the snapshot object itself, so a caller can read or change stored values
                // directly. After Clear this returns null, and a reference taken earlier still
                // points to the snapshot whose models Clear disposed.
                return _StoreUserControlModels;
            }
        }
        /// <summary>
        /// 現在のUserControlModelsをStore
        /// </summary>
        public void Store()
        {
            // Replaces any earlier snapshot without disposing its models; the old instance is just
            // dropped. Each call clones every live model, so the snapshot reflects their state at
            // the moment of the call.
            this._StoreUserControlModels = this.Clone();
        }
        /// <summary>
        /// Storeして保存しておいたUserControlModelsから現在のUserControlModelsを復元する
        /// </summary>
        public void Restore(CallerEnum callerEnum = CallerEnum.NONE)
        {
            // callerEnum only affects the favorite step at the end. Any value other than
            // WATERMARK_DIALOG, including the NONE default, behaves the same.
            LogManager.Log_START(LogMessage.MSG131);

            // Each line passes the live field to the snapshot model's Restore. The live object
            // keeps its identity because no field is reassigned. The snapshot reference itself is
            // not cleared, so Restore can be repeated against the same Store until Clear runs.
            this._StoreUserControlModels.About.Restore(this._About);
            this._StoreUserControlModels.Authentication.Restore(this._Authentication);
            this._StoreUserControlModels.AutoJobControlReview.Restore(this._AutoJobControlReview);
            this._StoreUserControlModels.Booklet.Restore(this._Booklet);
            this._StoreUserControlModels.Cancel.Restore(this._Cancel);
            this._StoreUserControlModels.Cancel_Dialog.Restore(this._Cancel_Dialog);
            this._StoreUserControlModels.Cancel_Dialog_Sub.Restore(this._Cancel_Dialog_Sub);
            this._StoreUserControlModels.Collate.Restore(this._Collate);
            this._StoreUserControlModels.ColorMode.Restore(this._ColorMode);
            this._StoreUserControlModels.Copies.Restore(this._Copies);
            this._StoreUserControlModels.CustomLength.Restore(this._CustomLength);
            this._StoreUserControlModels.CustomUnit.Restore(this._CustomUnit);
            this._StoreUserControlModels.CustomWidth.Restore(this._CustomWidth);
            this._StoreUserControlModels.Defaults.Restore(this._Defaults);
            this._StoreUserControlModels.Defaults_Dialog.Restore(this._Defaults_Dialog);
            this._StoreUserControlModels.Delete.Restore(this._Delete);
            this._StoreUserControlModels.DocumentFiling.Restore(this._DocumentFiling);
            this._StoreUserControlModels.EvenX.Restore(this._EvenX);
            this._StoreUserControlModels.EvenY.Restore(this._EvenY);
            this._StoreUserControlModels.ExceptFirst.Restore(this._ExceptFirst);
            this._StoreUserControlModels.Favorite.Restore(this._Favorite);
            this._StoreUserControlModels.FavoritesName.Restore(this._FavoritesName);
            this._StoreUserControlModels.FitToPaperSize.Restore(this._FitToPaperSize);
            this._StoreUserControlModels.FrameBorder.Restore(this._FrameBorder);
            this._StoreUserControlModels.ImageStampAdd.Restore(this._ImageStampAdd);
            this._StoreUserControlModels.ImageStampDelete.Restore(this._ImageStampDelete);
            this._StoreUserControlModels.InputResolution.Restore(this._InputResolution);
            this._StoreUserControlModels.JobBookletOutputSize.Restore(this._JobBookletOutputSize);
            this._StoreUserControlModels.JobName.Restore(this._JobName);
            this._StoreUserControlModels.JobNameShortening.Restore(this._JobNameShortening);
            this._StoreUserControlModels.JobNameString.Restore(this._JobNameString);
            this._StoreUserControlModels.JobStaple.Restore(this._JobStaple);
            this._StoreUserControlModels.LoginName.Restore(this._LoginName);
            this._StoreUserControlModels.Magnification.Restore(this._Magnification);
            this._StoreUserControlModels.MarginShift.Restore(this._MarginShift);
            this._StoreUserControlModels.MarginShiftUnit00.Restore(this._MarginShiftUnit00);
            this._StoreUserControlModels.MarginShiftUnit10.Restore(this._MarginShiftUnit10);
            this._StoreUserControlModels.MarginShiftUnit20.Restore(this._MarginShiftUnit20);
            this._StoreUserControlModels.MarginShiftUnit30.Restore(this._MarginShiftUnit30);
            this._StoreUserControlModels.MarginShiftWidth00.Restore(this._MarginShiftWidth00);
            this._StoreUserControlModels.MarginShiftWidth10.Restore(this._MarginShiftWidth10);
            this._StoreUserControlModels.MarginShiftWidth20.Restore(this._MarginShiftWidth20);
            this._StoreUserControlModels.MarginShiftWidth30.Restore(this._MarginShiftWidth30);
            this._StoreUserControlModels.NUp.Restore(this._NUp);
            this._StoreUserControlModels.NUpOrder.Restore(this._NUpOrder);
            this._StoreUserControlModels.OddX.Restore(this._OddX);
            this._StoreUserControlModels.OddY.Restore(this._OddY);
            this._StoreUserControlModels.Offset.Restore(this._Offset);
            this._StoreUserControlModels.Ok.Restore(this._Ok);
            this._StoreUserControlModels.Ok_Dialog.Restore(this._Ok_Dialog);
            this._StoreUserControlModels.Ok_Dialog_Sub.Restore(this._Ok_Dialog_Sub);
            this._StoreUserControlModels.Orientation.Restore(this._Orientation);
            this._StoreUserControlModels.OriginalSize.Restore(this._OriginalSize);
            this._StoreUserControlModels.OtherSettings.Restore(this._OtherSettings);
            // OutputSize and BookletOutputSize share one key, so the restored OutputSize is copied
            // into BookletOutputSize, as the OutputSize setter does.
            this._StoreUserControlModels.OutputSize.Restore(this._OutputSize);
            // The Copy has to come after the OutputSize restore; otherwise BookletOutputSize would
            // take the pre-restore value.
            this._BookletOutputSize.Copy(this._OutputSize);
            this._StoreUserControlModels.PageOrientation.Restore(this._PageOrientation);
            this._StoreUserControlModels.PageOrientationRotated.Restore(this._PageOrientationRotated);
            this._StoreUserControlModels.PageOutputColor.Restore(this._PageOutputColor);
            this._StoreUserControlModels.PaperTray.Restore(this._PaperTray);
            this._StoreUserControlModels.PaperType.Restore(this._PaperType);
            this._StoreUserControlModels.Password.Restore(this._Password);
            this._StoreUserControlModels.PinCode.Restore(this._PinCode);
            this._StoreUserControlModels.PinCodeString.Restore(this._PinCodeString);
            this._StoreUserControlModels.PresentationDirection.Restore(this._PresentationDirection);
            this._StoreUserControlModels.PreviewAngle.Restore(this._PreviewAngle);
            this._StoreUserControlModels.PreviewCenter.Restore(this._PreviewCenter);
            this._StoreUserControlModels.PreviewSize.Restore(this._PreviewSize);
            this._StoreUserControlModels.PreviewX.Restore(this._PreviewX);
            this._StoreUserControlModels.PreviewY.Restore(this._PreviewY);
            this._StoreUserControlModels.PrintableArea.Restore(this._PrintableArea);
            this._StoreUserControlModels.PrintPosition.Restore(this._PrintPosition);
            this._StoreUserControlModels.PrintPositionKind.Restore(this._PrintPositionKind);
            this._StoreUserControlModels.PrintPositionUnit.Restore(this._PrintPositionUnit);
            this._StoreUserControlModels.PrintRelease.Restore(this._PrintRelease);
            this._StoreUserControlModels.Punch.Restore(this._Punch);
            this._StoreUserControlModels.ReductionMethod.Restore(this._ReductionMethod);
            this._StoreUserControlModels.ReferencePoint.Restore(this._ReferencePoint);
            this._StoreUserControlModels.Save.Restore(this._Save);
            this._StoreUserControlModels.ShCustomLength.Restore(this._ShCustomLength);
            this._StoreUserControlModels.ShCustomWidth.Restore(this._ShCustomWidth);
            this._StoreUserControlModels.Split.Restore(this._Split);
            this._StoreUserControlModels.Stamp.Restore(this._Stamp);
            this._StoreUserControlModels.StampSettings.Restore(this._StampSettings);
            this._StoreUserControlModels.Staple.Restore(this._Staple);
            // The restored StaplePosition is copied into the other three position models of the
            // JobBindAllDocuments group, as the StaplePosition setter does.
            this._StoreUserControlModels.StaplePosition.Restore(this._StaplePosition);
            // Same ordering rule as for OutputSize: the three copies read _StaplePosition only
            // after it has been restored. The snapshot's own MarginShiftPosition, PunchPosition
            // and BindingDirection are not read by Restore at all.
            this._MarginShiftPosition.Copy(this._StaplePosition);
            this._PunchPosition.Copy(this._StaplePosition);
            this._BindingDirection.Copy(this._StaplePosition);
            this._StoreUserControlModels.StoredTo.Restore(this._StoredTo);
            this._StoreUserControlModels.TwoSidedPrinting.Restore(this._TwoSidedPrinting);
            this._StoreUserControlModels.UserName.Restore(this._UserName);
            this._StoreUserControlModels.UserNameString.Restore(this._UserNameString);
            this._StoreUserControlModels.UserNumber.Restore(this._UserNumber);
            this._StoreUserControlModels.WatermarkAdd.Restore(this._WatermarkAdd);
            this._StoreUserControlModels.WatermarkAddSettingName.Restore(this._WatermarkAddSettingName);
            this._StoreUserControlModels.WatermarkDelete.Restore(this._WatermarkDelete);
            this._StoreUserControlModels.WatermarkFirstPageOnly.Restore(this._WatermarkFirstPageOnly);
            this._StoreUserControlModels.WatermarkPreset.Restore(this._WatermarkPreset);
            this._StoreUserControlModels.WatermarkPresetName.Restore(this._WatermarkPresetName);
            this._StoreUserControlModels.WatermarkPrintingPattern.Restore(this._WatermarkPrintingPattern);
            this._StoreUserControlModels.Zoom.Restore(this._Zoom);
            this._StoreUserControlModels.ZoomPercent.Restore(this._ZoomPercent);

            //WatermarkDialogの確定眥からは更新しない
            if (callerEnum != CallerEnum.WATERMARK_DIALOG)
            {
                //お気に入りのリセット
                this._StoreUserControlModels.PageWatermarkIndex.Restore(this._PageWatermarkIndex);
                // Both favorite-related models are restored together or not at all. With the
                // default NONE they are restored like the rest, and only WATERMARK_DIALOG keeps
                // their current live state.
                this._StoreUserControlModels.WatermarkFavorite.Restore(this._WatermarkFavorite);
            }

            LogManager.Log_END(LogMessage.MSG131);
        }
        #endregion
        #region クリア

        /// <summary>
        /// StoreUserControlModelsをクリア
        /// </summary>
        public void Clear()
        {
            // Disposes the snapshot's models one by one, then drops the snapshot reference; the
            // live models are not touched. It needs a snapshot to exist, since the first Dispose
            // call already dereferences _StoreUserControlModels.
            LogManager.Log_START(LogMessage.MSG130);

            // Each Dispose acts on an object created by Clone for the snapshot, so the live field
            // objects returned by this class's getters are unaffected.
            this._StoreUserControlModels.About.Dispose();
            this._StoreUserControlModels.Authentication.Dispose();
            this._StoreUserControlModels.AutoJobControlReview.Dispose();
            this._StoreUserControlModels.Booklet.Dispose();
            this._StoreUserControlModels.Cancel.Dispose();
            this._StoreUserControlModels.Cancel_Dialog.Dispose();
            this._StoreUserControlModels.Cancel_Dialog_Sub.Dispose();
            this._StoreUserControlModels.Collate.Dispose();
            this._StoreUserControlModels.ColorMode.Dispose();
            this._StoreUserControlModels.Copies.Dispose();
            this._StoreUserControlModels.CustomLength.Dispose();
            this._StoreUserControlModels.CustomUnit.Dispose();
            this._StoreUserControlModels.CustomWidth.Dispose();
            this._StoreUserControlModels.Defaults.Dispose();
            this._StoreUserControlModels.Defaults_Dialog.Dispose();
            this._StoreUserControlModels.Delete.Dispose();
            this._StoreUserControlModels.DocumentFiling.Dispose();
            this._StoreUserControlModels.EvenX.Dispose();
            this._StoreUserControlModels.EvenY.Dispose();
            this._StoreUserControlModels.ExceptFirst.Dispose();
            this._StoreUserControlModels.Favorite.Dispose();
            this._StoreUserControlModels.FavoritesName.Dispose();
            this._StoreUserControlModels.FitToPaperSize.Dispose();
            this._StoreUserControlModels.FrameBorder.Dispose();
            this._StoreUserControlModels.ImageStampAdd.Dispose();
            this._StoreUserControlModels.ImageStampDelete.Dispose();
            this._StoreUserControlModels.InputResolution.Dispose();
            this._StoreUserControlModels.JobBookletOutputSize.Dispose();
            this._StoreUserControlModels.JobName.Dispose();
            this._StoreUserControlModels.JobNameShortening.Dispose();
            this._StoreUserControlModels.JobNameString.Dispose();
            this._StoreUserControlModels.JobStaple.Dispose();
            this._StoreUserControlModels.LoginName.Dispose();
            this._StoreUserControlModels.Magnification.Dispose();
            this._StoreUserControlModels.MarginShift.Dispose();
            this._StoreUserControlModels.MarginShiftUnit00.Dispose();
            this._StoreUserControlModels.MarginShiftUnit10.Dispose();
            this._StoreUserControlModels.MarginShiftUnit20.Dispose();
            this._StoreUserControlModels.MarginShiftUnit30.Dispose();
            this._StoreUserControlModels.MarginShiftWidth00.Dispose();
            this._StoreUserControlModels.MarginShiftWidth10.Dispose();
            this._StoreUserControlModels.MarginShiftWidth20.Dispose();
            this._StoreUserControlModels.MarginShiftWidth30.Dispose();
            this._StoreUserControlModels.NUp.Dispose();
            this._StoreUserControlModels.NUpOrder.Dispose();
            this._StoreUserControlModels.OddX.Dispose();
            this._StoreUserControlModels.OddY.Dispose();
            this._StoreUserControlModels.Offset.Dispose();
            this._StoreUserControlModels.Ok.Dispose();
            this._StoreUserControlModels.Ok_Dialog.Dispose();
            this._StoreUserControlModels.Ok_Dialog_Sub.Dispose();
            this._StoreUserControlModels.Orientation.Dispose();
            this._StoreUserControlModels.OriginalSize.Dispose();
            this._StoreUserControlModels.OtherSettings.Dispose();
            this._StoreUserControlModels.OutputSize.Dispose();
            this._StoreUserControlModels.PageOrientation.Dispose();
            this._StoreUserControlModels.PageOrientationRotated.Dispose();
            this._StoreUserControlModels.PageOutputColor.Dispose();
            this._StoreUserControlModels.PageWatermarkIndex.Dispose();
            this._StoreUserControlModels.PaperTray.Dispose();
            this._StoreUserControlModels.PaperType.Dispose();
            this._StoreUserControlModels.Password.Dispose();
            this._StoreUserControlModels.PinCode.Dispose();
            this._StoreUserControlModels.PinCodeString.Dispose();
            this._StoreUserControlModels.PresentationDirection.Dispose();
            this._StoreUserControlModels.PreviewAngle.Dispose();
            this._StoreUserControlModels.PreviewCenter.Dispose();
            this._StoreUserControlModels.PreviewSize.Dispose();
            this._StoreUserControlModels.PreviewX.Dispose();
            this._StoreUserControlModels.PreviewY.Dispose();
            this._StoreUserControlModels.PrintableArea.Dispose();
            this._StoreUserControlModels.PrintPosition.Dispose();
            this._StoreUserControlModels.PrintPositionKind.Dispose();
            this._StoreUserControlModels.PrintPositionUnit.Dispose();
            this._StoreUserControlModels.PrintRelease.Dispose();
            this._StoreUserControlModels.Punch.Dispose();
            this._StoreUserControlModels.ReductionMethod.Dispose();
            this._StoreUserControlModels.ReferencePoint.Dispose();
            this._StoreUserControlModels.Save.Dispose();
            this._StoreUserControlModels.ShCustomLength.Dispose();
            this._StoreUserControlModels.ShCustomWidth.Dispose();
            this._StoreUserControlModels.Split.Dispose();
            this._StoreUserControlModels.Stamp.Dispose();
            this._StoreUserControlModels.StampSettings.Dispose();
            this._StoreUserControlModels.Staple.Dispose();
            this._StoreUserControlModels.StaplePosition.Dispose();
            this._StoreUserControlModels.StoredTo.Dispose();
            this._StoreUserControlModels.TwoSidedPrinting.Dispose();
            this._StoreUserControlModels.UserName.Dispose();
            this._StoreUserControlModels.UserNameString.Dispose();
            this._StoreUserControlModels.UserNumber.Dispose();
            this._StoreUserControlModels.WatermarkAdd.Dispose();
            this._StoreUserControlModels.WatermarkAddSettingName.Dispose();
            this._StoreUserControlModels.WatermarkDelete.Dispose();
            this._StoreUserControlModels.WatermarkFavorite.Dispose();
            this._StoreUserControlModels.WatermarkFirstPageOnly.Dispose();
            this._StoreUserControlModels.WatermarkPreset.Dispose();
            this._StoreUserControlModels.WatermarkPresetName.Dispose();
            this._StoreUserControlModels.WatermarkPrintingPattern.Dispose();
            this._StoreUserControlModels.Zoom.Dispose();
            this._StoreUserControlModels.ZoomPercent.Dispose();
            // Setting the field to null is what makes IsStored return false and
            // StoreUserControlModels return null. A later Store then starts a fresh snapshot.
            this._StoreUserControlModels = null;

            LogManager.Log_END(LogMessage.MSG130);
        }
        #endregion
        #region Storeされているか
        /// <summary>
        /// Storeされているかを返す.
        /// 印刷機能本体ではStore ＝ 初期化前となっていなければいけないことを防止するためのチェック
        /// </summary>
        /// <returns>Store済み:true,Store未:false</returns>
        public bool IsStored()
        {
            // True exactly when a snapshot reference exists, that is after Store and before Clear.
            // It does not look at whether the snapshot's models were disposed or changed.
            bool result = false;

            if (this._StoreUserControlModels != null)
            {
                result = true;
            }

            return result;
        }
        #endregion
        #region デフォルト値の設定
        /// <summary>
        /// 生成済みの全Modelをデフォルト値に設定する
        /// </summary>
        /// <returns>設定成功:true,失敗:false</returns>
        public bool SetDefaultValue()
        {
            // Returns false only when the reflection scan in GetModelPropeties fails, and in that
            // case no model is reset. Otherwise every scanned model whose CreateStatus is true
            // gets Default(). Models not yet created are skipped but still logged.
            bool result = false;

            List<UserControlModelBase> models = null;
            if (this.GetModelPropeties(ref models))
            {
                // The scan visits properties only, so the prototype instances held by the
                // UserControlTypeDictionary field are not reset here. Reflection does not fix the
                // property order, so the Default() calls run in an order the code does not choose.
                foreach (var model in models)
                {
                    LogManager.Log_TARGET(model.SchemaName);
                    if (model.CreateStatus.GetBool())
                    {
                        // Default() is called on each model directly, not through a setter, so the
                        // OutputSize/BookletOutputSize and JobBindAllDocuments copies do not run.
                        // Each member of those groups is reset by its own Default instead.
                        model.Default();
                    }
                }

                // WatermarkFavorite gets a second step after its Default(): its selection is set
                // to the Id of its DefaultItemSource, again only when the model has been created.
                if (this._WatermarkFavorite.CreateStatus.GetBool())
                {
                    var item = this._WatermarkFavorite.DefaultItemSource;
                    // The item is read from the model at this point and its Id passed back, so the
                    // selection follows whatever DefaultItemSource the model holds after
                    // Default().
                    this._WatermarkFavorite.SetSelectedItemSource(item.Id);
                }

                // The result is set only after the loop and the favorite step finish. An exception
                // thrown by Default() or SetSelectedItemSource is not caught here and reaches the
                // caller.
                result = true;
            }

            return result;
        }
        #endregion
        #region デフォルトかの判定
        /// <summary>
        /// 生成済みの全Modelがデフォルト値かを返す
        /// </summary>
        /// <returns>全てデフォルト:true,デフォルトでないものがある:false</returns>
        public bool IsDefault()
        {
            // Starts as false, so a failed reflection scan reports not default. Once the scan
            // succeeds, the answer is true unless some created model reports IsDefault() as false.
            bool result = false;

            List<UserControlModelBase> models = null;
            if (this.GetModelPropeties(ref models))
            {
                // Set before the loop, so an empty list, or one where no model is created, gives
                // true. Example: with created models A (default), B (changed) and C (changed), the
                // loop logs A, then logs B as Not Default, sets false and stops without checking
                // C.
                result = true;

                foreach (var model in models)
                {
                    LogManager.Log_TARGET(model.SchemaName);
                    // Models whose CreateStatus is false count as default whatever their values,
                    // because the && stops before IsDefault() is called on them.
                    if (model.CreateStatus.GetBool() && !model.IsDefault())
                    {
                        //Uiと違う場合
                        LogManager.Log(model.SchemaName, "Not Default", LogEnum.TRACE, 1);

                        result = false;
                        break;
                    }
                }
            }

            return result;
        }
        #endregion

        #region UIBと紐づくModel
        /// <summary>
        /// UserControlModelsからSchemaNameに紐づくModelを取得
        /// </summary>
        /// <param name="schemaName">機能Id</param>
        /// <returns></returns>
        public object GetUserControlModel(string schemaName)
        {
            // Looks up a live model by the SchemaName it reports, not through SchemaDictionary, so
            // the result depends on the models' state at call time. Blank input logs and returns
            // null. A name that no model carries also returns null, without a log.
            LogManager.Log_TARGET(schemaName);

            object ret = null;

            if (string.IsNullOrWhiteSpace(schemaName))
            {
                //エラー
                LogManager.Log(LogMessage.MSG021);
            }
            else
            {
                List<UserControlModelBase> models = null;
                // The whole property scan runs on every call, reading every property. A failed
                // scan returns null, the same as a miss.
                if (this.GetModelPropeties(ref models))
                {
                    foreach (var model in models)
                    {
                        // object.Equals compares the strings by value, case-sensitively, and does
                        // not throw on a null SchemaName. If two models carry the same SchemaName,
                        // the first one in reflection order wins.
                        if (object.Equals(model.SchemaName, schemaName))
                        {
                            ret = model;
                            break;
                        }

                    }
                }
            }

            return ret;
        }
        #endregion

        #region SchemaNameからSchemaNameのリストを検索
        /// <summary>
        /// SchemaNameのリストを検索
        /// </summary>
        /// <param name="schemaName">機能Id</param>
        /// <returns></returns>
        public List<string> SearchSchemaDictionary(string schemaName)
        {
            // Returns the control names listed for one schema key, which is how a single key such
            // as JobBindAllDocuments reaches four models. On blank or unknown input it logs a
            // warning and returns a new empty list, so callers can iterate the result without a
            // null check.
            var ret = new List<string>();

            if (string.IsNullOrWhiteSpace(schemaName))
            {
                //エラー
                LogManager.Log(LogMessage.MSG021);
                LogManager.Log("SchemaName", "Null or WhiteSpace", LogEnum.WARN, 1);
            }
            else if (!SchemaDictionary.ContainsKey(schemaName))
            {
                //エラー
                LogManager.Log(LogMessage.MSG035);
                // The dictionary uses the default string comparer, which is case-sensitive. For
                // example, JobPunch finds the list holding Punch, but jobpunch ends up here and
                // gets the empty list.
                LogManager.Log("SchemaName", schemaName, LogEnum.WARN, 1);
            }
            else
            {
                // Returns the list stored in SchemaDictionary itself, not a copy, so adding to or
                // removing from the result changes the dictionary for every later caller. Example:
                // JobOutputMediaSize returns the two-element list of OutputSize and
                // BookletOutputSize.
                ret = SchemaDictionary[schemaName];
            }

            return ret;
        }
        #endregion

        #region 機能Idから機能IdのUserControl型を検索
        /// <summary>
        /// 機能IdのUserControl型を検索
        /// </summary>
        /// <param name="featureName">機能Id</param>
        /// <returns></returns>
        public object SearchUserControlTypeDictionary(string featureName)
        {
            // Returns the model registered for a control name, or logs a warning and returns null
            // on blank or unknown names. Unlike SearchSchemaDictionary, which gives an empty list,
            // this result has to be checked for null.
            object ret = null;

            if (string.IsNullOrWhiteSpace(featureName))
            {
                //エラー
                LogManager.Log(LogMessage.MSG021);
                LogManager.Log("FeatureName", "Null or WhiteSpace", LogEnum.WARN, 1);
            }
            else if (!UserControlTypeDictionary.ContainsKey(featureName))
            {
                //エラー
                LogManager.Log(LogMessage.MSG036);
                LogManager.Log("Feature", featureName, LogEnum.WARN, 1);
            }
            else
            {
                // Returns the one instance created along with the dictionary, not a new object and
                // not the live field. Two calls with Zoom return the same ZoomModel, and it is
                // never _Zoom, so changes to it do not reach the live Zoom model.
                ret = UserControlTypeDictionary[featureName];
            }

            return ret;
        }
        #endregion

        #region 自身のプロパティからジェネリック型のModelをリストで返す
        /// <summary>
        /// Modelのプロパティを受け取る
        /// </summary>
        /// <param name="models">受け取ったModel</param>
        /// <returns>Model取得結果</returns>
        public bool GetModelPropeties<T>(ref List<T> models) where T : UserControlModelBase
        {
            // Collects every property value of this instance's runtime type that is a T, read
            // through reflection. models is replaced with a new list before the scan, so a list
            // passed in is never appended to. On an exception the method logs, returns false and
            // leaves models holding whatever was collected before the failure.
            bool result = false;

            try
            {
                models = new List<T>();

                // GetRuntimeProperties returns instance and static, public and non-public
                // properties, inherited ones included, in no guaranteed order. Public fields such
                // as the two dictionaries are not properties and are not visited.
                foreach (PropertyInfo info in this.GetType().GetRuntimeProperties())
                {
                    // GetValue(this) runs each property's getter. An indexed property, or a getter
                    // that throws, raises an exception here, and the catch turns it into a false
                    // result.
                    var model = info.GetValue(this);

                    // The is test drops null values and values of other types, so only non-null T
                    // instances are added. The following as cast therefore cannot yield null.
                    if (model is T)
                    {
                        var resultModel = model as T;
                        models.Add(resultModel);
                    }
                }

                // Set only after the scan completes, so a true return means the list covers every
                // property visited on this instance at that moment.
                result = true;
            }
            catch (Exception e)
            {
                // The exception is logged at ERROR level and swallowed, so callers see only the
                // false return.
                LogManager.Log(e, LogEnum.ERROR, 0, $"{nameof(GetModelPropeties)}");

            }

            return result;
        }
        #endregion
    }
}
