using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Managers.Base;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CalraTec.V4Driver.Tests
{
    /// <summary>
    /// A fresh copy of the program's output folder files (settings, DEBUG data and the resource
    /// library) in a temporary folder, made the working folder as the program's start expects.
    /// </summary>
    internal static class TestFolder
    {
        public static string Create()
        {
            string folder = Path.Combine(Path.GetTempPath(), "pe-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(folder, "Debug"));
            foreach (string file in Directory.GetFiles(AppContext.BaseDirectory, "Prin*"))
            {
                File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
            }
            foreach (string file in Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Debug")))
            {
                File.Copy(file, Path.Combine(folder, "Debug", Path.GetFileName(file)));
            }
            Directory.SetCurrentDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Drops a manager singleton, as a new process would start without it.
        /// </summary>
        public static void Restart<T>() where T : SingletonManagerBase<T>, new()
        {
            typeof(SingletonManagerBase<T>)
                .GetField("_Instance", BindingFlags.NonPublic | BindingFlags.Static)
                .SetValue(null, null);
        }

        /// <summary>
        /// The ApplicationManager a process started under the given culture would have: the
        /// manager takes the culture when it is first created.
        /// </summary>
        public static ApplicationManager StartApplicationManager(string culture)
        {
            Restart<ApplicationManager>();
            CultureInfo current = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo(culture);
            try
            {
                return ApplicationManager.Instance;
            }
            finally
            {
                CultureInfo.CurrentCulture = current;
            }
        }
    }
}
