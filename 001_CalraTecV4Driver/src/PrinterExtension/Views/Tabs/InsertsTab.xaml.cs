/*
 * Loads the inserts page from XAML and, whenever the page loads, sets the shared display update
 * status to WAITING.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using System.Drawing.Printing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace CalraTec.V4Driver.PrinterExtension.Views.Tabs
{
    /// <summary>
    /// Logica di interazione per InsertsTab.xaml
    /// </summary>
    public partial class InsertsTab : Page
    {
        public InsertsTab()
        {
            InitializeComponent();
        }

        /// <summary>
        /// UpdateStatus receives the GetBool form of WAITING rather than the enum itself; the
        /// assignment repeats on each Loaded event the page raises.
        /// </summary>
        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // 全体更新
            DisplayUpdateManager.UpdateStatus = DisplayUpdateStatusEnum.WAITING.GetBool();
        }
    }
}
