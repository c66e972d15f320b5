/*
 * Drives the logging setting dialogs through WinForms to test how setting files are saved, read
 * back and validated. OpenForm and FillAndSave fill LoggingSettingForm through controls found by
 * name with TestData.Find, and MessageBoxes collects the texts of the message boxes shown so that
 * tests can assert on them. A saved set.csv holds a header of mode, start time and cycle, then one
 * line per channel of twenty four-character item codes. Other tests call LoggingSettingFile
 * directly or press the buttons of LoggingItemSettingForm.
 */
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
            // The manager is assigned before Show, so it is already set when the Load event runs
            // during Show.
            frm.ItemManager = manager;
            frm.Show();
            return frm;
        }

        private static string FillAndSave(LoggingSettingForm frm, string saveDir)
        {
            TestData.Find<ComboBox>(frm, "cmbModel_Bs").SelectedItem = "LU-B2";
            TestData.Find<ComboBox>(frm, "cmbModel_Ex1").SelectedItem = "LU-E1";
            TestData.Find<ComboBox>(frm, "cmbPhaseWire_Ex1").SelectedItem = "3P3W";
            // Index 1 of cmbMode and index 2 of cmbCycle are expected to be written as "01" and
            // "02" in the header of set.csv.
            TestData.Find<ComboBox>(frm, "cmbMode").SelectedIndex = 1;
            TestData.Find<DateTimePicker>(frm, "dtpStartTime").Value = new DateTime(2024, 5, 6, 7, 8, 0);
            TestData.Find<ComboBox>(frm, "cmbCycle").SelectedIndex = 2;
            TestData.Find<NumericUpDown>(frm, "numLoggingID").Value = 12;
            using (MessageBoxes boxes = new MessageBoxes())
            {
                Assert.True(frm.CheckItems());
                // CheckItems must pass first. SaveSettingFile is then expected to show only the
                // Msg_Saved box.
                frm.SaveSettingFile(saveDir);
                Assert.Equal(new[] { Resource.LoggingSettingForm.Msg_Saved }, boxes.Texts);
            }
            // Logging ID 12 gives the folder LOG012, zero-padded to three digits.
            return Path.Combine(saveDir, "LOG012");
        }

        [Fact]
        public void Save_WritesSetCsvOfFilledDialogIntoLoggingIdFolder()
        {
            LoggingItemManager manager = TestData.LoadManager("ja");
            using (LoggingSettingForm frm = OpenForm(manager))
            {
                string dir = FillAndSave(frm, TestData.NewTempDir());

                // Eight lines are expected: the header, three filled channel lines and four blank
                // ones.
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

        private static string[] Codes(System.Collections.Generic.IEnumerable<LoggingItem> items)
        {
            // A null slot becomes "0000", the same code the file uses for an empty slot, so
            // restored lists compare directly with the saved codes.
            return items.Select(i => i == null ? "0000" : i.Group + i.Channel).ToArray();
        }

        [Fact]
        public void Open_RestoresModeStartCycleIdAndEachPanelsLists()
        {
            LoggingItemManager manager = TestData.LoadManager("ja");
            string dir;
            using (LoggingSettingForm frm = OpenForm(manager))
            {
                dir = FillAndSave(frm, TestData.NewTempDir());
            }

            // A second dialog reads the folder saved by the first, so the restored values can only
            // come from set.csv.
            using (LoggingSettingForm frm = OpenForm(manager))
            {
                frm.OpenSettingFile(dir);

                Assert.Equal(1, TestData.Find<ComboBox>(frm, "cmbMode").SelectedIndex);
                Assert.Equal(new DateTime(2024, 5, 6, 7, 8, 0), TestData.Find<DateTimePicker>(frm, "dtpStartTime").Value);
                Assert.Equal(2, TestData.Find<ComboBox>(frm, "cmbCycle").SelectedIndex);
                Assert.Equal(12, TestData.Find<NumericUpDown>(frm, "numLoggingID").Value);
                ChannelPanel ch1 = TestData.Find<ChannelPanel>(frm, "CH1");
                ChannelPanel ch3 = TestData.Find<ChannelPanel>(frm, "CH3");
                // The first ten codes of a channel line restore into ItemList_D and the last ten
                // into ItemList_H, as codes 11 to 14 of line four show for CH3.
                Assert.Equal(new[] { "0101", "0102", "0201", "0202", "0301", "0401", "0000", "0000", "0000", "0000" }, Codes(ch1.ItemList_D));
                Assert.Equal(Codes(ch1.ItemList_D), Codes(ch1.ItemList_H));
                Assert.Equal(new[] { "0101", "0201", "0301", "0401" }, Codes(ch3.ItemList_H.Take(4)));
                // The dialog keeps its own model (LU-S1, 1P2W), which lacks Voltage 2.
                Assert.True(ch1.IsExistInvalidItem());
            }
        }

        [Fact]
        public void ItemEditor_AddMoveDeleteThroughButtonsChangeListsThatOkHandsBack()
        {
            LoggingItemManager manager = TestData.LoadManager("en");
            using (LoggingItemSettingForm frm = new LoggingItemSettingForm())
            {
                frm.ValidItemList = manager.GetLoggingItemList("LU-S1", "1P2W");
                frm.ItemList_D = manager.GetBlankItemList(Config.MaxItemCount);
                frm.ItemList_H = manager.GetBlankItemList(Config.MaxDetailItemCount_1Sec);
                frm.Show();
                // Each LoggingItemGrid wraps an inner DataGridView named grdItem, and the test
                // selects rows there.
                DataGridView all = TestData.Find<DataGridView>(TestData.Find<LoggingItemGrid>(frm, "grdItem_All"), "grdItem");
                DataGridView daily = TestData.Find<DataGridView>(TestData.Find<LoggingItemGrid>(frm, "grdItem_D"), "grdItem");

                // The selection is cleared before each click, so only the named rows are selected
                // when a button is pressed.
                all.ClearSelection();
                all.Rows[2].Selected = true;
                all.Rows[3].Selected = true;
                daily.ClearSelection();
                daily.Rows[1].Selected = true;
                TestData.Find<Button>(frm, "btnAdd_D").PerformClick();
                daily.ClearSelection();
                daily.Rows[1].Selected = true;
                TestData.Find<Button>(frm, "btnUp_D").PerformClick();
                daily.ClearSelection();
                daily.Rows[2].Selected = true;
                TestData.Find<Button>(frm, "btnDown_D").PerformClick();
                daily.ClearSelection();
                daily.Rows[3].Selected = true;
                TestData.Find<Button>(frm, "btnDelete_D").PerformClick();
                TestData.Find<Button>(frm, "btnOk").PerformClick();

                Assert.Equal(DialogResult.OK, frm.DialogResult);
                // Only Power is expected to remain, at row 0, and blank slots show an empty
                // ItemName. ItemList_H stays all blank because only the _D buttons were pressed.
                Assert.Equal(new[] { "Power", "", "", "", "", "", "", "", "", "" }, frm.ItemList_D.Select(i => i.ItemName));
                Assert.Equal(Config.MaxDetailItemCount_1Sec, frm.ItemList_H.Count(i => i.IsBlank()));
            }
        }

        [Fact]
        public void SettingFile_ReadReportsEachKindWithItsLine()
        {
            LoggingItemManager manager = TestData.LoadManager("ja");
            string channel = string.Join(",", Enumerable.Repeat("0101", 20));
            string header = "00,2024,01,02,03,04,01";
            // From these cases: mode 02 and cycle 06 are out of range, a start in 2012 is too
            // early, a one-digit month counts as a bad start time, and the code "010" on line four
            // is not a valid item.
            var cases = new[]
            {
                new { Lines = new[] { header, channel }, Kind = LoggingSettingFileException.ErrorKindEnum.LineCount_Invalid, Line = 0 },
                new { Lines = new[] { "00,2024,01,02,03,04" }, Kind = LoggingSettingFileException.ErrorKindEnum.ColumnCount_Invalid, Line = 1 },
                new { Lines = new[] { "02,2024,01,02,03,04,01" }, Kind = LoggingSettingFileException.ErrorKindEnum.LoggingMode_OutOfRange, Line = 1 },
                new { Lines = new[] { "00,2012,12,31,23,59,01" }, Kind = LoggingSettingFileException.ErrorKindEnum.StartTime_OutOfRange, Line = 1 },
                new { Lines = new[] { "00,2024,1,02,03,04,01" }, Kind = LoggingSettingFileException.ErrorKindEnum.StartTime_OutOfRange, Line = 1 },
                new { Lines = new[] { "00,2024,01,02,03,04,06" }, Kind = LoggingSettingFileException.ErrorKindEnum.LoggingCycle_OutOfRange, Line = 1 },
                new { Lines = new[] { header, channel, "0101" }, Kind = LoggingSettingFileException.ErrorKindEnum.ColumnCount_Invalid, Line = 3 },
                new { Lines = new[] { header, channel, channel, "010" + channel.Substring(4) }, Kind = LoggingSettingFileException.ErrorKindEnum.LoggingItem_Invalid, Line = 4 },
            };
            string dir = TestData.NewTempDir();
            foreach (var c in cases)
            {
                // Each case is padded with valid channel lines to MaxChannelCount + 1 lines, so
                // only the line under test is wrong. The line-count case keeps its two lines as
                // they are.
                string[] lines = c.Lines.Concat(Enumerable.Repeat(channel, Config.MaxChannelCount + 1 - c.Lines.Length)).ToArray();
                if (c.Kind == LoggingSettingFileException.ErrorKindEnum.LineCount_Invalid)
                {
                    lines = c.Lines;
                }
                string path = Path.Combine(dir, "set.csv");
                File.WriteAllText(path, string.Join(Environment.NewLine, lines));

                var ex = Assert.Throws<LoggingSettingFileException>(() => new LoggingSettingFile().Read(path, manager));
                Assert.Equal(c.Kind, ex.ErrorKind);
                // LineNo is 1-based for a bad line and 0 for a wrong line count, which is not tied
                // to any one line.
                Assert.Equal(c.Line, ex.LineNo);
            }

            using (LoggingSettingForm frm = OpenForm(manager))
            using (MessageBoxes boxes = new MessageBoxes())
            {
                frm.OpenSettingFile(dir);
                Assert.Equal(string.Format(Resource.LoggingSettingForm.Msg_Err_ReadLoggingSettingFile,
                    Resource.AppException.LoggingItem_Invalid + "\nLine:4"), Assert.Single(boxes.Texts));
            }
        }

        [Fact]
        public void SettingFile_WritesShortOrNullListsAsBlankCodes()
        {
            LoggingItemManager manager = TestData.LoadManager("ja");
            LoggingSettingData data = new LoggingSettingData();
            ChannelData channel = new ChannelData();
            channel.ItemList_D.Add(manager.GetLoggingItem("04", "01"));
            channel.ItemList_D.Add(null);
            data.ChannelDataList.Add(channel);
            string path = Path.Combine(TestData.NewTempDir(), "set.csv");

            new LoggingSettingFile().Write(path, data);

            // The header comes from the defaults of a new LoggingSettingData. Item 04/01 is
            // written as 0401, the null and every missing slot up to twenty as 0000, and there is
            // one line for the one channel.
            Assert.Equal(new[] { "00,2013,01,01,00,00,01", "0401," + string.Join(",", Enumerable.Repeat("0000", 19)) },
                File.ReadAllLines(path));
        }

        [Fact]
        public void Save_RefusedWithInvalidItemThenWithBlankChannel()
        {
            LoggingItemManager manager = TestData.LoadManager("ja");
            using (LoggingSettingForm frm = OpenForm(manager))
            using (MessageBoxes boxes = new MessageBoxes())
            {
                ChannelPanel ch1 = TestData.Find<ChannelPanel>(frm, "CH1");
                // A list holding item 01/03 makes CheckItems fail with Msg_InvalidItem, as the box
                // texts at the end show.
                ch1.ItemList_D = new[] { manager.GetLoggingItem("01", "03") }.ToList();
                Assert.False(frm.CheckItems());

                // With both lists of CH1 blank, CheckItems fails again, now with Msg_NoItem.
                ch1.ItemList_D = manager.GetBlankItemList(Config.MaxItemCount);
                ch1.ItemList_H = manager.GetBlankItemList(Config.MaxItemCount);
                Assert.False(frm.CheckItems());

                Assert.Equal(new[] { Resource.LoggingSettingForm.Msg_InvalidItem, Resource.LoggingSettingForm.Msg_NoItem }, boxes.Texts);
            }
        }
    }
}
