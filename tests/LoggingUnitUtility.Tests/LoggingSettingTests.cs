using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LoggingUnitUtility.Data;
using LoggingUnitUtility.UI;
using Xunit;

namespace LoggingUnitUtility.Tests
{
    public class LoggingSettingTests
    {
        private static LoggingSettingForm OpenForm(LoggingItemManager manager)
        {
            LoggingSettingForm frm = new LoggingSettingForm();
            frm.ItemManager = manager;
            frm.Show();
            return frm;
        }

        private static string FillAndSave(LoggingSettingForm frm, string saveDir)
        {
            TestData.Find<ComboBox>(frm, "cmbModel_Bs").SelectedItem = "LU-B2";
            TestData.Find<ComboBox>(frm, "cmbModel_Ex1").SelectedItem = "LU-E1";
            TestData.Find<ComboBox>(frm, "cmbPhaseWire_Ex1").SelectedItem = "3P3W";
            TestData.Find<ComboBox>(frm, "cmbMode").SelectedIndex = 1;
            TestData.Find<DateTimePicker>(frm, "dtpStartTime").Value = new DateTime(2024, 5, 6, 7, 8, 0);
            TestData.Find<ComboBox>(frm, "cmbCycle").SelectedIndex = 2;
            TestData.Find<NumericUpDown>(frm, "numLoggingID").Value = 12;
            using (MessageBoxes boxes = new MessageBoxes())
            {
                Assert.True(frm.CheckItems());
                frm.SaveSettingFile(saveDir);
                Assert.Equal(new[] { Resource.LoggingSettingForm.Msg_Saved }, boxes.Texts);
            }
            return Path.Combine(saveDir, "LOG012");
        }

        [Fact]
        public void Save_WritesSetCsvOfFilledDialogIntoLoggingIdFolder()
        {
            LoggingItemManager manager = TestData.LoadManager("ja");
            using (LoggingSettingForm frm = OpenForm(manager))
            {
                string dir = FillAndSave(frm, TestData.NewTempDir());

                string[] lines = File.ReadAllLines(Path.Combine(dir, "set.csv"));
                string blank = string.Join(",", Enumerable.Repeat("0000", 20));
                Assert.Equal(new[]
                {
                    "01,2024,05,06,07,08,02",
                    "0101,0102,0201,0202,0301,0401,0000,0000,0000,0000,0101,0102,0201,0202,0301,0401,0000,0000,0000,0000",
                    "0101,0102,0201,0202,0301,0401,0000,0000,0000,0000,0101,0102,0201,0202,0301,0401,0000,0000,0000,0000",
                    "0101,0201,0301,0401,0000,0000,0000,0000,0000,0000,0101,0201,0301,0401,0000,0000,0000,0000,0000,0000",
                    blank, blank, blank, blank,
                }, lines);
            }
        }
    }
}
