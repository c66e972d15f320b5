/*
 * Runs the report form end to end. Each test writes daily log files into per-folder 1DAY
 * subfolders, opens the form on that data folder, calls CreateReport, then reads the saved
 * workbook back as a map from sheet name to rows. A MessageBoxes instance, created after the form,
 * closes every message box the run shows and keeps its text, so errors and cancel notices are
 * checked as strings. Tests change shared static state such as Config.Language and the MaxSheets
 * setting.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using LoggingUnitUtility.Data;
using LoggingUnitUtility.UI;
using Xunit;
using ReportResource = LoggingUnitUtility.Resource.ReportForm;

namespace LoggingUnitUtility.Tests
{
    public class ReportTests
    {
        /// <summary>
        /// Each name is an item code, a short label and a bracketed unit. The report's headers show
        /// the code, the item's name in the loaded language rather than the label, and the unit.
        /// </summary>
        private static readonly string[] Names = { "0101 V1[V]", "0301 P[kW]" };

        /// <summary>
        /// Every folder gets the same May 2024 daily file with values for the 1st and 2nd only, so
        /// the rest of the month has no data.
        /// </summary>
        private static string WriteMonthlyFolders(params string[] folderNames)
        {
            string dataDir = TestData.NewTempDir();
            foreach (string name in folderNames)
            {
                TestData.WriteLogFile(Path.Combine(dataDir, name, "1DAY", "D2405.csv"), Names,
                    "2024/05/01 00:00:00,100.5,3.2", "2024/05/02 00:00:00,101.0,3.4");
            }
            return dataDir;
        }

        private static ReportForm OpenForm(LoggingItemManager manager, string dataDir)
        {
            ReportForm frm = new ReportForm();
            frm.ItemManager = manager;
            frm.Show();
            TestData.Find<TextBox>(frm, "txtDataDir").Text = dataDir;
            return frm;
        }

        [Fact]
        public void Monthly_WithoutStyle_SavesSheetPerFolderWithItemNamesAndDayRows()
        {
            LoggingItemManager manager = TestData.LoadManager("ja");
            string report = Path.Combine(TestData.NewTempDir(), "report.xls");
            using (ReportForm frm = OpenForm(manager, WriteMonthlyFolders("LOG001", "LOG002")))
            using (MessageBoxes boxes = new MessageBoxes())
            {
                // The start date is expected to come from the data: the first logged day,
                // 2024/05/01.
                Assert.Equal(new DateTime(2024, 5, 1), TestData.Find<DateTimePicker>(frm, "dtpStartTime").Value);
                frm.CreateReport(report);
                Assert.Empty(boxes.Texts);
            }

            var sheets = TestData.ReadWorkbook(report);
            Assert.Equal(new[] { "LOG001", "LOG002" }, sheets.Keys);
            var rows = sheets["LOG002"];
            // Three header rows plus one row per day of May, whether or not that day has data: 3 +
            // 31 = 34.
            Assert.Equal(3 + 31, rows.Count);
            // The first column is blank in the headers because it holds the times below them.
            Assert.Equal(new[] { "", "0101", "0301" }, rows[0]);
            Assert.Equal(new[] { "", "電圧1", "電力" }, rows[1]);
            Assert.Equal(new[] { "", "[V]", "[kW]" }, rows[2]);
            // Row 3 holds May 1, so row 4 is May 2 with its logged values.
            Assert.Equal(new[] { "2024/05/02 00:00:00", "101.0", "3.4" }, rows[4]);
            // May 31 has no logged row, so its value cells stay empty.
            Assert.Equal(new[] { "2024/05/31 00:00:00", "", "" }, rows[33]);
        }

        [Fact]
        public void Monthly_WithStyle_FillsCopyOfMasterAndLeavesMasterOrReportsUnreadableOne()
        {
            LoggingItemManager manager = TestData.LoadManager("en");
            // The manager is loaded in English before Config.Language moves to a temp folder, so
            // items keep English names while the master folder is created fresh.
            Config.Language = TestData.NewTempDir();
            string masterDir = Config.GetMasterDirPathByReportType(ReportTypeEnum.Monthly);
            Directory.CreateDirectory(masterDir);
            string master = Path.Combine(masterDir, "style.xls");
            // The master uses the same line format that ReadWorkbook parses: one sheet named
            // Summary holding a Total row.
            File.WriteAllText(master, "[Summary]\nTotal\n");
            string report = Path.Combine(TestData.NewTempDir(), "report.xls");
            using (ReportForm frm = OpenForm(manager, WriteMonthlyFolders("LOG003")))
            using (MessageBoxes boxes = new MessageBoxes())
            {
                ComboBox cmbStyle = TestData.Find<ComboBox>(frm, "cmbStyle");
                // The no-style entry comes first, then each file found in the master folder.
                Assert.Equal(new object[] { ReportResource.NoStyle, "style.xls" }, cmbStyle.Items.Cast<object>());
                cmbStyle.SelectedIndex = 1;
                frm.CreateReport(report);
                Assert.Empty(boxes.Texts);
                // The report fills a copy, so the master keeps its exact text.
                Assert.Equal("[Summary]\nTotal\n", File.ReadAllText(master));

                // Without a sheet header line the master can't be read, so the run ends in one
                // error box. Formatting the message with an empty argument gives the fixed part it
                // must start with.
                File.WriteAllText(master, "Total\n");
                frm.CreateReport(Path.Combine(TestData.NewTempDir(), "report.xls"));
                Assert.StartsWith(string.Format(ReportResource.Msg_Err_CreateReport, ""), Assert.Single(boxes.Texts));
            }

            var sheets = TestData.ReadWorkbook(report);
            // Master sheets come first, then one sheet per data folder.
            Assert.Equal(new[] { "Summary", "LOG003" }, sheets.Keys);
            Assert.Equal(new[] { "Total" }, sheets["Summary"][0]);
            Assert.Equal(new[] { "", "Voltage 1", "Power" }, sheets["LOG003"][1]);
        }

        [Fact]
        public void Cancel_StopsBetweenFoldersWithCountAndSavesNothing()
        {
            LoggingItemManager manager = TestData.LoadManager("ja");
            string report = Path.Combine(TestData.NewTempDir(), "report.xls");
            using (ReportForm frm = OpenForm(manager, WriteMonthlyFolders("LOG001", "LOG002", "LOG003")))
            using (MessageBoxes boxes = new MessageBoxes())
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
            {
                Button btnCancel = TestData.Find<Button>(frm, "btnCancel");
                // A WinForms timer ticks only while messages are pumped, so the cancel click lands
                // once CreateReport pumps them. The sleep lets the 1 ms interval pass first.
                timer.Interval = 1;
                timer.Tick += (sender, e) => { timer.Stop(); btnCancel.PerformClick(); };
                timer.Start();
                Thread.Sleep(20);
                frm.CreateReport(report);

                // One notice carrying the count 1, and the create button is usable again
                // afterwards.
                Assert.Equal(new[] { string.Format(ReportResource.Msg_Canceled, 1) }, boxes.Texts);
                Assert.True(TestData.Find<Button>(frm, "btnCreate").Enabled);
            }
            Assert.False(File.Exists(report));
        }

        [Fact]
        public void Report_SkipsOtherFolderNamesAndStopsOnNoDataOrTooManySheets()
        {
            LoggingItemManager manager = TestData.LoadManager("ja");
            string report = Path.Combine(TestData.NewTempDir(), "report.xls");
            using (ReportForm frm = OpenForm(manager, WriteMonthlyFolders("DATA", "LOG001", "LOG002")))
            using (MessageBoxes boxes = new MessageBoxes())
            {
                CheckedListBox lstDir = TestData.Find<CheckedListBox>(frm, "lstDir");
                // The list holds DATA, LOG001 and LOG002 in that order, so unchecking index 2
                // leaves DATA and LOG001.
                lstDir.SetItemChecked(2, false);
                frm.CreateReport(report);
                // DATA is reported as an invalid folder name and skipped, while LOG001 is still
                // saved.
                Assert.Equal(new[] { string.Format(ReportResource.Msg_InvalidDirName, "DATA") }, boxes.Texts);
                Assert.Equal(new[] { "LOG001" }, TestData.ReadWorkbook(report).Keys);
                File.Delete(report);
                boxes.Texts.Clear();

                lstDir.SetItemChecked(0, false);
                lstDir.SetItemChecked(2, true);
                // Two checked folders against a limit of one gives the over-limit notice with 2.
                // The finally puts back 31 so later tests aren't limited.
                Properties.Settings.Default["MaxSheets"] = 1;
                try
                {
                    frm.CreateReport(report);
                }
                finally
                {
                    Properties.Settings.Default["MaxSheets"] = 31;
                }
                Assert.Equal(new[] { string.Format(ReportResource.Msg_OverMaxSheets, 2) }, boxes.Texts);
                boxes.Texts.Clear();

                // No folder has data for June, so the run stops with the no-data notice.
                TestData.Find<DateTimePicker>(frm, "dtpStartTime").Value = new DateTime(2024, 6, 1);
                frm.CreateReport(report);
                Assert.Equal(new[] { ReportResource.Msg_NoData }, boxes.Texts);
            }
            // The first report was deleted and neither later run saved one.
            Assert.False(File.Exists(report));
        }
    }
}
