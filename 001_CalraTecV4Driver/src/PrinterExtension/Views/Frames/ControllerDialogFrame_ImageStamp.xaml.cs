/*
 * A WPF Grid whose content is defined in its paired XAML markup.
 */
namespace CalraTec.V4Driver.PrinterExtension.Views.Frames {

    /// <summary>
    /// ControllerDialogFrame_ImageStamp
    /// </summary>
    public partial class ControllerDialogFrame_ImageStamp : global::System.Windows.Controls.Grid {

        public ControllerDialogFrame_ImageStamp() {
            // Loads the XAML layout; named child elements stay null until this call runs.
            InitializeComponent();
        }
    }
}
