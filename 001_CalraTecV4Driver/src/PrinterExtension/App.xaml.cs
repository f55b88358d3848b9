/*
 * Starts the printer extension by deriving a four-character prefix from the executable's file
 * name, using it to load two helper DLLs and several configuration files, then branching on the
 * configured mode. In debug mode it opens the main window at once under a fixed title. Otherwise
 * it reads a driver id from the startup arguments, subscribes to driver events, and opens the
 * window only when a print-preferences event arrives, titled with the queue name. Both paths
 * install a manager in SwitchManager.ReleaseDebugManager before calling StartMainWindow, and any
 * failed step shuts the application down with exit code -1.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Navigation;
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Extention;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Managers.Base;
using CalraTec.V4Driver.Common.Managers.ConfigurationManagers;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.PrinterExtensionLibrary;
using CalraTec.V4Driver.Common.ReleaseDebug;
using CalraTec.V4Driver.Common.ViewModels;
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.PrinterExtension.Managers;
using CalraTec.V4Driver.PrinterExtension.ReleaseDebug;

namespace CalraTec.V4Driver.PrinterExtension
{
    public partial class App
    {
        /// <summary>
        /// Fills the path, file name and prefix fields that ReadConfiguration uses. The prefix is
        /// the first four characters of the assembly file name, so "ABCDTool.exe" gives "ABCD". A
        /// name shorter than four characters makes Substring throw; the exception is caught, the
        /// method returns false, and OnStartup shuts down.
        /// </summary>
        private bool TryGetApplicationName()
        {
            bool result = false;
            try
            {
                _ApplicationPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                _ApplicationName = Path.GetFileName(Assembly.GetExecutingAssembly().Location);
                _ApplicationPrefix = _ApplicationName.Substring(0, 4);
                result = true;
            }
            catch (Exception)
            {
            }
            return result;
        }

        /// <summary>
        /// Loads resources and parses the configuration files in a fixed order, returning false at
        /// the first failure. The layout, localize, property bag and version file names are taken
        /// from the Configuration singleton after the first file is parsed, so the configuration
        /// file must be parsed first. The log flags are applied before the header is written, so
        /// the header follows them.
        /// </summary>
        private async Task<bool> ReadConfiguration()
        {
            LogManager.Log_TARGET("CRYP.dll", LogEnum.TARGET, 0);
            CryptionDllManager cryptionDllManager = CryptionDllManager.Instance;
            StringBuilder cryptionDllName = new StringBuilder();
            cryptionDllName.Append(_ApplicationPrefix);
            cryptionDllName.Append(CRYP_DLL);
            // With prefix "ABCD" this loads "ABCDCRYP", and SetMethods decides whether the step
            // succeeds. The IXDARO name below is built the same way.
            cryptionDllManager.Load(cryptionDllName.ToString());
            if (!cryptionDllManager.SetMethods())
            {
                LogManager.Log(LogMessage.MSG119, 0);
                return false;
            }

            LogManager.Log_TARGET("IXDARO.dll", LogEnum.TARGET, 0);
            ResourcesManager resourcesManager = SingletonManagerBase<ResourcesManager>.Instance;
            StringBuilder resourcesDllName = new StringBuilder();
            resourcesDllName.Append(_ApplicationPrefix);
            resourcesDllName.Append(IXDARO_DLL);
            if (!resourcesManager.Init(resourcesDllName.ToString()))
            {
                LogManager.Log(LogMessage.MSG119, 0);
                return false;
            }

            ConfigurationManager configurationManager = SingletonManagerBase<ConfigurationManager>.Instance;
            configurationManager.Init(_ApplicationPrefix, CONFIGURATION_FILE_NAME, _ApplicationPath);
            // The using block disposes the stream whether or not Parse succeeds, and a false Parse
            // ends the read.
            using (Stream configurationStream = await configurationManager.GetReadSream())
            {
                if (!configurationManager.Parse(configurationStream))
                {
                    return false;
                }
            }

            _Configuration = SingletonModelBase<Configuration>.Instance;
            ConfigurationLog configurationLog = _Configuration.Log;
            // From here on, LogManager's static switches follow the parsed configuration.
            LogManager.DEBUG_WRITE = ConfigurationLogExt.Bool(configurationLog.Debug);
            LogManager.FILE_WRITE = ConfigurationLogExt.Bool(configurationLog.File);
            LogManager.ERROR = ConfigurationLogExt.Bool(configurationLog.Error);
            LogManager.WARN = ConfigurationLogExt.Bool(configurationLog.Warn);
            LogManager.TRACE = ConfigurationLogExt.Bool(configurationLog.Trace);
            LogManager.INFO = ConfigurationLogExt.Bool(configurationLog.Info);
            LogManager.COVER = ConfigurationLogExt.Bool(configurationLog.Cover);
            if (LogManager.FILE_WRITE)
            {
                LogFileManager.Instance.SyncCreateWriteStream<ConfigurationLog>(configurationLog);
            }

            // Writes a header block to the INFO log that includes the configured mode string.
            StringBuilder header = new StringBuilder();
            header.Append("ヘッダーログ\n");
            header.Append("\n");
            header.Append("///////////////////////////////////////\n");
            header.Append("//\n");
            header.Append("//  アプリケーション起動\n");
            header.Append("//    起動モード  " + _Configuration.Mode + "\n");
            header.Append("///////////////////////////////////////");
            LogManager.Log(header.ToString(), LogEnum.INFO, 0);

            ConfigurationLayoutManager configurationLayoutManager = SingletonManagerBase<ConfigurationLayoutManager>.Instance;
            configurationLayoutManager.Init(_ApplicationPrefix, _Configuration.LayoutConfig.FileName, _ApplicationPath);
            using (Stream layoutStream = await configurationLayoutManager.GetReadSream())
            {
                if (!configurationLayoutManager.Parse(layoutStream))
                {
                    return false;
                }
            }
            // Runs once the layout file has parsed, adjusting the ComboBox settings held in the
            // ConfigurationLayout singleton.
            AddLayoutSettings();

            ConfigurationLocalizeManager configurationLocalizeManager = SingletonManagerBase<ConfigurationLocalizeManager>.Instance;
            configurationLocalizeManager.Init(_ApplicationPrefix, _Configuration.LocalizeConfig.FileName, _ApplicationPath);
            using (Stream localizeStream = configurationLocalizeManager.GetReadSream())
            {
                if (!configurationLocalizeManager.Parse(localizeStream))
                {
                    return false;
                }
            }

            LocalizeQueuePropertyBagManager localizeQueuePropertyBagManager = SingletonManagerBase<LocalizeQueuePropertyBagManager>.Instance;
            localizeQueuePropertyBagManager.Init(_ApplicationPrefix, _Configuration.LocalizeQueuePropertyBagConfig.FileName, _ApplicationPath);
            using (Stream propertyBagStream = await localizeQueuePropertyBagManager.GetReadSream())
            {
                if (!localizeQueuePropertyBagManager.Parse(propertyBagStream))
                {
                    return false;
                }
            }

            VersionInfomationManager versionInfomationManager = SingletonManagerBase<VersionInfomationManager>.Instance;
            versionInfomationManager.Init(_ApplicationPrefix, _Configuration.VesionInfomationConfig.FileName, _ApplicationPath);
            using (Stream versionStream = versionInfomationManager.GetReadSream())
            {
                if (!versionInfomationManager.Parse(versionStream))
                {
                    return false;
                }
            }

            ApplicationManager applicationManager = SingletonManagerBase<ApplicationManager>.Instance;
            applicationManager.Set();
            applicationManager.SetSuffixLocalize();
            applicationManager.SetDriverType(_ApplicationPrefix);
            applicationManager.SetFontSize();
            return true;
        }

        /// <summary>
        /// Installs a DebugManager as the shared manager, which StartMainWindow then drives, and
        /// uses the fixed debug window title.
        /// </summary>
        private async Task DebugMethod()
        {
            SwitchManager.ReleaseDebugManager = new DebugManager();
            if (!await StartMainWindow(PRINTER_NAME_DEBUG))
            {
                Shutdown(-1);
            }
        }

        /// <summary>
        /// Returns at once if a manager already exists, so a repeated call never subscribes twice.
        /// The handler is attached before EnableEvents so it is in place when events start. A
        /// driver id that Guid.Parse rejects throws; the exception is logged and the application
        /// shuts down.
        /// </summary>
        private void ReleaseMethod(StartupEventArgs eventArgs)
        {
            if (_PrinterExtensionManager != null)
            {
                return;
            }
            string driverId = ReleaseManager.GetDriverId(eventArgs);
            if (string.IsNullOrWhiteSpace(driverId))
            {
                LogManager.Log(LogMessage.MSG002, 0);
                Shutdown(-1);
                return;
            }

            LogManager.Log_START(LogMessage.MSG004, "", 0);
            _PrinterExtensionManager = new PrinterExtensionManager();
            _PrinterExtensionManager.OnDriverEvent += new EventHandler<PrinterExtensionEventArgs>(OnDriverEvent);
            try
            {
                _PrinterExtensionManager.EnableEvents(Guid.Parse(driverId));
            }
            catch (Exception ex)
            {
                LogManager.Log(ex, LogEnum.ERROR, 0);
                Shutdown(-1);
            }
            LogManager.Log_END(LogMessage.MSG004, "", 0);
        }

        /// <summary>
        /// Sets the title on both the current manager and the main view model. It then requires
        /// driver information and model conversion to succeed; because of &amp;&amp;, ConvertModels
        /// is skipped when GetDriverInformation returns false. Returns true only when
        /// OpenMainWindow succeeds, and the callers shut down otherwise.
        /// </summary>
        private async Task<bool> StartMainWindow(string windowTitle)
        {
            LogManager.Log_START(LogMessage.MSG005, "", 0);
            bool returnFlag = false;
            SwitchManager.ReleaseDebugManager.WindowTitle = windowTitle;
            ViewModelBase<MainWindowViewModel>.Instance.WindowTitle = windowTitle;
            SingletonManagerBase<ApplicationManager>.Instance.SetLoginName();
            bool gotInformation = await SwitchManager.ReleaseDebugManager.GetDriverInformation();
            if (gotInformation && SwitchManager.ReleaseDebugManager.ConvertModels())
            {
                // Marks the display as updating just before the window opens; OnActivated sets it
                // back to waiting.
                DisplayUpdateManager.UpdateStatus = DisplayUpdateStatusEnumExt.GetBool(DisplayUpdateStatusEnum.UPDATING);
                if (SwitchManager.ReleaseDebugManager.OpenMainWindow())
                {
                    returnFlag = true;
                }
            }
            LogManager.Log_END(LogMessage.MSG005, returnFlag.ToString(), 0);
            return returnFlag;
        }

        /// <summary>
        /// Finds the tallest drop-down height that stays within IntegerExt.Division(screenHeight,
        /// 2d), trying (ItemHeight + 2) * index + 2 for index 0 up to MaxDorpdownItems. Example:
        /// ItemHeight 60, MaxDorpdownItems 10 and a limit of 540 give 2, 64, and so on up to 498 at
        /// index 8. Index 9 gives 560, which exceeds the limit, so the loop stops and 498 is kept.
        /// If the loop never runs, MaxDropDownHeight keeps its parsed value.
        /// </summary>
        private void AddLayoutSettings()
        {
            int screenHeight = (int)SystemParameters.PrimaryScreenHeight;
            ShComboBox shComboBox = SingletonModelBase<ConfigurationLayout>.Instance.ShComboBox;
            int itemCount = StringExt.ToInteger(shComboBox.MaxDorpdownItems) + 1;
            int itemHeight = StringExt.ToInteger(shComboBox.ItemHeight);
            int dropDownHeight = 0;
            for (int index = 0; index < itemCount; index++)
            {
                dropDownHeight = (itemHeight + 2) * index + 2;
                if (dropDownHeight > IntegerExt.Division(screenHeight, 2d))
                {
                    break;
                }
                shComboBox.MaxDropDownHeight = dropDownHeight;
            }
            SingletonModelBase<ConfigurationLayout>.Instance.ShComboBox = shComboBox;
        }

        /// <summary>
        /// As an async void override, this returns control to WPF at the first await, and the mode
        /// is read only after ReadConfiguration completes. Any mode other than DEBUG takes the
        /// release path.
        /// </summary>
        protected override async void OnStartup(StartupEventArgs e)
        {
            if (!TryGetApplicationName())
            {
                Shutdown(-1);
                return;
            }
            bool configurationRead = await ReadConfiguration();
            if (!configurationRead)
            {
                Shutdown(-1);
                return;
            }
            _Mode = ModeEnumExt.GetEnum(_Configuration.Mode);
            if (object.Equals(_Mode, ModeEnum.DEBUG))
            {
                await DebugMethod();
            }
            else
            {
                ReleaseMethod(e);
            }
        }

        /// <summary>
        /// Handles each driver event from PrinterExtensionManager, replacing the shared manager
        /// with a new ReleaseManager that wraps the event. Only the PrintPreferences reason opens
        /// the window, titled with the queue name. A null event or any other reason shuts the
        /// application down.
        /// </summary>
        private async void OnDriverEvent(object sender, IPrinterExtensionEventArgs eventArgs)
        {
            LogManager.Log_START(LogMessage.MSG008, "", 0);
            if (eventArgs == null)
            {
                LogManager.Log(LogMessage.MSG009, 0);
                LogManager.Log("IPrinterExtensionEventArgs", "Null", LogEnum.ERROR, 1);
                Shutdown(-1);
            }
            else
            {
                SwitchManager.ReleaseDebugManager = new ReleaseManager(eventArgs);
                if (!object.Equals(eventArgs.ReasonId, PrinterExtensionReason.PrintPreferences))
                {
                    Shutdown(-1);
                }
                else
                {
                    string queueName = eventArgs.Queue.Name;
                    bool started = await StartMainWindow(queueName);
                    if (!started)
                    {
                        Shutdown(-1);
                    }
                }
            }
            LogManager.Log_END(LogMessage.MSG008, "", 0);
        }

        /// <summary>
        /// Undoes ReleaseMethod's subscription. In debug mode, or when startup failed before
        /// ReleaseMethod created the manager, the field is null and nothing is done. Clearing the
        /// field keeps a later call from disabling events again.
        /// </summary>
        protected override void OnExit(ExitEventArgs e)
        {
            if (_PrinterExtensionManager == null)
            {
                return;
            }
            _PrinterExtensionManager.OnDriverEvent -= new EventHandler<PrinterExtensionEventArgs>(OnDriverEvent);
            _PrinterExtensionManager.DisableEvents();
            _PrinterExtensionManager = null;
        }

        protected override void OnLoadCompleted(NavigationEventArgs e)
        {
            base.OnLoadCompleted(e);
        }

        protected override void OnNavigated(NavigationEventArgs e)
        {
            base.OnNavigated(e);
        }

        protected override void OnDeactivated(EventArgs e)
        {
            base.OnDeactivated(e);
        }

        /// <summary>
        /// Runs each time the application gains focus, resetting the display status to waiting and
        /// disallowing the custom paper dialog.
        /// </summary>
        protected override void OnActivated(EventArgs e)
        {
            DisplayUpdateManager.UpdateStatus = DisplayUpdateStatusEnumExt.GetBool(DisplayUpdateStatusEnum.WAITING);
            DialogManager.OpenCustomPaperDialogAllow = AllowEnum.DISALLOW;
        }
    }
}
