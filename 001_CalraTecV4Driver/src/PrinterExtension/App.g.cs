#pragma warning disable 1591

namespace CalraTec.V4Driver.PrinterExtension {
    
    
    /// <summary>
    /// App
    /// </summary>
    public partial class App : System.Windows.Application {
        
        private string _ApplicationPath = "";
        
        private string _ApplicationName = "";
        
        private string _ApplicationPrefix = "";
        
        private CalraTec.V4Driver.Common.Models.Configuration _Configuration;
        
        private CalraTec.V4Driver.Common.Constants.ModeEnum _Mode;
        
        private CalraTec.V4Driver.Common.PrinterExtensionLibrary.PrinterExtensionManager _PrinterExtensionManager;
        
        private static readonly string PRINTER_NAME_DEBUG = "V4 Printer Driver Debug";
        
        private static readonly string CONFIGURATION_FILE_NAME = "CFG";
        
        private static readonly string CRYP_DLL = "CRYP";
        
        private static readonly string IXDARO_DLL = "IXDARO";
        
        /// <summary>
        /// Application Entry Point.
        /// </summary>
        [System.STAThreadAttribute()]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public static void Main() {
            PrinterExtension.App app = new PrinterExtension.App();
            app.Run();
        }
    }
}
