/*
 * Backs the watermark preview's X, Y, size and angle scroll bars and its centering button. Plain
 * fields here mirror four ShScrollBarModel objects and one ShButtonNoMarginModel held by the
 * shared UserControlModels. DisplayUpdate pulls those models in through SetModels. On the first
 * usable call SetModels captures ranges, multiples and center text; on every usable call it
 * refreshes values and display text, then raises change notifications. User input flows the other
 * way: OnScroll and OnClick write new values into the stored models, put them back on
 * UserControlModels and raise the display-update event. Label text is read from ResourcesManager
 * on each access.
 */
using System.Text;
using System.Runtime.CompilerServices;

using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.Models.Controls;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Extention;
using CalraTec.V4Driver.Common.Managers.Base;
using CalraTec.V4Driver.Common.Models;
using System.Windows;

namespace CalraTec.V4Driver.Common.ViewModels.Areas
{
    /// <summary>
    /// ウォーターマーク プレビューViewModel
    /// </summary>
    internal class WatermarkPreviewAreaViewModel : AreaViewModelBase<WatermarkPreviewAreaViewModel>
    {
        #region フィールド
        /// <summary>
        /// Taken from the singleton once, when the instance is created. DisplayUpdate reads models
        /// from it and the event handlers write them back to it.
        /// </summary>
        private UserControlModels _UserControlModels = UserControlModels.Instance;

        /// <summary>
        /// 縦軸値フラグ
        /// </summary>
        protected bool _FirstFlag;

        /// <summary>
        /// X軸値
        /// </summary>
        protected int _PreviewX;

        /// <summary>
        /// X軸値テキスト
        /// </summary>
        protected string _PreviewXText;

        /// <summary>
        /// X軸値最大値
        /// </summary>
        protected int _PreviewXMaxValue;

        /// <summary>
        /// X軸値最小値
        /// </summary>
        protected int _PreviewXMinValue;

        /// <summary>
        /// X軸値倍数
        /// </summary>
        protected int _PreviewXMultiple;

        /// <summary>
        /// X軸値model
        /// </summary>
        private ShScrollBarModel _PreviewXModel;

        /// <summary>
        /// 戻すための値保持model - X軸値
        /// </summary>
        private ShScrollBarModel _RollbackModelPreviewX;

        /// <summary>
        /// Y軸値
        /// </summary>
        protected int _PreviewY;

        /// <summary>
        /// Y軸値テキスト
        /// </summary>
        protected string _PreviewYText;

        /// <summary>
        /// Y軸値最大値
        /// </summary>
        protected int _PreviewYMaxValue;

        /// <summary>
        /// Y軸値最小値
        /// </summary>
        protected int _PreviewYMinValue;
        
        /// <summary>
        /// Y軸値倍数
        /// </summary>
        protected int _PreviewYMultiple;

        /// <summary>
        /// Y軸値model
        /// </summary>
        private ShScrollBarModel _PreviewYModel;

        /// <summary>
        /// 戻すための値保持model - Y軸値
        /// </summary>
        private ShScrollBarModel _RollbackModelPreviewY;

        /// <summary>
        /// 拡大縮小値
        /// </summary>
        protected int _PreviewSize;

        /// <summary>
        /// 拡大縮小値テキスト
        /// </summary>
        protected string _PreviewSizeText;

        /// <summary>
        /// 拡大縮小値最大値
        /// </summary>
        protected int _PreviewSizeMaxValue;
        
        /// <summary>
        /// 拡大縮小値最小値
        /// </summary>
        protected int _PreviewSizeMinValue;

        /// <summary>
        /// 拡大縮小値倍数
        /// </summary>
        protected int _PreviewSizeMultiple;
        
        /// <summary>
        /// 拡大縮小値model
        /// </summary>
        private ShScrollBarModel _PreviewSizeModel;

        /// <summary>
        /// 戻すための値保持model - 拡大縮小値
        /// </summary>
        private ShScrollBarModel _RollbackModelPreviewSize;

        /// <summary>
        /// 角度値
        /// </summary>
        protected int _PreviewAngle;

        /// <summary>
        /// 角度値テキスト
        /// </summary>
        protected string _PreviewAngleText;
        
        /// <summary>
        /// 角度値最大値
        /// </summary>
        protected int _PreviewAngleMaxValue;

        /// <summary>
        /// 角度値最小値
        /// </summary>
        protected int _PreviewAngleMinValue;

        /// <summary>
        /// 角度値倍数
        /// </summary>
        protected int _PreviewAngleMultiple;
        
        /// <summary>
        /// 角度値model
        /// </summary>
        private ShScrollBarModel _PreviewAngleModel;
        
        /// <summary>
        /// 戻すための値保持model - 角度値
        /// </summary>
        private ShScrollBarModel _RollbackModelPreviewAngle;

        /// <summary>
        /// 中点コンテンツ
        /// </summary>
        private string _PreviewCenterContent;
        
        /// <summary>
        /// 中点model
        /// </summary>
        private ShButtonNoMarginModel _PreviewCenterModel;
        
        /// <summary>
        /// 戻すための値保持model - 中点コンテンツ
        /// </summary>
        private ShButtonNoMarginModel _RollbackModelPreviewCenter;
        #endregion

        #region プロパティ

        /// <summary>
        /// X軸値
        /// </summary>
        public int PreviewX
        {
            get { return _PreviewX; }
            // Setting PreviewX changes only the field: the model and UserControlModels are not
            // touched and no change notification is sent.
            set { _PreviewX = value; }
        }

        /// <summary>
        /// X軸値テキスト
        /// </summary>
        public string PreviewXText
        {
            // Holds the X model's Value plus OffsetValue as text, so it can differ from PreviewX,
            // which holds the raw Value.
            get { return _PreviewXText; }
        }

        /// <summary>
        /// X軸値最大値
        /// </summary>
        public int PreviewXMaxValue
        {
            // Set only on the first usable SetModels call, and 0 until then.
            get { return _PreviewXMaxValue; }
        }

        /// <summary>
        /// X軸値最小値
        /// </summary>
        public int PreviewXMinValue
        {
            get { return _PreviewXMinValue; }
        }

        /// <summary>
        /// X軸値倍数
        /// </summary>
        public int PreviewXMultiple
        {
            get { return _PreviewXMultiple; }
        }

        /// <summary>
        /// 戻すための値保持model - X軸値
        /// </summary>
        public ShScrollBarModel RollbackModelPreviewX
        {
            // This class only stores the rollback model; none of its methods read or write it
            // apart from these accessors.
            get { return _RollbackModelPreviewX; }
            set { _RollbackModelPreviewX = value; }
        }
        
        /// <summary>
        /// Y軸値
        /// </summary>
        public int PreviewY
        {
            get { return _PreviewY; }
            set { _PreviewY = value; }
        }

        /// <summary>
        /// Y軸値テキスト
        /// </summary>
        public string PreviewYText
        {
            get { return _PreviewYText; }
        }

        /// <summary>
        /// Y軸値最大値
        /// </summary>
        public int PreviewYMaxValue
        {
            get { return _PreviewYMaxValue; }
        }

        /// <summary>
        /// Y軸値最小値
        /// </summary>
        public int PreviewYMinValue
        {
            get { return _PreviewYMinValue; }
        }

        /// <summary>
        /// Y軸値倍数
        /// </summary>
        public int PreviewYMultiple
        {
            get { return _PreviewYMultiple; }
        }

        /// <summary>
        /// 戻すための値保持model - Y軸値
        /// </summary>
        public ShScrollBarModel RollbackModelPreviewY
        {
            get { return _RollbackModelPreviewY; }
            set { _RollbackModelPreviewY = value; }
        }

        /// <summary>
        /// 拡大縮小値
        /// </summary>
        public int PreviewSize
        {
            get { return _PreviewSize; }
            set { _PreviewSize = value; }
        }

        /// <summary>
        /// 拡大縮小値テキスト
        /// </summary>
        public string PreviewSizeText
        {
            get { return _PreviewSizeText; }
        }

        /// <summary>
        /// 拡大縮小値最大値
        /// </summary>
        public int PreviewSizeMaxValue
        {
            get { return _PreviewSizeMaxValue; }
        }

        /// <summary>
        /// 拡大縮小値最小値
        /// </summary>
        public int PreviewSizeMinValue
        {
            get { return _PreviewSizeMinValue; }
        }

        /// <summary>
        /// 拡大縮小値倍数
        /// </summary>
        public int PreviewSizeMultiple
        {
            get { return _PreviewSizeMultiple; }
        }

        /// <summary>
        /// 戻すための値保持model - 拡大縮小値
        /// </summary>
        public ShScrollBarModel RollbackModelPreviewSize
        {
            get { return _RollbackModelPreviewSize; }
            set { _RollbackModelPreviewSize = value; }
        }

        /// <summary>
        /// 角度値
        /// </summary>
        public int PreviewAngle
        {
            get { return _PreviewAngle; }
            set { _PreviewAngle = value; }
        }

        /// <summary>
        /// 角度値テキスト
        /// </summary>
        public string PreviewAngleText
        {
            get { return _PreviewAngleText; }
        }

        /// <summary>
        /// 角度値最大値
        /// </summary>
        public int PreviewAngleMaxValue
        {
            get { return _PreviewAngleMaxValue; }
        }

        /// <summary>
        /// 角度値最小値
        /// </summary>
        public int PreviewAngleMinValue
        {
            get { return _PreviewAngleMinValue; }
        }

        /// <summary>
        /// 角度値倍数
        /// </summary>
        public int PreviewAngleMultiple
        {
            get { return _PreviewAngleMultiple; }
        }

        /// <summary>
        /// 戻すための値保持model - 角度値
        /// </summary>
        public ShScrollBarModel RollbackModelPreviewAnge
        {
            get { return _RollbackModelPreviewAngle; }
            set { _RollbackModelPreviewAngle = value; }
        }

        /// <summary>
        /// 中点コンテンツ
        /// </summary>
        public string PreviewCenterContent
        {
            // Copied once from the button model's Button_Content on the first usable SetModels
            // call and not refreshed afterwards.
            get { return _PreviewCenterContent; }
        }

        /// <summary>
        /// 戻すための値保持model - 中点コンテンツ
        /// </summary>
        public ShButtonNoMarginModel RollbackModelPreviewCenter
        {
            get { return _RollbackModelPreviewCenter; }
            set { _RollbackModelPreviewCenter = value; }
        }

        /// <summary>
        /// プレビュー座標
        /// </summary>
        [TranslationProperty]
        public string PreviewPositionLabel
        {
            get
            {
                // Fetched from ResourcesManager on every read rather than cached, so each binding
                // refresh gets the current resource string.
                return ResourcesManager.Instance.GetString(ResourcesEnum.PREVIEW_POSITION_LABEL);
            }
        }

        /// <summary>
        /// プレビュー座標 - X軸
        /// </summary>
        [TranslationProperty]
        public string PreviewPositionLabelX
        {
            get
            {
                return ResourcesManager.Instance.GetString(ResourcesEnum.PREVIEW_POSITION_LABEL_X);
            }
        }

        /// <summary>
        /// プレビュー座標 - Y軸
        /// </summary>
        [TranslationProperty]
        public string PreviewPositionLabelY
        {
            get
            {
                return ResourcesManager.Instance.GetString(ResourcesEnum.PREVIEW_POSITION_LABEL_Y);
            }
        }

        /// <summary>
        /// プレビュー拡大縮小
        /// </summary>
        [TranslationProperty]
        public string PreviewSizeLabel
        {
            get
            {
                return ResourcesManager.Instance.GetString(ResourcesEnum.PREVIEW_SIZE_LABEL);
            }
        }

        /// <summary>
        /// プレビュー角度
        /// </summary>
        [TranslationProperty]
        public string PreviewAngleLabel
        {
            get
            {
                return ResourcesManager.Instance.GetString(ResourcesEnum.PREVIEW_ANGLE_LABEL);
            }
        }

        #endregion

        #region パブリック処理

        /// <summary>
        /// 表示更新処理
        /// </summary>
        /// <param name="callerEnum">呼び出し元Enum</param>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            // Ignores callerEnum and re-reads the five current models from UserControlModels on
            // each call, so a model object replaced there is picked up here. The Synchronized
            // attribute locks on this instance, so DisplayUpdate and Defaults never run at once on
            // it. SetModels and the event handlers take no lock.
            SetModels(_UserControlModels.PreviewX, _UserControlModels.PreviewY, _UserControlModels.PreviewSize, _UserControlModels.PreviewAngle, _UserControlModels.PreviewCenter);
        }

        /// <summary>
        /// モデルをセットする。
        /// </summary>
        /// <param name="previewX">X軸値</param>
        /// <param name="previewY">Y軸値</param>
        /// <param name="previewSize">拡大縮小値</param>
        /// <param name="previewAngle">角度値</param>
        /// <param name="previewCenter">中点</param>
        public void SetModels(ShScrollBarModel previewX, ShScrollBarModel previewY, ShScrollBarModel previewSize, ShScrollBarModel previewAngle, ShButtonNoMarginModel previewCenter)
        {
            // Models are stored before the usability check, so OnClick and OnScroll write to these
            // objects even when the check below fails and no fields are refreshed.
            _PreviewXModel = previewX;
            _PreviewYModel = previewY;
            _PreviewSizeModel = previewSize;
            _PreviewAngleModel = previewAngle;
            _PreviewCenterModel = previewCenter;
            // Fields change only when IsAllUsable accepts all five models. Otherwise the previous
            // values and texts remain and no notification is raised.
            if (UserControlModelsManager.IsAllUsable(previewX, previewY, previewSize, previewAngle, previewCenter))
            {
                // Ranges, multiples and center text are copied on the first usable call only.
                // Later changes to a model's MaxValue, MinValue, Multiple or Button_Content are
                // not reflected in these fields.
                if (!_FirstFlag)
                {
                    _PreviewXMaxValue = previewX.MaxValue;
                    _PreviewXMinValue = previewX.MinValue;
                    _PreviewXMultiple = previewX.Multiple;

                    _PreviewYMaxValue = previewY.MaxValue;
                    _PreviewYMinValue = previewY.MinValue;
                    _PreviewYMultiple = previewY.Multiple;

                    _PreviewSizeMaxValue = previewSize.MaxValue;
                    _PreviewSizeMinValue = previewSize.MinValue;
                    _PreviewSizeMultiple = previewSize.Multiple;

                    _PreviewAngleMaxValue = previewAngle.MaxValue;
                    _PreviewAngleMinValue = previewAngle.MinValue;
                    _PreviewAngleMultiple = previewAngle.Multiple;

                    _PreviewCenterContent = previewCenter.Button_Content;

                    // This flag is never cleared in this class, so the capture above happens once
                    // per instance.
                    _FirstFlag = true;
                }
                // Each value field keeps the raw model Value, while the matching text field shows
                // it shifted by OffsetValue.
                _PreviewX = previewX.Value;
                // Adds OffsetValue to the raw value. For example, Value 30 with OffsetValue -50
                // gives the text "-20".
                _PreviewXText = (previewX.Value + previewX.OffsetValue).ToString();

                _PreviewY = previewY.Value;
                _PreviewYText = (previewY.Value + previewY.OffsetValue).ToString();

                _PreviewSize = previewSize.Value;
                _PreviewSizeText = (previewSize.Value + previewSize.OffsetValue).ToString();

                _PreviewAngle = previewAngle.Value;
                _PreviewAngleText = (previewAngle.Value + previewAngle.OffsetValue).ToString();

                // Raised only inside the usable branch, after all four values and texts have been
                // updated.
                SetPropertyChanged();
            }
        }

        /// <summary>
        /// 初期化処理です。
        /// </summary>
        /// <param name="callerEnum">呼び出し元Enum</param>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public override void Defaults(CallerEnum callerEnum)
        {
            // Ignores callerEnum; the result of Restore(0) decides whether to notify. The fields
            // are not re-read here, so the notification announces whatever SetModels last stored.
            if (WatermarkFavoriteManager.Instance.Restore(0))
            {
                SetPropertyChanged();
            }
        }

        /// <summary>
        /// プロパティ変更処理
        /// </summary>
        protected override void SetPropertyChanged()
        {
            // Base notifications come first. The list names only the four values and their texts,
            // not ranges, multiples or center content.
            base.SetPropertyChanged();
            SendPropertyChanged(ViewModelPropertyName.PREVIEW_X,
                                ViewModelPropertyName.PREVIEW_X_TEXT,
                                ViewModelPropertyName.PREVIEW_Y,
                                ViewModelPropertyName.PREVIEW_Y_TEXT,
                                ViewModelPropertyName.PREVIEW_SIZE,
                                ViewModelPropertyName.PREVIEW_SIZE_TEXT,
                                ViewModelPropertyName.PREVIEW_ANGLE,
                                ViewModelPropertyName.PREVIEW_ANGLE_TEXT);
        }
        #endregion

        #region パブリックイベント

        /// <summary>
        /// ボタン押下 - 既定の位置に戻す
        /// </summary>
        public void OnClick()
        {
            // Uses the min and max captured on the first usable SetModels call, and the int cast
            // drops any fractional part of the Division result. Size and angle are left as they
            // are.
            _PreviewX = (int)(_PreviewXMinValue + _PreviewXMaxValue).Division(2d);
            _PreviewY = (int)(_PreviewYMinValue + _PreviewYMaxValue).Division(2d);
            // Writing through _PreviewXModel needs SetModels to have run at least once, because
            // these model fields are null until then.
            _PreviewXModel.Value = _PreviewX;
            _PreviewYModel.Value = _PreviewY;
            // Stores the changed models back on the shared UserControlModels before notifying
            // bindings.
            _UserControlModels.PreviewX = _PreviewXModel;
            _UserControlModels.PreviewY = _PreviewYModel;

            SetPropertyChanged();

            // After the local notifications, raises the display-update event given to this area.
            CallDisplayUpdateEvent();
        }

        /// <summary>
        /// スクロールバー
        /// </summary>
        /// <param name="controllerName">コントローラー名</param>
        /// <param name="value">スクロールバーのValue</param>
        public void OnScroll(string controllerName, double value)
        {
            // Resolves the control name through GetEnum. An unknown name is logged there and comes
            // back as the enum with value 0.
            switch (WatermarkPreviewControllerEnumExt.GetEnum(controllerName))
            {
                //X軸値
                case WatermarkPreviewControllerEnum.PREVIEW_X:
                    // The int cast truncates toward zero, so 12.9 becomes 12. Only the model
                    // changes here; _PreviewX and its text are refreshed by the next SetModels
                    // call.
                    _PreviewXModel.Value = (int)value;
                    _UserControlModels.PreviewX = _PreviewXModel;

                    break;
                //Y軸値
                case WatermarkPreviewControllerEnum.PREVIEW_Y:
                    _PreviewYModel.Value = (int)value;
                    _UserControlModels.PreviewY = _PreviewYModel;
                    break;

                //拡大縮小値
                case WatermarkPreviewControllerEnum.PREVIEW_SIZE:
                    _PreviewSizeModel.Value = (int)value;
                    _UserControlModels.PreviewSize = _PreviewSizeModel;
                    break;

                //角度値
                case WatermarkPreviewControllerEnum.PREVIEW_ANGLE:
                    _PreviewAngleModel.Value = (int)value;
                    _UserControlModels.PreviewAngle = _PreviewAngleModel;
                    break;
            }
            // Runs for every name, including names whose enum value matches none of the four
            // cases.
            CallDisplayUpdateEvent();
        }
        #endregion
    }
}
