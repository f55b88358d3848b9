#pragma warning disable 1591

namespace CalraTec.V4Driver.PrinterExtension.Views {
    
    
    /// <summary>
    /// MainWindow
    /// </summary>
    public partial class MainWindow : System.Windows.Window, System.Windows.Markup.IComponentConnector {
        
        internal CalraTec.V4Driver.PrinterExtension.Views.Frames.NavigationFrame NavigationFrame;
        
        internal CalraTec.V4Driver.PrinterExtension.Views.Frames.CommonFrame CommonFrame;
        
        internal CalraTec.V4Driver.PrinterExtension.Views.Frames.ControllerFrame ControllerFrame;
        
        internal CalraTec.V4Driver.PrinterExtension.Views.Frames.MimicFrame MimicFrame;
        
        internal CalraTec.V4Driver.PrinterExtension.Views.Frames.PrivateFrame PrivateFrame;
        
        internal System.Windows.Shapes.Rectangle HiddenRectangle;
        
        private bool _contentLoaded;
        
        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/PrinterExtension;component/views/mainwindow.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\..\Views\MainWindow.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            
            #line default
            #line hidden
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        internal System.Delegate _CreateDelegate(System.Type delegateType, string handler) {
            return System.Delegate.CreateDelegate(delegateType, this, handler);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            this.Closing += new System.ComponentModel.CancelEventHandler(this.WindowClosing);
            return;
            case 2:
            this.NavigationFrame = ((CalraTec.V4Driver.PrinterExtension.Views.Frames.NavigationFrame)(target));
            return;
            case 3:
            this.CommonFrame = ((CalraTec.V4Driver.PrinterExtension.Views.Frames.CommonFrame)(target));
            return;
            case 4:
            this.ControllerFrame = ((CalraTec.V4Driver.PrinterExtension.Views.Frames.ControllerFrame)(target));
            return;
            case 5:
            this.MimicFrame = ((CalraTec.V4Driver.PrinterExtension.Views.Frames.MimicFrame)(target));
            return;
            case 6:
            this.PrivateFrame = ((CalraTec.V4Driver.PrinterExtension.Views.Frames.PrivateFrame)(target));
            return;
            case 7:
            this.HiddenRectangle = ((System.Windows.Shapes.Rectangle)(target));
            return;
            }
            this._contentLoaded = true;
        }
    }
}
