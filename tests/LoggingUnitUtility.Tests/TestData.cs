using System;
using System.IO;
using System.Windows.Forms;
using LoggingUnitUtility.Data;
using LoggingUnitUtility.Util;
using System.Globalization;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LoggingUnitUtility.Tests
{
    /// <summary>
    /// Under dotnet test Application.StartupPath is the SDK's test host folder, so the language
    /// folders are taken from the test output: Path.Combine keeps an absolute Config.Language.
    /// </summary>
    internal static class TestData
    {
        public static void UseLanguage(string language)
        {
            CultureUtil.SetUICulture(new CultureInfo(language));
            Config.Language = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, language);
        }

        public static LoggingItemManager LoadManager(string language)
        {
            UseLanguage(language);
            LoggingItemManager manager = new LoggingItemManager();
            manager.ReadLoggingItemFile();
            manager.ReadModelFile();
            manager.ReadModelItemFile();
            return manager;
        }

        public static string NewTempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "luu-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }
    }
}
