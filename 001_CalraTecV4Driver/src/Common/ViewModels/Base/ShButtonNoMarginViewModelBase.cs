/*
 * Drives a button view model whose size and margin come from a layout entry looked up by runtime
 * class name in Init, not from shared button settings. SetModel stores a model, and it copies the
 * caption and raises change notifications only when the generic SetModel accepts that model. A
 * click changes nothing locally and forwards to the parent event.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.Controls;

namespace CalraTec.V4Driver.Common.ViewModels.Base
{
    /// <summary>
    /// ViewModel
    /// マージン設定を持つボタンのViewModelのベース
    /// </summary>
    internal class ShButtonNoMarginViewModelBase<T> : ShButtonViewModelBase<T> where T : ViewModelBase<T>, new()
    {
        #region Private Property(Backing Fields etc.)

        private ShButtonNoMargin _ShButtonNoMargin;
        protected ShButtonNoMarginModel _ShButtonNoMarginModel;

        #endregion Private Property(Backing Fields etc.)

        #region Public Property

        #endregion Public Property

        #region Override

        public override void Init(DelegateEvent parentEvent, DelegateEvent displayUpdateEvent = null, DelegateEvent rootEvent = null)
        {
            base.Init(parentEvent, displayUpdateEvent, rootEvent);
            // Runs after base.Init, so this margin replaces any value assigned during base
            // initialisation.
            _ShButtonNoMargin = _ConfigurationLayout.GetShButtonNoMargin(GetType().Name);
            _Margin = _ShButtonNoMargin.Margin.Int();
        }

        /// <summary>
        /// shButtonNoMarginModel.
        /// </summary>
        public ShButtonNoMarginModel ShButtonNoMarginModel
        {
            get
            {
                return _ShButtonNoMarginModel;
            }
        }

        /// <summary>
        /// Widthの設定.
        /// </summary>
        public override int Width
        {
            get
            {
                // `_ShButtonNoMargin` is null until Init runs, so Width and Height must not be
                // read before then.
                return _ShButtonNoMargin.Width.Int();
            }
        }

        /// <summary>
        /// Heightの設定.
        /// </summary>
        public override int Height
        {
            get
            {
                return _ShButtonNoMargin.Height.Int();
            }
        }

        #endregion Override

        #region Public Method

        /// <summary>
        /// model設定.
        /// </summary>
        /// <param name="model">設定するmodel</param>
        public void SetModel(ShButtonNoMarginModel model)
        {
            LogManager.Log_START(LogMessage.MSG174, VIEW_MODEL_NAME);

            bool result = false;
            // Stored even when the generic SetModel rejects the model. ShButtonNoMarginModel then
            // returns the new model while the caption keeps its old value.
            _ShButtonNoMarginModel = model;

            if (!SetModel<ShButtonNoMarginModel>(model))
            {
                LogManager.Log(LogMessage.MSG175, 1);
            }
            else
            {
                _Button_Content = model.Button_Content;
                SetPropertyChanged();
                result = true;
            }

            // The result is logged as "True" or "False" via bool.ToString.
            LogManager.Log_END(LogMessage.MSG174, result.ToString());
        }

        #endregion Public Method

        #region Override

        /// <summary>
        /// ボタンを押下した時の動作.
        /// </summary>
        public override void OnClick()
        {
            LogManager.Log(LogMessage.MSG167, VIEW_MODEL_NAME);
            // No local state changes; the parent component handles the click.
            CallParentEvent();
        }

        #endregion Override
    }
}
