/*
 * Text box user control that carries two dependency properties, InputMode and ViewName, alongside
 * the layout loaded by InitializeComponent. Each CLR property is a thin wrapper over GetValue and
 * SetValue on its registered field, so the value lives in the WPF property system and can come
 * from XAML, styles or bindings.
 */
using CalraTec.V4Driver.Common.Constants;
using System.Windows;
using System.Windows.Controls;

namespace CalraTec.V4Driver.PrinterExtension.Views.Controls
{
    /// <summary>
    /// ShTextBox.xaml の相互作用ロジック
    /// </summary>
    public partial class ShTextBox : UserControl
    {
        /// <summary>
        /// 入力モード
        /// </summary>
        public InputMode InputMode
        {
            get
            {
                // GetValue returns object, so the cast is needed; when nothing has set the value,
                // the metadata default INIT comes back.
                return (InputMode)this.GetValue(_InputMode);
            }
            set
            {
                this.SetValue(_InputMode, value);
            }
        }

        /// <summary>
        /// 入力モード用依存プロパティ
        /// </summary>
        public static readonly DependencyProperty _InputMode =
                DependencyProperty.RegisterAttached(
                        nameof(InputMode),
                        typeof(InputMode),
                        typeof(ShTextBox),
                        new PropertyMetadata(InputMode.INIT));

        /// <summary>
        /// 画面識別名
        /// </summary>
        public CallerEnum ViewName
        {
            get
            {
                // Reads CallerEnum.NONE when no value has been set.
                return (CallerEnum)this.GetValue(_ViewName);
            }
            set
            {
                // Because the value is stored through SetValue rather than in a backing field, a
                // binding or style that targets the property reaches the same storage as this
                // setter.
                this.SetValue(_ViewName, value);
            }
        }

        /// <summary>
        /// 画面識別名用依存プロパティ
        /// </summary>
        public static readonly DependencyProperty _ViewName =
                DependencyProperty.RegisterAttached(
                        nameof(ViewName),
                        typeof(CallerEnum),
                        typeof(ShTextBox),
                        new PropertyMetadata(CallerEnum.NONE));

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ShTextBox()
        {
            this.InitializeComponent();
        }
    }
}
