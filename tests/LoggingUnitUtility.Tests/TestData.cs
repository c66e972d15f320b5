using System;
using System.Collections.Generic;
using System.Linq;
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

        /// <summary>
        /// Writes a data file as the unit logs it: a title line, the types, the column names, then
        /// one row per time with the kind column before the values.
        /// </summary>
        public static void WriteLogFile(string path, string[] names, params string[] rows)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            string[] lines = new[] { "LOG", "Date,Kind," + string.Join(",", names.Select(n => "T")), "Date,Kind," + string.Join(",", names) }
                .Concat(rows.Select(r => r.Substring(0, 19) + ",0" + r.Substring(19))).ToArray();
            File.WriteAllLines(path, lines);
        }

        /// <summary>
        /// Reads a workbook that Excel's stand-in saved: sheet name to rows of cells.
        /// </summary>
        public static Dictionary<string, List<string[]>> ReadWorkbook(string path)
        {
            Dictionary<string, List<string[]>> sheets = new Dictionary<string, List<string[]>>();
            List<string[]> rows = null;
            foreach (string line in File.ReadAllLines(path))
            {
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    rows = new List<string[]>();
                    sheets.Add(line.Substring(1, line.Length - 2), rows);
                }
                else
                {
                    rows.Add(line.Split('\t'));
                }
            }
            return sheets;
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }
    }
}
