/*
 * Tests how logged CSV data is read. LoggingDataFile reads hourly, detail and per-second files
 * from their cycle folders, LoggingData trims a time series and fills it out to one row per day,
 * and LoggingDir finds the newest file date for each cycle. Each test builds its own folder with
 * TestData.NewTempDir and TestData.WriteLogFile, using the one data column in Names.
 */
using System;
using System.IO;
using System.Linq;
using LoggingUnitUtility.Data;
using Xunit;

namespace LoggingUnitUtility.Tests
{
    public class LoggedDataRuleTests
    {
        private static readonly string[] Names = { "0101 V1[V]" };

        /// <summary>
        /// Each TimeData is rendered as "LogTime=values", with the values joined by commas, so a
        /// time with no values shows as "time=" and whole series compare as strings.
        /// </summary>
        private static string[] Times(LoggingData data)
        {
            return data.TimeDataList.Select(t => t.LogTime + "=" + string.Join(",", t.DataList)).ToArray();
        }

        [Fact]
        public void DataFile_ReadsPeriodsByMidnightRuleCoarsestCycleAndWholeHourSpan()
        {
            string dir = TestData.NewTempDir();
            TestData.WriteLogFile(Path.Combine(dir, "1HOUR", "H240501.csv"), Names, "2024/05/01 23:00:00,23", "2024/05/02 00:00:00,24");
            TestData.WriteLogFile(Path.Combine(dir, "1HOUR", "H240502.csv"), Names, "2024/05/02 01:00:00,25", "2024/05/03 00:00:00,48");
            TestData.WriteLogFile(Path.Combine(dir, "30MIN", "2405", "30M01.csv"), Names, "2024/05/01 10:30:00,30");
            TestData.WriteLogFile(Path.Combine(dir, "1MIN", "2405", "01M01.csv"), Names, "2024/05/01 10:01:00,1");
            for (int hour = 0; hour < 24; hour++)
            {
                TestData.WriteLogFile(Path.Combine(dir, "1SEC", "2405", string.Format("S01{0:00}.csv", hour)), Names,
                    string.Format("2024/05/01 {0:00}:30:00,{0}", hour));
            }
            LoggingDataFile file = new LoggingDataFile();

            // The 5/2 00:00 value is expected from H240501.csv, the earlier day's file. The 5/3
            // 00:00 row of H240502.csv falls outside the 24 whole hours from 5/2 00:00, so 23:00
            // stays empty.
            string[] daily = Times(file.Read_1HourData(dir, new DateTime(2024, 5, 2, 0, 0, 0), 1));
            Assert.Equal(24, daily.Length);
            Assert.Equal("2024/05/02 00:00:00=24", daily[0]);
            Assert.Equal("2024/05/02 01:00:00=25", daily[1]);
            Assert.Equal("2024/05/02 23:00:00=", daily[23]);

            // Both 30MIN and 1MIN hold a row in the two hours from 10:00, but only the 30-minute
            // row comes back, so the coarsest cycle is the one read.
            Assert.Equal(new[] { "2024/05/01 10:30:00=30" }, Times(file.Read_DetailData(dir, new DateTime(2024, 5, 1, 10, 0, 0), 2)));

            string[] seconds = Times(file.Read_1SecData(dir, new DateTime(2024, 5, 1, 0, 0, 0), 24));
            Assert.Equal(24, seconds.Length);
            Assert.Equal("2024/05/01 23:30:00=23", seconds[23]);
        }

        [Fact]
        public void LoggingData_TrimDropsOutsideAndUnreadableTimesAndFixDataFillsTheGrid()
        {
            LoggingData data = new LoggingData();
            data.DataNameList.Add(Names[0]);
            foreach (string time in new[] { "2024/05/01 00:00:00", "2024/05/01 00:30:00", "2024/05/03 00:00:00", "2024/05/04 00:00:00", "05/02/2024" })
            {
                TimeData timeData = new TimeData();
                timeData.LogTime = time;
                timeData.DataList.Add("x");
                data.TimeDataList.Add(timeData);
            }

            // Trim keeps 5/1 through 5/3 00:00 inclusive and drops 5/4, as well as "05/02/2024",
            // which is not in the yyyy/MM/dd HH:mm:ss form.
            data.Trim(new DateTime(2024, 5, 1), new DateTime(2024, 5, 3));
            Assert.Equal(new[] { "2024/05/01 00:00:00=x", "2024/05/01 00:30:00=x", "2024/05/03 00:00:00=x" }, Times(data));

            // FixMonthlyData then leaves one row per day: the 00:30 row goes and an empty 5/2 row
            // is inserted.
            data.FixMonthlyData(new DateTime(2024, 5, 1), new DateTime(2024, 5, 3));
            Assert.Equal(new[] { "2024/05/01 00:00:00=x", "2024/05/02 00:00:00=", "2024/05/03 00:00:00=x" }, Times(data));
        }

        [Fact]
        public void LoggingDir_TakesNewestValidFileNameAndSkipsMalformedOnes()
        {
            string dir = TestData.NewTempDir();
            foreach (string path in new[] { "1DAY/D2404.csv", "1DAY/D2405.csv", "1DAY/D2413.csv", "30MIN/2405/30M03.csv", "30MIN/2406/30M31.csv",
                "30MIN/2413/30M01.csv", "1SEC/2405/S0123.csv", "1SEC/2405/S0224.csv" })
            {
                TestData.WriteLogFile(Path.Combine(dir, path), Names);
            }

            LoggingDir loggingDir = new LoggingDir(dir);

            // D2413, 30M31 under 2406, the 2413 folder and S0224 name a month 13, a June 31 or an
            // hour 24, so each is skipped and the newest valid name wins.
            Assert.Equal(new DateTime(2024, 5, 1), loggingDir.GetLatestFileDate_1Day());
            Assert.Null(loggingDir.GetLatestFileDate_1Hour());
            Assert.Equal(new DateTime(2024, 5, 3), loggingDir.GetLatestFileDate_Detail_Min(LoggingSettingData.LoggingCycleEnum._30Min));
            Assert.Equal(new DateTime(2024, 5, 1), loggingDir.GetLatestFileDate_Detail_Sec());
            Assert.True(loggingDir.IsDataFileExist());
            Assert.False(new LoggingDir(TestData.NewTempDir()).IsDataFileExist());
        }
    }
}
